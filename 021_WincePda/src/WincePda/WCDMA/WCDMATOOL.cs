/*
 * Runs a 3G modem connection from a Windows CE form. It checks the SIM and network registration
 * over a serial port, dials on a background thread, and shows the state in buttons, a status text
 * box and a tray notify icon. The constructor reads the connection name, registers it if needed
 * and initialises the modem. initFormText then either shows an existing connection or starts
 * timerCREG, which sends AT+CPIN? and then AT+CREG? through Send_data; each reply moves the shared
 * static CLR_WCDMA.wcdma_Status forward. Connecting starts DialThread, and the Dialtime timer
 * watches it and enforces timeouts through Quit, Complete and waitEvent. Power notifications drop
 * a connection on suspend and redial on resume.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Microsoft.Win32;

using System.Threading;

namespace WincePda.WCDMA
{
    /// <summary>
    /// WCDMATOOL
    /// </summary>
    public class WCDMATOOL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in the constructor after the static nameC is set; dialing, disconnecting and modem
        /// resets all go through it.
        /// </summary>
        CLR_WCDMA wcdma;

        /// <summary>
        /// Set by Dialtime_Tick after 120 ticks, so that DialThread returns after its current wait
        /// instead of trying again.
        /// </summary>
        private bool Quit = false;
        /// <summary>
        /// True only while DialThread waits between failed attempts; Dialtime_Tick signals and
        /// aborts the thread only in that window.
        /// </summary>
        private bool Complete = false;
        /// <summary>
        /// Runs once, because it disables itself. It stops polling and dialing, and calls freeMode
        /// only when isThereConnect reports no connection.
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            this.timerClose.Enabled = false;
            this.timerCREG.Enabled = false;
            this.icon.Visible = false;
            this.StopDialThread();
            if (!wcdma.isThereConnect()) wcdma.freeMode();
            this.Close();
        }

        private System.Windows.Forms.Button buttonCon;
        private System.Windows.Forms.Button buttonDisCon;
        private PictureBox pictureBox1;

        /// <summary>
        /// Connection name: "WCDMA" unless AppConfig.xml gives a non-empty value. It is used for
        /// the registration checks and for nameC.
        /// </summary>
        private string currentName = "WCDMA";

        private System.Windows.Forms.Button btnExit;

        private UIInfo.ControlName controlName = new UIInfo.ControlName();
        /// <summary>
        /// Shown from the constructor; clicking it shows the form again after pictureBox2 has
        /// hidden it.
        /// </summary>
        private OpenNETCF.Windows.Forms.NotifyIcon icon = new OpenNETCF.Windows.Forms.NotifyIcon();
        /// <summary>
        /// Filled from the registry only when the SIM check times out, and compared against "60" to
        /// choose the message.
        /// </summary>
        private string HardwareVersion = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <param name="name"></param>
        public WCDMATOOL(string name)
        {
            this.InitializeComponent();
            // C5050 devices and big screens get the larger help and minimize images before
            // SetControl_Point_Size rescales the controls.
            if ((PDA_Common.ChangeControls_Size.PdaDeviceType == PDA_Common.ChangeControls_Size.PDADeviceType.C5050) || (PDA_Common.ChangeControls_Size.BigScreen))
            {
                pictureBox1.Image = WincePda.Chinese.Properties.Resources.help;
                pictureBox2.Image = WincePda.Chinese.Properties.Resources.Minimize;
            }
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Only the exact argument "CDMA2000Name" gives the CDMA2000 caption; every other name
            // shows WCDMA.
            if (name == "CDMA2000Name") this.Text = "CDMA2000"; else this.Text = "WCDMA";
            // The same argument is the key looked up in AppSettings; a null or empty result keeps
            // the default currentName.
            string aa= WincePda.Chinese.XmlMng.Get("AppSettings", name, "AppConfig.xml");
            if (!string.IsNullOrEmpty(aa))
            {
                currentName = aa;
            }
            // Registers the connection entry when it is missing; initFormText and buttonCon_Click
            // repeat this check before use.
            if(!CLR_WCDMA.IsRegist(currentName))
            {
                WincePda.Chinese.RegistWcdma.Regist();
            }
            // The static name is set before the instance is created and initMode runs; later dial
            // and disconnect calls pass nameC back.
            CLR_WCDMA.nameC = currentName;
            wcdma = new CLR_WCDMA();
            wcdma.initMode();
            UIInfo.GetControlName("_3G", "GPRS");

            // Read once here; ManageConnection sleeps this long after power returns before it
            // redials.
            CLR_WCDMA.reconnectionTime = CLR_WCDMA.GetReconnectionTime();
            this.InitializationControlsName();
            initNocify(this.icon);
            this.icon.Visible = true;           

            this.initFormText();
        }

        private void initNocify(OpenNETCF.Windows.Forms.NotifyIcon notify)
        {
            notify.Click += new EventHandler(this.ShowGPRS_Form_Click);
            notify.Icon = WincePda.Chinese.Properties.Resources.未连接_副本;
        }
        /// <summary>
        /// Shows an existing connection, or starts a new SIM and registration check. The
        /// constructor, the Register button and both help handlers (after the dialog closes) call
        /// it.
        /// </summary>
        private void initFormText()
        {
            
            if (wcdma.isThereConnect())
            {
                this.Initial.Text = this.controlName["MSG_AlreadyConnected", "GPRS"];
                this.buttonCon.Enabled = false;
                this.buttonDisCon.Enabled = true;
                this.pictureBox1.Visible = true;
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connected;
                this.icon.Icon = WincePda.Chinese.Properties.Resources.已经连接_副本;
            }
            else
            {
                // Counts the calls that found no connection; Registration_OK sets it back to 0.
                // Example: the first failed call makes it 1, and the second makes it 2, which
                // resets the modem and returns it to 0.
                RegisterERROR++;
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.CheckSIMCard;
                this.Initial.Text = this.controlName["MSG_NotConnected", "GPRS"];
                
                // If the port cannot be opened, no polling starts and the button becomes Register,
                // so a click runs this method again.
                if (!CLR_WCDMA.OpenSerialortPort())
                {
                    this.buttonCon.Text = this.controlName["MSG_Register", "GPRS"];
                    return;
                }
                // beginTime 0 makes the first timerCREG tick start the 5-second SIM window; count
                // 0 restarts Send_data's 60-command limit.
                beginTime = 0; 
                this.count = 0;
                this.pictureBox1.Visible = false;
                // Both buttons stay disabled while polling runs; timerCREG_Tick enables Connect
                // again when it finishes.
                this.buttonCon.Enabled = false;
                this.buttonDisCon.Enabled = false;
                if (RegisterERROR >= 2)
                {
                    RegisterERROR = 0;
                   
                   // The modem reset runs on the UI thread, and the 3-second sleep blocks the form
                   // before polling starts.
                   this.wcdma.resetMode();
                   Thread.Sleep(3000);
                }
                // Starts polling every 600 ms, as set in InitializeComponent.
                timerCREG.Enabled = true;
            }
            if (!CLR_WCDMA.IsRegist(currentName))
            {
                WincePda.Chinese.RegistWcdma.Regist();
            }

            return;

        }

        /// <summary>
        /// Tick count of the first SIM-check tick; 0 means the window has not started.
        /// </summary>
        int beginTime = 0;
        /// <summary>
        /// Number of Send_data calls since the last reset. The 60th call can mark registration as
        /// failed.
        /// </summary>
        int count = 0;
        int RegisterERROR = 0;
        /// <summary>
        /// Steps through wcdma_Status on each tick. CheckSIMCard sends AT+CPIN? until a READY reply
        /// or 5000 ms, which is about 8 ticks at 600 ms. CheckSIMCard_OK sends AT+CREG?.
        /// Registration_OK and Registration_Failed both close the port, stop the timer and enable
        /// Connect again.
        /// </summary>
        private void timerCREG_Tick(object sender, EventArgs e)
        {


            if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.CheckSIMCard)
            {
                if (beginTime == 0)
                {
                    beginTime = Environment.TickCount;
                }
                else if (Environment.TickCount - beginTime > 5000)
                {
                    // C3000 devices skip the registry lookup and always show MSG_4.
                    if (UIInfo.pdaDeviceType == UIInfo.PDADeviceType.C3000)
                    {
                        this.Initial.Text = this.controlName["MSG_4", "GPRS"];
                        this.buttonCon.Text = this.controlName["MSG_Register", "GPRS"];
                    }
                    else
                    {
                        // Reads MainBoard first (i = 0) and HardwareVersion second (i = 1). Both
                        // branches break after a successful read, so the second read happens only
                        // if the first throws, for example a NullReferenceException from a missing
                        // key or value. If both reads throw, MSG_4 stays shown.
                        for (int i = 0; i <2 ; i++)
                        {
                            try
                            {
                                RegistryKey localmachinekey = Registry.LocalMachine;

                                using (RegistryKey controlpanelkey = localmachinekey.OpenSubKey("ControlPanel"))
                                using (RegistryKey systemversionkey = controlpanelkey.OpenSubKey("SystemVersion"))
                                {
                                    if (i == 0)
                                        HardwareVersion = systemversionkey.GetValue("MainBoard").ToString();
                                    else if (i == 1)
                                        HardwareVersion = systemversionkey.GetValue("HardwareVersion").ToString();
                                }

                                if (HardwareVersion == "60")
                                {
                                    Initial.Text = this.controlName["MSG_2", "GPRS"];
                                    buttonCon.Text = this.controlName["MSG_Register", "GPRS"];
                                    break;
                                }
                                else
                                {
                                    this.Initial.Text = this.controlName["MSG_3", "GPRS"];
                                    this.buttonCon.Text = this.controlName["MSG_Register", "GPRS"];
                                    break;
                                }
                            }

                            catch (Exception)
                            {
                                this.Initial.Text = this.controlName["MSG_4", "GPRS"];
                                this.buttonCon.Text = this.controlName["MSG_Register", "GPRS"];
                            }
                        }
                    }
                    // Register text means the next click on this button reruns initFormText
                    // instead of dialing.
                    this.buttonCon.Text = this.controlName["MSG_Register", "GPRS"];

                    // Records the SIM failure in CLR_GPRS's static status; wcdma_Status stays
                    // CheckSIMCard.
                    WincePda.Chinese.GPRS.CLR_GPRS.gprs_Status = WincePda.Chinese.GPRS.CLR_GPRS.GPRSStatus.CheckSIMCard_Failed;
                    CLR_WCDMA.CloseSerialortPort();
                    this.timerCREG.Enabled = false;
                    this.buttonCon.Enabled = true;
                    this.pictureBox1.Visible = true;
                    return;
                }
                // Reached only while the 5-second window is still open.
                this.Initial.Text = this.controlName["MSG_CheckSIM", "GPRS"];
                this.Send_data("AT+CPIN?\r");

            }
            else if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.CheckSIMCard_OK)
            {
                this.Initial.Text = this.controlName["MSG_5", "GPRS"];
                this.Send_data("AT+CREG?\r");
            }
            else if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Registration_OK)
            {
                // Clearing the counter here means the next failed check will not reset the modem
                // straight away.
                RegisterERROR = 0;
                this.buttonCon.Text = this.controlName["buttonCon", "GPRS"];
                this.Initial.Text = this.controlName["MSG_6", "GPRS"];
                CLR_WCDMA.CloseSerialortPort();
                this.timerCREG.Enabled = false;
                this.buttonCon.Enabled = true;
                this.pictureBox1.Visible = true;
                this.count = 0;
            }
            else if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Registration_Failed)
            {
                this.Initial.Text = this.controlName["MSG_RegistrationFailure", "GPRS"];
                this.buttonCon.Text = this.controlName["MSG_Register", "GPRS"];
                CLR_WCDMA.CloseSerialortPort();
                this.timerCREG.Enabled = false;
                this.buttonCon.Enabled = true;
                this.pictureBox1.Visible = true;
                this.count = 0;
            }

        }
        /// <summary>
        /// Writes the command, waits 100 ms, reads up to 128 bytes and maps the ASCII reply to a
        /// new wcdma_Status. It returns false only when the write side throws; exceptions from the
        /// read are caught inside. count rises on every call; at 600 ms per tick, the 60th call
        /// comes about 36 seconds after polling starts.
        /// </summary>
        private bool Send_data(string str)
        {
            this.count++;
            int numBytes;
            try
            {

                Byte[] sendBuf = Encoding.ASCII.GetBytes(str);

                numBytes = CLR_WCDMA.WriteSyncPort(sendBuf);
                Thread.Sleep(100);
                try
                {
                    Byte[] readBuf = new Byte[128];
                    numBytes = CLR_WCDMA.ReadSyncPort(readBuf);
                    string getStr = Encoding.ASCII.GetString(readBuf, 0, numBytes);
                    // Both this branch and the next one treat any reply containing READY as a SIM
                    // that is ready, whatever command was sent.
                    if (str.Contains("AT+CPIN?") && getStr.Contains("READY"))
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.CheckSIMCard_OK;
                    }
                    else if (getStr.Contains("READY"))
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.CheckSIMCard_OK;
                    }
                    else if (getStr.Contains("0,1") ||
                        getStr.Contains("1,1") ||
                        getStr.Contains("2,1") ||
                        getStr.Contains("0,5") ||
                        getStr.Contains("1,5") ||
                        getStr.Contains("2,5"))
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Registration_OK;
                    }
                    else if (getStr.Contains("+CREG") ||
                        getStr.Contains("OK"))
                    {
                        if (count == 60)
                            CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Registration_Failed;
                    }
                    else if (count == 60)
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Registration_Failed;
                    }
                }
                catch
                {
                    if (count == 60)
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Registration_Failed;
                }

                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// One button serves both Register and Connect; its current text, compared with the
        /// localized MSG_Register, decides which action runs.
        /// </summary>
        private void buttonCon_Click(object sender, EventArgs e)
        {
            if (this.buttonCon.Text == this.controlName["MSG_Register", "GPRS"])
            {
                initFormText();
            }
            else
            {
                if (!CLR_WCDMA.IsRegist(currentName))
                {
                    WincePda.Chinese.RegistWcdma.Regist();
                }
                StartDialThread();
            }
        }

        /// <summary>
        /// Runs on a background thread and makes up to three GPRSConnectNet attempts. It stops at
        /// the first success. After each failure it disconnects and waits up to 3 seconds on
        /// waitEvent, returning early if Quit is set. It ends by publishing Connected or
        /// Disconnected through showRes.
        /// </summary>
        private void DialThread()
        {
            Quit = false;
            Complete = false;
            // This local count is the attempt number from 1 to 3 and hides the count field.
            int count = 1;
            try
            {
                if (!wcdma.isThereConnect())
                {
                    while (count <= 3)
                    {
                        run = wcdma.GPRSConnectNet(CLR_WCDMA.nameC);
                        {
                            if (run)
                            {
                                this.ErrorNetwork = 0;
                                break;
                            }
                            else
                            {
                                // ErrorNetwork keeps its value across dial threads, and every
                                // second failure resets the modem. Example: one failure makes it
                                // 1; the next makes it 2, which triggers resetMode and sets it
                                // back to 0.
                                this.ErrorNetwork++;
                                wcdma.disConnect(CLR_WCDMA.nameC);
                                if (ErrorNetwork >= 2)
                                {
                                    this.wcdma.resetMode();
                                    ErrorNetwork = 0;
                                }
                            }
                        }
                        // Complete tells Dialtime_Tick that the thread is parked here, where
                        // waking and aborting it is expected.
                        Complete = true;
                        waitEvent.WaitOne(3000, false);
                        Complete = false;
                        
                        // After a timeout the thread returns without setting a status;
                        // Dialtime_Tick then stops it and resets the modem.
                        if (Quit)
                        {
                            return;
                        }
                        count++;

                    }
                    // run keeps the result of the last attempt, so it is false only after all
                    // three attempts fail.
                    if (run)
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connected;
                        showRes(CLR_WCDMA.WCDMAStatus.Connected);
                    }
                    else
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
                        showRes(CLR_WCDMA.WCDMAStatus.Disconnected);
                    }

                }
                else
                {
                    CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connected;
                    showRes(CLR_WCDMA.WCDMAStatus.Connected);
                    return;
                }


            }
            catch (Exception)
            {
                // Any exception thrown while dialing is reported as Disconnected.
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
                showRes(CLR_WCDMA.WCDMAStatus.Disconnected);
            }
            finally
            {

            }
        }


        /// <summary>
        /// Does nothing while a dial thread exists. The reference is cleared by Dialtime_Tick once
        /// the status is final, or by StopDialThread. Invoke enables the timer on the form's
        /// thread, whichever thread calls this method. n = 0 restarts the timeout count.
        /// </summary>
        private void StartDialThread()
        {
            if (dialThread == null)
            {
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connecting;
                showRes(CLR_WCDMA.WCDMAStatus.Connecting);
                this.Invoke(new EventHandler(delegate
                {
                    Dialtime.Enabled = true;
                }));
                n = 0;
                dialThread = new Thread(new ThreadStart(DialThread));
                dialThread.IsBackground = true;
                dialThread.Start();
                
            }
        }

        /// <summary>
        /// Aborts the dial thread, waits 500 ms, disconnects and shows Disconnected; with no thread
        /// it only stops Dialtime. Both paths return true.
        /// </summary>
        private bool StopDialThread()
        {
            if (dialThread != null)
            {
                dialThread.Abort();
                dialThread = null;
                Thread.Sleep(500);
                wcdma.disConnect(CLR_WCDMA.nameC);
                showRes(CLR_WCDMA.WCDMAStatus.Disconnected);
                return true;
            }
            else
            {
                this.Dialtime.Enabled = false;
                return true;
            }
            
        }

        private int ErrorNetwork = 0;
        /// <summary>
        /// Auto-reset event that Dialtime_Tick sets to cut DialThread's 3-second wait short after a
        /// timeout.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Dialtime ticks since StartDialThread. At 500 ms each, 120 ticks is 60 seconds and 140
        /// ticks is 70 seconds.
        /// </summary>
        int n = 0;
        /// <summary>
        /// When the status is Connected or Disconnected, it stops and clears dialThread so Connect
        /// can start a new thread. After 60 seconds it sets Quit, and if the thread is waiting it
        /// wakes and stops it and resets the modem. After 70 seconds it stops the thread whatever
        /// state it is in.
        /// </summary>
        private void Dialtime_Tick(object sender, EventArgs e)
        {
            n++;
            if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Connected || CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Disconnected) 
            {
                this.Dialtime.Enabled = false;
                Thread.Sleep(500);
                dialThread = null;
               // 已经连接上或断开
                this.Dialtime.Enabled = false;
            }
            else
            {
                if (n >= 140)
                {
                    if (this.StopDialThread())
                    {
                        this.Dialtime.Enabled = false;
                        this.wcdma.resetMode();
                        ErrorNetwork = 0;
                    }
                }
                else if (n >= 120)
                {
                    // time out
                    Quit = true;
                    if (Complete)
                    {
                        waitEvent.Set();
                        if (this.StopDialThread())
                        {
                            this.Dialtime.Enabled = false;
                            this.wcdma.resetMode();
                            ErrorNetwork = 0;
                        }    
                    }
                    
                }
            }

        }

        /// <summary>
        /// Result of the most recent GPRSConnectNet call; the dial thread writes it.
        /// </summary>
        private bool run = false;
        private Thread dialThread = null;

        

        /// <summary>
        /// Disconnects synchronously on the UI thread. Afterwards Connect and Exit are enabled and
        /// Disconnect stays disabled.
        /// </summary>
        private void buttonDisCon_Click(object sender, EventArgs e)
        {
            this.Initial.Text = this.controlName["MSG_NotConnected",    "GPRS"];
            EnabledButton(false);
            wcdma.disConnect(CLR_WCDMA.nameC);
            CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
            this.icon.Icon = WincePda.Chinese.Properties.Resources.未连接_副本;
            this.buttonCon.Enabled = true;
            this.btnExit.Enabled = true;
        }

        /// <summary>
        /// The help dialog is modal; after it closes, initFormText checks the state again and may
        /// start a new registration poll.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            WCDMAHelp helpForm = new WCDMAHelp(currentName);
            helpForm.ShowDialog();
            this.initFormText();
        }

        /// <summary>
        /// Exit button: all buttons are disabled, and the shutdown itself runs on timerClose's next
        /// tick.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Initial.Text = this.controlName["MSG_Exiting",              "GPRS"];
            EnabledButton(false);
            this.timerClose.Enabled = true;
        }

        #region  委托
        delegate void myTest(int flag);
        /// <param name="flag"></param>
        private void showRes(CLR_WCDMA.WCDMAStatus flag)
        {
            try
            {
                if (flag == CLR_WCDMA.WCDMAStatus.Connecting)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        this.buttonCon.Enabled = false;
                        this.buttonDisCon.Enabled = false;
                        this.btnExit.Enabled = false;
                        this.pictureBox1.Visible = false;
                        this.progressBarEx1.Visible = true;
                        this.Initial.Text = this.controlName["MSG_Connecting", "GPRS"];
                        this.icon.Icon = WincePda.Chinese.Properties.Resources.未连接_副本;
                    }));
                }
                else if (flag == CLR_WCDMA.WCDMAStatus.Connected)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        this.buttonCon.Enabled = false;
                        this.buttonDisCon.Enabled = true;
                        this.btnExit.Enabled = true;
                        this.pictureBox1.Visible = true;
                        this.progressBarEx1.Visible = false;
                        this.Initial.Text = this.controlName["MSG_ConnectSuccessfully", "GPRS"];
                        this.icon.Icon = WincePda.Chinese.Properties.Resources.已经连接_副本;
                    }));
                }
                else if (flag == CLR_WCDMA.WCDMAStatus.Disconnected)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        this.buttonCon.Enabled = true;
                        this.buttonDisCon.Enabled = false;
                        this.btnExit.Enabled = true;
                        this.pictureBox1.Visible = true;
                        this.progressBarEx1.Visible = false;
                        this.Initial.Text = this.controlName["MSG_ConnectFailure", "GPRS"];
                        this.icon.Icon = WincePda.Chinese.Properties.Resources.未连接_副本;
                    }));
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Applies localized texts from controlName, which the constructor loads through
        /// UIInfo.GetControlName just before calling this.
        /// </summary>
        public void InitializationControlsName()
        {
            this.buttonCon.Text                         = this.controlName["buttonCon",              "GPRS"];

            this.buttonDisCon.Text                      = this.controlName["buttonDisCon",           "GPRS"];
           
            this.Initial.Text                           = this.controlName["Initial",                "GPRS"];
           
        }

        private PictureBox pictureBox2;

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HideGPRS_Form_Click(object sender, EventArgs e)
        {
            this.icon.Visible = true;
            this.Hide();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowGPRS_Form_Click(object sender, EventArgs e)
        {
            this.Show();

        }
        /// <summary>
        /// Handles power events. When external power is lost during a connection, the connection is
        /// dropped and AutoConnect is remembered. When a POWER_STATE_ON event arrives after that, it
        /// waits reconnectionTime and redials, but only if the status is still Disconnected.
        /// </summary>
        private void ManageConnection(uint PowerStatus)
        {
            try
            {
                
                // Only a Connected session is dropped on suspend. AutoConnect marks that a redial
                // is owed and blocks a second drop.
                if (!AutoConnect && PowerStatus == WincePda.Chinese.GPRS.PowerNotifications.POWER_STATE_SUSPEND)
                {
                    if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Connected)
                    {
                        AutoConnect = true;
                        this.Invoke(new EventHandler(delegate
                        {
                            this.Initial.Text = this.controlName["MSG_NotConnected", "GPRS"];
                            EnabledButton(false);
                            wcdma.disConnect(CLR_WCDMA.nameC);
                            this.btnExit.Enabled = true;
                            CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
                        }));
                       
                        // The status is set again after Invoke, so it is Disconnected before the
                        // next power event is handled.
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
                        
                    }
                }
                else if (AutoConnect && PowerStatus == WincePda.Chinese.GPRS.PowerNotifications.POWER_STATE_ON)
                {
                    
                    // Sleeps reconnectionTime on whichever thread delivered the notification,
                    // before redialing.
                    System.Threading.Thread.Sleep(CLR_WCDMA.reconnectionTime);
                    AutoConnect = false;
                    // If the status changed during the wait, for example because the user
                    // connected, no redial starts.
                    if (CLR_WCDMA.wcdma_Status == 
                        CLR_WCDMA.WCDMAStatus.Disconnected)
                        {
                            StartDialThread();
                        }
                }
            }
            catch (Exception se)
            {
                MessageBox.Show(se.Message);
            }
        }

        /// <summary>
        /// True between a suspend that dropped a connection and the next POWER_STATE_ON.
        /// </summary>
        bool AutoConnect = false;
        /// <summary>
        /// Starts the power notification source and subscribes ManageConnection; the Closing
        /// handler undoes both.
        /// </summary>
        private void GPRSTOOL_Load(object sender, EventArgs e)
        {
            WincePda.Chinese.GPRS.PowerNotifications.Instance.Start();
            WincePda.Chinese.GPRS.PowerNotifications.Instance.EventNotification += new WincePda.Chinese.GPRS.PowerNotifications.NotificationHandler(ManageConnection);
        }

        private void GPRSTOOL_Closing(object sender, CancelEventArgs e)
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            WincePda.Chinese.GPRS.PowerNotifications.Instance.EventNotification -= new WincePda.Chinese.GPRS.PowerNotifications.NotificationHandler(ManageConnection);
            WincePda.Chinese.GPRS.PowerNotifications.Instance.Stop();
        }

        /// <summary>
        /// Sets Connect, Disconnect and Exit together.
        /// </summary>
        private void EnabledButton(bool enabled)
        {
            this.buttonCon.Enabled = enabled;
            this.buttonDisCon.Enabled = enabled;
            this.btnExit.Enabled = enabled;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            WCDMAHelp helpForm = new WCDMAHelp(currentName);
            helpForm.ShowDialog();
            this.initFormText();
        }
        
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Timer timerCREG;

        /// <summary>
        /// timerCREG ticks every 600 ms and Dialtime every 500 ms; these intervals set the SIM,
        /// registration and dial timeouts. pictureBox1 starts hidden and Disconnect starts
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WCDMATOOL));
            this.buttonCon = new System.Windows.Forms.Button();
            this.buttonDisCon = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.timerCREG = new System.Windows.Forms.Timer();
            this.progressBarEx1 = new DorvaTor.ControlLib.BasicControl.ProgressBarEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Dialtime = new System.Windows.Forms.Timer();
            this.timerClose = new System.Windows.Forms.Timer();
            this.Initial = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonCon
            // 
            this.buttonCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonCon.Location = new System.Drawing.Point(0, 6);
            this.buttonCon.Name = "buttonCon";
            this.buttonCon.Size = new System.Drawing.Size(71, 25);
            this.buttonCon.TabIndex = 0;
            this.buttonCon.Text = "Connect";
            this.buttonCon.Click += new System.EventHandler(this.buttonCon_Click);
            // 
            // buttonDisCon
            // 
            this.buttonDisCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonDisCon.Enabled = false;
            this.buttonDisCon.Location = new System.Drawing.Point(75, 6);
            this.buttonDisCon.Name = "buttonDisCon";
            this.buttonDisCon.Size = new System.Drawing.Size(73, 27);
            this.buttonDisCon.TabIndex = 1;
            this.buttonDisCon.Text = "Disconnect";
            this.buttonDisCon.Click += new System.EventHandler(this.buttonDisCon_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(152, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(209, 5);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(25, 26);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "×";
            this.btnExit.Click += new System.EventHandler(this.button1_Click);
            // 
            // timerCREG
            // 
            this.timerCREG.Interval = 600;
            this.timerCREG.Tick += new System.EventHandler(this.timerCREG_Tick);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.progressBarEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.progressBarEx1.Location = new System.Drawing.Point(1, 85);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(233, 21);
            this.progressBarEx1.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(181, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.Click += new System.EventHandler(this.HideGPRS_Form_Click);
            // 
            // Dialtime
            // 
            this.Dialtime.Interval = 500;
            this.Dialtime.Tick += new System.EventHandler(this.Dialtime_Tick);
            // 
            // timerClose
            // 
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // Initial
            // 
            this.Initial.BackColor = System.Drawing.Color.White;
            this.Initial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Initial.Location = new System.Drawing.Point(4, 34);
            this.Initial.Multiline = true;
            this.Initial.Name = "Initial";
            this.Initial.ReadOnly = true;
            this.Initial.Size = new System.Drawing.Size(229, 85);
            this.Initial.TabIndex = 12;
            this.Initial.Text = "Initing";
            // 
            // WCDMATOOL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(236, 122);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonDisCon);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.progressBarEx1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.buttonCon);
            this.Controls.Add(this.Initial);
            this.Location = new System.Drawing.Point(3, 50);
            this.MaximizeBox = false;
            this.Name = "WCDMATOOL";
            this.Text = "3G";
            this.Load += new System.EventHandler(this.GPRSTOOL_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GPRSTOOL_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        private DorvaTor.ControlLib.BasicControl.ProgressBarEx progressBarEx1;
        private System.Windows.Forms.Timer Dialtime;
        private System.Windows.Forms.Timer timerClose;
        /// <summary>
        /// Read-only multiline box that shows every status message.
        /// </summary>
        private System.Windows.Forms.TextBox Initial;
       
    }
}
