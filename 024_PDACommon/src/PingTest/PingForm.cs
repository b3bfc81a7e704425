/*
 * Runs a repeated ping test against an address typed by the user, logging one line per reply and
 * then a summary. Pressing Ping validates the inputs with CheckData, resets the counters and
 * starts timer_Auto. Each tick calls Test once, which sends one echo request, prepends a result
 * line to txtData, and updates Total, Success, fail and the list of successful round-trip times.
 * When Total reaches the requested count, or Stop is pressed, ShowResults prepends the totals,
 * loss rate and time statistics. F9 toggles a row showing the first adapter's access point name
 * and signal strength, filled by FindWirelessAdapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.Net.NetworkInformation;
using OpenNETCF.Net;
using PDA_Common;

namespace PingTest
{
    /// <summary>
    /// WIFI 测试
    /// </summary>
    public class PingForm : Form
    {
        #region 变量定义

        IContainer components = null;

        /// <summary>
        /// Echo payload used only in Internal mode; it is sent as ASCII bytes, so a successful
        /// reply's Buffer length equals this string's character count.
        /// </summary>
        private string data = "wwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww12345678";

        /// <summary>
        /// Parsed from txtTotal by btnPing_Click; the run ends once Total reaches it.
        /// </summary>
        private int frequency = 0; //ping 测试次数

        private string ip = string.Empty;

        /// <summary>
        /// Set either by the tick handler when the count is reached or by Stop.
        /// </summary>
        private bool Complete = false; //标示ping 是否完成

        /// <summary>
        /// True while the access point row is shown; each F9 press flips it and resizes txtData to
        /// match.
        /// </summary>
        private bool flag = false; 

        /// <summary>
        /// ping 总次数
        /// </summary>
        private int Total = 0;

        /// <summary>
        /// 成功次数
        /// </summary>
        private int Success = 0;

        /// <summary>
        /// 失败次数
        /// </summary>
        private int fail = 0;

        PingReply reply = null;
        /// <summary>
        /// One Ping instance is reused for every request of every run.
        /// </summary>
        Ping p = new Ping();
        /// <summary>
        /// TTL of 128 with fragmentation allowed; applied only to Internal-mode requests.
        /// </summary>
        PingOptions po = new PingOptions(128, false);
        /// <summary>
        /// ShowResults holds this lock while it reads the counters and sorts rTime.
        /// </summary>
        private object oj = new object();

        /// <summary>
        /// Cached by FindWirelessAdapter and kept between F9 presses.
        /// </summary>
        private WirelessZeroConfigNetworkInterface m_wzc = null;

        /// <summary>
        /// Fields of the most recent successful reply, formatted into that reply's log line.
        /// </summary>
        private string address = string.Empty;
        private string buffef = string.Empty;
        private string time = string.Empty;
        private string ttl = string.Empty;

        #endregion

        #region 计算平均值相关，统计出最大，最小，平均三个值

        /// <summary>
        /// Holds round-trip times of successful replies only; it is cleared at each start and
        /// sorted in place by ShowResults.
        /// </summary>
        private System.Collections.Generic.List<long> rTime = new System.Collections.Generic.List<long>();

        #endregion

        #region 初始化

        public PingForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent so the controls exist; passing the form itself
            // computes the scale factors used for its children.
            ChangeControls_Size.SetControl_Point_Size(this);
        } 

        #endregion

        #region 窗体相关控件事件

        /// <summary>
        /// 选中GPRS radio 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radion_Click(object sender, EventArgs e)
        {
            if (radioGPRS.Checked)
            {
                txtTotal.Text = "200";
                txtIP.Text = ServerAddress.Get("www.baidu.com");
            }
            else if (radion_WIFI.Checked)
            {
                txtTotal.Text = "100";
                txtIP.Text = ServerAddress.Get("192.168.1.1");

                string tempStr = CheckNet.getSerAP_IP();
                if (!string.IsNullOrEmpty(tempStr))
                {
                    txtIP.Text = ServerAddress.Get(tempStr.Substring(0, tempStr.LastIndexOf(".")) + ".1");
                }
            }
        }

        /// <summary>
        /// 点击ping按钮 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPing_Click(object sender, EventArgs e)
        {
            // timervalue stays off during a run; Stop turns it back on.
            timervalue.Enabled = false;

            ip = txtIP.Text.Trim();
            // On invalid input CheckData has already shown a message, and the previous run's
            // counters and log are left untouched.
            if (CheckData(ip, txtTotal.Text.Trim()))
            {
                try
                {
                    frequency = int.Parse(txtTotal.Text.Trim());
                }
                catch (OverflowException)
                {
                    System.Windows.Forms.MessageBox.Show("Frequency must be number");
                    return;
                }
                rTime.Clear();
                Complete = false;
                txtData.Text = "";
                Total = 0;
                Success = 0;
                fail = 0;
                // Inputs stay locked until the run ends; the first ping fires one 400 ms interval
                // after this.
                EnbledControl(false);
                timer_Auto.Enabled = true;
            }
        }

        /// <summary>
        /// 点击停止按钮 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            timervalue.Enabled = true;
            Complete = true;
            timer_Auto.Enabled = false;
            // If no ping has been sent, Total is 0 and ShowResults writes nothing.
            ShowResults();
            EnbledControl(true);
        }

        #endregion

        #region 其他事件

        /// <summary>
        /// 定时器 事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Auto_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before sending because Send blocks until a reply or a timeout.
            // Restarting it only afterwards keeps ticks from overlapping, so pings are spaced by
            // the reply time plus 400 ms.
            timer_Auto.Enabled = false;
            Test();

            // E.g. with frequency 100, the 100th call to Test brings Total to 100 and ends the
            // run.
            if (frequency <= Total)
            {
                Complete = true;
            }
            if (Complete)
            {
                ShowResults();
                EnbledControl(true);
            }
            else
            {
                timer_Auto.Enabled = true;
            }
        }

        /// <summary>
        /// ping方法
        /// </summary>
        private void Test()
        {
            try
            {
                if (!radion_WIFI.Checked)
                {
                    // External mode uses the default payload and a 2000 ms timeout.
                    reply = p.Send(ip, 2000);  //ping 2000ms 超时
                }
                else
                {
                    // Internal mode sends the fixed payload with a 100 ms timeout and the TTL
                    // options.
                    reply = p.Send(ip, System.Text.Encoding.ASCII.GetBytes(data), 100, po);
                }
                // New lines are prepended, so clearing once the text passes 1500 characters drops
                // the whole older history and keeps the box small.
                if (txtData.Text.Length > 1500)
                {
                    txtData.Text = "";
                }

                if (reply.Status == IPStatus.Success)
                {
                    address = reply.Address.ToString();
                    buffef = reply.Buffer.Length.ToString();
                    time = reply.RoundTripTime.ToString();
                    ttl = reply.Options.Ttl.ToString();

                    txtData.Text =" Bytes:" + buffef + " Time:" + time +" TTL:" + ttl+ "\r\n" + txtData.Text;
                    Success++;

                    // Only successes contribute to the minimum, maximum and average.
                    rTime.Add(reply.RoundTripTime);//保存成功的数据

                }
                else
                {
                    txtData.Text = "Error:" + reply.Status.ToString() + "\r\n" + txtData.Text;
                    fail++;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Send, e.g. an unresolvable name, are logged and counted as
                // failures, the same as a bad status.
                txtData.Text= "Error:" + ex.Message.ToString() + "\r\n" + txtData.Text;
                fail++;
            }
            // Counted after every attempt, so Total always equals Success plus fail.
            Total++;//ping 总数累加
        }

        /// <summary>
        /// 显示ping结果
        /// </summary>
        private void ShowResults()
        {
            lock (oj)
            {
                if (Total > 0)
                {
                    // Time statistics appear only with at least two successful replies; with one
                    // or none, the summary has counts and loss only.
                    if (rTime.Count > 1)
                    {
                        rTime.Sort(); //将ping的值进行排序，便于找出最大最小值
                        long min = rTime[0];//最小值
                        long max = rTime[rTime.Count - 1];//最大值
                        long avg = 0;//平均值

                        long tm = 0;
                        try
                        { 
                            for (int i = 0; i < rTime.Count; i++)
                            {
                                tm = tm + rTime[i];//累加求平均值
                            }
                            // Integer average, e.g. times 10, 20 and 30 give 60 / 3 = 20; the
                            // earlier sort puts the minimum and maximum at the two ends.
                            avg = tm / rTime.Count;
                        }
                        catch (Exception)
                        {
                        }
                        // Percentage of all attempts that failed, rounded to three decimals, e.g.
                        // 1 failure in 3 gives 33.333.
                        double lostRate = Math.Round((double)fail / Total * 100, 3);//丢包率

                        // Prepended so the summary sits above the per-ping lines.
                        txtData.Text = "Total:" + Total.ToString() + "\r\nSuccess:" + Success.ToString() + "\r\nFailed:" + fail.ToString() + "\r\nLoss:" + lostRate.ToString() + "%\r\nMaximum:" + max + "\r\nMinimum:" + min + "\r\nAverage:" + avg + "\r\n--------------\r\n" + txtData.Text;
                    }
                    else
                    {
                        double lostRate = Math.Round((double)fail / Total * 100, 3);
                        txtData.Text = "Total:" + Total.ToString() + "\r\nSuccess:" + Success.ToString() + "\r\nFailed:" + fail.ToString() + "\r\nLoss:" + lostRate.ToString() + "%\r\n--------------\r\n" + txtData.Text;
                    }
                }
            }
        }

        /// <summary>
        /// 按下图标 VK 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PingForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so F9 reaches this handler whichever control has
            // focus.
            if (e.KeyCode == Keys.F9)
            {
                if (flag == true)
                {
                    flag = false;
                    // Dividing by the same factor restores the height, e.g. 123 / 0.82 = 150.
                    txtData.Size = new Size(txtData.Size.Width, (int)(txtData.Size.Height / 0.82));
                    label1.Visible = txtAP.Visible = txtAPvalue.Visible = false;
                }
                else
                {
                    flag = true;
                    // The AP row sits at y 243, inside txtData's designed area; 150 × 0.82 = 123
                    // ends the box at 242, just above that row.
                    txtData.Size = new Size(txtData.Size.Width, (int)(txtData.Size.Height * 0.82));
                    label1.Visible = txtAP.Visible = txtAPvalue.Visible = true;
                    FindWirelessAdapter();
                    timervalue.Enabled = true;
                }
            }
        } 

        #endregion

        #region 功能函数

        /// <summary>
        /// 控件可用事件处理
        /// </summary>
        /// <param name="enbled"></param>
        private void EnbledControl(bool enbled)
        {
            // Stop is left out so a run can always be interrupted.
            txtIP.Enabled = enbled;
            btnPing.Enabled = enbled;
            radion_WIFI.Enabled = enbled;
            radioGPRS.Enabled = enbled;
            txtTotal.Enabled = enbled;
        }

        /// <summary>
        /// 获取网卡信号
        /// </summary>
        private void FindWirelessAdapter()
        {
            bool found = false;

            INetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (INetworkInterface adapter in adapters)
            {
                if (adapter != null)
                {
                    found = true;

                    if (adapter is WirelessZeroConfigNetworkInterface)
                    {
                        m_wzc = (adapter as WirelessZeroConfigNetworkInterface);
                        break;
                    }
                }
            }

            // now only consider the one wifi adapter on the device
            if (found)
            {
                if (m_wzc != null)
                {
                    foreach (AccessPoint ap in m_wzc.PreferredAccessPoints)
                    {
                        // Each preferred access point overwrites the text, so the last one listed
                        // is the one looked up below.
                        txtAP.Text = ap.Name.ToString();
                    }

                    foreach (AccessPoint ap in m_wzc.NearbyAccessPoints)
                    {
                        // Signal strength is shown only when that name is also among the nearby
                        // access points; otherwise txtAPvalue keeps its previous text.
                        if (ap.Name == txtAP.Text)
                        {
                            txtAPvalue.Text = string.Format("({0}dB)", ap.SignalStrength.Decibels);
                            break;
                        }
                    }
                }
                else
                {
                    txtAP.Text = "No WZC adapter found";
                    txtAPvalue.Text = "0";
                }
            }
            else
            {
                txtAP.Text = "Could not find a compatible wireless network adapter";
                txtAPvalue.Text = "0";
            }
        }

        #endregion

        #region 验证数据

        private bool CheckData(string IP, string frequency)
        {
            if (!IsIPAddress(IP) && !IsUrl(IP))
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

        private static bool IsIPAddress(string ip)
        {
            try
            {
                // Strings outside the 7–15 characters a dotted quad can have are rejected before
                // the regex runs.
                if (string.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15)
                {
                    return false;
                }
                string regformat = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(regformat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                return regex.IsMatch(ip);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private bool IsNumber(string frequency)
        {
            try
            {
                if (string.IsNullOrEmpty(frequency))
                {
                    return false;
                }
                // Accepts a positive whole number with an optional leading plus and no leading
                // zero: 5 and +5 pass, while 0 and 05 fail.
                return System.Text.RegularExpressions.Regex.IsMatch(frequency, @"^\+?[1-9][0-9]*$");
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private bool IsUrl(string str_url)
        {
            try
            {
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        #endregion

        #region 检查外网连接状态

        private class CheckNet
        {
            /// <summary>
            /// Last result stored by checkNet.
            /// </summary>
            static bool isConnect = false;

            public static bool checkNet()
            {
                isConnect = isNet();

                return isConnect;
            }

            /// <summary>
            /// 获取无线AP的IP地址
            /// </summary>
            /// <returns></returns>
            public static string getSerAP_IP()
            {
                System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                if (addressList.Length == 0)
                {
                    return "";
                }
                else
                {
                    for (int i = 0; i < addressList.Length; i++)
                    {
                        if (addressList[i].ToString() == "127.0.0.1")
                        {
                            return "";
                        }
                        if (addressList[i].ToString().StartsWith("192.168") && !addressList[i].ToString().StartsWith("192.168.55.10"))
                        {
                            return addressList[i].ToString();
                        }
                    }
                }
                return "";
            }

            /// <summary>
            /// 根据域名获取目标IP
            /// </summary>
            /// <param name="url"></param>
            /// <returns></returns>
            public static string getServerIP(string url)
            {
                // Returns the first resolved address, or an empty string when resolution fails.
                try
                {
                    //获取目标域名IP
                    return System.Net.Dns.GetHostEntry(url).AddressList[0].ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }


            /// <summary>
            /// 判断网络是否连通
            /// </summary>
            /// <returns></returns>
            public static bool isNet()
            {
                // Reports connected when the device has at least one address and none of them is
                // 127.0.0.1.
                System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                if (addressList.Length == 0)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < addressList.Length; i++)
                    {
                        if (addressList[i].ToString() == "127.0.0.1")
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.RadioButton radion_WIFI;
        private System.Windows.Forms.RadioButton radioGPRS;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Button btnPing;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer timervalue;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.radion_WIFI = new System.Windows.Forms.RadioButton();
            this.radioGPRS = new System.Windows.Forms.RadioButton();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnPing = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.timervalue = new System.Windows.Forms.Timer();
            this.timer_Auto = new System.Windows.Forms.Timer();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAP = new System.Windows.Forms.TextBox();
            this.txtAPvalue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(24, 8);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(100, 20);
            this.lblIP.Text = "IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(52, 5);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(158, 23);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = ServerAddress.Get("192.168.100.1");
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(10, 33);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 20);
            this.lblTotal.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(52, 30);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(158, 23);
            this.txtTotal.TabIndex = 3;
            this.txtTotal.Text = "100";
            // 
            // radion_WIFI
            // 
            this.radion_WIFI.Checked = true;
            this.radion_WIFI.Location = new System.Drawing.Point(52, 54);
            this.radion_WIFI.Name = "radion_WIFI";
            this.radion_WIFI.Size = new System.Drawing.Size(100, 33);
            this.radion_WIFI.TabIndex = 4;
            this.radion_WIFI.Text = "Internal";
            this.radion_WIFI.Click += new System.EventHandler(radion_Click);
            // 
            // radioGPRS
            // 
            this.radioGPRS.Location = new System.Drawing.Point(129, 54);
            this.radioGPRS.Name = "radioGPRS";
            this.radioGPRS.Size = new System.Drawing.Size(95, 33);
            this.radioGPRS.TabIndex = 5;
            this.radioGPRS.TabStop = false;
            this.radioGPRS.Text = "External";
            this.radioGPRS.Click += new System.EventHandler(radion_Click);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(3, 119);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(232, 150);
            this.txtData.TabIndex = 6;
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(24, 84);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(86, 27);
            this.btnPing.TabIndex = 7;
            this.btnPing.Text = "Ping";
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(116, 83);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(94, 28);
            this.btnStop.TabIndex = 8;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timervalue
            // 
            this.timervalue.Interval = 2000;
            // 
            // timer_Auto
            // 
            this.timer_Auto.Interval = 400;
            this.timer_Auto.Tick += new System.EventHandler(this.timer_Auto_Tick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "AP:";
            // 
            // txtAP
            // 
            this.txtAP.Location = new System.Drawing.Point(33, 243);
            this.txtAP.Name = "txtAP";
            this.txtAP.Size = new System.Drawing.Size(153, 23);
            this.txtAP.TabIndex = 12;
            // 
            // txtAPvalue
            // 
            this.txtAPvalue.Location = new System.Drawing.Point(192, 243);
            this.txtAPvalue.Name = "txtAPvalue";
            this.txtAPvalue.Size = new System.Drawing.Size(43, 23);
            this.txtAPvalue.TabIndex = 13;
            // 
            // PingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtAPvalue);
            this.Controls.Add(this.txtAP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPing);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.radioGPRS);
            this.Controls.Add(this.radion_WIFI);
            this.KeyPreview = true;
            this.Name = "PingForm";
            this.Text = "PingTest";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PingForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Paces the run: 400 ms pass between the end of one ping and the next tick.
        /// </summary>
        private System.Windows.Forms.Timer timer_Auto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAP;
        private System.Windows.Forms.TextBox txtAPvalue;
        #endregion
    }
}
