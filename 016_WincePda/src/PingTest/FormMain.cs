/*
 * A Windows CE form that pings one target a set number of times and reports the counts. On load it
 * selects Internal mode, which fills in the target and count, and then starts a run at once.
 * btnPing_Click checks the input, resets the counters and arms timer_Auto. Each tick sends one
 * ping and re-arms the timer, until Total reaches frequency or Stop is pressed. ShowResults then
 * writes a summary and sends it to a web-service log. F9 shows or hides a row with the access
 * point and its signal strength, which timervalue refreshes every 2 s.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using OpenNETCF.Net.NetworkInformation;
using System.Runtime.InteropServices;
using PDA_Common;
using WincePda.Chinese;
namespace PingTest
{
    public class FormMain : Form
    {
        private Label lblIP;
        private TextBox txtIP;
        private Button btnPing;
        private TextBox txtData;
        private RadioButton radioButton_GPRS;
        private RadioButton radioButton_WIFI;
        private Label lblTotal;
        private TextBox txtTotal;
        private Button btnStop;
        /// <summary>
        /// 300 ms interval. Each tick runs a single ping, so this sets the gap between pings.
        /// </summary>
        private System.Windows.Forms.Timer timer_Auto;
        /// <summary>
        /// 2000 ms interval. Refreshes the access-point name and signal strength while m_wzc is
        /// set.
        /// </summary>
        private System.Windows.Forms.Timer timervalue;
        private TextBox txtAPvalue;
        private TextBox txtAP;
        private Label label1;

        [DllImport("coredll.dll", EntryPoint = "CreateEvent")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)] bool bManualReset, [MarshalAs(UnmanagedType.Bool)] bool bInitialState, [MarshalAs(UnmanagedType.LPWStr)] string lpName);

        [DllImport("coredll.dll", EntryPoint = "WaitForSingleObject", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);

        /// <summary>
        /// Stays null until F9 first shows the access-point row and FindWirelessAdapter runs.
        /// timervalue_Tick does nothing while it is null.
        /// </summary>
        private WirelessZeroConfigNetworkInterface m_wzc = null;
        /// <summary>
        /// The constructor sets this client's URL. ShowResults sends each summary through add_log.
        /// </summary>
        private WincePda.Service.baseweb mySer = new WincePda.Service.baseweb();
        string task_temp = "0";

        Ping p = new Ping();
        string address = "";
        string buffef = "";
        string time = "";
        string ttl = "";
        /// <summary>
        /// These counters are reset by btnPing_Click. Every Test call adds 1 to Total and to
        /// exactly one of Success or fail, so Total always equals Success + fail.
        /// </summary>
        int Total = 0;
        int Success = 0;
        int fail = 0;
        double Loss = 0;
        string ip = "";
        /// <summary>
        /// The number of pings requested, parsed from txtTotal. The run ends once Total reaches it.
        /// </summary>
        int frequency = 0;
        bool Complete = false;
        /// <summary>
        /// Sent as ASCII bytes as the ping payload, in Internal mode only.
        /// </summary>
        string data = "wwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww12345678";
        /// <summary>
        /// TTL 128, with DontFragment false. Used only for Internal-mode sends.
        /// </summary>
        PingOptions po = new PingOptions(128, false);
        PingReply reply = null;
        Object oj = new object();
        private System.ComponentModel.IContainer components = null;

        public FormMain()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on the controls created there.
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            mySer.setUrlByIP(WincePda.Service.baseweb.webSerIP_in + ":" + WincePda.Service.baseweb.webSerPort);

            // The access-point row stays hidden until F9 toggles it on.
            this.label1.Visible = this.txtAP.Visible = this.txtAPvalue.Visible = false;

        }


        /// <summary>
        /// Sets m_wzc to the first wireless interface. Foundwzc becomes true when any non-null
        /// interface exists, wireless or not. So "No WZC adapter found" means interfaces exist but
        /// none is wireless, while the other message means none exist at all.
        /// </summary>
        private void FindWirelessAdapter()
        {

            bool Foundwzc = false;

            foreach (INetworkInterface iface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (iface != null)
                {
                    Foundwzc = true;

                    if (iface is WirelessZeroConfigNetworkInterface)
                    {
                        m_wzc = iface as WirelessZeroConfigNetworkInterface;
                        break;
                    }
                }
                // Interfaces are examined until the first wireless one is found.
            }

            if (Foundwzc)
            {
                if (m_wzc == null)
                {
                    txtAP.Text = "No WZC adapter found";
                    txtAPvalue.Text = "0";
                    return;
                }
                // Each pass overwrites txtAP, so the last preferred access point wins. For a list
                // [A, B], txtAP shows B. With an empty list, the earlier text stays.
                foreach (AccessPoint ap in m_wzc.PreferredAccessPoints)
                {
                    this.txtAP.Text = ap.Name.ToString();
                }
                // The signal strength is shown only for a nearby access point whose name matches.
                // With no match, txtAPvalue keeps its previous value.
                foreach (AccessPoint ss in m_wzc.NearbyAccessPoints)
                {
                    if (ss.Name == txtAP.Text)
                    {
                        this.txtAPvalue.Text = string.Format("({0}dB)", ss.SignalStrength.Decibels.ToString());
                        break;
                    }
                }
            }

            else
            {
                txtAP.Text = "Could not find a compatible wireless network adapter";
                txtAPvalue.Text = "0";
            }

        }

        //start ping . set paratemter. start count timer
        private void btnPing_Click(object sender, System.EventArgs e)
        {
            // Pauses access-point polling for the run. btnStop_Click turns it back on.
            this.timervalue.Enabled = false;


            ip = txtIP.Text.Trim();
            // On bad input, CheckData has already shown a message box, and no state changes.
            if (CheckData(ip, txtTotal.Text.Trim()))
            {
                // Cannot throw for typed input: IsNumber accepted the text, and MaxLength 9 caps
                // it at 999999999, which fits in an int.
                frequency = int.Parse(txtTotal.Text.Trim());
                Complete = false;
                txtData.Text = "";
                Total = 0;
                Success = 0;
                fail = 0;
                // Locks the target, mode and count while the run is active. btnStop stays enabled.
                EnbledControl(false);
                timer_Auto.Enabled = true;
            }
        }
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            // Stopping turns the timer off before a tick can run again. The run then ends here,
            // and the form stays open, unlike a run that reaches its count.
            this.timervalue.Enabled = true;

            Complete = true;
            timer_Auto.Enabled = false;
            ShowResults();
            EnbledControl(true);
        }
        //ping test
        private void Test()
        {
            try
            {
                // External mode uses the default payload and a 2000 ms timeout. Internal mode
                // sends the fixed data string with a 100 ms timeout and po.
                if (radioButton_WIFI.Checked == false)
                {
                    reply = p.Send(ip,2000);
                }
                else
                {
                    reply = p.Send(ip, System.Text.Encoding.ASCII.GetBytes(data), 100, po);

                }
                // Once the log passes 1500 characters it is cleared completely, not trimmed.
                if (txtData.Text.Length > 1500)
                {
                    txtData.Text = "";
                }
                // New lines are added at the top, so the newest result is shown first.
                if (reply.Status == IPStatus.Success)
                {
                    address = reply.Address.ToString();
                    buffef = reply.Buffer.Length.ToString();
                    time = reply.RoundTripTime.ToString();
                    ttl = reply.Options.Ttl.ToString();
                    txtData.Text = " Bytes:" + buffef + " Time:" + time + " TTL:" + ttl + "\r\n" + txtData.Text;
                    Success++;


                }
                else
                {
                    txtData.Text = "Error:" + reply.Status.ToString() + "\r\n" + txtData.Text;
                    fail++;
                }
            }
            catch (Exception ex)
            {
                txtData.Text = "Error:" + ex.Message.ToString() + "\r\n" + txtData.Text;
                fail++;
            }
            Total++;
        }

        /// <summary>
        /// Handles both radio buttons. It sets the default count and target for the selected mode.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton_GPRS.Checked == true)
            {
                txtTotal.Text = "200";
                txtIP.Text = ServerAddress.Get("www.baidu.com");
            }
            else if (radioButton_WIFI.Checked == true)
            {
                txtTotal.Text = "100";
                txtIP.Text = ServerAddress.Get("192.168.1.1");

                string ip = CheckNet.getSerAP_IP();
                if (!string.IsNullOrEmpty(ip))
                {
                    txtIP.Text = ServerAddress.Get(ip.Substring(0, ip.LastIndexOf(".")) + ".1");
                }
            }
        }

        private void timer_Auto_Tick(object sender, System.EventArgs e)
        {
            // Disabled before the blocking ping, so the next 300 ms interval counts from the end
            // of this ping.
            timer_Auto.Enabled = false;
            Test();
            // Example: with frequency 3, the third Test brings Total to 3, and 3 > 3 is false, so
            // the run completes.
            if (frequency > Total)
            {
            }
            else
                Complete = true;
            if (Complete == true)
            {
                ShowResults();
                SoundFile.PlaySound(SoundFile.SoundType.Warning);
                MessageBox.Show("Ping finish");
                // Closes the form after the summary and log are written. Only a run that reaches
                // its count ends this way.
                this.Close();
            }
            else
                timer_Auto.Enabled = true;
        }
        //show result
        private void ShowResults()
        {
            // Does nothing when Total is 0. Loss is fail divided by Total, as a percent rounded to
            // 3 places: 1 fail in 3 gives 33.333, 3 in 200 gives 1.5.
            lock (oj)
            {
                if (Total > 0)
                {
                    Loss = Math.Round((double)fail / Total * 100, 3);
                    String temp = txtData.Text;
                    // txtData briefly holds only the summary, so the log entry leaves out the
                    // per-ping lines. The earlier text saved in temp is added back below a
                    // "------" line.
                    txtData.Text = "Total:" + Total.ToString() + "\r\nSuccess:" + Success.ToString() + "\r\nFailed:" + fail.ToString() + "\r\nLoss:" + Loss.ToString() + "%";
                    if (this.radioButton_WIFI.Checked)
                    {
                        mySer.add_log(Win32.getMac(), "Internal:\r\n" + txtData.Text, "Ping测试");
                    }
                    else
                    {
                        mySer.add_log(Win32.getMac(), "External:\r\n" + txtData.Text, "Ping测试");
                    }
                    txtData.Text += "\r\n------\r\n" + temp;


                }
            }
        }
        /// <summary>
        /// Switches the run's input controls on or off together. btnStop is not included.
        /// </summary>
        private void EnbledControl(bool enbled)
        {
            txtIP.Enabled = enbled;
            btnPing.Enabled = enbled;
            radioButton_GPRS.Enabled = enbled;
            radioButton_WIFI.Enabled = enbled;
            txtTotal.Enabled = enbled;
        }
        //IP format check
        public static bool IsIPAddress(string ip)
        {
            try
            {
                if (string.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15) return false;

                string regformat = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";

                Regex regex = new Regex(regformat, RegexOptions.IgnoreCase);

                return regex.IsMatch(ip);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsUrl(string str_url)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 检测是否是正整数
        /// </summary>
        /// <param name="frequency">要检测的数</param>
        /// <returns>数为正整数则返回true，否则返回false</returns>
        public bool IsNumber(string frequency)
        {
            try
            {
                if (string.IsNullOrEmpty(frequency)) return false;

                // Example: "200" and "+5" pass, while "0", "05", "-3" and "1.5" fail.
                return Regex.IsMatch(frequency, @"^\+?[1-9][0-9]*$");
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks the target first and then the count. It stops at the first failure, after showing
        /// its message box.
        /// </summary>
        private bool CheckData(string IP, string frequency)
        {
            if (IsIPAddress(IP) || IsUrl(IP))
            {

            }
            else
            {

                System.Windows.Forms.MessageBox.Show("IP or URL Error");
                return false;
            }

            if (!IsNumber(frequency))
            {
                System.Windows.Forms.MessageBox.Show("Frequency must be number");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Repeats the refresh in FindWirelessAdapter every 2 s. Exceptions are ignored, so the
        /// timer keeps running.
        /// </summary>
        private void timervalue_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_wzc == null)
                {
                    return;
                }
                foreach (AccessPoint ap in m_wzc.PreferredAccessPoints)
                {
                    this.txtAP.Text = ap.Name.ToString();
                }
                foreach (AccessPoint ss in m_wzc.NearbyAccessPoints)
                {
                    if (ss.Name == txtAP.Text)
                    {
                        this.txtAPvalue.Text = string.Format("({0}dB)", ss.SignalStrength.Decibels.ToString());
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void FormMain_Closed(object sender, EventArgs e)
        {
            // Stops both timers so that neither fires after the form has closed.
            timervalue.Enabled = false;
            timer_Auto.Enabled = false;
        }

        /// <summary>
        /// F9 toggles the access-point row. Shrinking txtData from 158 to 130 pixels high makes it
        /// end at y 237, clear of the row at y 244. Hiding the row does not stop timervalue.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                if (flag)
                {
                    flag = false;

                    txtData.Size = new Size(234, 158);

                    this.label1.Visible = this.txtAP.Visible = this.txtAPvalue.Visible = false;
                }
                else
                {
                    flag = true;

                    txtData.Size = new Size(234, 130);

                    this.label1.Visible = this.txtAP.Visible = this.txtAPvalue.Visible = true;
                    FindWirelessAdapter();
                    this.timervalue.Enabled = true;
                }
            }
        }
        /// <summary>
        /// True while the access-point row is shown.
        /// </summary>
        bool flag = false;

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The radio button starts unchecked, so setting it fires radioButton1_CheckedChanged,
            // which fills in the target and count. The run then starts with no sender.
            this.radioButton_WIFI.Checked = true;

            this.btnPing_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio buttons share one CheckedChanged handler. KeyPreview is set so
        /// FormMain_KeyDown still receives F9 while a child control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.btnPing = new System.Windows.Forms.Button();
            this.txtData = new System.Windows.Forms.TextBox();
            this.radioButton_GPRS = new System.Windows.Forms.RadioButton();
            this.radioButton_WIFI = new System.Windows.Forms.RadioButton();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.timer_Auto = new System.Windows.Forms.Timer();
            this.timervalue = new System.Windows.Forms.Timer();
            this.txtAPvalue = new System.Windows.Forms.TextBox();
            this.txtAP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(19, 5);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(100, 20);
            this.lblIP.Text = "IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(42, 2);
            this.txtIP.Name = "txtIP";
            this.txtIP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIP.Size = new System.Drawing.Size(181, 23);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = ServerAddress.Get("www.baidu.com");
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(12, 78);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(86, 23);
            this.btnPing.TabIndex = 2;
            this.btnPing.Text = "ping";
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // txtData
            // 
            this.txtData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtData.Location = new System.Drawing.Point(0, 107);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(234, 158);
            this.txtData.TabIndex = 3;
            // 
            // radioButton_GPRS
            // 
            this.radioButton_GPRS.Location = new System.Drawing.Point(135, 56);
            this.radioButton_GPRS.Name = "radioButton_GPRS";
            this.radioButton_GPRS.Size = new System.Drawing.Size(96, 20);
            this.radioButton_GPRS.TabIndex = 8;
            this.radioButton_GPRS.TabStop = false;
            this.radioButton_GPRS.Text = "External";
            this.radioButton_GPRS.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_WIFI
            // 
            this.radioButton_WIFI.Location = new System.Drawing.Point(3, 56);
            this.radioButton_WIFI.Name = "radioButton_WIFI";
            this.radioButton_WIFI.Size = new System.Drawing.Size(101, 20);
            this.radioButton_WIFI.TabIndex = 9;
            this.radioButton_WIFI.TabStop = false;
            this.radioButton_WIFI.Text = "Internal";
            this.radioButton_WIFI.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(-2, 30);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 20);
            this.lblTotal.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(42, 27);
            this.txtTotal.MaxLength = 9;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(181, 23);
            this.txtTotal.TabIndex = 12;
            this.txtTotal.Text = "200";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(125, 78);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(82, 23);
            this.btnStop.TabIndex = 13;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer_Auto
            // 
            this.timer_Auto.Interval = 300;
            this.timer_Auto.Tick += new System.EventHandler(this.timer_Auto_Tick);
            // 
            // timervalue
            // 
            this.timervalue.Interval = 2000;
            this.timervalue.Tick += new System.EventHandler(this.timervalue_Tick);
            // 
            // txtAPvalue
            // 
            this.txtAPvalue.Location = new System.Drawing.Point(163, 244);
            this.txtAPvalue.Name = "txtAPvalue";
            this.txtAPvalue.Size = new System.Drawing.Size(60, 23);
            this.txtAPvalue.TabIndex = 24;
            this.txtAPvalue.Visible = false;
            // 
            // txtAP
            // 
            this.txtAP.Location = new System.Drawing.Point(29, 244);
            this.txtAP.Name = "txtAP";
            this.txtAP.Size = new System.Drawing.Size(133, 23);
            this.txtAP.TabIndex = 23;
            this.txtAP.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.Text = "AP:";
            this.label1.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.radioButton_GPRS);
            this.Controls.Add(this.txtAPvalue);
            this.Controls.Add(this.txtAP);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.btnPing);
            this.Controls.Add(this.radioButton_WIFI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtData);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Ping_Test";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Closed += new System.EventHandler(this.FormMain_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
