/*
 * Drives a cellular modem through a repeated dial test on a Windows CE device. On start-up a
 * one-shot timer loads captions and reads the connection entries. Unless a data connection already
 * exists, it opens the serial port and lets timerCREG poll the modem with AT commands, while
 * Send_data parses each reply into the shared CLR_GPRS.gprs_Status. Once registration succeeds,
 * dialing runs on a background thread watched by the Dialtime timer, and showRes marshals each
 * outcome back to the UI thread. Each successful dial is logged and disconnected, and
 * timer_autoConnect starts the next one until connectMax attempts are reached; then a failure rate
 * is logged, and after the help dialog a further dial opens a report form and restarts
 * registration.
 */
#region Using Directives

using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;





using System.Net;
using CE_APP;
using pcSqlite;
using OpenNETCF.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using WincePda.Chinese.Properties;
#endregion

namespace WincePda.Chinese.GPRS
{
    public class GPRSTOOL_auto : Form
    {
        /// <summary>
        /// Modem and connection handler, created in initMode, so it stays null until timerStart
        /// first fires.
        /// </summary>
        CLR_GPRS gprs;
        #region datas
        /// <summary>
        /// Mode name taken from the Model setting; status messages replace the word GPRS with it.
        /// It stays empty when the setting matches none of the four recognised modes.
        /// </summary>
        static public string CMode = "";
        private Button buttonCon;
        private Button buttonDisCon;
        private Label Initial;
        private PictureBox pictureBox1;
        private Button btnExit;
        private System.Windows.Forms.Timer timerCREG;
        private bool seTimeTemp = false;
        private DorvaTor.ControlLib.BasicControl.ProgressBarEx progressBarEx1;
        private PictureBox pictureBox2;
        private System.Windows.Forms.Timer Dialtime;
        private System.Windows.Forms.Timer timerClose;
        /// <summary>
        /// Web service client used for the server time in SetTime and for uploading dial results in
        /// showRes.
        /// </summary>
        private baseWebSer mySer = new baseWebSer();
        private System.Windows.Forms.Timer timerStart;

        /// <summary>
        /// Dials per test round. connectTime is compared with it: below it dials repeat
        /// automatically, equal to it the statistics are logged, above it the report form opens and
        /// both counters reset.
        /// </summary>
        private int connectMax = 10;
        /// <summary>
        /// Incremented by StartDialThread each time a dial thread starts, so it counts attempts
        /// rather than successes.
        /// </summary>
        private int connectTime = 0;
        /// <summary>
        /// Incremented by DialThread only when a dial succeeds; connectTime minus this gives the
        /// failures.
        /// </summary>
        private int connetSuceessTime = 0;

        /// <summary>
        /// Connection entry names from CLR_GPRS.AllNames; buttonCon_Click dials the first, and
        /// isThereConnect searches all of them.
        /// </summary>
        private List<string> currCreat = new List<string>();

        UIInfo.ControlName controlName = new UIInfo.ControlName();

        private TextBox txtInitial;
        // 任务栏图标 
        OpenNETCF.Windows.Forms.NotifyIcon icon = new OpenNETCF.Windows.Forms.NotifyIcon();
        string HardwareVersion = string.Empty;
        /// <summary>
        /// TickCount taken when SIM polling began; zero means not started yet, and initFormText
        /// resets it before each registration run.
        /// </summary>
        int beginTime = 0;
        /// <summary>
        /// Number of Send_data calls since registration started; the 60th call without a recognised
        /// reply marks registration failed.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Counts registration starts that found no connection; on the second one the modem is
        /// reset before probing and the count restarts. It is also cleared on successful
        /// registration and when polling is cancelled.
        /// </summary>
        int RegisterERROR = 0;
        /// <summary>
        /// Result of the last GPRSConnectNet call, read after DialThread's retry loop ends.
        /// </summary>
        bool run = false;
        System.Threading.Thread dialThread = null;
        /// <summary>
        /// Consecutive failed connect calls; every second one resets the modem. Cleared on success
        /// and after Dialtime forces a reset.
        /// </summary>
        int ErrorNetwork = 0;
        /// <summary>
        /// Wakes DialThread early from its 3 s pause between attempts so it can see Quit.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by Dialtime_Tick after 60 s; DialThread returns when it sees it after its pause.
        /// </summary>
        private bool Quit = false;
        /// <summary>
        /// True only while DialThread is waiting on waitEvent, which tells Dialtime_Tick that the
        /// thread can be stopped between attempts.
        /// </summary>
        private bool Complete = false;
        /// <summary>
        /// Dialtime ticks since the current dial thread started; at the 500 ms interval 120 ticks
        /// are 60 s and 140 are 70 s. DialThread declares its own local n, which shadows this
        /// field.
        /// </summary>
        private int n = 0;
        /// <summary>
        /// Connection entry being dialed or found connected; every disconnect call uses it.
        /// </summary>
        private string nameC = string.Empty;
        /// <summary>
        /// Set when a connection was dropped for suspend, so the next power-on redials it.
        /// </summary>
        private bool AutoConnect = false;
        private System.Windows.Forms.Timer timer_autoConnect;
        private System.ComponentModel.IContainer components = null;
        #endregion
        //*******************************************************************************************
        //
        #region main program

