/*
 * Diagnostic window for the device's GPRS modem: it talks to the modem over the AT serial channel
 * of CLR_GPRS to check the SIM card, poll signal strength and, through a hidden panel, send single
 * AT commands. Writes come from the button handlers and from a background thread that sends AT+GSV
 * once and then AT+CSQ about every two seconds. All reads happen in timerData_Tick every 300 ms,
 * which passes the text to showRes or showRec depending on the static AT flag. timer1 counts
 * 2-second ticks as a reply timeout. The constructor starts the signal check at once, and twenty
 * seconds after construction the screen text is logged and the form closes itself.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using System;
using System.Threading;
using System.Windows.Forms;

namespace WincePda.Chinese.GPRS
{
    /// <summary>
    /// 描    述：测试帮助
    /// </summary>
    public class GPRSHelp : System.Windows.Forms.Form
    {
        #region 窗体设计器生成的代码
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnCheckSIM;
        private System.Windows.Forms.Button btnCheckSignal;
        /// <summary>
        /// Counts 2-second ticks into num_timer; timer1_Tick turns that count into the SIM and
        /// signal reply timeouts.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox textBoxSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Sole reader of the serial channel: each 300 ms tick drains up to 1024 bytes and also
        /// checks the 20-second auto-close.
        /// </summary>
        private System.Windows.Forms.Timer timerData;
        /// <summary>
        /// Web-service proxy the F5 handler uses to upload the IMEI shown on screen.
        /// </summary>
        private WincePda.Chinese.pdaSer.pdafiledownload pdafiledownload1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo items must stay in the same order as the index cases in
        /// comboBox1_SelectedIndexChanged, and the manual AT panel (combo, send box, send button)
        /// starts hidden until F9 shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnCheckSIM = new System.Windows.Forms.Button();
            this.btnCheckSignal = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.btnClose = new System.Windows.Forms.Button();
            this.textBoxSend = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.timerData = new System.Windows.Forms.Timer();
            this.pdafiledownload1 = new WincePda.Chinese.pdaSer.pdafiledownload();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(238, 238);
            this.textBox1.TabIndex = 0;
            // 
            // btnCheckSIM
            // 
            this.btnCheckSIM.Location = new System.Drawing.Point(2, 242);
            this.btnCheckSIM.Name = "btnCheckSIM";
            this.btnCheckSIM.Size = new System.Drawing.Size(86, 24);
            this.btnCheckSIM.TabIndex = 1;
            this.btnCheckSIM.Text = "检测SIM卡";
            this.btnCheckSIM.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCheckSignal
            // 
            this.btnCheckSignal.Location = new System.Drawing.Point(101, 243);
            this.btnCheckSignal.Name = "btnCheckSignal";
            this.btnCheckSignal.Size = new System.Drawing.Size(89, 24);
            this.btnCheckSignal.TabIndex = 2;
            this.btnCheckSignal.Text = "检查信号值";
            this.btnCheckSignal.Click += new System.EventHandler(this.button2_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnClose.Location = new System.Drawing.Point(203, 241);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(32, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "×";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // textBoxSend
            // 
            this.textBoxSend.Location = new System.Drawing.Point(91, 213);
            this.textBoxSend.Multiline = true;
            this.textBoxSend.Name = "textBoxSend";
            this.textBoxSend.Size = new System.Drawing.Size(87, 23);
            this.textBoxSend.TabIndex = 9;
            this.textBoxSend.Visible = false;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(184, 213);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(48, 24);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "发送";
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("SIM");
            this.comboBox1.Items.Add("CSQ");
            this.comboBox1.Items.Add("Net");
            this.comboBox1.Items.Add("PSRDBS");
            this.comboBox1.Items.Add("CGMR");
            this.comboBox1.Items.Add("GSN");
            this.comboBox1.Items.Add("WSVN");
            this.comboBox1.Items.Add("CBAND");
            this.comboBox1.Items.Add("GSV");
            this.comboBox1.Location = new System.Drawing.Point(0, 213);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(85, 23);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // timerData
            // 
            this.timerData.Interval = 300;
            this.timerData.Tick += new System.EventHandler(this.timerData_Tick);
            // 
            // pdafiledownload1
            // 
            this.pdafiledownload1.AllowAutoRedirect = false;
            this.pdafiledownload1.ConnectionGroupName = "";
            this.pdafiledownload1.Credentials = null;
            this.pdafiledownload1.EnableDecompression = false;
            this.pdafiledownload1.PreAuthenticate = false;
            this.pdafiledownload1.Proxy = null;
            this.pdafiledownload1.RequestEncoding = null;
            this.pdafiledownload1.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Default;
            this.pdafiledownload1.Timeout = 100000;
            this.pdafiledownload1.Url = "http://" + ServerAddress.Get("pdaserver.example") + ":9099/Services/pdafiledownload.asmx";
            this.pdafiledownload1.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; MS Web Services Client Protocol 2.0.50727.5466)";
            // 
            // GPRSHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCheckSignal);
            this.Controls.Add(this.btnCheckSIM);
            this.Controls.Add(this.textBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GPRSHelp";
            this.Text = "帮助";
            this.Load += new System.EventHandler(this.GPRSHelp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GPRSHelp_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion
        #region  成员变量
        /// <summary>
        /// Background sender running sendTest; it is null whenever no signal test runs, which is
        /// what Start_testSingnal and Stop_testSingnal test.
        /// </summary>
        private System.Threading.Thread testSingnal = null;
        /// <summary>
        /// Static, so it is shared by every instance of the form; Stop_testSingnal sets it to cut
        /// the sender's 2-second wait short.
        /// </summary>
        private static System.Threading.AutoResetEvent waitEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Loop condition of sendTest; cleared by Stop_testSingnal before the event is set.
        /// </summary>
        private bool isTesting = false;
        /// <summary>
        /// Routes serial text: true sends it to showRes for parsing (SIM and signal buttons), false
        /// sends it raw to showRec (manual Send button).
        /// </summary>
        private static bool AT = false;
        /// <summary>
        /// Start of the 20-second window after which timerData_Tick logs the text box and closes
        /// the form.
        /// </summary>
        private int beginTick = 0;
        /// <summary>
        /// Carries signal-reply text across reads until a full "+CSQ" reply with "OK" has arrived;
        /// showRes keeps it near 100 characters.
        /// </summary>
        private string dataStr = string.Empty;
        /// <summary>
        /// Looks up display text by key and form name, as in controlName["MSG_1", "GPRSHelp"].
        /// </summary>
        private UIInfo.ControlName controlName = new UIInfo.ControlName();
        /// <summary>
        /// Name of the first connected entry found by isThereConnect; passed to gprs.disConnect.
        /// </summary>
        private string nameC = string.Empty;
        /// <summary>
        /// Filled with the eight help strings only when GetLanguage returns true.
        /// </summary>
        private List<string> HelpCh = new List<string>();
        #endregion
        #region 内部变量
        /// <summary>
        /// 拨号连接中心类
        /// </summary>
        CLR_GPRS gprs = new CLR_GPRS();
        /// <summary>
        /// 拨号连接中心类下的连接集合
        /// </summary>
        List<string> currCreat = new List<string>();
        /// <summary>
        /// at指令测试时，win32接口线程时间
        /// </summary>
        int num_timer = 0;
        /// <summary>
        /// 用来区分主板版本
        /// </summary>
        String HardwareVersion = "";
        /// <summary>
        /// 获取模块fw版本的辅助变量
        /// </summary>
        bool sendGSV = true;
        /// <summary>
        /// 委托变量
        /// </summary>
        /// <param name="rec"></param>
        private delegate void myTest(string rec);
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public GPRSHelp()
        {
            // Controls must exist before the size helper and the SelectedIndex assignment below
            // touch them.
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Setting the index fires comboBox1_SelectedIndexChanged, so textBoxSend starts
            // holding "AT+GSN\r".
            this.comboBox1.SelectedIndex = 5;//设置默认
            // Names are loaded before button2_Click runs below, because that handler compares the
            // button label with controlName["btnCheckSignal2"].
            UIInfo.GetControlName("GPRS", "GPRSHelp");//加载窗体元素
            InitializationControlsName();
            if (GetLanguage())
            {
                HelpCh.Add(controlName["MSG_Help_1", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_2", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_3", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_4", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_5", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_6", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_7", "GPRSHelp"]);
                HelpCh.Add(controlName["MSG_Help_8", "GPRSHelp"]);
            }
            // Starts the 20-second window and the 300 ms reader before any command is written.
            beginTick = Environment.TickCount;
            timerData.Enabled = true;
            // The label was just set to the idle text by InitializationControlsName, so this call
            // takes the start branch and begins polling.
            button2_Click(null, null);//直接检查信号值
        }

        /// <summary>
        /// Returns true only when the DefaultLCID value under HKLM\nls is 0x0804 (zh-CN); a missing
        /// value gives the default 0, and a non-integer value throws in the cast and yields false.
        /// </summary>
        public bool GetLanguage()
        {
            try
            {
                if ((int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0) == 0x0804)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
        #region AT指令功能
        /// <summary>
        /// 测试结果显示窗口
        /// </summary>
        /// <param name="rec"></param>
        private void showRes(string rec)
        {
            // Receives every read while AT is true, empty ones included. The branches are tested
            // in order: an "AT+CIMI … OK" or "READY" reply ends the SIM timeout, a GSN reply gives
            // the IMEI, a GSV reply is stored, and anything else is treated as signal data.
            if (string.IsNullOrEmpty(rec))
                return;

            if (rec.Contains("AT+CIMI") && rec.Contains("OK"))
            {
                num_timer = 0;
                timer1.Enabled = false;
                this.textBox1.Text = controlName["MSG_1", "GPRSHelp"];
            }
            else if (rec.Contains("READY"))
            {
                num_timer = 0;
                timer1.Enabled = false;
                this.textBox1.Text = controlName["MSG_1", "GPRSHelp"];
            }
            else if (rec.Contains("AT+GSN"))
            {
                // For a reply like "AT+GSN\r\n<number>\r\n\r\nOK", Split('\n') gives "<number>\r"
                // as element 1, which Trim cleans; a one-line chunk is used whole.
                string number = rec;
                string result = number;
                string[] resultList = result.Split('\n');
                if (resultList.Length > 1)
                {
                    result = resultList[1].Trim();
                }

                this.Text = result;
                Win32.setIMEI(result);
            }
            else if (rec.Contains("AT+GSV"))
            {
                // The whole GSV reply is stored as it arrived, without parsing.
                pcSqlite.myFile.testlog_at_gsv = rec;
            }
            else
            {
                // Keeps the buffer short. For example, 120 buffered characters with the last
                // "CSQ:" at index 90 leave the final 30 characters; with no "CSQ:" the buffer is
                // emptied.
                if (dataStr.Length > 100)
                {
                    int csqIndex = dataStr.LastIndexOf("CSQ:");
                    dataStr = csqIndex >= 0 ? dataStr.Substring(csqIndex) : string.Empty;
                }
                dataStr += rec;

                // Parsing waits until the reply and its "OK" have both arrived, possibly across
                // several 300 ms reads.
                if (dataStr.Contains("OK") && dataStr.Contains("+CSQ"))
                {
                    string datastr = getValue(dataStr);
                    // Win32.csq gathers every reading joined by "-"; for example " 21" then " 18"
                    // gives " 21- 18".
                    if (Win32.csq == "")
                    {
                        Win32.csq = datastr;
                    }
                    else
                    {
                        Win32.csq = Win32.csq + "-" + datastr;
                    }
                    // Only a non-empty value clears the buffer and resets the timeout counter.
                    // After a failed parse the text stays and is handled by the 100-character
                    // trim.
                    if (!string.IsNullOrEmpty(datastr))
                    {
                        this.textBox1.Text = controlName["MSG_2", "GPRSHelp"] + datastr + "\r\n" + this.textBox1.Text;
                        dataStr = string.Empty;
                        num_timer = 0;//有值则计数清零
                    }


                }
            }
        }
        /// <summary>
        /// 判断是否有拨号连接
        /// </summary>
        /// <returns>有则返回true，无则返回false</returns>
        bool isThereConnect()
        {
            // Stops at the first connected entry and leaves its name in nameC; an empty list
            // returns false. The assignment inside the if is what stores the result.
            bool isTrue = false;
            for (int i = 0; !isTrue && i < currCreat.Count; i++)
            {
                if (isTrue = gprs.GPRSIsCon(currCreat[i]))
                {
                    nameC = currCreat[i];
                }
            }
            return isTrue;
        }
        /// <summary>
        /// 解析操作
        /// </summary>
        /// <param name="datain">输入一段信号值字符串返回一个信号值</param>
        /// <returns>信号结果</returns>
        private string getValue(string datain)
        {
            // Cuts off the trailing field, then takes the text after the last ':'. For "+CSQ:
            // 21,99\r\n\r\nOK", the text before the character ahead of the last "99" is "+CSQ:
            // 21", and after ':' that leaves " 21", with its leading space.
            try
            {
                string temp;
                if (datain.Contains("99"))
                {
                    temp = datain.Substring(0, datain.LastIndexOf("99") - 1);
                    temp = temp.Substring(temp.LastIndexOf(":") + 1);
                    return temp;
                }
                else
                {
                    // Without "99" the last '0' is the anchor, so "+CSQ: 18,0" gives " 18". With
                    // no '0' at all, the index becomes -2, Substring throws and the catch returns
                    // an empty string.
                    temp = datain.Substring(0, datain.LastIndexOf("0") - 1);
                    temp = temp.Substring(temp.LastIndexOf(":") + 1);
                    return temp;
                }
            }
            catch (Exception exc)
            {
                return string.Empty;
            }

        }
        #endregion

        private void GPRSHelp_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// SIM卡检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Sends replies to showRes. A running signal test is stopped first, so its CSQ polling
            // does not share the channel with the SIM check.
            AT = true;
            //先停止信号检测
            if (btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();//停止信号检测
                btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
            }

            dataStr = string.Empty;
            this.textBox1.Text = string.Empty;
            // Refreshes the connection list that isThereConnect scans.
            currCreat = CLR_GPRS.AllNames();               //拉取出当前系统所有GPRS连接
            // With a dial-up connection open, the SIM check does not run; the user is only told to
            // disconnect.
            if (isThereConnect())         //有GPRS连接则
            {
                this.textBox1.Text = controlName["MSG_5", "GPRSHelp"];   //提示先断开
            }
            else          //执行AT检测
            {
                // The "SIM" prefix matters: timer1_Tick looks for "SIM" in the text box to tell
                // whether the check is still waiting for an answer.
                this.textBox1.Text = "SIM " + controlName["MSG10", "GPRSHelp"];

                try
                {
                    CLR_GPRS.OpenSerialortPort();   //打开GPRS的AT通道

                    // True only means the write did not throw; the answer arrives later through
                    // timerData_Tick and showRes.
                    if (Send_data("AT+CPIN?\r"))
                    {
                        this.textBox1.Text += controlName["MSG_Wait", "GPRSHelp"];

                        // Starting at 1 makes the second tick (about 4 s) send AT+CIMI and the
                        // sixth tick (about 12 s) give the final verdict, unless showRes stops
                        // timer1 first.
                        num_timer = 1;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        this.textBox1.Text += "\r\n" + controlName["MSG_6", "GPRSHelp"];      //没有这个功能

                    }
                }
                catch (Exception emsg)
                {
                    this.textBox1.Text += controlName["MSG_7", "GPRSHelp"];
                }
            }
        }
        /// <summary>
        /// GSM信号检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Toggles: if the label shows the running text, polling stops; otherwise it starts.
            AT = true;
            if (btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
            }
            else
            {
                dataStr = string.Empty;
                // The running label is the shared sign that polling is active; the other handlers
                // compare against it.
                btnCheckSignal.Text = controlName["btnCheckSignal2", "GPRSHelp"];
                this.textBox1.Text = string.Empty;
                currCreat = CLR_GPRS.AllNames();               //拉取出当前系统所有GPRS连接
                if (isThereConnect())         //有GPRS连接则
                {
                    this.textBox1.Text = controlName["MSG_8", "GPRSHelp"];         //GPRS信号检测中需要先断开网络。进入前要先清除连接
                    this.textBox1.Text = controlName["MSG_9", "GPRSHelp"] + "\r\n" + this.textBox1.Text;
                    // Any open connection is dropped first so the AT channel can be used.
                    gprs.disConnect(nameC);
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                }
                this.textBox1.Text = "";

                try
                {

                    CLR_GPRS.OpenSerialortPort();

                    // The CGMR reply is read before the sender thread starts, so no GSV or CSQ
                    // replies are mixed into it.
                    SendCGMR();//获得硬件状况;

                    Start_testSingnal();
                    // Counting from 0 puts the AT+CIMI step at the third tick and the verdict
                    // after the seventh. Each CSQ value parsed in showRes resets the count, so
                    // these steps are reached only when replies stop.
                    num_timer = 0;
                    timer1.Enabled = true;
                }
                catch (Exception emsg)
                {
                    // Restoring the idle label lets the next click try to start again.
                    this.textBox1.Text = controlName["MSG_7", "GPRSHelp"];//打开GPRS通道失败
                    btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
                }
            }



        }

        /// <summary>
        /// 发送CGMR指令
        /// </summary>
        private void SendCGMR()
        {
            // Writes AT+CGMR, gives the modem 200 ms to answer, then takes the second line of up
            // to 128 bytes as Win32.ModePL. Any failure, including a reply with fewer than two
            // lines, leaves ModePL empty.
            try
            {
                int IntWriteByte1 = CLR_GPRS.WriteSyncPort(Encoding.ASCII.GetBytes("AT+CGMR\r"));
                System.Threading.Thread.Sleep(200);
                try
                {
                    byte[] readBuffer = new byte[128];
                    int bytesRead = CLR_GPRS.ReadSyncPort(readBuffer);
                    string strTemp = System.Text.Encoding.ASCII.GetString(readBuffer, 0, bytesRead);
                    strTemp = strTemp.Replace("\r", "");
                    // After the '\r' characters are removed, element 1 is the line after the
                    // echoed command.
                    Win32.ModePL = strTemp.Split('\n')[1];
                }
                catch
                {
                    Win32.ModePL = "";
                }

            }
            catch (Exception emsg)
            {
                Win32.ModePL = "";
            }
        }



        /// <summary>
        /// 将字符数据发送
        /// </summary>
        /// <param name="str">要发送的字符串</param>
        /// <returns>true成功false失败</returns>
        private bool Send_data(string str)
        {//发送数据
            // Returns false only if encoding or the write throws; the byte count from
            // WriteSyncPort is not checked.
            try
            {
                byte[] _Buffer = Encoding.ASCII.GetBytes(str);
                CLR_GPRS.WriteSyncPort(_Buffer);
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }


        }

        /// <summary>
        /// AT测试定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Acts only from the third tick on. Tick 3 sends AT+CIMI while the text still shows
            // "SIM", and any tick after the sixth gives the final SIM verdict.
            num_timer++;
            if (num_timer >= 3)
            {
                if (num_timer == 3)  //使用AT+CIMI显示SIM卡信息
                {
                    if (this.textBox1.Text.Contains("SIM"))
                    {
                        Send_data("AT+CIMI" + "" + '\r');
                    }
                }
                else if (num_timer > 6)
                {
                    if (this.textBox1.Text.Contains("SIM"))
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            try
                            {
                                // Tries the MainBoard value first and falls back to
                                // HardwareVersion. A missing key or value throws in OpenSubKey or
                                // ToString, and the catch moves on to the next pass.
                                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine;
                                using (Microsoft.Win32.RegistryKey regKey1 = regKey.OpenSubKey("ControlPanel"))
                                using (Microsoft.Win32.RegistryKey regKey2 = regKey1.OpenSubKey("SystemVersion"))
                                {
                                    if (i == 0)
                                        HardwareVersion = regKey2.GetValue("MainBoard").ToString();
                                    else if (i == 1)
                                        HardwareVersion = regKey2.GetValue("HardwareVersion").ToString();

                                    // Picks MSG_11 when the value read is "60"; any other value
                                    // gives MSG_12.
                                    if (HardwareVersion == "60")
                                    {
                                        this.textBox1.Text = controlName["MSG_11", "GPRSHelp"];
                                    }
                                    else
                                        this.textBox1.Text = controlName["MSG_12", "GPRSHelp"];
                                    // The first successful read ends the loop, so HardwareVersion
                                    // is tried only when MainBoard failed.
                                    break;
                                }
                            }
                            catch
                            {
                                // Both reads failed; the message is shown only when signal polling
                                // is not running.
                                if (i == 1 && btnCheckSignal.Text == controlName["btnCheckSignal", "GPRSHelp"])
                                    this.textBox1.Text = controlName["MSG_13", "GPRSHelp"];
                            }

                        }
                        // Ends the SIM timeout once a verdict has been shown.
                        timer1.Enabled = false;
                    }
                    else
                    {
                        // timer1 keeps running here, so this message is written again on every
                        // later tick.
                        this.textBox1.Text = controlName["MSG_14", "GPRSHelp"];//SIM卡未检测到请检查
                    }
                }
            }
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Buttons are disabled first so no handler can reopen the channel during shutdown.
            this.btnCheckSIM.Enabled = false;
            this.btnCheckSignal.Enabled = false;
            this.btnSend.Enabled = false;
            this.btnClose.Enabled = false;
            // The sender thread is stopped before the port is closed, so it no longer writes to
            // it.
            Stop_testSingnal();
            timerData.Enabled = false;
            // After disposal timerData no longer ticks; this also holds when timerData_Tick itself
            // calls this handler.
            timerData.Dispose();
            btnSend.Enabled = false;

            timer1.Enabled = false;
            timer1.Dispose();
            CLR_GPRS.CloseSerialortPort();
            this.Close();

        }
        #region AT测试
        /// <summary>
        /// 测试AT指令窗口显示
        /// </summary>
        /// <param name="rec"></param>
        void showRec(string rec)
        {
            // Appends raw modem output unparsed, for the manual command panel.
            this.textBox1.Text += rec;
        }
        /// <summary>
        /// 筛选框变换值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index maps to the AT command of the item at the same position in the combo
            // list, ending with a carriage return.
            if (this.comboBox1.SelectedIndex == 0)
            {
                this.textBoxSend.Text = "AT+CPIN?\r";
            }
            else if (this.comboBox1.SelectedIndex == 1)
            {
                this.textBoxSend.Text = "AT+CSQ\r";
            }
            else if (this.comboBox1.SelectedIndex == 2)
            {
                this.textBoxSend.Text = "AT+CREG?\r";
            }
            else if (this.comboBox1.SelectedIndex == 3)
            {
                this.textBoxSend.Text = "AT*PSRDBS?\r";
            }
            else if (this.comboBox1.SelectedIndex == 4)
            {
                this.textBoxSend.Text = "AT+CGMR\r";
            }
            else if (this.comboBox1.SelectedIndex == 5)
            {
                this.textBoxSend.Text = "AT+GSN\r";
            }
            else if (this.comboBox1.SelectedIndex == 6)
            {
                this.textBoxSend.Text = "AT+WSVN\r";
            }
            else if (this.comboBox1.SelectedIndex == 7)
            {
                this.textBoxSend.Text = "AT+CBAND?\r";
            }
            else if (this.comboBox1.SelectedIndex == 8)
            {
                this.textBoxSend.Text = "AT+GSV\r";
            }
        }
        /// <summary>
        /// 发送AT指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {

            // With AT false, the reply is echoed raw through showRec instead of being parsed.
            AT = false;
            currCreat = CLR_GPRS.AllNames();               //拉取出当前系统所有GPRS连接

            if (btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
                // After polling stops, the port is given a second, then up to 1024 bytes are read
                // and dropped, so stale CSQ replies do not show up in the manual result.
                Thread.Sleep(1000);
                CLR_GPRS.ReadSyncPort(new byte[1024]);
            }
            this.textBox1.Text = string.Empty;
            // The AT channel is freed by dropping any open connection before the command is
            // written.
            if (isThereConnect())  //如果有连接
            {
                gprs.disConnect(nameC);
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
            }
            CLR_GPRS.OpenSerialortPort();
            Send_data(this.textBoxSend.Text);
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused control does.
        /// </summary>
        private void GPRSHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                if (!this.comboBox1.Visible)
                {
                    this.comboBox1.Visible = true;
                    this.textBoxSend.Visible = true;
                    this.btnSend.Visible = true;
                    // Shrinks the log by 31 pixels to 207 so it ends above the panel row at y =
                    // 213.
                    this.textBox1.Size = new System.Drawing.Size(238, 238 - 31);
                }
                else
                {
                    this.comboBox1.Visible = false;
                    this.textBoxSend.Visible = false;
                    this.btnSend.Visible = false;
                    this.textBox1.Size = new System.Drawing.Size(238, 238);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    // F5 uploads only when the log contains a GSN reply; element 1 of its lines is
                    // taken as the IMEI, as in showRes.
                    if (string.IsNullOrEmpty(this.textBox1.Text))
                    {
                        return;
                    }
                    if (!this.textBox1.Text.Contains("GSN"))
                    {
                        return;
                    }
                    string number = this.textBox1.Text;
                    string result = number;
                    string[] resultList = result.Split('\n');
                    if (resultList.Length > 1)
                    {
                        result = resultList[1].Trim();
                    }

                    // Sends the device MAC, the IMEI and the selected combo text; a false result
                    // shows nothing, and an exception is shown in full.
                    if (pdafiledownload1.up_imei(Win32.getMac(), result, this.comboBox1.Text))
                    {
                        MessageBox.Show("ok");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, as Forms timers do, so Invoke here calls showRes directly and
        /// BeginInvoke queues showRec. Exceptions from reading are swallowed so the 20-second check
        /// below still runs.
        /// </summary>
        private void timerData_Tick(object sender, EventArgs e)
        {
            try
            {
                Byte[] readBuffer = new Byte[1024];
                int bytesRead = CLR_GPRS.ReadSyncPort(readBuffer);
                string strTemp = System.Text.Encoding.ASCII.GetString(readBuffer, 0, bytesRead);
                if (AT)
                {
                    myTest a = new myTest(showRes);
                    this.Invoke(a, strTemp);
                }
                else
                {
                    if (strTemp.Length > 0)
                    {
                        myTest a = new myTest(showRec);
                        this.BeginInvoke(a, strTemp);
                    }
                }
            }
            catch (Exception exc)
            {
            }

            // Twenty seconds after construction, the log is kept in testlog_at_csq and appended to
            // csqlog.txt, then the form shuts itself down.
            if (Environment.TickCount - beginTick > 1000 * 20)
            {
                pcSqlite.myFile.testlog_at_csq = this.textBox1.Text;
                // The "Data record\GPRS" folder sits next to the executable and is created if it
                // is missing.
                string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Data record\\GPRS";
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                pcSqlite.myFile.Add_New_Note("csqlog.txt", "\r\n------------------\r\n" + this.textBox1.Text);
                btnClose_Click(null, null);
            }
        }
        #endregion 
        #region 框架方法
        /// <summary>
        /// 初始化换文字
        /// </summary>
        public void InitializationControlsName()
        {
            // Replaces the designer texts with localized ones; the signal button gets its idle
            // label here.
            this.Text = controlName["FormText", "GPRSHelp"];
            this.btnSend.Text = controlName["btnSend", "GPRSHelp"];
            this.btnCheckSIM.Text = controlName["btnCheckSIM", "GPRSHelp"];
            this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
        }
        #endregion
        /// <summary>
        /// 开始测试信号
        /// </summary>
        public void Start_testSingnal()
        {

            // Only one sender thread is created; a second call while one exists does nothing.
            if (testSingnal == null)
            {
                isTesting = true;
                testSingnal = new Thread(new ThreadStart(sendTest));
                testSingnal.IsBackground = true;
                testSingnal.Start();
            }
        }

        /// <summary>
        /// 停止测试信号
        /// </summary>
        public void Stop_testSingnal()
        {
            // Clears the flag and wakes the thread so the loop can end on its own, waits 100 ms,
            // then aborts whatever is left and resets the field so Start can create a new thread.
            if (testSingnal != null)
            {
                isTesting = false;
                waitEvent.Set();

                Thread.Sleep(100);
                testSingnal.Abort();
                testSingnal = null;
            }
        }

        /// <summary>
        /// Runs on the background thread and only writes; replies are collected by timerData_Tick
        /// on the UI thread.
        /// </summary>
        void sendTest()
        {
            while (isTesting)
            {
                // sendGSV is never set back to true, so AT+GSV goes out once per form instance,
                // even if polling is restarted.
                if (sendGSV == true)
                {
                    Send_data("AT+GSV\r");
                    sendGSV = false;
                }
                else
                {
                    Send_data("AT+CSQ\r");
                }
                // Waits up to 2 s between commands; Stop_testSingnal's Set ends the wait early.
                waitEvent.WaitOne(2000, false);
            }
        }
    }
}
