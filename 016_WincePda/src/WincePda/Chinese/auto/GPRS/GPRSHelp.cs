/*
 * Runs a timed GPRS modem self-test on a form. After load, one timer starts a signal check,
 * another polls the serial port every 300 ms and feeds replies to a parser, and a third ends the
 * run, writes a log and closes the form. The signal check runs a background thread that writes
 * AT+CSQ about every two seconds, while timer1 counts its ticks to detect silence and to follow up
 * a SIM check. The static AT flag chooses between parsing replies in showRes and echoing them raw
 * in showRec. The text of btnCheckSignal doubles as the running-state flag, so handlers compare it
 * with the localized stop label before toggling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using WincePda.auto;
using System.Threading;
using PDA_Common;
using System.IO;
using Microsoft.Win32;

namespace WincePda.Chinese.auto.GPRS
{
    public partial class GPRSHelp : Form
    {
        /// <summary>
        /// Static and auto-reset, so it is shared by every instance of the form; Stop_testSingnal
        /// sets it to end the sender's two-second wait early, and one Set releases one wait.
        /// </summary>
        private static AutoResetEvent waitEvent = new AutoResetEvent(false);     //信号发送线程锁
        /// <summary>
        /// True routes serial replies through showRes for parsing; btnSend_Click clears it so
        /// replies to a manual command are appended raw by showRec.
        /// </summary>
        private static bool AT = false;//AT/+CSQ?数据返回

        private Thread testSingnal = null;//测试GPRS信号值线程,使用2s发送AT+CSQ?
        /// <summary>
        /// Loop condition for sendTest; Stop_testSingnal clears it before the thread is woken and
        /// aborted.
        /// </summary>
        private bool isTesting = false; //标识線程狀態

        /// <summary>
        /// Accumulates AT+CSQ reply fragments across 300 ms reads until a full reply with OK can be
        /// parsed; each check clears it when it starts.
        /// </summary>
        private string dataStr = string.Empty;//返回数据
        auto_baseWebClass WebSetNumber = new auto_baseWebClass();
        /// <summary>
        /// Run length in seconds, read from the "GPRS_Channel" setting; zero falls back to 20.
        /// </summary>
        int SetNumber = 0;//数据接收有效时间
        private delegate void myTest(string rec);

        //控件名称
        UIInfo.ControlName controlName = new UIInfo.ControlName();

        public GPRSHelp()
        {
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Setting index 0 raises SelectedIndexChanged, which fills textBoxSend with the
            // AT+CPIN? command.
            this.comboBox1.SelectedIndex = 0;
            
            UIInfo.GetControlName("GPRS", "GPRSHelp");
            InitializationControlsName();

            // initMode here is paired with freeMode in btnClose_Click.
            CLR_GPRS c = new CLR_GPRS();
            c.initMode();
            // The value read sets when timerClose ends the run: for 20 the interval becomes 20 *
            // 1000 = 20000 ms, replacing the 35000 ms set in InitializeComponent.
            SetNumber = WebSetNumber.Read_Test_Number("GPRS_Channel");
            if (SetNumber == 0)
            {
                SetNumber = 20;
            }
            lblSetNumber.Text = SetNumber.ToString();
            timerClose.Interval = SetNumber * 1000 ;
        }
        private void showRes(string rec)
        {
            if (string.IsNullOrEmpty(rec))
                return;
            // Either a CIMI reply with OK or a READY reply to AT+CPIN? ends the SIM check: timer1
            // stops and the tick count resets.
            if (rec.Contains("AT+CIMI") && rec.Contains("OK"))
            {
                num_timer = 0;
                timer1.Enabled = false;
                textBox1.Text = controlName["MSG_1", "GPRSHelp"];//SIM卡识别正常，请检测信号质量
            }
            else if (rec.Contains("READY"))
            {
                num_timer = 0;
                timer1.Enabled = false;
                textBox1.Text = controlName["MSG_1", "GPRSHelp"];//SIM卡识别正常，请检测信号质量
            }
            else
            {
                // Keeps the buffer short by cutting it back to the last "CSQ:" reply. If a long
                // buffer holds no "CSQ:", the buffer is cleared.
                if (dataStr.Length > 100)
                {
                    int csqIndex = dataStr.LastIndexOf("CSQ:");
                    dataStr = csqIndex >= 0 ? dataStr.Substring(csqIndex) : string.Empty;
                }
                dataStr += rec;
                // Parsing waits until the buffer holds both a +CSQ line and its OK; a buffer that
                // does not parse is kept for the next read.
                if (dataStr.Contains("OK") && dataStr.Contains("+CSQ"))
                {
                    string tem = getValue(dataStr);
                    if (!string.IsNullOrEmpty(tem))
                    {
                        this.textBox1.Text = controlName["MSG_2", "GPRSHelp"] + tem + "\r\n" + this.textBox1.Text;
                        // Clears the buffer, so the parsed reading is not shown again on the next
                        // read.
                        dataStr = string.Empty;
                        // Resetting the count keeps timer1_Tick from reaching its no-data branch
                        // while readings keep arriving.
                        num_timer = 0; 
                    }
                }
            }
        }
        CLR_GPRS gprs = new CLR_GPRS();
        List<string> currCreat = new List<string>();
        string nameC = string.Empty;
        /// <summary>
        /// Checks the names in currCreat in order and stops at the first one connected, saving its
        /// name in nameC for disConnect; an empty list returns false and leaves nameC unchanged.
        /// </summary>
        private bool isThereConnect()
        {
            bool isConnect = false;
            int i = 0;
            while (!isConnect && i < currCreat.Count)
            {
                isConnect = gprs.GPRSIsCon(currCreat[i]);
                if (isConnect)
                {
                    nameC = currCreat[i];
                }
                i++;
            }
            return isConnect;
        }
        /// <summary>
        /// Takes the text before the last "99" (or, without one, before the last "0"), drops the
        /// one character before that match and keeps what follows the last colon. Example: "+CSQ:
        /// 18,99\r\n\r\nOK" gives " 18" with its leading space, and "+CSQ: 21,0\r\nOK" gives " 21".
        /// If neither is found, or the match is at index 0, Substring throws and the result is
        /// empty.
        /// </summary>
        private string getValue(string datain)//99为特殊情况
        {
            try
            {
                string temdata;
                if (datain.Contains("99"))
                {
                    temdata = datain.Substring(0, datain.LastIndexOf("99") - 1);
                    temdata = temdata.Substring(temdata.LastIndexOf(":") + 1);
                    return temdata;
                }
                temdata = datain.Substring(0, datain.LastIndexOf("0") - 1);
                temdata = temdata.Substring(temdata.LastIndexOf(":") + 1);
                return temdata;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
         List<string> HelpCh = new List<string>();
        private void GPRSHelp_Load(object sender, EventArgs e)
        {
            // Polling starts at once; the test itself waits for the 3000 ms tick of timerStart.
            timerData.Enabled = true;

            timerStart.Enabled = true;
        }
        string beginTime = "起始时间";
        string log_file = "";

        /// <summary>
        /// 开始测试
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // One-shot: disabling the timer first keeps the test from restarting on later ticks.
            timerStart.Enabled = false;
            //记录起始时间
            beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            //获取日记文件路径
            string file_path = SystemHelper.getCurPath() + "\\Data record\\GPRSCL";

            // The log file is named from the start time to the second, so each run gets its own
            // file; save_log writes to it at the end.
            if (!Directory.Exists(file_path))
            {
                //不存在，新建文件夹
                Directory.CreateDirectory(file_path);
            }
            //添加一个新文件
            log_file = file_path + "\\GPRSCL_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";//无则新建

            WincePda.Service.baseweb web = new WincePda.Service.baseweb();
            web.testStatus(Win32.getMac(), "正在测试GPRS信号..");

            // Called while the button still shows its start label, so this starts the signal check
            // rather than stopping it.
            button2_Click(null, null);

            // The run ends SetNumber seconds after this point.
            timerClose.Enabled = true ;
        }
        //检查SIM
        private void button1_Click(object sender, EventArgs e)
        {
            AT = true;
            dataStr = string.Empty;
            this.textBox1.Text = string.Empty;
            currCreat = CLR_GPRS.AllNames();
            // Here an existing dial-up connection is only reported, not dropped, and the port is
            // not opened.
            if (isThereConnect())
            {
                textBox1.Text = controlName["MSG_5", "GPRSHelp"];//请检查是否有存在的GPRS连接
            }
            else
            {
                textBox1.Text = controlName["MSG10", "GPRSHelp"];//打开串口
                try
                {
                    CLR_GPRS.OpenSerialortPort();
                    if (Send_data("AT+CPIN?\r"))
                    {
                        textBox1.Text += controlName["MSG_Wait", "GPRSHelp"];//发送检测SIM卡信号，请等待！
                        // Starting at 1, the second timer1 tick (about 4 s at 2000 ms) brings the
                        // count to 3 and sends AT+CIMI if the text box holds "SIM".
                        num_timer = 1;
                        timer1.Enabled = true;  //定时发送AT+CIMI或者AT+CPIN?
                    }
                    else
                    {
                        textBox1.Text += "\r\n" + controlName["MSG_6", "GPRSHelp"];//发送检测SIM卡信号失败
                    }
                }
                catch (Exception)
                {
                    textBox1.Text += controlName["MSG_7", "GPRSHelp"];//串口挂起，请稍后再试
                }
            }
        }
        /// <summary>
        /// 检查GPRS信号
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            AT = true;
            // The button text is the state: the stop label means a test is running, so this branch
            // stops it; otherwise a test is started.
            if (this.btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])//停止检测
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];//检测信号质量
            }
            else
            {
                dataStr = string.Empty;
                this.btnCheckSignal.Text = controlName["btnCheckSignal2", "GPRSHelp"];//停止检测
                this.textBox1.Text = string.Empty;
                currCreat = CLR_GPRS.AllNames();
                // Any active dial-up connection is dropped before the port is opened.
                if (isThereConnect())
                {
                    this.textBox1.Text = controlName["MSG_8", "GPRSHelp"];//已经存在GPRS的拨号连接
                    this.textBox1.Text = controlName["MSG_9", "GPRSHelp"] + "\r\n" + this.textBox1.Text;//正在自动关闭GPRS拨号连接
                    gprs.disConnect(nameC);
                }
                textBox1.Text = controlName["MSG10", "GPRSHelp"];//打开串口
                try
                {
                    CLR_GPRS.OpenSerialortPort();
                    Start_testSingnal();    //定时发送AT+CSQ，读取数据
                    num_timer = 0;  //保证收到数据会提示成功
                    timer1.Enabled = true;  //使信息提示一直持续 
                }
                catch (Exception)
                {
                    textBox1.Text = controlName["MSG_7", "GPRSHelp"];//串口挂起，请稍后再试
                    // On failure the button gets its start label back, so the next call starts
                    // again instead of stopping.
                    this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];//检测信号质量
                }
            }
        }
        /// <summary>
        /// Encodes the command as ASCII and writes it; any exception becomes false, which only
        /// button1_Click checks.
        /// </summary>
        private bool Send_data(string str)
        {
            try
            {
                Byte[] OutputData = Encoding.ASCII.GetBytes(str);
                CLR_GPRS.WriteSyncPort(OutputData);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        int num_timer = 0;
        string HardwareVersion = string.Empty;
        /// <summary>
        /// Counts 2000 ms ticks since the last reset: below 3 it waits, at 3 it may send AT+CIMI, 4
        /// to 6 do nothing, and from 7 on the silence is handled. During a signal test showRes
        /// resets the count on each reading, so the last branch fires about 14 s after the last
        /// one.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            num_timer++;
            if (num_timer < 3)
            {
                //文档等待
                return;
            }
            else if (num_timer == 3)
            {
                if (textBox1.Text.Contains("SIM"))//串口已经打开发送AT+CIMI
                {
                  Send_data("AT+CIMI\r");//三秒钟发送AT+IMIC命令，5秒后收到数据则断定SIM正常
                }
            }
            else if (num_timer > 6)
            {
                if (textBox1.Text.Contains("SIM"))
                {
                    // Reads the MainBoard value first and the HardwareVersion value only if
                    // reading MainBoard throws; any value other than "60" still ends the loop
                    // through the break after the catch.
                    for (int i = 0 ; i < 2 ; i++)
                    {
                        try
                        {
                            RegistryKey LocalMachine = Registry.LocalMachine;
                            using (RegistryKey ControlPanel = LocalMachine.OpenSubKey("ControlPanel"))
                            using (RegistryKey SystemVersion = ControlPanel.OpenSubKey("SystemVersion"))
                            {
                                if(i == 0)
                                    HardwareVersion = SystemVersion.GetValue("MainBoard").ToString();
                                else if(i == 1)
                                    HardwareVersion = SystemVersion.GetValue("HardwareVersion").ToString();
                            }
                            if (HardwareVersion == "60")
                            {
                                textBox1.Text = controlName["MSG_11", "GPRSHelp"];//实时更新GPRS信息
                                break;
                            }
                            else
                            {
                                textBox1.Text = controlName["MSG_12", "GPRSHelp"];//硬件设置94（深港EA版）实时更新GPRS信息
                            }
                        }
                        catch (Exception)
                        {
                            // A failed second read shows MSG_13 only when no signal test is
                            // running; otherwise the loop ends with the text box unchanged.
                            if (i == 1 && btnCheckSignal.Text == controlName["btnCheckSignal", "GPRSHelp"])
                                textBox1.Text = controlName["MSG_13", "GPRSHelp"];//读取版本号失败
                            else
                                continue;
                        }
                        break;
                    }
                    timer1.Enabled = false;
                }
                else
                {
                    textBox1.Text = "serial port no return data!";
                    // button2_Click toggles: a running test is stopped, otherwise a new one
                    // starts.
                    button2_Click(null, null);
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Disabling the buttons first keeps further clicks from starting work during shutdown;
            // the sender thread stops before the port closes.
            btnCheckSIM.Enabled = false;
            btnCheckSignal.Enabled = false;
            btnSend.Enabled = false;
            btnClose.Enabled = false;

            Stop_testSingnal(); //停止线程，2s将会发送一次AT命令

            timerData.Enabled = false;
            btnSend.Enabled = false;
            timer1.Enabled = false;

            CLR_GPRS.CloseSerialortPort();
            CLR_GPRS c = new CLR_GPRS();
            c.freeMode();
            this.Close();
        }
        /// <summary>
        /// Used when AT is false: appends each raw reply to what is already shown.
        /// </summary>
        private void showRec(string rec)
        {
            this.textBox1.Text += rec;
        }

        /// <summary>
        /// Maps the three combo entries (SIM, CSQ, Net) to the AT command placed in textBoxSend;
        /// any other index leaves the text unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
            {
                textBoxSend.Text = "AT+CPIN?\r";
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                textBoxSend.Text = "AT+CSQ\r";
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                textBoxSend.Text = "AT+CREG?\r";
            }
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Clearing AT makes timerData_Tick pass replies unparsed to showRec. A running signal
            // test is stopped first, because its thread would otherwise keep writing AT+CSQ
            // alongside the manual command.
            AT = false;
            currCreat = CLR_GPRS.AllNames();
            if (this.btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
            {
                //正在检索信号
                timer1.Enabled = false;
                Stop_testSingnal();
                this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
                // Gives the stopped thread and the modem time to settle before the manual command;
                // the last reply is then read and discarded.
                System.Threading.Thread.Sleep(1000);
                CLR_GPRS.ReadSyncPort(new byte[1024]);
            }
            this.textBox1.Text = string.Empty;
            if (isThereConnect())
            {
                // Drops an active dial-up connection before the port is opened for the command.
                gprs.disConnect(nameC);
            }
             CLR_GPRS.OpenSerialortPort();
            Send_data(this.textBoxSend.Text);
        }
        private void GPRSHelp_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 shows or hides the manual command controls; the form receives the key first
            // because KeyPreview is set.
            if (e.KeyCode == Keys.F9)
            {
                if (!comboBox1.Visible)
                {
                    comboBox1.Visible = true;
                    textBoxSend.Visible = true;
                    btnSend.Visible = true;
                }
                else
                {
                    comboBox1.Visible = false;
                    textBoxSend.Visible = false;
                    btnSend.Visible = false;
                }
            }
        }

        private void timerData_Tick(object sender, EventArgs e)
        {
            try
            {
                // Reads up to 1024 bytes per 300 ms tick and decodes them as ASCII. In parse mode
                // even an empty read goes to showRes, which ignores it; in raw mode only non-empty
                // text is queued with BeginInvoke. Any exception ends the tick with no output.
                byte[] datainput = new byte[1024];
                int count = CLR_GPRS.ReadSyncPort(datainput);
                string readstr = Encoding.ASCII.GetString(datainput, 0, count);
                if (AT)
                {
                    myTest m = new myTest(showRes);
                    this.Invoke(m, readstr);
                }
                else
                {
                    if (readstr.Length > 0)
                    {
                        myTest m = new myTest(showRec);
                        this.BeginInvoke(m, readstr);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 用于加载控件名称
        /// </summary>
        public void InitializationControlsName()
        {
            //FormText
            this.Text = controlName["FormText", "GPRSHelp"];
            btnSend.Text = controlName["btnSend", "GPRSHelp"];
            btnCheckSIM.Text = controlName["btnCheckSIM", "GPRSHelp"];
            btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
        }
        /// <summary>
        /// 获取信号质量开始
        /// </summary>
        public void Start_testSingnal()
        {
            // Does nothing while a thread exists, so repeated starts never run two senders; the
            // background flag keeps the thread from holding the process open.
            if (testSingnal == null)
            {
                isTesting = true;
                testSingnal = new Thread(new ThreadStart(sendTest));   //every 2 seconds will send a signal
                testSingnal.IsBackground = true;
                testSingnal.Start();
            }
        }
        /// <summary>
        /// 获取信号质量停止测试
        /// </summary>
        public void Stop_testSingnal()
        {
            // Clears the loop flag, wakes the sender from its wait, allows 100 ms for it to leave
            // the loop, then aborts it and clears the field so Start_testSingnal can create a new
            // one.
            if (testSingnal != null)
            {
                isTesting = false;
                waitEvent.Set();//停止线程锁
                System.Threading.Thread.Sleep(100);
                testSingnal.Abort();
                testSingnal = null;
            }
        }
        /// <summary>
        /// 循环发送信号质量检测命令
        /// </summary>
        private void sendTest()
        {
            // Sends AT+CSQ, then waits up to 2000 ms or until waitEvent is set; the flag is
            // checked before each send.
            while (isTesting)
            {
                Send_data("AT+CSQ\r");
                waitEvent.WaitOne(2000, false);
            }
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // One-shot end of run: a running test is stopped through the button2_Click toggle, the
            // text box is logged, and after a 2 s pause that blocks the UI thread the form closes
            // through btnClose_Click.
            timerClose.Enabled = false;
            if (this.btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
                button2_Click(null, null);

            save_log(this.textBox1.Text.Trim());
            System.Threading.Thread.Sleep(2000);
            btnClose_Click(null, null);
        }

        private void save_log(string log_str)
        {
            // An empty text box writes no log at all. The record holds a header with the test
            // name, device MAC and start and end times, then the text box contents.
            if (!string.IsNullOrEmpty(log_str))
            {
                string record = "---*-----*-------\r\n";

                record += ("测试项目:" + "GPRS信号" + "\r\n");
                record += ("设备MAC:" + Win32.getMac() + "\r\n");
                record += ("起始时间:" + beginTime + "\r\n结束时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n");

                record += "---^_^-----^_^-------\r\n";
                record += log_str + "\r\n";
                record += "----_-------_--------\r\n";

                // The record is uploaded and a status sent only when Win32.TestActivate is set;
                // the status reports a busy port when the text box still shows MSG_7.
                if (Win32.TestActivate)
                {
                    //上传日志
                    WincePda.Service.baseweb web = new WincePda.Service.baseweb();
                    web.add_log(Win32.getMac(), record, "GPRS信号自检");
                    //添加测试状态
                    if (textBox1.Text.Contains(controlName["MSG_7", "GPRSHelp"]))
                    {
                        web.testStatus(Win32.getMac(), "GPRS信号自检测试失败，串口被占用");
                    }
                    else
                    {
                        web.testStatus(Win32.getMac(), "GPRS信号自检测试完毕");
                    }
                }
                //保存本地一份日志
                pcSqlite.myFile.Add_New_Note(log_file, record);
            }
        }
    }
}