        public GPRSTOOL_auto()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            String temp =XmlMng.Get("AppSettings", "Model", "AppConfig.xml");
            UIInfo.GetLanguageType();
            // Only the four exact mode names, compared case-insensitively, change anything; each
            // replaces CLR_GPRS.Curr_list with that single name, whose first entry later selects
            // the IMEI query command.
            if (temp.ToUpper() == "CDMA")
            {
                CMode = "CDMA";
                CLR_GPRS.Curr_list.Clear();
                CLR_GPRS.Curr_list.Add("CDMA");
                this.Text = "CDMA"; ;
            }
            else if (temp.ToUpper() == "GPRS")
            {
                CMode = "GPRS";
                CLR_GPRS.Curr_list.Clear();
                CLR_GPRS.Curr_list.Add("GPRS");
                this.Text = "GPRS"; ;
            }
            else if (temp.ToUpper() == "WCDMA")
            {
                CMode = "WCDMA";
                CLR_GPRS.Curr_list.Clear();
                CLR_GPRS.Curr_list.Add("WCDMA");
                this.Text = "WCDMA"; ;
            }
            else if (temp.ToUpper() == "CDMA2000")
            {
                CMode = "CDMA2000";
                CLR_GPRS.Curr_list.Clear();
                CLR_GPRS.Curr_list.Add("CDMA2000");
                this.Text = "CDMA2000"; ;
            }
            // Captions set here are replaced in timerStart_Tick by InitializationControlsName.
            GetLanguage();
            // Connect stays disabled until registration succeeds; timerStart then runs the rest of
            // start-up from the message loop 500 ms later.
            buttonCon.Enabled = false;
            pictureBox1.Visible = false;
            this.timerStart.Enabled = true;
        }

        /// <summary>
        /// 设置系统时间
        /// </summary>
        /// <returns>失败返回false</returns>
        bool SetTime()
        {
            // Expects a server time of the form year-month-day, a space, then hour:minute:second;
            // any missing part or non-number throws and is caught as false. Returns true only when
            // setTime reports 1. The raw string becomes the window title even when it is empty.
            try
            {
                string dt = mySer.getSysTime();
                this.Text = dt;
                if (string.IsNullOrEmpty(dt))
                {
                    return false;
                }
                string[] dt_t = dt.Split(' ');
                string[] dt_t_d = dt_t[0].Split('-');
                int year = int.Parse(dt_t_d[0]);
                int month = int.Parse(dt_t_d[1]);
                int day = int.Parse(dt_t_d[2]);


                string[] dt_t_t = dt_t[1].Split(':');
                int hour = int.Parse(dt_t_t[0]);
                int minute = int.Parse(dt_t_t[1]);
                int second = int.Parse(dt_t_t[2]);

                int res = CE_APP.SetTimeClass.setTime(year, month, day, hour, minute, second);
                if (res == 1) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        #region 获取用户系统语言
        public void GetLanguage()
        {
            try
            {

                //读注册表
                Int32 language =
                (Int32)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", //路径
                "DefaultLCID", //键名
                0);
                if (language == 2052)
                {
                    buttonCon.Text = "连接";
                    buttonDisCon.Text = "断开连接";
                    txtInitial.Text = "正在初始化。。。";
                }
                else
                {
                    buttonCon.Text = "connect";
                    buttonDisCon.Text = "Discon";
                    txtInitial.Text = "initializing...";
                }

            }
            catch { }

        }
        #endregion
        //用系统托盘监控进程
        private void initNocify(OpenNETCF.Windows.Forms.NotifyIcon notify)
        {
            // Clicking the tray icon shows the form again after HideGPRS_Form_Click hid it.
            notify.Click += new EventHandler(ShowGPRS_Form_Click);
            notify.Icon = Resources.favicon;
        }

        private void timerStart_Tick(object sender, EventArgs e)
        {
            // Disabled first so start-up runs once. Control names must load before
            // InitializationControlsName, and initMode must create gprs and fill currCreat before
            // initFormText uses them.
            timerStart.Enabled = false;
            UIInfo.GetControlName("GPRS", "GPRS");
            InitializationControlsName();
            initMode();
            
            initNocify(this.icon);
            initFormText();
            
            // Power events then drive ManageConnection; GPRSTOOL_Closing unsubscribes and stops
            // the listener.
            PowerNotifications.Instance.Start();
            PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);
            
        }

