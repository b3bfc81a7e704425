/*
 * Drives a GPRS modem from a Windows CE form. It opens the modem's serial port and polls it with
 * AT commands on a timer until the SIM is found and the network registers. It then dials a RasBook
 * entry on a background thread and shows the result. State moves through the shared
 * CLR_GPRS.gprs_Status value: timerCREG_Tick and Send_data advance it during registration,
 * DialThread sets the dial outcome, and Dialtime_Tick watches it to time out or release the
 * thread. Status changes are announced through NewNotice, which the repeat test hooks with
 * UpdateStatus to chain rounds of check, register, dial and disconnect, while power events drop
 * the link on screen-off and redial on screen-on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WincePda.Chinese.BasicClassLib;
using System.IO.Ports;
using OpenNETCF.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using System.Net;
using DorvaTor.ControlLib.BasicControl;
using WincePda.Chinese.IRDA.Common;
using WincePda2;

namespace WincePda.Chinese.GPRS
{
    public class GPRSTOOL : Form
    {
        private System.Windows.Forms.Button buttonCon;
        private System.Windows.Forms.Button buttonDisCon;
        private System.Windows.Forms.Label Initial;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Timer timerCREG;
        private DorvaTor.ControlLib.BasicControl.ProgressBarEx progressBarEx1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer Dialtime;
        private System.Windows.Forms.Timer timerClose;
        private System.Windows.Forms.Timer timeAuto;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 存储活动连接的统一委托事件
        /// </summary>
        public event notice EventNotice;


        /// <summary>
        /// Modem wrapper created in initMode; connect, disconnect and reset calls go through this
        /// instance, while status and serial-port helpers are static on CLR_GPRS.
        /// </summary>
        private CLR_GPRS gprs;
        /// <summary>
        /// Names of the RasBook entries; isThereConnect scans it and buttonCon_Click dials its
        /// first entry, refilling it through autoSet when it is empty.
        /// </summary>
        private List<string> currCreat = new List<string>();

        private UIInfo.ControlName controlName = new UIInfo.ControlName();
        /// <summary>
        /// Tray icon shown when pictureBox2 hides the form; clicking it shows the form again.
        /// </summary>
        OpenNETCF.Windows.Forms.NotifyIcon icon = new OpenNETCF.Windows.Forms.NotifyIcon();
        string HardwareVersion = string.Empty;
        /// <summary>
        /// TickCount taken on the first SIM-check tick; 0 means not started, and initFormText
        /// resets it before each registration.
        /// </summary>
        int beginTime = 0;
        /// <summary>
        /// Number of AT commands sent in the current registration; Send_data declares failure when
        /// it reaches 60.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Counts unconnected starts of initFormText; on the second one the modem is reset, and a
        /// successful registration clears it.
        /// </summary>
        int RegisterERROR = 0;
        /// <summary>
        /// Result of the last GPRSConnectNet attempt, read after the retry loop to choose Connected
        /// or Disconnected.
        /// </summary>
        bool run = false;
        /// <summary>
        /// Non-null while a dial runs; StartDialThread refuses to start another until Dialtime_Tick
        /// or StopDialThread clears it.
        /// </summary>
        Thread dialThread = null;
        /// <summary>
        /// Dial failures since the last reset; reaching 2 triggers gprs.resetMode and sets it back
        /// to 0.
        /// </summary>
        int ErrorNetwork = 0;

        /// <summary>
        /// Lets Dialtime_Tick cut short the 3 s pause between dial attempts.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quit is set by Dialtime_Tick from the 120th tick on; Complete is true only while
        /// DialThread waits between attempts, so the event is set only when the thread is waiting
        /// on it.
        /// </summary>
        bool Quit = false;
        bool Complete = false;
        /// <summary>
        /// Dialtime ticks since the dial started; at 500 ms per tick, 120 is 60 s and 140 is 70 s.
        /// </summary>
        int n = 0;
        /// <summary>
        /// Entry being dialed or torn down; isThereConnect also sets it to the entry it finds
        /// connected.
        /// </summary>
        string nameC = string.Empty;
        /// <summary>
        /// True after a screen-off power event dropped the link, so the next screen-on event
        /// redials.
        /// </summary>
        bool AutoConnect = false;

        public GPRSTOOL()
        {
            // The wait cursor covers modem setup in initMode, and InitializationControlsName
            // replaces the designer texts, so the connect button starts out showing the register
            // text.
            Cursor.Current = Cursors.WaitCursor;
            this.InitializeComponent();
            this.initMode();
            UIInfo.GetControlName("GPRS", "GPRS");
            UIInfo.PDADeviceType device = UIInfo.GetPDADeviceType();
            InitializationControlsName();
            initNocify(this.icon);
            Cursor.Current = Cursors.Default;
        }

        private void initNocify(OpenNETCF.Windows.Forms.NotifyIcon notify)
        {
            // Clicking the tray icon shows the form that HideGPRS_Form_Click hid.
            notify.Click += new EventHandler(ShowGPRS_Form_Click);
            notify.Icon = PingTest.Properties.Resources.favicon;
        }

        private void initFormText()
        {
            // With a live link it only sets Connected; otherwise it opens the serial port,
            // disables the buttons and starts timerCREG, which runs the SIM check and network
            // registration. If the port can't open, the button keeps the register text so another
            // press retries.
            if (isThereConnect())
            {
                Initial.Text = controlName["MSG_AlreadyConnected", "GPRS"];
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = true;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
            }
            else
            {
                // Counted before the port is opened, so two presses that both fail to open it
                // still lead to a reset on the next start that does open it.
                this.RegisterERROR++;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard;

                Initial.Text = controlName["MSG_NotConnected", "GPRS"];

                if (!CLR_GPRS.OpenSerialortPort())
                {
                    buttonCon.Text = controlName["MSG_Register", "GPRS"];
                    return;
                }

                // Fresh timeout base and command count for this registration; timerCREG_Tick and
                // Send_data rely on both starting at 0.
                this.beginTime = 0;
                this.count = 0;

                pictureBox1.Visible = false;
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = false;

                // Second unconnected start without a successful registration in between: reset the
                // modem and give it 3 s before polling.
                if (this.RegisterERROR >= 2)
                {
                    this.RegisterERROR = 0;
                    gprs.resetMode();
                    System.Threading.Thread.Sleep(3000);
                }

                timerCREG.Enabled = true;//创建计时器           
            }

            // An empty list means no entry exists yet, so the GPRS entry is written to the
            // registry and the list is read again.
            if (currCreat.Count == 0)
            {
                autoSet("GPRS");
                currCreat = CLR_GPRS.AllNames();//返回所有存在的RasBook下的连接方式名称
            }
        }

        private void timerCREG_Tick(object sender, EventArgs e)
        {
            // Runs every 600 ms while registering. In CheckSIMCard it sends AT+CPIN? until a reply
            // marks the SIM ready or 5 s pass; in CheckSIMCard_OK it sends AT+CREG? until a reply
            // shows registration or 60 commands are sent. Each end state closes the port, stops
            // the timer, re-enables the button and announces the result.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard)
            {
                // The first tick only records the start time, so the timeout runs from the first
                // poll; with 600 ms ticks the check gives up on about the tenth tick, 5.4 s later.
                if (beginTime == 0) beginTime = Environment.TickCount;
                else
                {
                    if ((Environment.TickCount - beginTime) > 5000)
                    {
                        // Off C3000 the failure text depends on a value read from the registry:
                        // MainBoard first, and HardwareVersion only if that read throws, since
                        // both branches leave the loop.
                        if (UIInfo.pdaDeviceType != UIInfo.PDADeviceType.C3000)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                try
                                {
                                    RegistryKey RKey = Registry.LocalMachine;
                                    using (RegistryKey RK1 = RKey.OpenSubKey("ControlPanel"))
                                    using (RegistryKey RK2 = RK1.OpenSubKey("SystemVersion"))
                                    {
                                        if (i == 0)
                                            HardwareVersion = RK2.GetValue("MainBoard").ToString();
                                        else if (i == 1)
                                            HardwareVersion = RK2.GetValue("HardwareVersion").ToString();
                                    }
                                    if (HardwareVersion == "60")
                                    {
                                        Initial.Text = controlName["MSG_2", "GPRS"];
                                        buttonCon.Text = controlName["MSG_Register", "GPRS"];
                                        break;
                                    }
                                    else
                                    {
                                        Initial.Text = controlName["MSG_3", "GPRS"];
                                        buttonCon.Text = controlName["MSG_Register", "GPRS"];
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A missing key or value throws here; the loop then tries the
                                    // next value, and if both reads fail this message stays.
                                    Initial.Text = controlName["MSG_4", "GPRS"];
                                    buttonCon.Text = controlName["MSG_Register", "GPRS"];
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            Initial.Text = controlName["MSG_4", "GPRS"];
                            buttonCon.Text = controlName["MSG_Register", "GPRS"];
                        }

                        // SIM check failed: release the port and stop polling before announcing
                        // CheckSIMCard_Failed.
                        timerCREG.Enabled = false;
                        CLR_GPRS.CloseSerialortPort();
                        buttonCon.Enabled = true;
                        pictureBox1.Visible = true;
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_Failed;
                        NewNotice();
                        return;
                    }

                }
                // Still within 5 s: poll again; Send_data moves the status to CheckSIMCard_OK when
                // the reply shows the card.
                Initial.Text = controlName["MSG_CheckSIM", "GPRS"];
                Send_data("AT+CPIN?" + "\r");//询问是否插卡

            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_OK)
            {
                Initial.Text = controlName["MSG_5", "GPRS"];
                // Send_data sets Registration_OK when the reply contains one of its status pairs,
                // or Registration_Failed at the 60th command.
                Send_data("AT+CREG?" + "\r");//询问是否注册网络
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_OK)
            {
                // Success clears the reset counter and switches the button text from register to
                // connect, so the next press dials.
                this.RegisterERROR = 0;
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                Initial.Text = controlName["MSG_6", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                this.count = 0;
                NewNotice();
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed)
            {
                // Failure leaves the button with the register text, so pressing it runs
                // initFormText again.
                Initial.Text = controlName["MSG_RegistrationFailure", "GPRS"];
                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                this.count = 0;
                NewNotice();
            }
        }
           
        private bool Send_data(string str)
        {
            // Writes the command as ASCII, waits 100 ms, reads up to 128 bytes and sets the status
            // from the reply text. It returns false only when the write throws. count spans both
            // phases, so the limit of 60 includes the AT+CPIN? polls: 9 SIM polls, for example,
            // leave 51 AT+CREG? polls, about 30 s at 600 ms.
            count++;
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(str);
                int n = CLR_GPRS.WriteSyncPort(data);

                System.Threading.Thread.Sleep(100);

                try
                {
                    byte[] bytes = new byte[128];

                    int i = CLR_GPRS.ReadSyncPort(bytes);

                    string temp = Encoding.ASCII.GetString(bytes, 0, i);

                    // The two SIM branches also raise the repeat-test counter; announcing
                    // CheckSIMCard_OK has no effect in UpdateStatus, which has no branch for that
                    // status.
                    if (temp.Contains("AT+CIMI") && temp.Contains("OK"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;                       

                        CheckSIMCard_OK++;
                        showLog("检卡成功");
                          NewNotice();
                    }
                    else if (temp.Contains("READY"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;

                        CheckSIMCard_OK++;
                        showLog("检卡成功");
                        NewNotice();
                    }
                    else if (temp.Contains("0,1") || temp.Contains("1,1")
                        || temp.Contains("2,1") || temp.Contains("0,5")
                        || temp.Contains("1,5") || temp.Contains("2,5"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_OK;
                    }
                    else if (count == 60)
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                    }
                }
                catch
                {
                    // A read that throws still counts toward the limit, so a silent port ends in
                    // Registration_Failed as well.
                    if (count == 60)
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region 拨号连接
        private void buttonCon_Click(object sender, System.EventArgs e)
        {
            // The button's text picks the action: while it shows the register text it starts
            // registration, otherwise it dials the first RasBook entry on the dial thread.
            if (this.buttonCon.Text == controlName["MSG_Register", "GPRS"])
            {
                initFormText();
            }
            else
            {
                if (currCreat.Count == 0)
                {
                    autoSet("GPRS");
                    currCreat = CLR_GPRS.AllNames();//返回所有存在的RasBook下的连接方式名称
                }
                if (currCreat.Count > 0)
                {
                    nameC = currCreat[0];
                    StartDialThread();
                }
                else
                {
                    // Reached when there is no entry even after autoSet, so there is nothing to
                    // dial.
                    MessageBox.Show(controlName["MSG_1", "GPRS"]);
                }
            }

        }



        private void DialThread()
        {
            // Runs on the background thread. If no link exists it tries GPRSConnectNet up to three
            // times, disconnecting after each failure and pausing 3 s, then sets Connected or
            // Disconnected and announces it. A Quit seen after a pause ends the thread without
            // setting a result.
            this.Quit = false;
            this.Complete = false;
            int j = 1;
            try
            {
                try
                {
                    if (!isThereConnect())
                    {
                        // Example: attempt 1 fails (ErrorNetwork 1), attempt 2 fails (ErrorNetwork
                        // 2, modem reset, back to 0), attempt 3 succeeds and breaks before its
                        // pause.
                        while (j <= 3)
                        {
                            run = gprs.GPRSConnectNet(nameC);

                            if (run)
                            {
                                ErrorNetwork = 0;
                                break;
                            }
                            else
                            {
                                ErrorNetwork++;
                                gprs.disConnect(nameC);
                            }
                            if (ErrorNetwork >= 2)
                            {
                                gprs.resetMode();
                                ErrorNetwork = 0;
                            }
                            this.Complete = true;

                            // The pause also follows the third failed attempt, so a dial that
                            // fails three times spends at least 9 s waiting.
                            waitEvent.WaitOne(3000, false);
                            this.Complete = false;
                            // Quit comes from Dialtime_Tick after 60 s; returning here leaves the
                            // status at Connecting, and Dialtime_Tick then stops the thread.
                            if (this.Quit)
                            {
                                NewNotice();
                                return;
                            }

                            j++;
                        }
                        if (run)
                        {
                            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                            showRes(CLR_GPRS.GPRSStatus.Connected);
                            NewNotice();
                        }
                        else
                        {
                            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                            showRes(CLR_GPRS.GPRSStatus.Disconnected);
                            NewNotice();
                        }
                    }
                    else
                    {
                        // An existing link counts as success without dialing.
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                        showRes(CLR_GPRS.GPRSStatus.Connected);
                        NewNotice();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from dialing reports Disconnected, so the buttons and the
                    // repeat test move on.
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                    showRes(CLR_GPRS.GPRSStatus.Disconnected);
                    NewNotice();
                }

            }
            finally
            {
            }
        }

        /// <summary>
        /// 开启拨号线程
        /// </summary>

        private void StartDialThread()
        {
            // Only one dial runs at a time: a call while dialThread is set does nothing. The
            // status and buttons switch to Connecting before the thread starts, and Dialtime is
            // enabled through Invoke so the timer starts on the UI thread.
            if (dialThread == null)
            {
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connecting;
                showRes(CLR_GPRS.GPRSStatus.Connecting);
                this.Invoke((EventHandler)delegate
                {
                    Dialtime.Enabled = true;
                });

                // Reset the tick count that Dialtime_Tick compares with 120 and 140.
                n = 0;
                dialThread = new Thread(new ThreadStart(DialThread));
                dialThread.IsBackground = true;
                dialThread.Start();
            }
        }


        /// <summary>
        ///结束拨号线程
        /// </summary>
        /// <returns></returns>

        private bool StopDialThread()
        {
            // Aborts a running dial, waits 500 ms, disconnects the entry and shows Disconnected;
            // with no thread it only stops Dialtime. It returns true either way, so callers always
            // go on to reset the modem.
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
            // Every 500 ms: a final status releases dialThread. From 60 s on it asks the thread to
            // quit and, if the thread is in its pause, wakes and stops it. At 70 s it stops the
            // thread whatever it is doing and resets the modem.
            n++;
            // A repeat test sets the status back to Unknown once it has taken a dial's result.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected ||
                CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected ||
                CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Unknown)
            {
                // Clearing dialThread here is what lets StartDialThread run again.
                Dialtime.Enabled = false;
                Thread.Sleep(500);
                dialThread = null;
                return;
            }
            else if (n >= 140)
            {
                // At 70 s the thread is aborted even in the middle of an attempt, for a dial that
                // never reached its pause.
                if (StopDialThread())
                {
                    Dialtime.Enabled = false;
                    gprs.resetMode();
                    ErrorNetwork = 0;
                }
            }
            else if (n >= 120)
            {
                // Quit stays set, so a thread still inside GPRSConnectNet leaves at its next
                // pause; until then each tick checks again, up to 140.
                this.Quit = true;
                if (this.Complete)
                {
                    waitEvent.Set();
                    if (StopDialThread())
                    {
                        Dialtime.Enabled = false;
                        gprs.resetMode();
                        ErrorNetwork = 0;
                    }
                }
            }
        }
        #endregion

        #region 断开网络
        private void buttonDisCon_Click(object sender, System.EventArgs e)
        {
            // Disabling everything and then re-enabling connect and exit leaves only the
            // disconnect button off; the status change is not announced.
            EnabledButton(false);
            gprs.disConnect(nameC);
            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
            Initial.Text = controlName["MSG_NotConnected", "GPRS"];
            buttonCon.Enabled = true;
            btnExit.Enabled = true;
            pictureBox1.Visible = true;
        }
        #endregion


        #region 帮助
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // After the help dialog closes, registration is checked again through initFormText.
            GPRSHelp help = new GPRSHelp();
            help.ShowDialog();            
            initFormText();
        }
        #endregion

        #region 关闭退出
        private void button1_Click(object sender, EventArgs e)
        {
            // Disables the controls and leaves the teardown to timerClose, so this handler returns
            // before the blocking work starts.
            Initial.Text = controlName["MSG_Exiting", "GPRS"];
            EnabledButton(false);
            timerClose.Enabled = true;          
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Runs once: stops both timers and any dial, drops a live link, frees the modem and
            // closes the form, which fires GPRSTOOL_Closing.
            timerClose.Enabled = false;
            timerCREG.Enabled = false;
            icon.Visible = false;
            StopDialThread();           
            
            if (isThereConnect())
                gprs.disConnect(nameC);

            gprs.freeMode();
            this.Close();            
        }
        #endregion


        private delegate void myTest(int flag);

        /// <summary>
        /// Signature of EventNotice, which GPRSTOOL_Load hooks to UpdateStatus.
        /// </summary>
        public delegate void notice();

        #region 显示与移动界面上的资源
        private void showRes(CLR_GPRS.GPRSStatus flag)
        {
            // Called from the dial thread as well as the UI thread, so each branch goes through
            // Invoke; an exception from Invoke is dropped, and other statuses change nothing.
            try
            {
                if (flag == CLR_GPRS.GPRSStatus.Connecting)
                {
                    this.Invoke((EventHandler)delegate
                    {
                        buttonCon.Enabled = false;
                        buttonDisCon.Enabled = false;
                        btnExit.Enabled = false;
                        pictureBox1.Visible = false;
                        progressBarEx1.Visible = true;
                        Initial.Text = controlName["MSG_Connecting", "GPRS"];
                    });
                }
                else if (flag == CLR_GPRS.GPRSStatus.Connected)
                {
                    this.Invoke((EventHandler)delegate
                    {
                        buttonCon.Enabled = false;
                        buttonDisCon.Enabled = true;
                        btnExit.Enabled = true;
                        pictureBox1.Visible = true;
                        progressBarEx1.Visible = false;
                        Initial.Text = controlName["MSG_ConnectSuccessfully", "GPRS"];
                    });
                }
                else if (flag == CLR_GPRS.GPRSStatus.Disconnected)
                {
                    this.Invoke((EventHandler)delegate
                    {
                        buttonCon.Enabled = true;
                        buttonDisCon.Enabled = false;
                        btnExit.Enabled = true;
                        pictureBox1.Visible = true;
                        progressBarEx1.Visible = false;
                        Initial.Text = controlName["MSG_ConnectFailure", "GPRS"];
                    });
                }
            }
            catch (Exception ex)
            {

            }
        }

        private bool isThereConnect()
        {
            // With a GPRS address present it returns whether any entry is connected, recording the
            // first such entry in nameC. Without one it disconnects the first entry that reports
            // connected and returns false. An empty entry list gives false.
            if (isGPRSNet())
            {
                bool flag = false;
                int i = 0;
                while (!flag && i < currCreat.Count)
                {
                    flag = gprs.GPRSIsCon(currCreat[i]);
                    if (flag)
                    {
                        nameC = currCreat[i];
                    }
                    i++;
                }
                return flag;
            }
            else
            {
                bool flag = false;
                int i = 0;
                while (!flag && i < currCreat.Count)
                {
                    flag = gprs.GPRSIsCon(currCreat[i]);
                    if (flag)
                    {
                        gprs.disConnect(currCreat[i]);
                    }
                    i++;
                }
                return false;
            }
        }

        private bool isGPRSNet()
        {
            string hostName = Dns.GetHostName();   //获取使用winsockdns解析命令解析的名称 
            IPHostEntry ip = Dns.GetHostEntry(hostName); //获取主机的ip 
            IPAddress[] addr = ip.AddressList;  //ip址列表 

            if (addr.Length == 0)
            {
                return false;
            }
            if (addr[0].ToString() == "127.0.0.1")
            {
                return false;
            }

            int n = 0;

            for (int i = 0; i < addr.Length; i++)
            {
                if (addr[i].ToString().StartsWith("192.168"))
                {
                    n++;
                }
            }
            if (n == addr.Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在注册表中创建参数
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        private bool autoSet(string _name)
        {
            // Builds binary DevCfg and Entry values from hex text resources chosen by UI language
            // and writes them, with an empty EapConnData, under Comm\RasBook\_name in HKCU,
            // creating the key if it is absent. Any exception, such as one from a missing RasBook
            // key, returns false.
            try
            {
                string s1_cn = "";
                string s2_cn = "";
                if (WincePda2.UIInfo.languaeType == WincePda2.UIInfo.LanguageType.CN)
                {
                    // Dashes are stripped so that only hex digits reach StringToByteArray; the
                    // ComplexFont text also drops line breaks.
                    s1_cn = PingTest.Properties.Resources.DecCfg_cn.Replace("-", ""); ;
                    s2_cn = PingTest.Properties.Resources.Entry_cn.Replace("-", "");
                }
                else if (WincePda2.UIInfo.languaeType == WincePda2.UIInfo.LanguageType.ComplexFont)
                {
                    s1_cn = PingTest.Properties.Resources.DevCfg_ft.Replace("-", "").Replace("\r\n", "");
                    s2_cn = PingTest.Properties.Resources.Entry_ft.Replace("-", "").Replace("\r\n", "");
                }
                else
                {
                    s1_cn = PingTest.Properties.Resources.DecCfg_en.Replace("-", ""); ;
                    s2_cn = PingTest.Properties.Resources.Entry_en.Replace("-", "");
                }

                byte[] dev = GprsSet.ByteHexConvertUtility.StringToByteArray(s1_cn, 0, s1_cn.Length, false);
                byte[] ent = GprsSet.ByteHexConvertUtility.StringToByteArray(s2_cn, 0, s2_cn.Length, false);

                RegistryKey item = Registry.CurrentUser.OpenSubKey("Comm\\RasBook", true);
                RegistryKey reg_Chinamobile = item.CreateSubKey(_name);
                reg_Chinamobile.SetValue("EapConnData", new byte[0]);//参考
                reg_Chinamobile.SetValue("DevCfg", dev);
                reg_Chinamobile.SetValue("Entry", ent);
                reg_Chinamobile.Close();
                item.Close();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        private void initMode()
        {
            // Creates the modem wrapper and loads the entry names before any button can be used.
            gprs = new CLR_GPRS();
            bool flag = gprs.initMode();
            currCreat = CLR_GPRS.AllNames();
        }
        #endregion

        public void InitializationControlsName()
        {
            // Replaces the designer texts with localised ones; the connect button starts with the
            // register text, so the first press runs registration.
            this.Text = controlName["FormText", "GPRS"];
            buttonCon.Text = controlName["MSG_Register", "GPRS"];
            buttonDisCon.Text = controlName["buttonDisCon", "GPRS"];
        }

        /// <summary>
        /// 隐藏GPRS界面
        /// </summary>
        private void HideGPRS_Form_Click(object sender, EventArgs e)
        {
            // The tray icon is the way back, since the form has no control box.
            icon.Visible = true;
            this.Hide();
        }

        /// <summary>
        /// 恢复显示GPRS界面
        /// </summary>
        private void ShowGPRS_Form_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        private void ManageConnection(uint PowerStatus)
        {
            try
            {
                // Screen off while connected: disconnect and remember it in AutoConnect. Screen on
                // after that: clear the flag and redial if the status is still Disconnected.
                // AutoConnect keeps repeated events of one kind from acting twice, and exceptions
                // are dropped.
                if (!AutoConnect && PowerStatus == (uint)SystemPowerStatus.SYSTEM_POWER_SCREENOFF)
                {
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected)
                    {
                        AutoConnect = true;
                        gprs.disConnect(nameC);
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                    }
                }
                else if (AutoConnect && PowerStatus == (uint)SystemPowerStatus.PSM_TNT_SCREENON)
                {
                    AutoConnect = false;
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
                    {                       
                        StartDialThread();                        
                    }
                }
            }
            catch { }
        }

        private void GPRSTOOL_Load(object sender, EventArgs e)
        {
          
          
            // Starts power notifications and hooks UpdateStatus to EventNotice; GPRSTOOL_Closing
            // undoes both.
            PowerNotifications.Instance.Start();
            PowerNotifications.Instance.EventNotification += ManageConnection;
            this.EventNotice += new notice(UpdateStatus);
          
        }

        private void GPRSTOOL_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
          
             // Removing a new notice(UpdateStatus) works because delegates with the same target
             // and method compare equal.
             PowerNotifications.Instance.EventNotification -= ManageConnection;
            PowerNotifications.Instance.Stop();
            this.EventNotice -= new notice(UpdateStatus);
            
            
        }

        private void EnabledButton(bool enabled)
        {
            this.buttonCon.Enabled = enabled;
            this.buttonDisCon.Enabled = enabled;
            this.btnExit.Enabled = enabled;
            // pictureBox1 is hidden rather than disabled, as elsewhere in the form when it is
            // unavailable.
            this.pictureBox1.Visible = enabled;
        }

        //连续拨号
        #region
        int CheckSIMCard_Failed = 0;
        /// <summary>
        /// Per-outcome counts for the repeat test, added to the log by showReult and reset at each
        /// start.
        /// </summary>
        int CheckSIMCard_OK = 0;
        int Registration_Failed = 0;
        int Registration_OK = 0;
        int DialFailed = 0;
        int DialF_OK = 0;

        /// <summary>
        /// total is the round count typed in textBox2; n1 is the current round, raised each time a
        /// round starts.
        /// </summary>
        int total = 0;
        int n1 = 0;
        // Set while a repeat test runs; read on the dial thread, where the controls can't be.
        bool repeating = false;
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Starts a repeat test: clears the counters, reads the round count, sets Unknown and
            // calls UpdateStatus to start round one. Text that isn't a number makes int.Parse
            // throw, which restores the button and ends the test.
            try
            {
                button1.Enabled = false;
                repeating = true;

                
                CheckSIMCard_Failed = 0;
                CheckSIMCard_OK = 0;
                Registration_Failed = 0;
                Registration_OK = 0;
                DialFailed = 0;
                DialF_OK = 0;
                n1 = 0;

                total = int.Parse(this.textBox2.Text);


                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Unknown;
                UpdateStatus();
               

            }
            catch (Exception ex)
            {
                button1.Enabled = true;
                repeating = false;
                MessageBox.Show(ex.Message);
            }
        }

        public void NewNotice()
        {
            // Raises EventNotice if there are subscribers; it runs on whichever thread calls it,
            // including the dial thread.
            if (EventNotice != null)
            {
                EventNotice();
            }
        }

        /// <summary>
        /// Seconds counted by timeAuto_Tick before the next round.
        /// </summary>
        int sleep = 0;
        public void UpdateStatus()
        {
            // Only a repeat test is driven here.
            if (!repeating)
                return;
            // Unknown starts a round; the two registration failures and the dial results end it
            // and arm timeAuto unless it was the last; Registration_OK dials. With total 3, rounds
            // 1 to 3 each start here and the summary follows the third result; with total 0 one
            // round still runs, since n1 becomes 1 before any check.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Unknown)
            {
                sleep = 0;
                n1++;
                if (this.txtLog.Text == "")
                    this.txtLog.Text = "第" + n1 + "次开始检卡和注册网络";
                else
                    this.txtLog.Text = this.txtLog.Text + "\r\n第" + n1 + "次开始检卡和注册网络";
                initFormText();
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_Failed)
            {
                this.label2.Text = "已经完成：" + n1;
                showLog("检测卡失败");
                CheckSIMCard_Failed++;
                if (n1 < total)//全部完成后断开
                    timeAuto.Enabled = true;


                // Back to Unknown so the next UpdateStatus call, from timeAuto_Tick, starts a new
                // round.
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Unknown;
                showReult();
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed)
            {
                this.label2.Text = "已经完成：" + n1;
                showLog("注册网络失败");
                Registration_Failed++;
                if (n1 < total)//全部完成后断开
                    timeAuto.Enabled = true;

                
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Unknown;
                showReult();
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_OK)
            {
                showLog("注册网络成功");
                Registration_OK++;

                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connecting;
                System.Threading.Thread.Sleep(1000);
                // dialThread is cleared so that StartDialThread isn't blocked by the last round's
                // thread; buttonCon now shows the connect text, so the click dials.
                if (dialThread != null)
                {
                    dialThread = null;
                }
                buttonCon_Click(null , null);
               
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
            {
                // Dial results arrive on the dial thread, so the update is marshalled; the 2 s
                // sleep runs on the UI thread inside Invoke.
                this.Invoke((EventHandler)delegate
                {
                    this.label2.Text = "已经完成：" + n1;
                    showLog("拨号失败");
                    DialFailed++;
                       
                    System.Threading.Thread.Sleep(2000);
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Unknown;
                    showReult();
                    if (n1 < total)//全部完成后断开
                        timeAuto.Enabled = true;
                });
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected)
            {
                this.Invoke((EventHandler)delegate
                {
                    this.label2.Text = "已经完成：" + n1;
                    showLog("拨号成功");
                    DialF_OK++;
               

                    System.Threading.Thread.Sleep(2000);
                    // A successful dial is torn down before the next round.
                    buttonDisCon_Click(null, null);
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Unknown;
                    showReult();
                    if (n1 < total)//全部完成后断开
                        timeAuto.Enabled = true;
                });

            }
        }

        private void showReult()
        {
            // Only after the last round: appends the totals, scrolls the log to the end and
            // re-enables the start button, which ends the repeat test.
            if (n1 >= total)
            {
                this.label2.Text = "已经完成：" + n1;
                StringBuilder str = new StringBuilder(100);
                str.Append("\r\n执行完成：\r\n");
                str.Append("拨号成功：");
                str.Append(DialF_OK);
                str.Append("  拨号失败：");
                str.Append(DialFailed);
                str.Append("\r\n注册成功：");
                str.Append(Registration_OK);
                str.Append("  注册失败：");
                str.Append(Registration_Failed);
                str.Append("\r\n检卡成功：");
                str.Append(CheckSIMCard_OK);
                str.Append(" 检卡失败：");
                str.Append(CheckSIMCard_Failed);
                this.txtLog.Text = this.txtLog.Text + str;
                this.txtLog.SelectionStart = this.txtLog.Text.Length - 1;
                this.txtLog.SelectionLength = 1;
                this.txtLog.ScrollToCaret();
                button1.Enabled = true;
                repeating = false;
            }
        }

        private void timeAuto_Tick(object sender, EventArgs e)
        {
            // Ticks once a second after a round; on the 16th tick it clears sleep and calls
            // UpdateStatus, which starts the next round because the status is Unknown. The label
            // counts down from 15 to 0.
            if (n1 >= total)//全部完成后断开
            {
                timeAuto.Enabled = false;
            }
            else
            {
                sleep++;
                label3.Text = "下一次拨号倒计时：" + (16 - sleep);
                if (sleep >= 16)
                {
                    sleep = 0;
                    timeAuto.Enabled = false;
                    UpdateStatus();

                }
            }
        }

       //日志
        private void showLog(string str)
        {
            // Prefixes each entry with the round number, then keeps the last line in view by
            // selecting the final character and scrolling to it.
            if (this.txtLog.Text == "")
                this.txtLog.Text = "第" + n1 + "次" + str;
            else
                this.txtLog.Text = this.txtLog.Text + "\r\n第" + n1 + "次" + str;

            this.txtLog.SelectionStart = this.txtLog.Text.Length - 1;
            this.txtLog.SelectionLength = 1;
            this.txtLog.ScrollToCaret();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The wiring that matters: timerCREG polls every 600 ms, Dialtime every
        /// 500 ms and timeAuto every 1000 ms. btnExit goes to button1_Click and button1 to
        /// button1_Click_1, pictureBox2 hides the form, and textBox2 starts at 10 rounds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPRSTOOL));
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
            this.timeAuto = new System.Windows.Forms.Timer();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCon
            // 
            this.buttonCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonCon.Location = new System.Drawing.Point(0, 5);
            this.buttonCon.Name = "buttonCon";
            this.buttonCon.Size = new System.Drawing.Size(71, 25);
            this.buttonCon.TabIndex = 0;
            this.buttonCon.Text = "连接";
            this.buttonCon.Click += new System.EventHandler(this.buttonCon_Click);
            // 
            // buttonDisCon
            // 
            this.buttonDisCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonDisCon.Enabled = false;
            this.buttonDisCon.Location = new System.Drawing.Point(75, 4);
            this.buttonDisCon.Name = "buttonDisCon";
            this.buttonDisCon.Size = new System.Drawing.Size(73, 27);
            this.buttonDisCon.TabIndex = 1;
            this.buttonDisCon.Text = "断开连接";
            this.buttonDisCon.Click += new System.EventHandler(this.buttonDisCon_Click);
            // 
            // Initial
            // 
            this.Initial.Location = new System.Drawing.Point(4, 33);
            this.Initial.Name = "Initial";
            this.Initial.Size = new System.Drawing.Size(229, 72);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(151, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 25);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(209, 4);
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
            this.progressBarEx1.Location = new System.Drawing.Point(0, 67);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(233, 21);
            this.progressBarEx1.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(180, 7);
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
            // timeAuto
            // 
            this.timeAuto.Interval = 1000;
            this.timeAuto.Tick += new System.EventHandler(this.timeAuto_Tick);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(4, 162);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(229, 105);
            this.txtLog.TabIndex = 13;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(166, 136);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 20);
            this.button1.TabIndex = 14;
            this.button1.Text = "连续拨号";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(38, 135);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(33, 23);
            this.textBox2.TabIndex = 15;
            this.textBox2.Text = "10";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.Text = "次数:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(69, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 20);
            this.label2.Text = "已经完成：";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 21);
            this.label3.Text = "下一次拨号倒计时：";
            // 
            // GPRSTOOL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(236, 270);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.progressBarEx1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Initial);
            this.Controls.Add(this.buttonDisCon);
            this.Controls.Add(this.buttonCon);
            this.Location = new System.Drawing.Point(3, 0);
            this.MaximizeBox = false;
            this.Name = "GPRSTOOL";
            this.Text = "GPRS拨号工具";
            this.Load += new System.EventHandler(this.GPRSTOOL_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GPRSTOOL_Closing);
            this.ResumeLayout(false);

        }
    }
}
