/*
 * Drives a GPRS modem from a small Windows CE form. It checks for a SIM card and network
 * registration by polling AT commands over a serial port, then dials a RAS phonebook entry on a
 * background thread, and lets the user disconnect, hide the window to a tray icon or exit.
 * Progress is kept in the static CLR_GPRS.gprs_Status: timerCREG_Tick and Send_data move it
 * through registration, and DialThread, Dialtime_Tick and showRes use it while dialing. Device
 * power notifications drop a live connection on suspend and redial on resume. timerAuto runs an
 * unattended self-test that reads the status label, presses the buttons itself, logs the outcome
 * and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WincePda.Service;
using OpenNETCF.Windows.Forms;
using Microsoft.Win32;
using PDA_Common;
using WincePda.Chinese.BluetoothManager;
namespace WincePda.Chinese.auto.GPRS
{
    /// <summary>
    /// State lives partly in this form's fields and partly in the static CLR_GPRS.gprs_Status. The
    /// dial thread changes controls only through showRes, which marshals the changes with Invoke.
    /// </summary>
    public class GPRSTOOL : System.Windows.Forms.Form
    {
        #region 窗体设计器生成的代码
        private System.Windows.Forms.Button buttonCon;
        private System.Windows.Forms.Button buttonDisCon;
        private System.Windows.Forms.Label Initial;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// Polls registration every 600 ms. initFormText starts it, and timerCREG_Tick stops it
        /// once a final state or the SIM timeout is reached.
        /// </summary>
        private System.Windows.Forms.Timer timerCREG;
        private DorvaTor.ControlLib.BasicControl.ProgressBarEx progressBarEx1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Watchdog for the dial thread, ticking every 500 ms while a dial is in progress.
        /// </summary>
        private System.Windows.Forms.Timer Dialtime;
        /// <summary>
        /// Runs the exit teardown on a later tick instead of inside the click handler.
        /// </summary>
        private System.Windows.Forms.Timer timerClose;
        /// <summary>
        /// Drives the automatic self-test every 2 s from the time the form loads.
        /// </summary>
        private System.Windows.Forms.Timer timerAuto;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The disconnect button starts disabled and pictureBox2, the
        /// hide-to-tray button, starts hidden. The exit button is wired to button1_Click.
        /// timerClose keeps its default interval.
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
            this.timerAuto = new System.Windows.Forms.Timer();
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
            this.Initial.Text = "正在初始化。。。";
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
            this.progressBarEx1.Location = new System.Drawing.Point(1, 108);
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
            this.pictureBox2.Visible = false;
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
            // timerAuto
            // 
            this.timerAuto.Interval = 2000;
            this.timerAuto.Tick += new System.EventHandler(this.timerAuto_Tick);
            // 
            // GPRSTOOL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(236, 132);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.progressBarEx1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Initial);
            this.Controls.Add(this.buttonDisCon);
            this.Controls.Add(this.buttonCon);
            this.Location = new System.Drawing.Point(3, 50);
            this.MaximizeBox = false;
            this.Name = "GPRSTOOL";
            this.Text = "GPRS拨号工具";
            this.Load += new System.EventHandler(this.GPRSTOOL_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GPRSTOOL_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Compared in ManageConnection against the power state that PowerNotifications passes in.
        /// </summary>
        private const uint POWER_STATE_SUSPEND = 0x200000;
        private const uint POWER_STATE_ON = 0x10000;

        /// <summary>
        /// Created in initMode. It must exist before initFormText runs, because initFormText may
        /// call resetMode.
        /// </summary>
        private CLR_GPRS gprs;
        /// <summary>
        /// Names of the configured dial-up entries. isThereConnect scans them and buttonCon_Click
        /// dials the first one.
        /// </summary>
        private List<string> currCreat = new List<string>();//上次拨号成功的名称                     
        UIInfo.ControlName controlName = new UIInfo.ControlName();//第一步先获取控件名称类
        /// <summary>
        /// Tray icon, shown when the form is hidden. Clicking it shows the form again.
        /// </summary>
        private OpenNETCF.Windows.Forms.NotifyIcon icon = new OpenNETCF.Windows.Forms.NotifyIcon();
        string HardwareVersion = string.Empty;
        /// <summary>
        /// Environment.TickCount at the first SIM-check tick. 0 means not yet recorded, which
        /// starts the 5 s SIM timeout.
        /// </summary>
        int beginTime = 0;
        int count = 0;  //注册定时器
        /// <summary>
        /// Counts registration attempts since the last success. The second one resets the modem
        /// before polling again.
        /// </summary>
        int RegisterERROR = 0;//获取注册初始化失败次数
        /// <summary>
        /// Result of the most recent GPRSConnectNet call in DialThread.
        /// </summary>
        bool run = false; //拨号是否成功
        /// <summary>
        /// Non-null while a dial is in progress. StartDialThread refuses to start a second thread
        /// until Dialtime_Tick or StopDialThread clears it.
        /// </summary>
        Thread dialThread = null; //拨号线程//
        /// <summary>
        /// Consecutive dial failures, kept across dial threads. On the second one the modem is
        /// reset and the counter goes back to 0.
        /// </summary>
        int ErrorNetwork = 0;
        /// <summary>
        /// Lets Dialtime_Tick wake DialThread early from its 3 s pause between attempts.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by Dialtime_Tick at the 60 s mark. DialThread returns as soon as it sees it after a
        /// pause.
        /// </summary>
        bool Quit = false;
        /// <summary>
        /// True only while DialThread is waiting on waitEvent. This tells Dialtime_Tick that the
        /// thread can be woken and aborted.
        /// </summary>
        bool Complete = false;
        /// <summary>
        /// Dialtime ticks since the dial started. At 500 ms per tick, 120 is 60 s and 140 is 70 s.
        /// </summary>
        int n = 0;
        /// <summary>
        /// Entry name used for dialing and disconnecting. buttonCon_Click sets it, or
        /// isThereConnect sets it when it finds a live entry.
        /// </summary>
        string nameC = string.Empty;
        /// <summary>
        /// True when a suspend dropped a live connection, so the next power-on should redial.
        /// </summary>
        bool AutoConnect = false;
        /// <summary>
        /// The order matters. initMode creates gprs and loads the entry names, and GetControlName
        /// loads the texts that controlName looks up. Only then can initFormText check the
        /// connection and show localized messages.
        /// </summary>
        public GPRSTOOL()
        {
            
            InitializeComponent();
            //屏蔽操作系统缩放比例的影响
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            initMode();//初始化(加载API)//
            UIInfo.GetControlName("GPRS", "GPRS");//第二步根据语言种类读取对应文本文件中控件的名称
            InitializationControlsName();//第三步初始化当前UI界面上控件的名称
            initNocify(icon);//第四步初始化Notify控件
            initFormText();//第五步文本
                      
        }

        /// <summary>
        /// Clicking the tray icon restores the form.
        /// </summary>
        private void initNocify(OpenNETCF.Windows.Forms.NotifyIcon notify)
        {
            notify.Click += new EventHandler(ShowGPRS_Form_Click);//点击Notify控件 窗口显示
            notify.Icon = Properties.Resources.favicon;//设置Notify控件上显示的图标
        }

        /// <summary>
        /// Entry point for registration. If an entry is already connected, it shows that state.
        /// Otherwise it opens the serial port, resets the poll counters and starts timerCREG, which
        /// drives the check from there.
        /// </summary>
        private void initFormText()
        {
            if (isThereConnect())//已经连接
            {
                Initial.Text = controlName["MSG_AlreadyConnected", "GPRS"];
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = true;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
            }
            else
            {
                // Incremented on every attempt that finds no connection. Only the Registration_OK
                // branch or the reset below clears it.
                RegisterERROR++;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard;
                Initial.Text = controlName["MSG_NotConnected", "GPRS"];
                //初始化服务端口
                if (!CLR_GPRS.OpenSerialortPort())
                {
                    // If the port cannot be opened, the button is relabelled to register so the
                    // next click retries through here. This early return also skips the entry
                    // setup further down.
                    buttonCon.Text = controlName["MSG_Register", "GPRS"];
                    return;
                }
                this.beginTime = 0;
                this.count = 0;
                pictureBox1.Visible = false;
                buttonCon.Enabled = false;
                buttonDisCon.Enabled = false;
                // Example: the first attempt leaves the counter at 1. A second click makes it 2,
                // which resets the modem, waits 3 s and zeroes the counter before polling.
                if (RegisterERROR >= 2)
                {
                    RegisterERROR = 0;
                    gprs.resetMode();
                    Thread.Sleep(3 * 1000);
                }
                // From here, timerCREG_Tick and Send_data advance the status every 600 ms.
                timerCREG.Enabled = true;
                //使用定时器
            }
            // If no dial-up entry exists yet, one named GPRS is written to the registry and the
            // name list is reloaded.
            if (this.currCreat.Count == 0)
            {
               this.autoSet("GPRS");
               this.currCreat = CLR_GPRS.AllNames();
            }
        }

               
        /// <summary>
        /// State machine driven by gprs_Status. CheckSIMCard sends AT+CPIN? until Send_data sees
        /// the SIM, then CheckSIMCard_OK sends AT+CREG? until it sees registration or reaches the
        /// count limit. Each final state closes the port, stops the timer and re-enables the
        /// connect button.
        /// </summary>
        private void timerCREG_Tick(object sender, EventArgs e)
        {
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard)
            {
                // The first tick only records the start time, so the timeout is measured from the
                // first poll.
                if (beginTime == 0)
                {
                    beginTime = Environment.TickCount;
                }
                else
                {
                    //判断是否检测到SIM卡
                    if (Environment.TickCount - beginTime > 5 * 1000)
                    {
                        //增加判断硬件
                        for (int a =0; a<2; a++)
                        {
                            // Reads MainBoard first. If that lookup throws, it continues to the
                            // HardwareVersion value. Either read that succeeds ends the loop, and
                            // both failing leave the MSG_4 text.
                            try
                            {
                                RegistryKey loLocalMachineKey = Registry.LocalMachine;
                                using (RegistryKey loControlPanel = loLocalMachineKey.OpenSubKey("ControlPanel"))
                                using (RegistryKey loSystemVersion = loControlPanel.OpenSubKey("SystemVersion"))
                                {
                                    if (a == 0)
                                        HardwareVersion = loSystemVersion.GetValue("MainBoard").ToString();
                                    else if (a == 1)
                                        HardwareVersion = loSystemVersion.GetValue("HardwareVersion").ToString();
                                }
                                // The version read is compared with a fixed value to choose which
                                // no-SIM message to show. In every case the button becomes the
                                // register button.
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
                            catch (Exception)
                            {
                                Initial.Text = controlName["MSG_4", "GPRS"];
                                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                                continue;
                            }
                        }
                        // The port is closed and the timer stopped here; the next "register"
                        // click calls initFormText, which reopens the port.
                        CLR_GPRS.CloseSerialortPort();
                        timerCREG.Enabled = false;
                        buttonCon.Enabled = true;
                        pictureBox1.Visible = true;
                        return;
                    }
                }
                //检测是否插入SIM卡
                Initial.Text = controlName["MSG_CheckSIM", "GPRS"];
                // Until 5 s have passed, each tick asks the modem for the SIM state.
                Send_data("AT+CPIN?\r");
            } 
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.CheckSIMCard_OK)
            {
                // The SIM was found, so polling now checks network registration.
                Initial.Text = controlName["MSG_5", "GPRS"];
                //检测网络注册是否成功
                Send_data("AT+CREG?\r");
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_OK)
            {
                // Registration worked. The attempt counter clears and the button label returns to
                // connect, so the next click dials instead of re-registering.
                RegisterERROR = 0;
                buttonCon.Text = controlName["buttonCon", "GPRS"];
                Initial.Text = controlName["MSG_6", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                count = 0;
            }
            else if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Registration_Failed)
            {
                // Send_data gave up after its send limit. The button becomes the register button
                // so a click restarts initFormText.
                Initial.Text = controlName["MSG_RegistrationFailure", "GPRS"];
                buttonCon.Text = controlName["MSG_Register", "GPRS"];
                CLR_GPRS.CloseSerialortPort();
                timerCREG.Enabled = false;
                buttonCon.Enabled = true;
                pictureBox1.Visible = true;
                count = 0;
            }
        }
        /// <summary>
        /// Writes one AT command, waits 100 ms, then reads up to 128 bytes and moves gprs_Status by
        /// matching substrings in the reply. It returns false only if encoding or the write throws.
        /// A failed read is swallowed and still returns true.
        /// </summary>
        private bool Send_data(string str)
        {
            // count is shared with the registration sequence and reset to 0 when polling starts and
            // when timerCREG reaches Registration_OK or Registration_Failed; at 600 ms per tick, the
            // 60th unanswered send marks registration failed, roughly 36 s plus the 100 ms sleeps.
            count++;
            try
            {
                byte[] bit = Encoding.ASCII.GetBytes(str);
                int num = CLR_GPRS.WriteSyncPort(bit);
                //必须加上等待时间，否则串口还没有返回数据就直接读取了
                System.Threading.Thread.Sleep(100);
                try
                { 
                    byte[] dataRecv = new byte[128];
                    int hasRecv = CLR_GPRS.ReadSyncPort(dataRecv);
                    string retuString = Encoding.ASCII.GetString(dataRecv, 0, hasRecv);
                    // A reply containing READY (from +CPIN: READY), or an echoed AT+CIMI with OK,
                    // counts as SIM present.
                    if (retuString.Contains("AT+CIMI") && retuString.Contains("OK"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;
                    }
                    else if (retuString.Contains("READY"))
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.CheckSIMCard_OK;
                    }
                    else if (retuString.Contains("0,1") || retuString.Contains("0,5"))
                    {
                        // Matches the replies +CREG: 0,1 and +CREG: 0,5, which in the standard AT
                        // command set mean registered on the home network and registered while
                        // roaming.
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_OK;
                    }
                    else if (count >= 60)
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Registration_Failed;
                    }
                }
                catch
                {
                }
                // True only means the write did not throw. The status fields carry the actual
                // outcome.
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Does two jobs depending on its label. As the register button it restarts initFormText.
        /// As the connect button it makes sure an entry exists and dials the first configured entry
        /// on the dial thread.
        /// </summary>
        private void buttonCon_Click(object sender, EventArgs e)
        {
            if (buttonCon.Text == controlName["MSG_Register", "GPRS"])
            {
                initFormText();
            }
            else
            {
           
                if (this.currCreat.Count == 0)
                {
                   this.autoSet("GPRS");
                   this.currCreat = CLR_GPRS.AllNames();
                }


            if (this.currCreat.Count > 0)
            {
                // Only the first entry name is dialed. The others in the list are never tried
                // here.
                nameC = this.currCreat[0];
                //线程拨号
                StartDialThread();
            }
            else
            {
                //提示用户未自动配置名称列表，请手动配置
                MessageBox.Show(controlName["MSG_1", "GPRS"]);
            }
        }

        }
        /// <summary>
        /// Runs on the background thread and makes up to three dial attempts with a 3 s pause after
        /// each failure. It then publishes Connected or Disconnected, which Dialtime_Tick watches
        /// for to stop its watchdog.
        /// </summary>
        private void DialThread()
        {
            Quit = false;
            Complete = false;
            // This local count hides the field of the same name used by Send_data, so dialing does
            // not disturb the registration poll counter.
            int count = 1;
            try
            {
                if (!isThereConnect())
                {
                    while (count <= 3)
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
                            if (ErrorNetwork >= 2)
                            {
                                gprs.resetMode();
                                ErrorNetwork = 0;
                            }
                        }
                        // Complete brackets the wait so Dialtime_Tick only wakes and aborts the
                        // thread while it is parked here, not in the middle of a dial call.
                        Complete = true;
                        waitEvent.WaitOne(3 * 1000, false);
                        Complete = false;
                        // Once Quit is set at the 60 s mark, the thread returns without setting a
                        // final status. Dialtime_Tick then handles the stop.
                        if (Quit)
                        { 
                            return;                       
                        }
                        count++;
                    }
                    // run holds the last attempt's result. Example: failure, failure, success ends
                    // with run true and reports Connected.
                    if (run)//成功
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                        showRes(CLR_GPRS.GPRSStatus.Connected);
                    }
                    else//失败
                    {
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                        showRes(CLR_GPRS.GPRSStatus.Disconnected);
                    }
                }
                else//拨号已经成功过了
                {
                    CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connected;
                    showRes(CLR_GPRS.GPRSStatus.Connected);
                    return;
                }

            }
            catch (Exception ex)
            {
                // An abort that arrives after a successful connection is ignored, so the connected
                // state is not overwritten. Any other exception reports Disconnected.
                if (ex is ThreadAbortException && CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected)
                    return;
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                showRes(CLR_GPRS.GPRSStatus.Disconnected);
            }
        }

        /// <summary>
        /// Starts a dial only when none is running. It shows the connecting state, starts the
        /// watchdog and resets its tick count before the thread starts.
        /// </summary>
        private void StartDialThread()
        {
            if (dialThread == null)
            {
                CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Connecting;
                showRes(CLR_GPRS.GPRSStatus.Connecting);
                // Invoke runs the timer change on the form's thread, which matters when
                // ManageConnection calls this from a power notification.
                this.Invoke((EventHandler)delegate
                {
                    //启动定时器，判断拨号过程是否超时
                    Dialtime.Enabled = true;
                });
                //初始化超时计数器
                n = 0;
                dialThread = new Thread(DialThread);
                dialThread.IsBackground = true;
                dialThread.Start();

            }
        }
        /// <summary>
        /// Aborts the dial thread, waits 500 ms, then disconnects the entry and shows the
        /// disconnected state. It returns true in both branches.
        /// </summary>
        private bool StopDialThread()
        {
            if (dialThread != null)
            {
                // The reference is cleared right after the abort so StartDialThread can start a
                // new dial later.
                dialThread.Abort();
                dialThread = null;
                Thread.Sleep(500);
                gprs.disConnect(nameC);
                showRes(CLR_GPRS.GPRSStatus.Disconnected);
                return true;
            }
            else
            {
                // With no thread to stop, only the watchdog is halted.
                Dialtime.Enabled = false;
                return true;
            }
        }

        /// <summary>
        /// Watchdog. A final status stops it. At 60 s it asks the thread to quit and aborts it if
        /// the thread is paused. At 70 s it aborts the thread regardless and resets the modem.
        /// </summary>
        private void Dialtime_Tick(object sender, EventArgs e)
        {
            n++;
            // Clearing dialThread here is what allows the next StartDialThread call.
            if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected || CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
            {
                dialThread = null;
                Dialtime.Enabled = false;//关闭等待窗口
            }
            else if (n >= 140)
            {
                // The 140-tick check comes before the 120-tick one so it is still reachable.
                // Example: a thread stuck inside GPRSConnectNet is never Complete, so it is
                // aborted at tick 140 (70 s).
                if (StopDialThread())//停止拨号线程
                {
                    Dialtime.Enabled = false;//关闭等待窗口
                    gprs.resetMode();
                    ErrorNetwork = 0;
                }
            }
            else if (n >= 120)
            { 
                // From tick 120 on, each tick sets Quit but aborts only when the thread is paused
                // in its wait. Otherwise it waits for a later tick or for the 140-tick limit.
                Quit=true;
                if(Complete)
                {
                    waitEvent.Set();
                    if (StopDialThread())//停止拨号线程
                    {
                        Dialtime.Enabled = false;//关闭等待窗口
                        gprs.resetMode();
                        ErrorNetwork = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Drops the connection and leaves the disconnect button disabled, while re-enabling
        /// connect, exit and help.
        /// </summary>
        private void buttonDisCon_Click(object sender, EventArgs e)
        {
            //断开连接
            EnabledButton(false);
            gprs.disConnect(nameC);
            CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
            Initial.Text = controlName["MSG_NotConnected", "GPRS"];
            buttonCon.Enabled = true;
            btnExit.Enabled = true;
            pictureBox1.Visible = true;
        }

        /// <summary>
        /// Shows the help dialog modally, then reruns the connection and registration check.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GPRSHelp child = new GPRSHelp();
            child.ShowDialog();
            initFormText();
        }

        /// <summary>
        /// Shows the exiting text and disables the buttons. The teardown runs on timerClose after
        /// this handler returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //关闭程序时，释放资源，隐藏通知图标，并关闭串口
            Initial.Text = controlName["MSG_Exiting", "GPRS"];
            EnabledButton(false);
            timerClose.Enabled = true;
        }
        /// <summary>
        /// Disables itself first so the teardown runs once. It stops polling and any dial,
        /// disconnects a live entry and frees the modem before closing the form.
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            //关闭程序时，释放资源，隐藏通知图标，并关闭串口
            timerClose.Enabled = false;
            timerCREG.Enabled = false;
            icon.Visible = false;
            StopDialThread();
            if (isThereConnect())
                gprs.disConnect(nameC);
            gprs.freeMode();
            //退出整个应用程序
            this.Close();
        }


        /// <summary>
        /// Applies the button and label state for Connecting, Connected or Disconnected on the
        /// form's thread, so DialThread can call it. Other flags change nothing, and exceptions
        /// from Invoke are swallowed.
        /// </summary>
        private void showRes(CLR_GPRS.GPRSStatus flag)
        {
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
                        this.progressBarEx1.Visible = true;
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
                        this.progressBarEx1.Visible = false;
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
                        this.progressBarEx1.Visible = false;
                        Initial.Text = controlName["MSG_ConnectFailure", "GPRS"];
                    });
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Reports whether any configured entry is connected and records it in nameC. Without a
        /// mobile-network address from isGPRSNet, it disconnects the first connected entry it finds
        /// and returns false.
        /// </summary>
        private bool isThereConnect()
        {
            //判断当前手机网络状态是否已经连接
            if (isGPRSNet())//在手机网络环境下
            {
                //如果已经连接,则创建一个和当前连接有相同规则的连接，实现控制对其替换
                //设置目前已经连接网络
                bool success =false;
                int n = 0;
                // Stops at the first connected entry, so nameC names the earliest one in
                // currCreat.
                while(!success && n<this.currCreat.Count)
                { 
                    success = gprs.GPRSIsCon(this.currCreat[n]);
                    if (success)
                    {
                        nameC = this.currCreat[n];
                    }
                    n++;
                }
                return success;
            }
            else
            {
                //断开各个GPRS，因为非手机环境下不应该存在GPRS连接
                bool success =false;
                int n = 0;
                // This loop also stops after the first match, so at most one entry is disconnected
                // per call.
                while(!success && n<this.currCreat.Count)
                { 
                    success = gprs.GPRSIsCon(this.currCreat[n]);
                    if (success)
                    {  
                        gprs.disConnect(this.currCreat[n]);
                    }
                    n++;
                }
                return false;
            }
        }

        private bool isGPRSNet()
        {
            string hostname = Dns.GetHostName();
            IPHostEntry ips = Dns.GetHostEntry(hostname);
            //得到本机IP地址列表
            IPAddress[] ipAddress = ips.AddressList;
            if (ipAddress.Length == 0)//没有IP地址，可能是没有接网线
            {
                return false;
            }
            else//有IP地址
            {
                if (ipAddress[0].ToString() == "127.0.0.1")//只有127.0.0.1地址
                {
                    return false;
                }
                else//ip第一个非127.0.0.1
                {
                    int n  =0;
                    for (int i =0; i <ipAddress.Length;i++)
                    {
                        // Counts 192.168 addresses. If every address is one, the result is false.
                        if (ipAddress[i].ToString().StartsWith("192.168"))
                        { 
                            n++;
                        }
                    }
                    if (n == ipAddress.Length)//ip突然被机器分配的时候，也会走这个判断
                        return false;
                    else//正常ip
                        return true;
                }
            }
        }

        /// <summary>
        /// Writes a phonebook entry under HKCU\Comm\RasBook named _name. Its DevCfg and Entry blobs
        /// are parsed from hex resource text chosen by UI language. Any failure, such as the
        /// RasBook key not opening, returns false.
        /// </summary>
        private bool autoSet(String _name)
        {
            try
            {
                string decStr = "";
                string entryStr = "";
                if (UIInfo.languaeType == UIInfo.LanguageType.CN)
                {
                    decStr = Properties.Resources.DecCfg_cn.Replace("-", "");
                    entryStr = Properties.Resources.Entry_cn.Replace("-", "");
                }
                else
                {
                    decStr = Properties.Resources.DecCfg_en.Replace("-", "");
                    entryStr = Properties.Resources.Entry_en.Replace("-", "");
                }
                byte[] decArray = ByteHexConvertUtility.StringToByteArray(decStr, 0, decStr.Length, false);
                byte[] entryArray = ByteHexConvertUtility.StringToByteArray(entryStr, 0, entryStr.Length, false);
                // Opened writable, because CreateSubKey and SetValue need write access.
                RegistryKey RK = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook", true);
                RegistryKey RK2 = RK.CreateSubKey(_name);
                RK2.SetValue("EapConnData", new byte[] { });
                RK2.SetValue("DevCfg", decArray);//DevCfg为EIMEI的参数，设置拨号参数
                RK2.SetValue("Entry", entryArray);//Entry为拨好号后建立GPRS连接，首先要建立一个网络会话，名称为CRPSETTING
                RK2.Close();
                RK.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the modem API and the list of configured entries. It must run before anything uses
        /// gprs or currCreat.
        /// </summary>
        private void initMode()
        {
            gprs = new CLR_GPRS();
            gprs.initMode();
            //应用api获取当前配置过的网络
            currCreat = CLR_GPRS.AllNames();
        }
        //第三步初始化当前UI界面上控件的名称
        public void InitializationControlsName()
        {
            this.Text = controlName["FormText", "GPRS"];
            buttonCon.Text = controlName["buttonCon", "GPRS"];
            buttonDisCon.Text = controlName["buttonDisCon", "GPRS"];
            Initial.Text = controlName["Initial", "GPRS"];
        }        
        /// <summary>
        /// Hides the form and shows the tray icon so the form can be restored.
        /// </summary>
        private void HideGPRS_Form_Click(object sender, EventArgs e)
        {
            icon.Visible = true;
            //隐藏窗口
            this.Hide();
        }
        /// <summary>
        /// The tray icon stays visible after the form is shown again.
        /// </summary>
        private void ShowGPRS_Form_Click(object sender, EventArgs e)
        {
            this.Show();
        }
        /// <summary>
        /// Power-event handler. On suspend with a live connection, it disconnects and sets
        /// AutoConnect. On the next power-on, it redials only if AutoConnect is set and the status
        /// is still Disconnected. Exceptions are swallowed.
        /// </summary>
        void ManageConnection(uint PowerStatus)
        {
            try
            {
                // While a dial is in progress the status is Connecting, so a suspend leaves it
                // alone.
                if (!AutoConnect && PowerStatus == POWER_STATE_SUSPEND)
                {
                    //锁屏幕，如果正在拨号【什么活动都不能做】，不处理；如果已经连接了，需要断开
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Connected)
                    {
                        //断开
                        AutoConnect = true;
                        gprs.disConnect(nameC);
                        CLR_GPRS.gprs_Status = CLR_GPRS.GPRSStatus.Disconnected;
                    }
                }
                else if (AutoConnect && PowerStatus == POWER_STATE_ON)
                {
                    //解锁屏幕，需要重连
                    AutoConnect = false;
                    // If the user reconnected or the status changed meanwhile, no redial happens.
                    if (CLR_GPRS.gprs_Status == CLR_GPRS.GPRSStatus.Disconnected)
                    {
                        StartDialThread();//重新连接
                    }
                }
            }
            catch { }
        }
   
        /// <summary>
        /// Subscribes to power events, records the self-test start time, creates the log folder,
        /// names a timestamped log file and starts the self-test timer.
        /// </summary>
        private void GPRSTOOL_Load(object sender, EventArgs e)
        {
            WincePda.Chinese.GPRS.PowerNotifications.Instance.Start();
            WincePda.Chinese.GPRS.PowerNotifications.Instance.EventNotification += new WincePda.Chinese.GPRS.PowerNotifications.NotificationHandler(ManageConnection);
            // Start time reported in every save_log block.
            beginTime1 = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            String path1 = SystemHelper.getCurPath() + @"\" +"Data record" + @"\" + "GPRS";
            if (!Directory.Exists(path1))
            {
                Directory.CreateDirectory(path1);
            }
            // One log file per form load, named by the load time to the second.
            log_file = path1 + @"\" + "GPRS_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            timerAuto.Enabled = true;
        }
        /// <summary>
        /// Unsubscribes with a new delegate. Removal matches by target and method, so this removes
        /// the handler added in GPRSTOOL_Load.
        /// </summary>
        private void GPRSTOOL_Closing(object sender, CancelEventArgs e)
        {
            WincePda.Chinese.GPRS.PowerNotifications.Instance.EventNotification -= new WincePda.Chinese.GPRS.PowerNotifications.NotificationHandler(ManageConnection);
            WincePda.Chinese.GPRS.PowerNotifications.Instance.Stop();
        }
        /// <summary>
        /// Also shows or hides the help icon together with the three buttons.
        /// </summary>
        private void EnabledButton(bool enabled)
        {
            buttonCon.Enabled = enabled;
            buttonDisCon.Enabled = enabled;
            btnExit.Enabled = enabled;
            pictureBox1.Visible =enabled;
        }

        #region 
        /// <summary>
        /// Static, so the one SIM retry is spent once per process, not once per form.
        /// </summary>
        static bool re = false;
        delegate void myTest(int flag);
        /// <summary>
        /// Web service client that receives self-test results together with the device MAC.
        /// </summary>
        WincePda.Service.baseweb mySer = new WincePda.Service.baseweb();
        string log_file=@"";
        string beginTime1 = "起始时间";
        /// <summary>
        /// Self-test step. Each branch fires only when the label equals one of these Chinese
        /// literals exactly, so it depends on the text controlName returns. Registration success
        /// presses connect. A connect result, a repeated missing SIM, or an existing connection is
        /// logged and reported before the form exits.
        /// </summary>
        private void timerAuto_Tick(object sender, EventArgs e)
        {
            // The registration-success text triggers the connect button. The connect outcome is
            // read on later ticks.
            if (Initial.Text == "注册网络成功")
            {
                buttonCon_Click(null, null);
            }
            // Success is logged and reported, the connection is dropped, and after a 2 s pause the
            // exit sequence starts.
            if (Initial.Text == "连接成功")
            {
                save_log("GPRS连接自检,注册网络成功并连接成功");
                mySer.testStatus(Win32.getMac(), "GPRS连接自检,注册网络成功并连接成功");
                //关闭定时器
                this.timerAuto.Enabled = false;
                //断开GPRS
                this.buttonDisCon_Click(null, null);
                // Blocks the form's thread for 2 s between disconnecting and exiting.
                Thread.Sleep(2 * 1000);
                //退出
                this.button1_Click(null, null);
            }
            // A connection failure is logged and reported, then the form exits without retrying.
            if (Initial.Text == "连接失败")
            {
                save_log("GPRS连接自检,注册网络成功但连接失败");
                mySer.testStatus(Win32.getMac(), "GPRS连接自检,注册网络成功但连接失败");
                //关闭定时器
                this.timerAuto.Enabled = false;
                this.button1_Click(null, null);
            }
            // On the first missing-SIM text, it presses the button, which is now the register
            // button, for one more registration attempt. The second time, it logs the failure and
            // exits.
            if (Initial.Text.Contains("检测不到SIM卡"))
            {
                if (re)
                {
                    save_log("GPRS连接自检,检测不到SIM卡");
                    mySer.testStatus(Win32.getMac(), "GPRS连接自检失败,检测不到SIM卡");
                    //关闭定时器
                    this.timerAuto.Enabled = false;
                    this.button1_Click(null, null);
                }
                else
                {
                    buttonCon_Click(null, null);
                    re = true;
                }
            }
            // An existing connection is disconnected before exiting, so the device is left
            // offline.
            if (Initial.Text == "当前已经存在GPRS连接")
            {
                save_log("GPRS连接自检,当前已经存在GPRS连接");
                mySer.testStatus(Win32.getMac(), "GPRS连接自检,当前已经存在GPRS连接");
                //关闭定时器
                this.timerAuto.Enabled = false;
                //先断开GPRS再退出
                buttonDisCon_Click(null, null);
                this.button1_Click(null, null);
            }
        }

        /// <summary>
        /// Appends a block with the test name, MAC, start and end times and the message to
        /// log_file. It also sends the block to the web service when Win32.TestActivate is set.
        /// Null or empty messages are ignored.
        /// </summary>
        private void save_log(string log_str)
        {
            if (!string.IsNullOrEmpty(log_str))
            {
                string temp = "---*-----*-------\r\n";
                temp += "测试项目:GPRS连接\r\n";
                temp += "设备MAC:" + Win32.getMac() + "\r\n";
                temp += "起始时间:" + beginTime1 + "\r\n" + "结束时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                temp += "---^_^-----^_^-------\r\n";
                temp += log_str + "\r\n";
                temp += "----_-------_--------\r\n";
                // This local mySer hides the field of the same name. A new client is created for
                // each upload.
                if (Win32.TestActivate)
                {
                    baseweb mySer = new WincePda.Service.baseweb();
                    mySer.add_log(Win32.getMac(), temp, "GPRS连接自检");
                }
                // The file copy is written whether or not the upload ran.
                pcSqlite.myFile.Add_New_Note(log_file, temp);
            
            }
        }
        #endregion

    }
}