        private void initFormText()
        {
            // An existing data connection skips registration entirely; otherwise the modem is
            // probed over the serial port.
            if (isThereConnect())
            {
                txtInitial.Text = controlName["MSG_AlreadyConnected", "GPRS"].Replace("GPRS", CMode);
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = true;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
            }
            else
            {
                RegisterERROR++;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard;
                txtInitial.Text = controlName["MSG_NotConnected", "GPRS"].Replace("GPRS", CMode);
                // If the port cannot open, the connect button gets the register caption, which
                // makes buttonCon_Click rerun this method instead of dialing.
                if (!CLR_GPRS.OpenSerialortPort())
                {
                    buttonCon.Text = controlName["MSG_Register", "GPRS"];
                    return;
                }
                beginTime = 0;
                count = 0;
                pictureBox1.Visible = false;
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = false;
                // Every second probe without a connection resets the module and waits 3 s for it,
                // blocking the UI thread meanwhile.
                if (RegisterERROR >= 2)
                {
                    RegisterERROR = 0;
                    gprs.resetMode();
                    Thread.Sleep(3000);
                }
                // Sent before polling begins; +++ is the Hayes escape from data mode to command
                // mode. Its reply is parsed like any other and counts as one Send_data call.
                Send_data("+++");
                // From here timerCREG advances the registration state every 600 ms.
                timerCREG.Enabled = true;
            }
            // The entry names are read again when none were found earlier.
            if (currCreat.Count == 0)
            {
                autoSet("GPRS");
                currCreat = CLR_GPRS.AllNames();
            }
        }

