/*
 * A help form that checks the SIM card and signal level of the device's CDMA modem over a serial
 * port, and lets the user send AT commands by hand. Three clocks drive it: timerData reads the
 * port every 300 ms, timer1 ticks every 2 s to time out and escalate checks, and a background
 * thread writes AT+CSQ while signal polling runs. The static AT flag decides where incoming text
 * goes: to showRes, which parses SIM and signal replies, or to showRec, which shows raw text.
 * Before the port is opened for signal or manual use, any active CDMA data connection is dropped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace WincePda.Chinese.CDMA
{
    /// <summary>
    /// CDMA帮助：SIM卡检测、信号值（AT+CSQ）、F9手动发送AT指令（同 WCDMAHelp、GPRSHelp）
    /// </summary>
    public partial class CDMAHelp : Form
    {
        /// <summary>
        /// Null whenever no polling thread runs; Start_testSingnal and Stop_testSingnal use it as
        /// the guard against starting twice or stopping twice.
        /// </summary>
        private Thread testSingnal = null;
        private bool isTesting = false;
        /// <summary>
        /// Static, so all instances of this form share it; Stop_testSingnal sets it so sendTest
        /// wakes from its 2 s wait at once instead of sleeping on.
        /// </summary>
        private static AutoResetEvent waitEvent = new AutoResetEvent(false);
        delegate void myTest(String rec);
        /// <summary>
        /// True in SIM or signal mode, so replies are parsed; false after a manual send, so replies
        /// are shown unchanged.
        /// </summary>
        private static bool AT = false;
        /// <summary>
        /// Holds serial text across reads, because one +CSQ reply and its OK can arrive split over
        /// several 300 ms reads.
        /// </summary>
        private string dataStr = string.Empty;
        private UIInfo.ControlName controlName = new UIInfo.ControlName();
        /// <summary>
        /// Name of the first connected CDMA entry found by isThereConnect; disConnect later uses
        /// it.
        /// </summary>
        private string nameC = string.Empty;
        private List<string> HelpCh = new List<string>();
        private CLR_CDMA cdma = new CLR_CDMA();
        /// <summary>
        /// Counts timer1 ticks since the last check or reading; timer1_Tick uses it to decide when
        /// to send AT+CIMI and when to give up.
        /// </summary>
        private int num_timer = 0;
        private string HardwareVersion = string.Empty;

        public CDMAHelp()
        {
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Setting index 0 raises SelectedIndexChanged, so textBoxSend starts out holding the
            // AT+CPIN? command.
            comboBox1.SelectedIndex = 0;
            UIInfo.GetControlName("CDMA", "CDMAHelp");
            InitializationControlsName();
            // Reading starts at once and runs for the life of the form; reads only stop in
            // btnClose_Click.
            timerData.Enabled = true;
            HelpCh.Add(controlName["MSG_Help_1", "CDMAHelp"]);
            HelpCh.Add(controlName["MSG_Help_2", "CDMAHelp"]);
            HelpCh.Add(controlName["MSG_Help_3", "CDMAHelp"]);
            HelpCh.Add(controlName["MSG_Help_4", "CDMAHelp"]);
        }

        public void InitializationControlsName()
        {
            this.Text = controlName["FormText", "CDMAHelp"];
            this.btnSend.Text = controlName["btnSend", "CDMAHelp"];
            this.btnCheckSIM.Text = controlName["btnCheckSIM", "CDMAHelp"];
            this.btnCheckSignal.Text = controlName["btnCheckSignal", "CDMAHelp"];
        }

        //判断是否有CDMA连接
        private bool isThereConnect()
        {
            // Stops at the first entry that reports connected and remembers it in nameC; returns
            // false on an empty list.
            List<string> currCreat = CLR_CDMA.AllNames();
            for (int i = 0; i < currCreat.Count; i++)
            {
                if (cdma.CDMAIsCon(currCreat[i]))
                {
                    nameC = currCreat[i];
                    return true;
                }
            }
            return false;
        }

        public void Start_testSingnal()
        {
            if (testSingnal == null)
            {
                isTesting = true;
                testSingnal = new Thread(new ThreadStart(sendTest));
                testSingnal.IsBackground = true;
                testSingnal.Start();
            }
        }

        public void Stop_testSingnal()
        {
            if (testSingnal != null)
            {
                isTesting = false;
                // The 100 ms pause gives the woken thread time to see isTesting false and leave
                // its loop before Abort runs.
                waitEvent.Set();
                Thread.Sleep(100);
                testSingnal.Abort();
                testSingnal = null;
            }
        }

        private void sendTest()
        {
            while (isTesting)
            {
                Send_data("AT+CSQ\r");
                // The wait ends after 2 s or as soon as Stop_testSingnal sets the event, so AT+CSQ
                // goes out about every 2 s.
                waitEvent.WaitOne(2000, false);
            }
        }

        private bool Send_data(string str)
        {
            try
            {
                // Any write error becomes a false return, which button1_Click turns into a failure
                // message.
                CLR_CDMA.WriteSyncPort(Encoding.ASCII.GetBytes(str));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //显示SIM卡结果和信号值
        private void showRes(string rec)
        {
            if (string.IsNullOrEmpty(rec))
                return;
            // A READY reply to AT+CPIN?, or an AT+CIMI echo followed by OK, counts as a SIM found;
            // timer1 stops so no timeout message follows.
            if ((rec.Contains("AT+CIMI") && rec.Contains("OK")) || rec.Contains("READY"))
            {
                num_timer = 0;
                timer1.Enabled = false;
                textBox1.Text = controlName["MSG_1", "CDMAHelp"];
                return;
            }
            // Keeps the buffer bounded: past 100 chars it keeps only text from the last "CSQ:" on,
            // or clears it if none is there.
            if (dataStr.Length > 100)
            {
                int csqIndex = dataStr.LastIndexOf("CSQ:");
                dataStr = csqIndex >= 0 ? dataStr.Substring(csqIndex) : string.Empty;
            }
            dataStr += rec;
            // Parses only once both the +CSQ line and its OK have arrived; the buffer is cleared
            // only after a value is read.
            if (dataStr.Contains("OK") && dataStr.Contains("+CSQ"))
            {
                string value = getValue(dataStr);
                if (!string.IsNullOrEmpty(value))
                {
                    // New readings go on top, so the latest value shows first.
                    textBox1.Text = controlName["MSG_2", "CDMAHelp"] + value + "\r\n" + textBox1.Text;
                    dataStr = string.Empty;
                    num_timer = 0;
                }
            }
        }

        //"+CSQ: 18,99" 得 " 18"
        private string getValue(string datain)
        {
            try
            {
                // For "+CSQ: 18,99" the last "99" is at index 9; 9 - 1 = 8 cuts off the comma,
                // giving "+CSQ: 18". If neither "99" nor "0" is found, the negative length throws
                // and an empty string comes back.
                string temp = datain.Substring(0, datain.LastIndexOf(datain.Contains("99") ? "99" : "0") - 1);
                return temp.Substring(temp.LastIndexOf(":") + 1);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private void CDMAHelp_Load(object sender, EventArgs e)
        {
            textBox1.Text = controlName["MSG_3", "CDMAHelp"] + "\r\n";
            // Lists the help lines numbered from 1, e.g. "1:" followed by the text of MSG_Help_1.
            for (int index = 0; index < HelpCh.Count; ++index)
                textBox1.Text = textBox1.Text + (index + 1) + ":" + HelpCh[index] + "\r\n";
        }

        //SIM卡检测
        private void button1_Click(object sender, EventArgs e)
        {
            AT = true;
            // Polling is running when the signal button shows its stop label; it is stopped first
            // so its replies do not mix with the SIM check.
            if (btnCheckSignal.Text == controlName["btnCheckSignal2", "CDMAHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                btnCheckSignal.Text = controlName["btnCheckSignal", "CDMAHelp"];
            }
            dataStr = string.Empty;
            // With a data connection up, the modem is not probed; only MSG_5 is shown.
            if (isThereConnect())
            {
                textBox1.Text = controlName["MSG_5", "CDMAHelp"];
                return;
            }
            textBox1.Text = "SIM " + controlName["MSG10", "CDMAHelp"];
            CLR_CDMA.OpenSerialortPort();
            if (Send_data("AT+CPIN?\r"))
            {
                textBox1.Text += controlName["MSG_Wait", "CDMAHelp"];
                // Starts at 1, so the second tick of timer1 reaches 3 and sends AT+CIMI about 4 s
                // after AT+CPIN?.
                num_timer = 1;
                timer1.Enabled = true;
            }
            else
                textBox1.Text += "\r\n" + controlName["MSG_6", "CDMAHelp"];
        }

        //信号检测（开/停）
        private void button2_Click(object sender, EventArgs e)
        {
            AT = true;
            if (btnCheckSignal.Text == controlName["btnCheckSignal2", "CDMAHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                btnCheckSignal.Text = controlName["btnCheckSignal", "CDMAHelp"];
                return;
            }
            dataStr = string.Empty;
            btnCheckSignal.Text = controlName["btnCheckSignal2", "CDMAHelp"];
            textBox1.Text = string.Empty;
            // The modem's serial port is used only after any open data connection is dropped.
            if (isThereConnect())
            {
                //信号检测前先断开连接
                textBox1.Text = controlName["MSG_9", "CDMAHelp"] + "\r\n" + controlName["MSG_8", "CDMAHelp"];
                cdma.disConnect(nameC);
                CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Disconnected;
            }
            CLR_CDMA.OpenSerialortPort();
            Start_testSingnal();
            num_timer = 0;
            // num_timer is reset to 0 after each value that is read, so the timeout message shows
            // only after more than 6 ticks, about 12 s, without a reading.
            timer1.Enabled = true;
        }

        //2秒一次：第3次发AT+CIMI，第7次起仍无结果则提示
        private void timer1_Tick(object sender, EventArgs e)
        {
            ++num_timer;
            // The "SIM" text is there only while a SIM check waits, so signal polling never sends
            // AT+CIMI.
            if (num_timer == 3 && textBox1.Text.Contains("SIM"))
            {
                Send_data("AT+CIMI\r");
            }
            else if (num_timer > 6)
            {
                if (textBox1.Text.Contains("SIM"))
                {
                    // Tries the MainBoard value first and falls back to HardwareVersion if that
                    // lookup throws; MSG_13 shows only when both lookups fail.
                    for (int i = 0; i < 2; i++)
                    {
                        try
                        {
                            using (RegistryKey panel = Registry.LocalMachine.OpenSubKey("ControlPanel"))
                            using (RegistryKey key = panel.OpenSubKey("SystemVersion"))
                            {
                                HardwareVersion = key.GetValue(i == 0 ? "MainBoard" : "HardwareVersion").ToString();
                                textBox1.Text = HardwareVersion == "60" ? controlName["MSG_11", "CDMAHelp"] : controlName["MSG_12", "CDMAHelp"];
                            }
                            break;
                        }
                        catch (Exception)
                        {
                            if (i == 1)
                                textBox1.Text = controlName["MSG_13", "CDMAHelp"];
                        }
                    }
                    // In SIM mode the timeout is final; in signal mode timer1 keeps running and
                    // shows MSG_14 on each later tick.
                    timer1.Enabled = false;
                }
                else
                    textBox1.Text = controlName["MSG_14", "CDMAHelp"];
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Buttons are disabled first, and the thread and timers are stopped before the port
            // closes, so nothing reads or writes a closed port.
            btnCheckSIM.Enabled = false;
            btnCheckSignal.Enabled = false;
            btnSend.Enabled = false;
            btnClose.Enabled = false;
            Stop_testSingnal();
            timerData.Enabled = false;
            timer1.Enabled = false;
            CLR_CDMA.CloseSerialortPort();
            Close();
        }

        private void showRec(String rec)
        {
            textBox1.Text = textBox1.Text + rec;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
                textBoxSend.Text = "AT+CPIN?\r";
            else if (comboBox1.SelectedIndex == 1)
                textBoxSend.Text = "AT+CSQ\r";
            else if (comboBox1.SelectedIndex == 2)
                textBoxSend.Text = "AT+CREG?\r";
            else if (comboBox1.SelectedIndex == 3)
                textBoxSend.Text = "AT+GSN\r";
        }

        //手动发送AT指令，回复原样显示
        private void btnSend_Click(object sender, EventArgs e)
        {
            // From here on, timerData shows every reply unchanged instead of parsing it.
            AT = false;
            if (btnCheckSignal.Text == controlName["btnCheckSignal2", "CDMAHelp"])
            {
                timer1.Enabled = false;
                Stop_testSingnal();
                btnCheckSignal.Text = controlName["btnCheckSignal", "CDMAHelp"];
                // After polling stops, waits 1 s and reads once into a buffer that is thrown away,
                // so late +CSQ replies do not show up as the answer to the manual command.
                Thread.Sleep(1000);
                CLR_CDMA.ReadSyncPort(new byte[1024]);
            }
            textBox1.Text = string.Empty;
            if (isThereConnect())
            {
                cdma.disConnect(nameC);
                CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Disconnected;
            }
            CLR_CDMA.OpenSerialortPort();
            Send_data(textBoxSend.Text);
        }

        //F9显示/隐藏手动AT指令
        private void CDMAHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                comboBox1.Visible = !comboBox1.Visible;
                textBoxSend.Visible = comboBox1.Visible;
                btnSend.Visible = comboBox1.Visible;
            }
        }

        //300毫秒读一次串口
        private void timerData_Tick(object sender, EventArgs e)
        {
            try
            {
                byte[] dataRec = new byte[1024];
                int n = CLR_CDMA.ReadSyncPort(dataRec);
                // Only the n bytes actually read are decoded; in AT mode an empty read is dropped
                // inside showRes.
                string rec = Encoding.ASCII.GetString(dataRec, 0, n);
                if (AT)
                    showRes(rec);
                else if (rec.Length > 0)
                    showRec(rec);
            }
            catch (Exception) { }
        }
    }
}
