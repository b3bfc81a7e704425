/*
 * Runs a diagnostic form for a WCDMA modem that checks SIM presence and signal quality by writing
 * AT commands through CLR_WCDMA and reading the replies back. timerData polls the port every 300
 * ms and, depending on the static AT flag, hands the text to showRes for parsing or to showRec for
 * raw display. The SIM check sends one command and lets timer1, ticking every 2 s, count stages in
 * num_timer to send a follow-up or give up. The signal check runs a background thread that sends
 * AT+CSQ about every 2 s until stopped, and F9 reveals controls for sending a chosen command by
 * hand.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using PDA_Common;
using Microsoft.Win32;

namespace WincePda.WCDMA
{
    public partial class WCDMAHelp : Form
    {
        /// <summary>
        /// Thread for the repeating AT+CSQ loop; null means no loop is running, and
        /// Start_testSingnal relies on that to avoid a second thread.
        /// </summary>
        private Thread testSingnal = null;
        private bool isTesting = false;
        /// <summary>
        /// sendTest waits on this between commands; Stop_testSingnal sets it so the 2 s wait ends
        /// at once instead of running out.
        /// </summary>
        private static AutoResetEvent waitEvent = new AutoResetEvent(false);
        delegate void myTest(String rec);
        /// <summary>
        /// Chooses how timerData_Tick routes serial text: true sends it to showRes for parsing,
        /// false appends it raw. Both check buttons set it to true and btnSend sets it to false.
        /// </summary>
        private static bool AT = false;
        /// <summary>
        /// Collects serial text across polls until a whole CSQ reply, holding both "+CSQ" and "OK",
        /// has arrived.
        /// </summary>
        private string dataStr = string.Empty;
        private UIInfo.ControlName controlName = new UIInfo.ControlName();
        private string nameC = string.Empty;
        private List<string> HelpCh = new List<string>();
        private CLR_WCDMA gprs = new CLR_WCDMA();
        /// <summary>
        /// Counts timer1 ticks for the stage logic in timer1_Tick; showRes resets it when a reply
        /// arrives.
        /// </summary>
        private int num_timer = 0;
        private string HardwareVersion = string.Empty;
        public WCDMAHelp(string name)
        {
            InitializeComponent();
            //设置控件的坐标、大小，以及字体大小
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Setting index 0 raises SelectedIndexChanged, so textBoxSend starts out holding
            // "AT+CPIN?\r".
            comboBox1.SelectedIndex = 0;
            UIInfo.GetControlName("_3G", "GPRSHelp");
            InitializationControlsName();
            // Polling starts here, before any command is sent, so it runs for the form's whole
            // life until btnClose stops it.
            timerData.Enabled = true;
            HelpCh.Add(controlName["MSG_Help_1", "GPRSHelp"]);
            HelpCh.Add(controlName["MSG_Help_2", "GPRSHelp"]);
            HelpCh.Add(controlName["MSG_Help_3", "GPRSHelp"]);
            HelpCh.Add(controlName["MSG_Help_4", "GPRSHelp"]);
            HelpCh.Add(controlName["MSG_Help_5", "GPRSHelp"]);
            HelpCh.Add(controlName["MSG_Help_6", "GPRSHelp"]);
            HelpCh.Add(controlName["MSG_Help_7", "GPRSHelp"]);
            this.nameC = name;
        }

        public void Start_testSingnal()
        {
            if (testSingnal == null)
            {
                this.isTesting = true;
                testSingnal = new Thread(new ThreadStart(sendTest));
                testSingnal.IsBackground = true;
                testSingnal.Start();
            }
        }
        /// <summary>
        /// Clears the loop flag, wakes the waiting thread, gives it 100 ms to leave its loop, then
        /// aborts it in case it hasn't. Resetting to null lets Start_testSingnal create a new
        /// thread later.
        /// </summary>
        public void Stop_testSingnal()
        {
            if (testSingnal != null)
            {
                this.isTesting = false;
                waitEvent.Set();
                Thread.Sleep(100);
                testSingnal.Abort();
                testSingnal = null;
            }
        }


        /// <summary>
        /// Only writes commands; the replies are read on the UI side by timerData_Tick, not by this
        /// thread.
        /// </summary>
        private void sendTest()
        {
            while (this.isTesting)
            {
                Send_data("AT+CSQ\r");
                waitEvent.WaitOne(2000, false);
            }
        }

        /// <summary>
        /// 显示搜索到的绝对误码率和CSQ 值
        /// </summary>
        private void showRes(string rec)
        {
            if (string.IsNullOrEmpty(rec))
            {
                return;
            }
            // Either an AT+CIMI echo followed by OK, or a READY reply to AT+CPIN?, counts as a
            // found SIM and ends the timer1 countdown.
            if (rec.Contains("AT+CIMI") && rec.Contains("OK"))
            {
                num_timer = 0;
                this.timer1.Enabled = false;
                this.textBox1.Text = controlName["MSG_1", "GPRSHelp"];
                return;
            }
            if (rec.Contains("READY"))
            {
                num_timer = 0;
                this.timer1.Enabled = false;
                this.textBox1.Text = controlName["MSG_1", "GPRSHelp"];
                return;
            }
            // Once the buffer passes 100 chars, it keeps only the tail from the last "CSQ:", or
            // nothing if there is none. This stops old replies from matching again and keeps the
            // string short.
            if (dataStr.Length > 100)
            {
                int csqIndex = dataStr.LastIndexOf("CSQ:");
                dataStr = csqIndex >= 0 ? dataStr.Substring(csqIndex) : string.Empty;
            }
            dataStr += rec;
            if (dataStr.Contains("OK") && dataStr.Contains("+CSQ"))
            {
                // Example: for "AT+CSQ\r\r\n+CSQ: 20,99\r\n\r\nOK\r\n", getValue cuts just before
                // the last "99", which drops the comma, then keeps the text after the last ":",
                // giving " 20".
                string tempR = getValue(dataStr);
                if (!string.IsNullOrEmpty(tempR))
                {
                    // The newest reading goes on top, and clearing dataStr stops the same reply
                    // from being parsed again. If parsing fails, dataStr is kept and later trimmed
                    // by the 100-char rule.
                    this.textBox1.Text = controlName["MSG_2", "GPRSHelp"] + tempR + "\r\n" + this.textBox1.Text;
                    dataStr = string.Empty;
                    num_timer = 0;
                }
            }
        }

        private string getValue(string datain)
        {
            try
            {
                if (datain.Contains("99"))
                {
                    // The -1 drops the comma before "99". If there is no "0" in the else branch,
                    // LastIndexOf gives -1, Substring throws, and the catch returns empty.
                    string temp = datain.Substring(0, datain.LastIndexOf("99") - 1);
                    temp = temp.Substring(temp.LastIndexOf(":") + 1);
                    return temp;
                }
                else
                {
                    string temp = datain.Substring(0, datain.LastIndexOf("0") - 1);
                    temp = temp.Substring(temp.LastIndexOf(":") + 1);
                    return temp;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private void GPRSHelp_Load(object sender, EventArgs e)
        {
            this.textBox1.Text = controlName["MSG_3", "GPRSHelp"] + "\r\n";
            this.textBox1.Text += "------*-------------*-------\r\n";
            // The help lines are numbered from 1, in the order they were added in the constructor.
            for (int index = 0; index < HelpCh.Count; ++index)
            {
                this.textBox1.Text = this.textBox1.Text + (index + 1) + ":" + HelpCh[index] + "\r\n";
            }
            this.textBox1.Text += "------*-------------*-------\r\n";
            this.textBox1.Text = this.textBox1.Text + controlName["MSG_4", "GPRSHelp"] + "\r\n";
        }

        /// <summary>
        /// 插入SIM卡并且861 EVDO NET GPRS 没有连接
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AT = true;
            this.dataStr = string.Empty;
            this.textBox1.Text = string.Empty;
            // With an active connection the check stops here; it only runs when nothing is
            // connected.
            if (gprs.isThereConnect())
            {
                this.textBox1.Text = controlName["MSG_5", "GPRSHelp"];
                return;
            }
            // The "SIM" in this text is what timer1_Tick looks for to tell that no reply has
            // replaced it yet.
            this.textBox1.Text = controlName["MSG10", "GPRSHelp"] + " SIM Card....";
            try
            {
                CLR_WCDMA.OpenSerialortPort();
                if (Send_data("AT+CPIN?\r"))
                {
                    this.textBox1.Text += controlName["MSG_Wait", "GPRSHelp"];
                    // Starting at 1 means the second tick (about 4 s) reaches 3 and sends AT+CIMI,
                    // and the sixth tick (about 12 s) passes 6 and gives up.
                    this.num_timer = 1;
                    this.timer1.Enabled = true;
                }
                else
                {
                    this.textBox1.Text += "\r\n" + controlName["MSG_6", "GPRSHelp"];
                }
            }
            catch (Exception)
            {
                this.textBox1.Text += controlName["MSG_7", "GPRSHelp"];
            }
        }

        /// <summary>
        /// 1.发送信号搜索指令
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            AT = true;
            // The button's label holds the state: if it shows the "stop" label, this click stops
            // the running loop.
            if (this.btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
                return;
            }
            this.dataStr = string.Empty;
            this.btnCheckSignal.Text = controlName["btnCheckSignal2", "GPRSHelp"];
            this.textBox1.Text = string.Empty;
            // Any active connection is dropped before the port is opened for the CSQ loop.
            if (gprs.isThereConnect())
            {
                this.textBox1.Text = controlName["MSG_8", "GPRSHelp"];
                this.textBox1.Text = controlName["MSG_9", "GPRSHelp"] + "\r\n" + this.textBox1.Text;
                gprs.disConnect(nameC);
            }
            this.textBox1.Text = controlName["MSG10", "GPRSHelp"];
            try
            {
                CLR_WCDMA.OpenSerialortPort();
                Start_testSingnal();
                num_timer = 0;
                this.timer1.Enabled = true;
            }
            catch (Exception)
            {
                // The label is restored so the next click starts a check again rather than trying
                // to stop one.
                this.textBox1.Text = controlName["MSG_7", "GPRSHelp"];
                this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
            }
        }

        /// <summary>
        /// Any write failure is turned into false instead of an exception; the signal loop ignores
        /// the result.
        /// </summary>
        private bool Send_data(string str)
        {
            try
            {
                byte[] dataHex = System.Text.Encoding.ASCII.GetBytes(str);
                CLR_WCDMA.WriteSyncPort(dataHex);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 发送指令后定时器,7次
        /// 1:有无SIM卡信息
        /// 2-6:等待EVDO CSQ发送指令，返回信息
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ++num_timer;
            if (num_timer >= 3)
            {
                if (num_timer == 3)
                {
                    // At stage 3, AT+CIMI is sent only if textBox1 still holds the "SIM" waiting
                    // text, meaning showRes has seen no confirming reply.
                    if (textBox1.Text.Contains("SIM"))
                    {
                        Send_data("AT+CIMI\r");
                        return;
                    }
                }
                else if (num_timer > 6)
                {
                    if (textBox1.Text.Contains("SIM"))
                    {
                        // Tries the MainBoard value first and falls back to HardwareVersion if
                        // reading it throws, for example when the key or value is missing. The
                        // first successful read chooses the message and ends the loop.
                        for (int i = 0; i < 2; i++)
                        {
                            try
                            {
                                RegistryKey localMachine = Registry.LocalMachine;
                                using (RegistryKey key2 = localMachine.OpenSubKey("ControlPanel"))
                                using (RegistryKey key3 = key2.OpenSubKey("SystemVersion"))
                                {
                                    if (i == 0)
                                        HardwareVersion = key3.GetValue("MainBoard").ToString();
                                    else if(i == 1)
                                        HardwareVersion = key3.GetValue("HardwareVersion").ToString();
                                }

                                // The choice between MSG_11 and MSG_12 rests only on an exact
                                // match with "60".
                                if (this.HardwareVersion == "60")
                                {
                                    textBox1.Text = controlName["MSG_11", "GPRSHelp"];
                                }
                                else
                                {
                                    textBox1.Text = controlName["MSG_12", "GPRSHelp"];
                                }
                                break;
                            }
                            catch (Exception)
                            {
                                // MSG_13 is shown only when both reads fail and no signal check is
                                // running.
                                if (i == 1 && btnCheckSignal.Text == controlName["btnCheckSignal", "GPRSHelp"])
                                    textBox1.Text = controlName["MSG_13", "GPRSHelp"];
                            }
                        }
                        this.timer1.Enabled = false;
                        return;
                    }
                    // timer1 stays enabled on this path, so the same text is written again on
                    // every later tick.
                    this.textBox1.Text = "serial port no return data!";
                    return;
                }
            }
        }

        #region UI

        /// <summary>
        /// Both timers and the CSQ thread are stopped before the port is closed, so no tick or loop
        /// touches the port after CloseSerialortPort.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.btnCheckSIM.Enabled = false;
            this.btnCheckSignal.Enabled = false;
            this.btnSend.Enabled = false;
            this.btnClose.Enabled = false;
            Stop_testSingnal();
            this.timerData.Enabled = false;
            this.btnSend.Enabled = false;
            this.timer1.Enabled = false;
            CLR_WCDMA.CloseSerialortPort();
            base.Close();
        }
        private void showRec(String rec)
        {
            this.textBox1.Text = this.textBox1.Text + rec;
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The indexes follow the order of the items added in InitializeComponent.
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
            else if (comboBox1.SelectedIndex == 3)
            {
                textBoxSend.Text = "AT+CRPAAO?\r";
            }
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Replies to a manual command are shown raw rather than parsed.
            AT = false;
            if (this.btnCheckSignal.Text == controlName["btnCheckSignal2", "GPRSHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
                // This pause gives the last AT+CSQ reply time to arrive before the new command is
                // sent; that reply is then read and discarded.
                Thread.Sleep(1000);
                CLR_WCDMA.ReadSyncPort(new byte[1024]);
            }
            this.textBox1.Text = string.Empty;
            if (gprs.isThereConnect())
            {
                gprs.disConnect(nameC);
            }
            CLR_WCDMA.OpenSerialortPort();
            // The text is sent exactly as typed, so it needs its own "\r" ending.
            Send_data(this.textBoxSend.Text);
        }
        private void GPRSHelp_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so F9 is caught here even when a child control has
            // focus.
            if (e.KeyCode == Keys.F9)
            {
                if (!this.comboBox1.Visible)
                {
                    this.comboBox1.Visible = true;
                    this.textBoxSend.Visible = true;
                    this.btnSend.Visible = true;
                }
                else
                {
                    this.comboBox1.Visible = false;
                    this.textBoxSend.Visible = false;
                    this.btnSend.Visible = false;
                }
            }
        }
        private void timerData_Tick(object sender, EventArgs e)
        {
            try
            {
                // Reads up to 1024 bytes per poll and decodes only the n bytes returned.
                byte[] dataRec = new byte[1024];
                int n = CLR_WCDMA.ReadSyncPort(dataRec);
                string rec = System.Text.Encoding.ASCII.GetString(dataRec, 0, n);
                if (AT)
                {
                    myTest myDelegate = new myTest(showRes);
                    // showRes is called even with empty text and returns at once, while showRec is
                    // queued only when something arrived. Any exception during a poll is
                    // swallowed, so that poll is skipped.
                    this.Invoke(myDelegate, rec);
                }
                else if (rec.Length > 0)
                {
                    myTest myDelegate = new myTest(showRec);
                    this.BeginInvoke(myDelegate, rec);
                }
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// 初始化界面名字
        /// </summary>
        public void InitializationControlsName()
        {
            this.Text = controlName["FormText", "GPRSHelp"];
            this.btnSend.Text = controlName["btnSend", "GPRSHelp"];
            this.btnCheckSIM.Text = controlName["btnCheckSIM", "GPRSHelp"];
            // This label is also the "idle" value that button2_Click and btnSend_Click compare
            // against.
            this.btnCheckSignal.Text = controlName["btnCheckSignal", "GPRSHelp"];
        }
    }
}