        private void timerCREG_Tick(object sender, EventArgs e)
        {
            // Each tick acts on the status Send_data derived from the previous reply: SIM check,
            // then registration query, then success or failure handling.
            if ((CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard) || (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_Failed))
            {
                // The first tick only records the start time and still sends AT+CPIN?; after more
                // than 5 s without a READY reply the SIM check is given up.
                if (beginTime == 0)
                {
                    beginTime = System.Environment.TickCount;
                }
                else if ((Environment.TickCount - beginTime) > 5 * 1000)
                {
                    // Up to two tries read the board version: MainBoard first, and HardwareVersion
                    // only if that read threw. The message shown depends on whether the value is
                    // "60"; if both reads throw, the MSG_4 text remains.
                    for (int i = 0; i < 2; i++)
                    {
                        try
                        {
                            RegistryKey Reg_LocalMachine = Microsoft.Win32.Registry.LocalMachine;
                            using (RegistryKey Reg_ControlPanel = Reg_LocalMachine.OpenSubKey("ControlPanel"))
                            using (RegistryKey appKey = Reg_ControlPanel.OpenSubKey("SystemVersion"))
                            {
                                if (i == 0)
                                    HardwareVersion = appKey.GetValue("MainBoard").ToString();
                                else if (i == 1)
                                    HardwareVersion = appKey.GetValue("HardwareVersion").ToString();
                            }
                            if (HardwareVersion == "60")
                            {
                                txtInitial.Text = controlName["MSG_2", "GPRS"];
                                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                                break;
                            }
                            else
                            {
                                txtInitial.Text = controlName["MSG_3", "GPRS"];
                                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                                break;

                            }
                        }
                        catch (Exception)
                        {
                            txtInitial.Text = controlName["MSG_4", "GPRS"];
                            buttonCon.Text = controlName["MSG_Register", "GPRS"];
                        }
                    }
                    // Whatever the version, the check ends as failed, the port is released, and
                    // the register caption lets the user retry.
                    buttonCon.Text = controlName["MSG_Register", "GPRS"];
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_Failed;
                    CLR_GPRS.CloseSerialortPort();
                    timerCREG.Enabled = false;
                    buttonCon.Enabled = true;
                    pictureBox1.Visible = true;
                    return;
                }
                txtInitial.Text = controlName["MSG_CheckSIM", "GPRS"];
                Send_data("AT+CPIN?\r");
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_OK)
            {
                // The SIM is ready, so registration is queried; Send_data moves to Registration_OK
                // on a registered reply.
                txtInitial.Text = controlName["MSG_5", "GPRS"];
                Send_data("AT+CREG?\r");
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_OK)
            {
                // Registration done: polling stops and the port is closed, and while dials remain
                // in the round the automatic connect starts.
                RegisterERROR = 0;
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                txtInitial.Text = controlName["MSG_6", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                count = 0;
                Thread.Sleep(300);
                if (connectTime < connectMax)
                {
                    autoConnectOpra();
                }
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed)
            {
                // Reached after 60 unanswered Send_data calls; the user must press the
                // register-captioned button to probe again.
                txtInitial.Text = controlName["MSG_RegistrationFailure", "GPRS"];
                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                count = 0;
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.getIMEI)
            {
                // Uses the stored IMEI if one exists, otherwise asks the modem, with AT+SIMEI? for
                // WCDMA and AT+GSN for other modes. Either way polling returns to the SIM check.
                string imie_s = Win32.getIMEI();
                if (string.IsNullOrEmpty(imie_s))
                {
                     if (CLR_GPRS.Curr_list[0] == "WCDMA")
                         Send_data("AT+SIMEI?\r");
                     else
                         Send_data("AT+GSN\r");
                    
                }
               else
                {
                    this.Text = imie_s;
                }
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard;
            }

        }

        bool Send_data(string str)
        {
            // Counts every call, including +++ and IMEI queries, toward the 60-call failure limit.
            count++;
            try
            {
                byte[] portwrite = System.Text.Encoding.ASCII.GetBytes(str);

                // The write status is ignored; after 200 ms a single read of up to 128 bytes is
                // taken as the whole reply.
                int w_status = CLR_GPRS.WriteSyncPort(portwrite);
                Thread.Sleep(200);
                try
                {
                    byte[] portBuff = new byte[128];

                    int readCount = CLR_GPRS.ReadSyncPort(portBuff);

                    string portread = System.Text.Encoding.ASCII.GetString(portBuff, 0, readCount);
                    // Replies are matched as substrings in this order, so the first match wins: a
                    // CIMI echo with OK, or READY, means the SIM is ready.
                    if (portread.Contains("AT+CIMI") && portread.Contains("OK"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;
                    }
                    else if (portread.Contains("READY"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;
                    }
                    else if (portread.Contains("0,1") || portread.Contains("1,1") || portread.Contains("2,1") || portread.Contains("0,5") || portread.Contains("1,5") || portread.Contains("2,5"))
                    {
                        // A +CREG reply with stat 1 (home) or 5 (roaming) after n of 0 to 2 counts
                        // as registered, e.g. "+CREG: 0,5". The match is on the whole reply text,
                        // not a parsed field.
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_OK;
                    }
                    else
                    {
                        // With no recognised reply, the 60th call ends registration as failed.
                        if (count == 60)
                        {
                            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                        }
                        else if ((str.Contains("AT+GSN") || str.Contains("AT+SIMEI")) && portread.Contains("OK"))
                        {
                            // For an IMEI query the value is the second line of the reply minus
                            // any +SIMEI: prefix, trimmed; e.g. "AT+GSN\r\r\n123\r\n\r\nOK" splits
                            // on '\n' so that line is "123\r", giving "123".
                            string s = portread;
                            string[] s_t = s.Split('\n');
                            if (s_t.Length > 1)
                            {
                                s = s_t[1].Replace("+SIMEI:", "").Trim();

                            }
                            // The IMEI is stored, the port released and a connect click issued;
                            // this is how autoConnectOpra's query leads to dialing.
                            Win32.setIMEI(s);
                            CLR_GPRS.CloseSerialortPort();
                            Win32.PlaySound();//声音
                            Thread.Sleep(500);
                            buttonCon_Click(null, null);//自动点击连接
                        }

                    }
                }
                catch
                {
                    // A read that throws still counts toward the failure limit.
                    if (count == 60)
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                }
                return true; ;
            }
            catch (Exception)
            {
                // False only when encoding or writing throws; parsing problems in the reply still
                // return true.
                return false;

            }
        }

        void autoConnectOpra()
        {
            // Dialing waits for a known IMEI. Without one, the port is reopened if closed and the
            // IMEI query sent, and Send_data clicks connect when the reply arrives. With one,
            // connect is clicked at once.
            string str = Win32.getIMEI();

            if (string.IsNullOrEmpty(str))
            {
                if (!CLR_GPRS.serialState)
                {
                    CLR_GPRS.OpenSerialortPort();
                }
                 if (CLR_GPRS.Curr_list[0] == "WCDMA")
                    Send_data("AT+SIMEI?\r");
                 else
                     Send_data("AT+GSN\r");
                return;

            }
            Win32.PlaySound();//声音
            buttonCon_Click(null, null);//自动点击连接

        }

        private void buttonCon_Click(object sender, EventArgs e)
        {
            #region buttonCon_Click
            // 为GPRS的各项参数赋值
            if (buttonCon.Text == controlName["MSG_Register", "GPRS"])
            {
                // The register caption marks that registration failed or never completed, so a
                // click probes the modem again instead of dialing.
                initFormText();
            }
            else
            {
                // Otherwise the first entry is dialed; with no entries only a message is shown.
                if (currCreat.Count == 0)
                {
                    autoSet("GPRS");
                    currCreat = CLR_GPRS.AllNames();
                }
                if (currCreat.Count > 0)
                {
                    nameC = currCreat[0];
                    StartDialThread();
                }
                else
                {
                    MessageBox.Show(controlName["MSG_1", "GPRS"]);
                }
            }
            #endregion

        }

        private void DialThread()
        {
            // Runs on the background thread. Clears the flags Dialtime_Tick uses to stop it, then
            // tries up to three connects, pausing up to 3 s after each failure.
            Quit = false;
            Complete = false;
            int n = 1;
            try
            {

                if (!isThereConnect())
                {
                    while (n <= 3)
                    {
                        run = gprs.GPRSConnectNet(nameC);
                        if (run)
                        {
                            ErrorNetwork = 0;
                            break;
                        }
                        ErrorNetwork++;
                        // A failed attempt is disconnected before the next one; every second
                        // consecutive failure also resets the module.
                        gprs.disConnect(nameC);
                        if (ErrorNetwork >= 2)
                        {
                            gprs.resetMode();
                            ErrorNetwork = 0;
                        }

                        // Complete brackets the wait, so Dialtime_Tick signals and stops the
                        // thread only while it is idle here, not during a connect call.
                        Complete = true;
                        waitEvent.WaitOne(3000, false);
                        Complete = false;

                        // Quit ends the thread with no status change; StopDialThread, called right
                        // after the signal, reports the disconnect.
                        if (Quit)
                        {
                            return;
                        }
                        n++;
                    }
                    // gprs_Status is shared with Dialtime_Tick, which ends its watch as soon as it
                    // reads Connected or Disconnected; showRes then updates the UI through Invoke.
                    if (run)
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                        connetSuceessTime++;
                        showRes(CLR_GPRS.GPRSStatus.Connected); //在连接成功的时候夺权
                    }
                    else
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                        showRes(CLR_GPRS.GPRSStatus.Disconnected); //在连接失败的时候夺权
                    }
                }
                else
                {
                    // An existing connection counts as connected without dialing, and
                    // connetSuceessTime is not incremented.
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                    showRes(CLR_GPRS.GPRSStatus.Connected); //在连接成功的时候夺权
                    return;
                }

            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
                // Any other failure reports a disconnect; the abort raised by StopDialThread is
                // swallowed with no report, since StopDialThread reports itself.
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                showRes(CLR_GPRS.GPRSStatus.Disconnected); //在连接失败的时候夺权
            }
            finally
            {
            };
        }

        // start the dial thread
        private void StartDialThread()
        {
            // One dial thread at a time: while dialThread is set, calls do nothing. The serial
            // port is closed before dialing.
            if (dialThread == null)
            {
                if (CLR_GPRS.serialState)
                {
                    CLR_GPRS.CloseSerialortPort();
                }
                // Attempts are counted when a dial starts, so showRes can show the attempt number
                // while connecting.
                connectTime++;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connecting;
                showRes(CLR_GPRS.GPRSStatus.Connecting); //在正在连接的时候夺权
                // Invoke keeps the timer start on the UI thread whichever thread calls this.
                this.Invoke(new EventHandler((object sender, EventArgs e) =>
                {
                    this.Dialtime.Enabled = true;
                }));
                // Dialtime's tick count restarts for each new thread.
                n = 0;
                dialThread = new System.Threading.Thread(new System.Threading.ThreadStart(DialThread));
                dialThread.IsBackground = true;
                dialThread.Start();// 创建一个线程运行拨号操作
            }

        }
        //stop the dial thread
        bool StopDialThread()
        {
            // Aborts a running dial, waits 500 ms, disconnects the entry and reports Disconnected,
            // which in turn schedules a retry while dials remain. Returns true in both branches.
            if (dialThread != null)
            {
                dialThread.Abort();
                dialThread = null;
                Thread.Sleep(500);
                gprs.disConnect(nameC);
                showRes(CLR_GPRS.GPRSStatus.Disconnected);
                return true;
            }
            else
            {
                Dialtime.Enabled = false;
                return true;
            }
        }

        private void Dialtime_Tick(object sender, EventArgs e)
        {
            // Ticks every 500 ms while a dial thread runs.
            n++;

            // A final status means the thread has finished, so its reference is dropped and the
            // watch ends.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected || CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
            {
                dialThread = null;
                Dialtime.Enabled = false;
            }
            else
            {
                // After 70 s (140 ticks) the thread is aborted regardless and the module reset.
                if (n >= 140) //在70秒没有连接上执行
                {
                    if (StopDialThread())
                    {
                        Dialtime.Enabled = false;
                        gprs.resetMode();
                        ErrorNetwork = 0;
                    }
                }
                else if (n >= 120)//超过60秒
                {
                    // Between 60 and 70 s the thread is asked to quit and stopped only if it is in
                    // its pause; if it is inside a connect call, later ticks try again until 140.
                    Quit = true;
                    if (Complete)
                    {
                        this.waitEvent.Set();
                        if (StopDialThread())
                        {
                            Dialtime.Enabled = false;
                            gprs.resetMode();
                            ErrorNetwork = 0;
                        }
                    }
                }
            }

        }

        //断开连接
        private void buttonDisCon_Click(object sender, EventArgs e)
        {
            // Used both by the user and by showRes after each successful test dial; enabling
            // timer_autoConnect makes its next tick start the next dial or finish the round.
            EnabledButton(false);//任何操作失能
            gprs.disConnect(nameC);//断开连接
            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
            buttonCon.Enabled = true;//设置连接能使能
            btnExit.Enabled = true;
            pictureBox1.Visible = true;
            txtInitial.Text = "disconnect";
            Thread.Sleep(200);
            this.timer_autoConnect.Enabled = true;
        }
        //动态库信息介绍
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Shows the help dialog, then restores captions from the status; the enum's zero value
            // is treated like a failed check.
            GPRSHelp aboutForm = new GPRSHelp();
            aboutForm.ShowDialog();
            if ((CLR_GPRS.gprs_Status == 0) || (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_Failed) || (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed))
            {
                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                buttonDisCon.Enabled = false;
                txtInitial.Text = controlName["MSG_NotConnected", "GPRS"].Replace("GPRS", CMode);
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
            {
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                buttonDisCon.Enabled = false;
                buttonCon.Enabled = true;
                txtInitial.Text = controlName["MSG_NotConnected", "GPRS"].Replace("GPRS", CMode);
            }
            // When timer_autoConnect calls this at the end of a round, it dials once more; that
            // dial's success takes showRes into the report branch.
            if (connectTime == connectMax)
            {
                buttonCon_Click(null, null);
            }
        }
        private delegate void myTest(int flag);  //使用委托
        private void button1_Click(object sender, EventArgs e)
        {
            #region button1_Click
            // The exit button cancels SIM and registration polling when it is running instead of
            // exiting.
            if (timerCREG.Enabled)
            {
                RegisterERROR = 0;
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                pictureBox1.Visible = true;
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                buttonCon.Enabled = true;
                count = 0;
            }
            else
            {
                // Otherwise closing is deferred to timerClose, so the message loop can show the
                // exiting text before the dial thread is stopped and the form closes.
                txtInitial.Text = controlName["MSG_Exiting", "GPRS"];
                EnabledButton(false);
                timerClose.Enabled = true;
            }

            #endregion
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stops polling, hides the tray icon and aborts any dial before closing; the Closing
            // handler then detaches the power listener.
            timerClose.Enabled = false;
            timerCREG.Enabled = false;
            icon.Visible = false;
            StopDialThread();
            this.Close();
        }

        //远程夺权获取
        private void showRes(CLR_GPRS.GPRSStatus flag)//flag包涵五种状态情况
        {
            // Called from DialThread and the UI thread alike; every branch runs its UI work
            // through Invoke, and exceptions are swallowed.
            try
            {
                if (flag == CLR_GPRS.GPRSStatus.Connecting)
                {
                    this.Invoke(new EventHandler((object sender, EventArgs e) =>
                    {
                        // Locks the buttons for the whole dial and shows the attempt number and
                        // the successes so far.
                        buttonCon.Enabled = false;
                        buttonDisCon.Enabled = false;
                        btnExit.Enabled = false;
                        pictureBox1.Visible = false;
                        progressBarEx1.Visible = true;
                        txtInitial.Text = string.Format("正在第{0}次拨号...\r\n已经拨号成功{1}次", connectTime, connetSuceessTime);
                    }));

                }
                else if (flag == CLR_GPRS.GPRSStatus.Connected)
                {
                    this.Invoke(new EventHandler((object sender, EventArgs e) =>
                    {
                        buttonCon.Enabled = false;
                        buttonDisCon.Enabled = true;
                        btnExit.Enabled = true;
                        pictureBox1.Visible = true;
                        progressBarEx1.Visible = false;
                        txtInitial.Text = string.Format("本机IEMI:{3};连接成功\r\n已经拨号{0}次，成功{1}次，失败{2}次", connectTime, connetSuceessTime, connectTime - connetSuceessTime, Win32.getIMEI());

                        Thread.Sleep(200);
                        // Three outcomes by attempt count: the last dial of the round logs
                        // statistics and disconnects; a dial beyond it opens the report form and
                        // restarts registration; an earlier dial logs a test entry and
                        // disconnects, which schedules the next dial.
                        if (connectTime == connectMax)
                        {
                            // Failure rate in whole percent, e.g. 10 dials with 7 successes gives
                            // (3 × 100) / 10 = 30. connectTime equals connectMax here, so the
                            // divisor is not zero.
                            int per = ((connectTime - connetSuceessTime) * 100) / connectTime;
                            txtInitial.Text = txtInitial.Text + "\r\n失败率:" + per.ToString() + "%";
                            try
                            {
                                mySer.addlog(Win32.getMac(), txtInitial.Text, "GPRS拨号统计".Replace("GPRS", CMode));
                            }
                            catch (Exception)
                            {
                            }
                            Thread.Sleep(100);
                            buttonDisCon_Click(null, null);
                        }
                        else if (connectTime > connectMax)
                        {
                            myFile.testlog_connectStr = txtInitial.Text;

                            FmNet Fm = new FmNet();
                            Fm.ShowDialog();
                            // Counters reset before initFormText so the next round starts again at
                            // attempt one.
                            connetSuceessTime = 0;
                            connectTime = 0;
                            initFormText();
                        }
                        else
                        {
                            try
                            {
                                mySer.addlog(Win32.getMac(), txtInitial.Text, "GPRS拨号测试".Replace("GPRS", CMode));
                            }
                            catch (Exception)
                            {
                            }
                            Thread.Sleep(400);
                            buttonDisCon_Click(null, null);
                        }
                    }));
                }
                else if (flag == CLR_GPRS.GPRSStatus.Disconnected)
                {
                    this.Invoke(new EventHandler((object sender, EventArgs e) =>
                    {
                        buttonCon.Enabled = true;
                        buttonDisCon.Enabled = false;
                        btnExit.Enabled = true;
                        pictureBox1.Visible = true;
                        progressBarEx1.Visible = false;
                        // Plays connectfaile.wav from the executable's directory.
                        Win32.PlaySound(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\connectfaile.wav");
                        txtInitial.Text = string.Format("本机IMEI:{2};\r\n连接失败\r\n已经拨号{0}次，成功{1}次", connectTime, connetSuceessTime, Win32.getIMEI());
                        Thread.Sleep(500);
                        // A failed dial retries, once the current UI handler has finished, while
                        // attempts remain. The finished thread's reference is cleared first, as
                        // StartDialThread does nothing while it is still set.
                        if (connectTime < connectMax)
                        {
                            this.BeginInvoke(new EventHandler((object s, EventArgs a) =>
                            {
                                dialThread = null;
                                autoConnectOpra();
                                StartDialThread();
                                buttonCon_Click(null, null);
                            }));
                        }
                    }));
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 判断当前是否存在连接
        /// </summary>
        /// <returns>如果当前已经存在连接就返回true</returns>
        bool isThereConnect()
        {
            #region  判断是否连接 isThereConnect
            // With a routable address, the first entry reporting connected becomes nameC. Without
            // one, the first entry still reporting connected is disconnected and false is
            // returned.
            if (isGPRSNet())
            {
                bool res = false;
                for (int i = 0; (!res) && (i < currCreat.Count); i++)
                {
                    res = gprs.GPRSIsCon(currCreat[i]);
                    if (res)
                    {
                        nameC = currCreat[i];
                    }
                }
                return res;
            }
            else
            {
                bool exist = false;
                for (int i = 0; (!exist) && (i < currCreat.Count); i++)
                {
                    exist = gprs.GPRSIsCon(currCreat[i]);
                    if (exist)
                    {
                        gprs.disConnect(currCreat[i]);
                    }
                }
                return false;
            }
            #endregion
        }

        bool isGPRSNet()
        {
            string myHostName = Dns.GetHostName();
            IPHostEntry myHost = Dns.GetHostEntry(myHostName);
            IPAddress[] addressList = myHost.AddressList;
            if (addressList.Length == 0)
            {
                return false;
            }
            if (addressList[0].ToString() == "127.0.0.1")
            {
                return false;
            }
            int count = 0;
            for (int i = 0; i < addressList.Length; i++)
            {
                if (addressList[i].ToString().StartsWith("192.168"))
                {
                    count++;
                }
            }
            if (count == addressList.Length)
                return false;
            return true;

        }

        /// <summary>
        /// 对当前的模块进行自适应
        /// </summary>
        /// <param name="_name">选中的模块名</param>
        /// <returns></returns>
        bool autoSet(string _name)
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

        //加载参数选项
        void initMode()
        {
            // Must run before anything uses gprs; timerStart_Tick calls it ahead of initFormText.
            gprs = new CLR_GPRS();
            gprs.initMode();
            currCreat = CLR_GPRS.AllNames();
        }
        #region 窗体初始化  Forms
        public void InitializationControlsName()
        {
            // Captions come from the names loaded by UIInfo.GetControlName in timerStart_Tick.
            this.buttonCon.Text = controlName["buttonCon", "GPRS"];
            this.buttonDisCon.Text = controlName["buttonDisCon", "GPRS"];
            this.txtInitial.Text = controlName["Initial", "GPRS"];
        }
        #endregion
        private void HideGPRS_Form_Click(object sender, EventArgs e)
        {
            // The tray icon is shown so the hidden form can be reopened by clicking it.
            this.icon.Visible = true;
            this.Hide();
        }

        private void ShowGPRS_Form_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        /// <summary>
        /// 执行进程开始自动拨号，关闭进程结束拨号
        /// </summary>
        /// <param name="PowerStatus"></param>
        private void ManageConnection(uint PowerStatus)
        {

            try
            {
                // On suspend an active connection is dropped and AutoConnect remembers it; at the
                // next power-on the dial restarts only if the status is still Disconnected. Other
                // power states are ignored, and errors are swallowed.
                if (!AutoConnect && PowerStatus == PowerNotifications.POWER_STATE_SUSPEND)//关机 
                {
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected)
                    {
                        AutoConnect = true;
                        gprs.disConnect(nameC);
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                    }
                }
                else if (AutoConnect && PowerStatus == PowerNotifications.POWER_STATE_ON)//开机
                {
                    AutoConnect = false;
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
                    {
                        this.StartDialThread();
                    }
                }
            }
            catch {}
           
        }

        private void GPRSTOOL_Load(object sender, EventArgs e)
        {
           
        }

        private void GPRSTOOL_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        
            // A new delegate removes the handler, because delegates compare equal by target and
            // method.
            PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
            PowerNotifications.Instance.Stop();
            
        }

        void EnabledButton(bool enabled)
        {

            // Disabling also hides the help icon.
            this.buttonCon.Enabled = enabled;
            this.buttonDisCon.Enabled = enabled;
            this.btnExit.Enabled = enabled;
            this.pictureBox1.Visible = enabled;
        }

        private void GPRSTOOL_KeyDown(object sender, KeyEventArgs e)
        {

            // F1 starts an automatic connect only while connect is enabled; F2 is ignored.
            if (e.KeyCode == Keys.F1)
            {
                if (this.buttonCon.Enabled)
                {
                    autoConnectOpra();
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                return;
            }
            else if (e.KeyValue == 238)
            {
                // While connected, key value 238 opens the report form with the current status
                // text and then probes the modem again.
                if (this.buttonDisCon.Enabled)
                {
                    myFile.testlog_connectStr = txtInitial.Text;
                    FmNet Fm = new FmNet();
                    Fm.ShowDialog();
                    initFormText();
                }
            }
        }

        private void timer_autoConnect_Tick(object sender, EventArgs e)
        {
            // One-shot, started by buttonDisCon_Click. Below connectMax the next dial starts; at
            // connectMax the help dialog path runs the extra dial; above it nothing happens.
            this.timer_autoConnect.Enabled = false;
           
            if (connectTime < connectMax)
            {
                buttonCon_Click(null, null);
            }
            else
            {
                if (connectTime == connectMax)
                {
                    pictureBox1_Click(null, null);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The intervals set here pace the flow: timerCREG 600 ms, Dialtime 500 ms, timerStart 500
        /// ms, while timerClose and timer_autoConnect keep the default. KeyPreview lets
        /// GPRSTOOL_KeyDown see keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPRSTOOL_auto));
            this.buttonCon = new System.Windows.Forms.Button();
            this.buttonDisCon = new System.Windows.Forms.Button();
            this.Initial = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.timerCREG = new System.Windows.Forms.Timer();
            this.progressBarEx1 = new DorvaTor.ControlLib.BasicControl.ProgressBarEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Dialtime = new System.Windows.Forms.Timer();
            this.timerClose = new System.Windows.Forms.Timer();
            this.timerStart = new System.Windows.Forms.Timer();
            this.txtInitial = new System.Windows.Forms.TextBox();
            this.timer_autoConnect = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // buttonCon
            // 
            this.buttonCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonCon.Location = new System.Drawing.Point(0, 4);
            this.buttonCon.Name = "buttonCon";
            this.buttonCon.Size = new System.Drawing.Size(69, 25);
            this.buttonCon.TabIndex = 0;
            this.buttonCon.Text = "连接";
            this.buttonCon.Click += new System.EventHandler(this.buttonCon_Click);
            // 
            // buttonDisCon
            // 
            this.buttonDisCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonDisCon.Enabled = false;
            this.buttonDisCon.Location = new System.Drawing.Point(72, 4);
            this.buttonDisCon.Name = "buttonDisCon";
            this.buttonDisCon.Size = new System.Drawing.Size(69, 25);
            this.buttonDisCon.TabIndex = 1;
            this.buttonDisCon.Text = "断开连接";
            this.buttonDisCon.Click += new System.EventHandler(this.buttonDisCon_Click);
            // 
            // Initial
            // 
            this.Initial.Location = new System.Drawing.Point(3, 33);
            this.Initial.Name = "Initial";
            this.Initial.Size = new System.Drawing.Size(231, 55);
            this.Initial.Text = "正在初始化。。。";
            this.Initial.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(145, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 25);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(210, 3);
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
            this.progressBarEx1.Location = new System.Drawing.Point(0, 91);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(233, 21);
            this.progressBarEx1.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(178, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 25);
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
            // timerStart
            // 
            this.timerStart.Interval = 500;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // txtInitial
            // 
            this.txtInitial.Location = new System.Drawing.Point(1, 30);
            this.txtInitial.Multiline = true;
            this.txtInitial.Name = "txtInitial";
            this.txtInitial.ReadOnly = true;
            this.txtInitial.Size = new System.Drawing.Size(234, 84);
            this.txtInitial.TabIndex = 13;
            this.txtInitial.Text = "正在初始化。。。";
            // 
            // timer_autoConnect
            // 
            this.timer_autoConnect.Tick += new System.EventHandler(this.timer_autoConnect_Tick);
            // 
            // GPRSTOOL_auto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(236, 115);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarEx1);
            this.Controls.Add(this.txtInitial);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Initial);
            this.Controls.Add(this.buttonDisCon);
            this.Controls.Add(this.buttonCon);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(1, 50);
            this.MaximizeBox = false;
            this.Name = "GPRSTOOL_auto";
            this.Text = "GPRS拨号工具auto";
            this.Load += new System.EventHandler(this.GPRSTOOL_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GPRSTOOL_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GPRSTOOL_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
