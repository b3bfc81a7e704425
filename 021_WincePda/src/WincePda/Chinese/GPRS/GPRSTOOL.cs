/*
 * Drives a GPRS modem dial-up from a small form. On startup a one-shot timer sets up the modem and
 * the list of dial entries, then either reports an existing connection or polls the modem over a
 * serial port with AT commands until the SIM and network registration succeed or fail. After
 * registration, the connect button starts a background dial thread that makes up to three
 * attempts. Meanwhile a UI timer watches the static CLR_GPRS.gprs_Status and stops the thread
 * after a time limit, using the Quit and Complete flags and waitEvent. Power notifications hang up
 * on suspend and redial on resume, and exiting frees the modem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;
using System.Net;
using System.Web;

using PDA_Common;
using pcSqlite;
using GprsSet;
using DorvaTor.ControlLib.BasicControl;

namespace WincePda.Chinese.GPRS
{
    public partial class GPRSTOOL : Form
    {
        /// <summary>
        /// Created by initMode during the first timerStart tick; every handler that calls into it
        /// relies on that tick having run.
        /// </summary>
        private CLR_GPRS gprs;
        delegate void myTest(int flag);
        /// <summary>
        /// Dial entry names returned by CLR_GPRS.AllNames for nameC; isThereConnect scans them in
        /// order and a dial uses the first one.
        /// </summary>
        private List<string> currCreat = new List<string>(); //存储当前有的所有网络对象
        UIInfo.ControlName controlName = new UIInfo.ControlName();
        OpenNETCF.Windows.Forms.NotifyIcon icon = new OpenNETCF.Windows.Forms.NotifyIcon();
        private string HardwareVersion = string.Empty;
        /// <summary>
        /// TickCount of the first SIM-check tick; 0 means the 5-second window has not started yet.
        /// </summary>
        int beginTime = 0; //用于区分CREG时间段
        /// <summary>
        /// Incremented by every Send_data call; reaching 60 marks registration failed.
        /// </summary>
        int count = 0;    //CREG计时用
        /// <summary>
        /// Raised each time initFormText finds no connection; at 2 the modem is reset before
        /// polling, and it is cleared on reset, on registration success and on cancel.
        /// </summary>
        int RegisterERROR = 0;    //记录注册失败的次数
        bool run = false;
        Thread dialThread = null;
        /// <summary>
        /// Consecutive failed dial attempts; at 2 the dial thread frees and reinitialises the
        /// modem.
        /// </summary>
        private int ErrorNetwork = 0;//记录拨号失败的次数
        /// <summary>
        /// Set by Dialtime_Tick to end the dial thread's 3-second wait between attempts early.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by Dialtime_Tick once 120 ticks have passed; the dial thread checks it after each
        /// between-attempt wait and returns.
        /// </summary>
        bool Quit = false; //退出标识
        /// <summary>
        /// True only while the dial thread sits in its between-attempt wait, which is the only
        /// point where Dialtime_Tick stops it before the 140-tick limit.
        /// </summary>
        bool Complete = false; //完成标识
        /// <summary>
        /// Dialtime ticks since the current dial started; at 500 ms per tick, 120 ticks is about 60
        /// s and 140 about 70 s.
        /// </summary>
        int n = 0;
        string nameC = string.Empty;    //拨号器名字
        /// <summary>
        /// Set when a suspend drops an active connection, so that the next power-on redials once.
        /// </summary>
        bool AutoConnect = false;//用于判断GPRS是否开启自动连接功能

        public GPRSTOOL()
        {
            InitializeComponent();
            // True for a C5050 device or a big screen; those get other images, and the minimise
            // image is made 5 px wider and moved up 1 px.
            if (!(ChangeControls_Size.PdaDeviceType != ChangeControls_Size.PDADeviceType.C5050 && !ChangeControls_Size.BigScreen))
            {
                pictureBox1.Image = Properties.Resources.help;
                pictureBox2.Image = Properties.Resources.Minimize;
                pictureBox2.Size = new Size(pictureBox2.Size.Width + 5, pictureBox2.Size.Height);
                pictureBox2.Location = new System.Drawing.Point(pictureBox2.Location.X, pictureBox2.Location.Y - 1);                
            }
            // Runs after the image adjustments so the device-specific sizing applies to the final
            // sizes.
            ChangeControls_Size.SetControl_Point_Size(this);
            // Missing or empty config value falls back to the entry name "GPRS".
            string gprsName = XmlMng.Get("AppSettings", "GprsName", "AppConfig.xml");
            if (string.IsNullOrEmpty(gprsName))
            {
                nameC = "GPRS";
            }
            else
            {
                nameC = gprsName;
            }
            GetLanguage();
            // Connect stays disabled and help hidden until registration polling finishes; the
            // modem work runs on the first timerStart tick rather than in the constructor.
            buttonCon.Enabled = false;
            pictureBox1.Visible = false;
            timerStart.Enabled = true;
          
        }
        public void GetLanguage()
        {
            try
            {
                // LCID 2052 is Chinese (PRC); any other value gives English. A missing value makes
                // the cast throw, and the catch keeps the designer texts.
                // InitializationControlsName later overwrites these texts.
                int language = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0);
                if (language == 2052)
                {
                    this.Text = "GPRS拨号工具";
                    buttonCon.Text = "连接";
                    buttonDisCon.Text = "断开连接";
                    txtInitial.Text = "正在初始化。。。";
                }
                else
                {
                    this.Text = "GPRS Dial Tool";
                    buttonCon.Text = "connect";
                    buttonDisCon.Text = "Discon";
                    txtInitial.Text = "initializing...";
                }
            }
            catch { }
        }
        private void initNocify(OpenNETCF.Windows.Forms.NotifyIcon notify)
        {
            // The icon is only shown after minimising; tapping it shows the form again.
            notify.Click += new EventHandler(ShowGPRS_Form_Click);
            notify.Icon = WincePda.Chinese.Properties.Resources.favicon;
        }
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // Disabled first so this one-time setup runs once. Order matters: names must be loaded
            // before the UI lookups, and initMode must create gprs and fill currCreat before
            // initFormText calls isThereConnect.
            timerStart.Enabled = false;
            UIInfo.GetControlName("GPRS", "GPRS");
            InitializationControlsName();
            initMode();
            initNocify(icon);
            initFormText();
            PowerNotifications.Instance.Start();
            // Subscribed last, after gprs exists, because ManageConnection calls into it.
            PowerNotifications.Instance.EventNotification += ManageConnection;
        }
        private void initFormText()
        {
            // isThereConnect may also change nameC to the connected entry, or hang up a stray
            // connection.
            if (isThereConnect())
            {
                txtInitial.Text = controlName["MSG_AlreadyConnected", "GPRS"];
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = true;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
            }
            else
            {
                //初始化界面信息
                RegisterERROR++;
                // Starting status for timerCREG_Tick, which then sends AT+CPIN? until the SIM
                // reports ready.
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard;
                txtInitial.Text = controlName["MSG_NotConnected", "GPRS"];
                // If the serial port cannot be opened, the connect button gets the register text,
                // so its next click comes back here instead of dialling.
                if (!CLR_GPRS.OpenSerialortPort())
                {
                    buttonCon.Text = controlName["MSG_Register", "GPRS"];
                    return;
                }
                // Clears the 5-second SIM window and the 60-send limit so each polling round
                // starts fresh.
                beginTime = 0;
                count = 0;
                pictureBox1.Visible = false;
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = false;
                // Every second consecutive non-connected start resets the modem and waits 3 s
                // before polling begins.
                if (RegisterERROR >= 2)
                {
                    RegisterERROR = 0;
                    gprs.resetMode();
                    System.Threading.Thread.Sleep(3000);
                }
                timerCREG.Enabled = true;
            }

            // With no dial entry yet, RegistGprs.Regist is called and the list is read again.
            if (currCreat.Count == 0)
            {
                RegistGprs.Regist();
                currCreat = CLR_GPRS.AllNames(nameC);
            }
        }
        //监控拨号中状态，实施界面状态
        private void timerCREG_Tick(object sender, EventArgs e)
        {
            // Each 600 ms tick sends at most one AT command chosen by gprs_Status; Send_data
            // parses the reply and moves the status on, and the OK and failed states stop polling.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected || CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard)
            {
                // The first tick records the time; later ticks give up once more than 5000 ms have
                // passed in this SIM phase. Example: start at 10000, tick at 16000 gives 6000 >
                // 5000, so it fails.
                if (beginTime == 0)
                {
                    beginTime = System.Environment.TickCount;
                }
                else
                {
                    //如果距第一次CREG发送指令超过5秒则判断为拨号失败
                    if (System.Environment.TickCount - beginTime > 5 * 1000)
                    {
                        // Reads MainBoard first, then HardwareVersion. The first read that
                        // succeeds picks MSG_2 for "60" or "63", otherwise MSG_3, and stops. A
                        // read that throws shows MSG_4 and tries the next value.
                        for (int i = 0; i < 2; i++)
                        {
                            try
                            {
                                RegistryKey oReg = Registry.LocalMachine;
                                using (RegistryKey oSubkey = oReg.OpenSubKey("ControlPanel"))
                                using (RegistryKey oSubkey2 = oSubkey.OpenSubKey("SystemVersion"))
                                {
                                    if (i == 0)
                                        HardwareVersion = oSubkey2.GetValue("MainBoard").ToString();
                                    else if (i == 1)
                                        HardwareVersion = oSubkey2.GetValue("HardwareVersion").ToString();
                                }

                                if (HardwareVersion == "60" || HardwareVersion == "63")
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
                                continue;
                            }

                        }
                        // Marks the SIM check failed, closes the port and stops polling; the
                        // register text makes the next connect click retry initFormText.
                        buttonCon.Text = controlName["MSG_Register", "GPRS"];
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_Failed;
                        CLR_GPRS.CloseSerialortPort();
                        timerCREG.Enabled = false;
                        buttonCon.Enabled = true;
                        pictureBox1.Visible = true;
                        return;
                    }
                }
                txtInitial.Text = controlName["MSG_CheckSIM", "GPRS"];
                // AT+CPIN? asks for the SIM PIN state; a reply containing READY moves the status
                // to CheckSIMCard_OK.
                Send_data("AT+CPIN?\r");
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_OK)
            {
                //判断当前的网络状态
                txtInitial.Text = controlName["MSG_5", "GPRS"];
                // AT+CREG? asks for network registration; Send_data treats stat 1 (home) or 5
                // (roaming) as registered.
                Send_data("AT+CREG?\r");
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_OK)
            {
                // Restores the normal connect text so the next click dials instead of
                // re-registering.
                RegisterERROR = 0;
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                txtInitial.Text = controlName["MSG_6", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                count = 0;
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed)
            {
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
                // Uses the stored IMEI if there is one; otherwise asks the modem with AT+GSN. In
                // both cases polling then returns to the SIM check.
                string wIMEI = WincePda.Chinese.Win32.getIMEI();
                if (string.IsNullOrEmpty(wIMEI))
                {
                    Send_data("AT+GSN\r");
                    
                }
                else
                {
                    this.Text = wIMEI;
                }
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard;
                
            }
        }
        /// <summary>
        /// Every call counts toward the registration limit. At 600 ms polling, 60 calls is roughly
        /// 36 s without a recognised reply before registration is marked failed. The count goes
        /// back to 0 when polling starts, on registration success, on failure, and on cancel.
        /// </summary>
        private bool Send_data(string str)
        {
            count++;
            try
            {
                // The command is written as ASCII. After a fixed 200 ms pause, up to 128 bytes are
                // read back synchronously on the calling (UI) thread.
                byte[] dataArray = Encoding.ASCII.GetBytes(str);
                int SentCount = CLR_GPRS.WriteSyncPort(dataArray);

                System.Threading.Thread.Sleep(200);
                try
                {
                    byte[] resBuffer = new Byte[128];
                    int Readcount = CLR_GPRS.ReadSyncPort(resBuffer);

                    String readStr = Encoding.ASCII.GetString(resBuffer, 0, Readcount);
                    // Patterns are tried in order and the first match wins. Example: "+CREG: 0,1
                    // OK" contains "0,1", so it becomes Registration_OK. The 60-call limit is
                    // tested before the AT+GSN reply.
                    if (readStr.Contains("AT+CIMI") && readStr.Contains("OK"))
                    {
                        //SIM卡可用,SIM卡通过认证
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;
                    }
                    else if (readStr.Contains("READY"))
                    {
                        //SIM卡可用,SIM卡通过认证
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;
                    }
                    else if (readStr.Contains("0,1") || readStr.Contains("1,1") || readStr.Contains("2,1")|| readStr.Contains("0,5") || readStr.Contains("1,5") || readStr.Contains("2,5"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_OK;
                    }
                    else if (count == 60)
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                    }
                    else if (readStr.Contains("AT+GSN"))
                    {
                        string IMEI = readStr;
                        // The second line of the reply, trimmed, is kept as the IMEI; a reply
                        // without a newline is stored whole.
                        string[] tem = IMEI.Split('\n');
                        if (tem.Length > 1)
                        {
                            IMEI = tem[1].Trim();
                        }
                        WincePda.Chinese.Win32.PlaySound();
                        WincePda.Chinese.Win32.setIMEI(IMEI);
                        CLR_GPRS.CloseSerialortPort();
                    }
                }
                catch
                {
                    // A failed read still counts toward the 60-call limit.
                    if (count == 60)
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                }
                // True means only that the write did not throw; the reply may have matched
                // nothing.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private void buttonCon_Click(object sender, EventArgs e)
        {
            // The button text doubles as a mode flag: when it equals the localised register text,
            // a click retries registration instead of dialling.
            if (buttonCon.Text == controlName["MSG_Register", "GPRS"])
            {
                initFormText();
                return;
            }
            // Dialling always uses the first entry; if none exists even after registering, MSG_1
            // is shown.
            if (currCreat.Count == 0)
            {
                RegistGprs.Regist();
                currCreat = CLR_GPRS.AllNames(nameC);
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
        private void DialThread()
        {
            // Runs on the background thread. It makes up to three attempts, hanging up after each
            // failure and waiting up to 3 s between attempts. It reports the result through
            // gprs_Status and showRes. Example: failures 1 and 2 raise ErrorNetwork to 2, so the
            // modem is reset and the count goes back to 0; a third failure leaves Disconnected.
            Quit = false;
            Complete = false;
            int index = 1;
            try
            {
                
                    // An existing connection is reported as Connected without dialling.
                    if (!isThereConnect())
                    {
                        while (index <= 3)
                        {
                            run = gprs.GPRSConnectNet(nameC);
                            if (run)
                            {
                                ErrorNetwork = 0;
                                break;
                            }
                            ErrorNetwork++;
                            gprs.disConnect(nameC);
                            // Every second consecutive failure frees and reinitialises the modem,
                            // with 1 s and 2 s pauses.
                            if (ErrorNetwork >= 2)
                            {
                                gprs.freeMode();
                                System.Threading.Thread.Sleep(1000);
                                gprs.initMode();
                                System.Threading.Thread.Sleep(2000);
                                ErrorNetwork = 0;
                            }
                            // Complete marks the window in which Dialtime_Tick may wake this wait
                            // and stop the thread.
                            Complete = true;
                            waitEvent.WaitOne(3000, false);
                            Complete = false;
                            if (Quit)
                            {
                                return;
                            }
                            index++;
                        }

                        // run holds the result of the last attempt made.
                        if (run)
                        {
                            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                            showRes(CLR_GPRS.GPRSStatus.Connected);
                        }
                        else
                        {
                            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                            showRes(CLR_GPRS.GPRSStatus.Disconnected);
                        }

                    }
                    else
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                        showRes(CLR_GPRS.GPRSStatus.Connected);
                        return;
                    }
                
            }

            catch (Exception ex)
            {
                // Any exception ends the dial as Disconnected, so Dialtime_Tick then sees a final
                // status.
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                showRes(CLR_GPRS.GPRSStatus.Disconnected);
                return;
            }
            finally
            {
            }
        }

        //启动拨号线程

        private void StartDialThread()
        {
            // Only one dial thread at a time; the reference is cleared by Dialtime_Tick on a final
            // status or by StopDialThread. Dialtime is enabled through Invoke so this works from a
            // power-notification call as well.
            if (dialThread == null)
            {
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connecting;
                showRes(CLR_GPRS.GPRSStatus.Connecting);
                this.Invoke(new EventHandler(delegate(object o, EventArgs e)
                {
                    Dialtime.Enabled = true;
                }));
                n = 0;
                dialThread = new Thread(DialThread);
                dialThread.IsBackground = true;
                dialThread.Start();
            }
        }

        //终止拨号线程

        private bool StopDialThread()
        {
            // Aborts the thread, pauses 500 ms, hangs up the entry and shows Disconnected. Without
            // a thread it only stops Dialtime. It returns true either way.
            if (dialThread != null)
            {
                dialThread.Abort();
                dialThread = null;
                System.Threading.Thread.Sleep(500);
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
            // The 140-tick test comes before the 120-tick one so both ranges are reachable. A
            // final status clears the thread reference so another dial can start.
            n++;
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected || CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
            {
                dialThread = null;
                Dialtime.Enabled = false;

            }
            else if (n >= 140)
            {

                // About 70 s with no final status: the thread is stopped whatever it is doing, and
                // the modem is reset.
                if (StopDialThread())
                {
                    Dialtime.Enabled = false;
                    gprs.resetMode();
                    ErrorNetwork = 0;
                }
            }
            else if (n >= 120)
            {
                // After about 60 s, Quit asks the dial thread to stop at its next check. The
                // thread is stopped here only while it is in a between-attempt wait
                // (Complete). Set wakes that 3 s wait early. Otherwise the timer keeps ticking
                // until the 140-tick limit.
                Quit = true;
                if (Complete)
                {
                    waitEvent.Set();
                    if (StopDialThread())
                    {
                        Dialtime.Enabled = false;
                        gprs.resetMode();
                        ErrorNetwork = 0;
                    }
                }
                else
                {
                    // The thread is inside a dial attempt, so the check is retried
                    // on the next tick.
                    return;
                }
            }
        }

        private void buttonDisCon_Click(object sender, EventArgs e)
        {
            // All buttons are disabled while hanging up; afterwards connect and exit come back and
            // disconnect stays off.
            EnabledButton(false);
            gprs.disConnect(nameC);
            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
            txtInitial.Text = controlName["MSG_NotConnected", "GPRS"];
            buttonCon.Enabled = true;
            btnExit.Enabled = true;
            pictureBox1.Visible = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GPRSHelp Gprshelp = new GPRSHelp();
            Gprshelp.ShowDialog();
            // After the help dialog closes, a failed or disconnected status turns connect into the
            // register retry.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected || CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_Failed || CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed)
            {
                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                buttonDisCon.Enabled = false;
                txtInitial.Text = controlName["MSG_NotConnected", "GPRS"];
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
            {
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                buttonDisCon.Enabled = false;
                buttonCon.Enabled = true;
                txtInitial.Text = controlName["MSG_NotConnected", "GPRS"];
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // While registration polling runs, the exit button acts as cancel: it stops polling,
            // closes the port and restores the normal connect text.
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
                // Otherwise it shows the exiting text and defers shutdown to timerClose.
                txtInitial.Text = controlName["MSG_Exiting", "GPRS"];
                EnabledButton(false);
                timerClose.Enabled = true;
            }
        }
        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Shutdown order: stop the timers, hide the tray icon, stop any dial, hang up if
            // connected, free the modem, then close, which unsubscribes power events.
            timerClose.Enabled = false;
            timerCREG.Enabled = false;
            icon.Visible = false;
            StopDialThread();
            if (isThereConnect())
                gprs.disConnect(nameC);
            gprs.freeMode();
            this.Close();
        }


        //根据拨号状态显示界面图片

        private void showRes(CLR_GPRS.GPRSStatus flag)
        {
            try
            {
                // Every branch goes through Invoke so the dial thread can call it. Any exception
                // is swallowed, leaving the UI as it was; other flags change nothing.
                if (flag == CLR_GPRS.GPRSStatus.Connecting)
                {
                    this.Invoke(new EventHandler(delegate(object o, EventArgs e)
                    {
                        buttonCon.Enabled = false;
                        buttonDisCon.Enabled = false;
                        btnExit.Enabled = false;
                        pictureBox1.Visible = false;
                        progressBarEx1.Visible = true;
                        txtInitial.Text = controlName["MSG_Connecting", "GPRS"];
                    }));
                }
                else if (flag == CLR_GPRS.GPRSStatus.Connected)
                {
                    this.Invoke(new EventHandler(delegate(object o, EventArgs e)
                    {
                        buttonCon.Enabled = false;
                        buttonDisCon.Enabled = true;
                        btnExit.Enabled = true;
                        pictureBox1.Visible = true;
                        progressBarEx1.Visible = false;
                        txtInitial.Text = controlName["MSG_ConnectSuccessfully", "GPRS"];
                    }));
                }
                else if (flag == CLR_GPRS.GPRSStatus.Disconnected)
                {
                    this.Invoke(new EventHandler(delegate(object o, EventArgs e)
                    {
                        buttonCon.Enabled = true;
                        buttonDisCon.Enabled = false;
                        btnExit.Enabled = true;
                        pictureBox1.Visible = true;
                        progressBarEx1.Visible = false;
                        txtInitial.Text = controlName["MSG_ConnectFailure", "GPRS"];
                    }));
                }
            }
            catch (Exception)
            { }
        }

        //判断是否有已经链接的拨打
        private bool isThereConnect()
        {
            // With a routable address, the first connected entry becomes nameC and true is
            // returned. Otherwise the first entry reported connected is hung up and false is
            // returned. An empty list gives false.
            if (isGPRSNet())
            {
                bool inConnect = false;
                for (int i = 0; i < currCreat.Count; i++)
                {
                    inConnect = gprs.GPRSIsCon(currCreat[i]);
                    if (inConnect)
                    {
                        nameC = currCreat[i];
                    }
                    if (inConnect)
                        break;
                }
                return inConnect;
            }
            else
            {
                bool inConnect = false;
                for (int i = 0; i < currCreat.Count; i++)
                {
                    inConnect = gprs.GPRSIsCon(currCreat[i]);
                    if (inConnect)
                    {
                        gprs.disConnect(currCreat[i]);
                    }
                    if (inConnect)
                        break;
                }
                return false;
            }
        }

        //确认是否是运营商的WAP网关
        private bool isGPRSNet()
        {
            string thehost = Dns.GetHostName();
            IPHostEntry host = Dns.GetHostEntry(thehost);
            IPAddress[] ips = host.AddressList;
            if (ips.Length == 0)
                return false;
            if (ips[0].ToString() == "127.0.0.1")
                return false;
            int count = 0;
            for (int i = 0; i < ips.Length; i++)
            {
                if (ips[i].ToString().StartsWith("192.168"))
                {
                    count++;
                }
            }
            if (count == ips.Length)
                return false;
            else return true;
        }

        //自动参数设置。
        private bool autoSet(string _name)
        {
            try
            {
                // Writes a RasBook entry under HKCU\Comm\RasBook\<name>. DevCfg and Entry are hex
                // resource text with dashes removed, picked by UI language, and EapConnData is
                // empty. Any exception, such as a missing RasBook key, returns false.
                string dec_cfg1 = string.Empty;
                string entry1 = string.Empty;
                if (UIInfo.languaeType == UIInfo.LanguageType.CN)
                {
                    dec_cfg1 = WincePda.Chinese.Properties.Resources.DecCfg_cn.Replace("-", "");
                    entry1 = WincePda.Chinese.Properties.Resources.Entry_cn.Replace("-", "");
                }
                else
                {
                    dec_cfg1 = WincePda.Chinese.Properties.Resources.DecCfg_en.Replace("-", "");
                    entry1 = WincePda.Chinese.Properties.Resources.Entry_en.Replace("-", "");
                }
                byte[] dev_cfg = ByteHexConvertUtility.StringToByteArray(dec_cfg1, 0, dec_cfg1.Length, false);
                byte[] entry = ByteHexConvertUtility.StringToByteArray(entry1, 0, entry1.Length, false);
                RegistryKey gprs_global = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Comm\RasBook", true);
                RegistryKey gprs = gprs_global.CreateSubKey(_name);
                gprs.SetValue("EapConnData", new byte[0], RegistryValueKind.Binary);
                gprs.SetValue("DevCfg", dev_cfg, RegistryValueKind.Binary);
                gprs.SetValue("Entry", entry, RegistryValueKind.Binary);
                gprs.Close();
                gprs_global.Close();
                return true;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void initMode()
        {
            // Creates the modem wrapper, initialises the modem and loads the dial entries for
            // nameC.
            gprs = new CLR_GPRS();
            gprs.initMode();
            currCreat = CLR_GPRS.AllNames(nameC);
        }
        public void InitializationControlsName()
        {
            // Texts come from the GPRS section loaded by UIInfo.GetControlName and replace those
            // set by GetLanguage.
            this.Text = controlName["FormText", "GPRS"];
            buttonCon.Text = controlName["buttonCon", "GPRS"];
            buttonDisCon.Text = controlName["buttonDisCon", "GPRS"];
            txtInitial.Text = controlName["Initial", "GPRS"];
        }

        


        private void HideGPRS_Form_Click(object sender, EventArgs e)
        {
            // Minimises to the tray; the icon stays visible after the form is shown again.
            icon.Visible = true;
            this.Hide();
        }

        private void ShowGPRS_Form_Click(object sender, EventArgs e)
        {
            this.Show();
        }
        private void ManageConnection(uint PowerStatus)
        {
            try
            {

                // On suspend with an active connection, it hangs up and remembers that. On the
                // next power-on it redials if still Disconnected. A suspend while not connected
                // changes nothing.
                if (AutoConnect == false && PowerStatus == PowerNotifications.POWER_STATE_SUSPEND)
                {
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected)
                    {
                        AutoConnect = true;
                        gprs.disConnect(nameC);
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                    }
                }
                else
                {
                    if (AutoConnect == true && PowerStatus == PowerNotifications.POWER_STATE_ON)
                    {
                        AutoConnect = false;
                        if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
                        {
                            StartDialThread();
                        }
                    }
                }
            }
            catch { }
        }
        private void GPRSTOOL_Load(object sender, EventArgs e)
        {
            
        }

        private void GPRSTOOL_Closing(object sender, CancelEventArgs e)
        {            
            // Unsubscribes before stopping so no power event reaches a closing form.
            PowerNotifications.Instance.EventNotification -= ManageConnection;
            PowerNotifications.Instance.Stop();
        }

        private void EnabledButton(bool enabled)
        {
            // The help image is hidden or shown along with the buttons.
            buttonCon.Enabled = enabled;
            buttonDisCon.Enabled = enabled;
            btnExit.Enabled = enabled;
            pictureBox1.Visible = enabled;
        }

        private void GPRSTOOL_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reaches the form because KeyPreview is on. It logs to \imei.txt, then requests
            // the IMEI with AT+GSN if none is stored, opening the port first if needed; Send_data
            // saves the reply.
            if (e.KeyCode == Keys.F1)
            {                
                pcSqlite.myFile.Add_New_Note("\\imei.txt", "\r\ngetiemi");
                string IMEI = WincePda.Chinese.Win32.getIMEI();
                if (string.IsNullOrEmpty(IMEI))
                {
                    if (!CLR_GPRS.serialState)
                    {
                        CLR_GPRS.OpenSerialortPort();
                    }
                    Send_data("AT+GSN\r");
                }
                else
                {
                    WincePda.Chinese.Win32.PlaySound();                
                }
            }
        }
    }
}
