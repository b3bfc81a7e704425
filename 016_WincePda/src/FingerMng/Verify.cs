/*
 * A Windows CE form that identifies a person by fingerprint. Its Load handler builds localized UI
 * text, powers the reader when needed, ensures the storage file and folders exist, and initializes
 * the sensor. The Begin button, Enter or the hardware scan key starts a background thread running
 * Valid_Auto, which calls Valid once or repeatedly depending on the continuous checkbox. Valid
 * captures a print, searches the module's stored templates, and writes ID, name and score into the
 * result box. Worker code reaches controls only through Invoke with the small delegates declared
 * below; menu actions, checkbox changes and closing abort that thread.
 */
using ModelForUI;
using ModelForUI.Finger;
using Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;
using wince.chinese.zhiwen;
using wince.gongxiang;

namespace FingerMng
{
    public class Verify : Form
    {
        #region 变量
        private MainMenu mainMenu1;
        private MenuItem menuImport;
        private Button btnBegin;
        private PictureBox picFingerImg;
        private StatusBar statusBar1;
        private CheckBox chkShowImg;
        private MenuItem menuHelp;
        private CheckBox chkMulti;
        private MenuItem menuCollect;
        private TextBox txtResult;
        private IContainer components = null;

        /// <summary>
        /// Placeholder instances; FingerMng_Load replaces both with localized models before any
        /// text is read from them.
        /// </summary>
        private m_fmHelps uiHelps = new m_fmHelps();
        private m_fmVerify ui = new m_fmVerify();

        /// <summary>
        /// The only worker thread this form actually starts; btnBegin_Click creates a new one for
        /// each run.
        /// </summary>
        private Thread autoThread;

        /// <summary>
        /// 数据存储目录
        /// </summary>
        private string zwRecorPath = "\\Flash Disk\\zwRecors";

        /// <summary>
        /// 缩略图目录
        /// </summary>
        private string imgpath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "tempImae.bmp");// GDI+ 打开, 不经 MONO_IOMAP

        /// <summary>
        /// 图片保存目录
        /// </summary>
        private string picPath = "\\Flash Disk\\Finger_Image";

        /// <summary>
        /// 人员指纹名称
        /// </summary>
        string name = string.Empty;
        /// <summary>
        /// 人员指纹ID
        /// </summary>
        string id = string.Empty;

        /// <summary>
        /// 当前页面
        /// </summary>
        int PageID = 1;

        /// <summary>
        /// 线程
        /// </summary>
        Thread th = null;

        /// <summary>
        /// 线程并发标志
        /// </summary>
        bool isThreadRun = false;

        /// <summary>
        /// 扫描键
        /// </summary>
        private const Keys KeyScan = (Keys)238;

        /// <summary>
        /// These delegates let the worker thread run small getters and setters on the UI thread via
        /// Invoke; results come back boxed as object.
        /// </summary>
        private delegate void StatusHandle(StatusBar sb, string content);
        private delegate void ButtonHandle(Button btn, string content);
        private delegate void SetTextHandle(TextBox tb, string content);
        private delegate string TextHandle(TextBox tb);
        private delegate bool CheckHandle(CheckBox chk);

        private static object locker = new object();
        #endregion

        public Verify()
        {
            InitializeComponent();
        }
        private void InitUI()
        {
            this.Text = ui.title_valid;
            menuCollect.Text = ui.menuCollect;
            menuHelp.Text = ui.menuHelp;
            menuImport.Text = ui.menuImport;
            chkMulti.Text = ui.chkMulti;
            chkShowImg.Text = ui.chkShowImg;
            btnBegin.Text = ui.btnBegin;
        }
        /// <summary>
        /// Builds the help text as the Tips line followed by six numbered items; j++ yields 1
        /// through 6 in order.
        /// </summary>
        private void Init_txtResult()
        {
            int j = 1;
            txtResult.Text = uiHelps.Tips;
            txtResult.Text = txtResult.Text + "\r\n" + j++ + "." + uiHelps.Start;
            txtResult.Text = txtResult.Text + "\r\n" + j++ + "." + uiHelps.FP_entry;
            txtResult.Text = txtResult.Text + "\r\n" + j++ + "." + uiHelps.Multi;
            txtResult.Text = txtResult.Text + "\r\n" + j++ + "." + uiHelps.ShowImg;
            txtResult.Text = txtResult.Text + "\r\n" + j++ + "." + uiHelps.Hotkey;
            txtResult.Text = txtResult.Text + "\r\n" + j++ + "." + uiHelps.MoreInfo;
            txtResult.Focus();
        }
        private void FingerMng_Load(object sender, EventArgs e)
        {
            // Localized strings must load before InitUI and Init_txtResult, which read them.
            ui = ModelAdapter.ToModel<m_fmVerify>();
            uiHelps = ModelAdapter.ToModel<m_fmHelps>();

            InitUI();
            Init_txtResult();

            // The device type must be known before the C3000 check below.
            publicClass.GetSystemVersion();
            //如果为C3000则需要上电成功才进行扫描初始
            if (publicClass.pdaDeviceType == publicClass.PDADeviceType.C3000)
            {

                if (publicClass.GetHANDLE())
                {
                    //打开成功才执行上电
                    publicClass.PowerON();

                }

                else
                {
                    // Without a handle the Begin button stays disabled, which also makes
                    // Verify_KeyDown ignore Enter and the scan key.
                    btnBegin.Enabled = false;
                    MessageBox.Show(ui.OpenFaild);
                }
            }

            //检查本地是否存在用户的信息，不存在则创建文件
            clsXMl.fileName = "\\windows\\userid.xml";
            if (!File.Exists(clsXMl.fileName))
            {
                clsXMl.CreateXmlConfigFile();
            }
            //检查目录是否存在，不存在创建目录
            if (!Directory.Exists(zwRecorPath))
            {
                Directory.CreateDirectory(zwRecorPath);
            }

            //检查目录是否存在，不存在创建目录
            if (!Directory.Exists(picPath))
            {
                Directory.CreateDirectory(picPath);
            }
            //判断指纹模块是否初始化,初始化波特率为57600.返回值为真，表示初始化成功，返回值为False，表示初始化失败
            if (publicClass.EMFingerInit(4, 57600))
            {
                statusBar1.Text = ui.Init_S;
            }
            else
            {
                statusBar1.Text = ui.Init_F;
            }
        }
        /// <summary>
        /// Runs on the worker thread after a successful match and captures a fresh image rather
        /// than reusing the one just searched. Returns true only when both capture and upload
        /// succeed; every failure path shows Pic_F and plays the error beep.
        /// </summary>
        private bool ShowImage()
        {
            StatusHandle handle = new StatusHandle(SetText);
            this.Invoke(handle, new object[] { statusBar1, ui.Pic_Creating });
            try
            {
                bool flag = publicClass.EMGetImage();
                if (!flag)
                {
                    this.Invoke(handle, new object[] { statusBar1, ui.Pic_F });
                    myFile.PlaySoundBeep1();
                    return false;
                }

                int[] size = new int[1];
                // Writes the sensor image to imgpath and reports its size in size[0].
                flag = publicClass.EMUpImage(1, imgpath, size);

                //在界面上显示，需要在线程刷新
                picFingerImg.Invoke(new EventHandler(delegate
                {
                    Image old = picFingerImg.Image;
                    // Copying into a new Bitmap lets the file-backed one be disposed, releasing
                    // imgpath for the next upload; the replaced image is disposed only after the
                    // swap.
                    using (Bitmap tmp = new Bitmap(imgpath))
                    {
                        picFingerImg.Image = new Bitmap(tmp);
                    }
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }));

                if (flag)
                {
                    this.Invoke(handle, new object[] { statusBar1, ui.Pic_S });
                    myFile.PlaySoundBeep();
                    return true;
                }
                else
                {
                    this.Invoke(handle, new object[] { statusBar1, ui.Pic_F });
                    myFile.PlaySoundBeep1();
                    return false;
                }
            }
            catch (Exception)
            {
                this.Invoke(handle, new object[] { statusBar1, ui.Pic_F });
                myFile.PlaySoundBeep1();
                return false;
            }
        }

        /// <summary>
        /// One verification pass, run on the worker thread. Status, text and checkbox access all go
        /// through Invoke.
        /// </summary>
        private void Valid()
        {
            try
            {
                StatusHandle handle = new StatusHandle(SetText);
                this.Invoke(handle, new object[] { statusBar1, ui.Valid_Waiting });
                SetTextHandle setText = new SetTextHandle(SetTextBox);
                TextHandle getText = new TextHandle(GetText);
                CheckHandle isChk = new CheckHandle(IsChecked);

                bool flag = publicClass.EMGetImage();
                if (!flag)
                {
                    // In continuous mode a failed capture stays silent except for the beep, so
                    // repeated empty polls do not overwrite the status every second.
                    if (!bool.Parse(this.Invoke(isChk, new object[] { chkMulti }).ToString()))
                    {
                        this.Invoke(handle, new object[] { statusBar1, ui.Valid_Match_F });
                    }
                    myFile.PlaySoundBeep1();
                    // Returning here skips the re-enable at the end, which is fine because the
                    // form has not been disabled yet.
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                Invoke(new EventHandler(delegate
                {
                    // Disabling the form stops a second click or key press during matching.
                    Enabled = false;
                }));
                //执行3次进行指纹比对
                //防止第一次指纹有时候数据比较特别，所以多执行一次
                int num = 0;
                // Up to three attempts. The first success breaks out, and only a failure on the
                // last attempt (num == 2) is reported, so earlier failures pass silently.
                while (num < 3)
                {
                    this.Invoke(handle, new object[] { statusBar1, ui.Valid_Matching });
                    // Turns the captured image into a feature template before the search.
                    flag = publicClass.EMGenChar(1);
                    if (flag)
                    {
                        int[] size = new int[1];
                        int[] id = new int[1];
                        size[0] = 0;
                        id[0] = 0;
                        // On success the search fills id[0] with the matched template number and
                        // size[0] with the match score.
                        flag = publicClass.EMSearch(1, 0, 1000, id, size);
                        if (flag)
                        {
                            this.Invoke(handle, new object[] { statusBar1, ui.Valid_Match_S + size[0] });
                            myFile.PlaySoundBeep();
                            //获取现有文本框中的值
                            string txt = this.Invoke(getText, new object[] { txtResult }).ToString();

                            // Caps the history: text longer than 8048 characters is cut to its
                            // first 1024 before the new result is prepended. For example, 9000
                            // characters shrink to 1024.
                            if (txt.Length > 8048)
                            {
                                txt = txt.Substring(0, 1024);
                            }

                            // The newest result goes on top: ID, name looked up by ID in the XML
                            // store, score, a blank line, then the earlier text.
                            this.Invoke(setText, new object[] { txtResult, ui.lblID + id[0].ToString() + "\r\n" + ui.lblname + clsXMl.GetName(id[0].ToString())
                                                                +"\r\n"+ ui.Valid_score + size[0] + "\r\n\r\n" + txt});
                            if (bool.Parse(this.Invoke(isChk, new object[] { chkShowImg }).ToString()))
                            {
                                ShowImage();
                            }
                            break;
                        }
                        else
                        {
                            //失败后数据获取失败，接着获取数据
                            if (num == 2)
                            {

                                this.Invoke(handle, new object[] { statusBar1, ui.Valid_GetInfo_F });
                                myFile.PlaySoundBeep1();

                            }
                        }
                    }
                    else
                    {
                        if (num == 2)
                        {

                            this.Invoke(handle, new object[] { statusBar1, ui.Valid_GetPic_F });
                            myFile.PlaySoundBeep1();

                        }
                    }
                    num++;
                }
            }
            catch (ThreadAbortException)
            {
                // Rethrowing keeps an abort from KillThread out of the generic handler, so a
                // stopped run does not report a match failure.
                throw;
            }
            catch
            {
                this.Invoke(new StatusHandle(SetText), new object[] { statusBar1, ui.Valid_Match_F });
                myFile.PlaySoundBeep1();
            }
            // Runs even when the body threw, because the catch does not rethrow; without this the
            // form would stay disabled.
            Cursor.Current = Cursors.Default;
            // Invoke is needed because this method runs on the worker thread.
            Invoke(new EventHandler(delegate
            {
                Enabled = true;
            }));
        }
        private bool IsChecked(CheckBox chk)
        {
            return chk.Checked;
        }
        private string GetText(TextBox tb)
        {
            return tb.Text;
        }
        private void SetTextBox(TextBox tb, string content)
        {
            tb.Text = content;
        }
        private void SetText(StatusBar sb, string content)
        {
            sb.Text = content;
        }
        private void SetButton(Button btn, string content)
        {
            btn.Text = content;
        }
        /// <summary>
        /// Aborts the given thread and restores the Begin caption and stopped status. A null thread
        /// does nothing.
        /// </summary>
        private void KillThread(Thread th)
        {
            if (th != null)
            {
                th.Abort();
                th = null;
                btnBegin.Text = ui.btnBegin;
                statusBar1.Text = ui.Coll_stopAuto;
            }
        }
        /// <summary>
        /// Thread body. While isThreadRun is set it runs Valid, then clears the flag if continuous
        /// mode is off, so unchecked mode makes exactly one pass. The one-second sleep spaces
        /// continuous polls.
        /// </summary>
        private void Valid_Auto()
        {
            CheckHandle isChk = new CheckHandle(IsChecked);
            while (isThreadRun)
            {
                Valid();
                if (!bool.Parse(this.Invoke(isChk, new object[] { chkMulti }).ToString()))
                {
                    isThreadRun = false;
                }
                Thread.Sleep(1000);
            }
        }
        private void btnBegin_Click(object sender, EventArgs e)
        {
            // Each press resets the picture to the placeholder resource and disposes the previous
            // image.
            Image old = picFingerImg.Image;
            picFingerImg.Image = new Bitmap(WincePda.Properties.Resources.photos);
            if (old != null) old.Dispose();

            // In continuous mode the button toggles. A press while it reads Stop clears the flag
            // and aborts the thread; otherwise the caption becomes Stop, and the second check
            // starts a new thread.
            if (chkMulti.Checked)
            {
                if (btnBegin.Text == ui.btnStop)
                {
                    btnBegin.Text = ui.btnBegin;
                    isThreadRun = false;
                    if (autoThread != null)
                    {
                        KillThread(autoThread);
                        if (PDA_Common.DeviceInfo.CurrentLanguaeType == PDA_Common.DeviceInfo.LanguageType.ZH_CN)
                            statusBar1.Text = ui.Stu_StopFingerprintMatching;
                        else
                            statusBar1.Text = ui.Stu_StopFingerprintMatching;
                    }
                }
                else
                {
                    btnBegin.Text = ui.btnStop;
                }
                if (btnBegin.Text == ui.btnStop)
                {
                    isThreadRun = true;
                    autoThread = new Thread(Valid_Auto);
                    autoThread.IsBackground = true;
                    autoThread.Start();
                }
            }
            else
            {
                // In single mode any running pass is aborted before a fresh one-pass thread
                // starts.
                KillThread(autoThread);
                isThreadRun = true;
                autoThread = new Thread(Valid_Auto);
                autoThread.IsBackground = true;
                autoThread.Start();
            }
        }
        /// <summary>
        /// The module is freed and power cut before the threads are aborted. Exceptions are
        /// swallowed so closing always proceeds.
        /// </summary>
        private void FingerMng_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                //先关电源，再关掉线程
                publicClass.EMFingerFree();
                if (publicClass.pdaDeviceType == publicClass.PDADeviceType.C3000)
                {
                    publicClass.PowerOff();
                }
                if (th != null)
                {
                    KillThread(th);
                }
                if (autoThread != null)
                {
                    KillThread(autoThread);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switching mode stops any running thread and resets the caption, so the next press starts
        /// cleanly in the new mode.
        /// </summary>
        private void chkMulti_CheckStateChanged(object sender, EventArgs e)
        {
            isThreadRun = false;
            if (btnBegin.Text == ui.btnStop)
            {
                btnBegin.Text = ui.btnBegin;
            }
            if (autoThread != null && autoThread.IsAlive)
            {
                KillThread(autoThread);
            }
        }
        private void menuImport_Click(object sender, EventArgs e)
        {
            // Each menu action aborts the worker before opening its modal dialog, so no capture
            // runs behind it.
            KillThread(autoThread);
            DataImport mng = new DataImport();
            mng.ShowDialog();
        }
        private void menuHelp_Click(object sender, EventArgs e)
        {
            KillThread(autoThread);
            Helps f = new Helps();
            f.ShowDialog();
        }

        private void menuCollect_Click(object sender, EventArgs e)
        {
            KillThread(autoThread);
            FingerMng f = new FingerMng();
            f.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is on, so the form gets Enter and the device scan key (code 238) before child
        /// controls; both act as a Begin press only while the button is enabled.
        /// </summary>
        private void Verify_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case KeyScan:
                    if (btnBegin.Enabled)
                    {
                        btnBegin_Click(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes designer components. The picture images and worker thread are handled
        /// elsewhere, not here.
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
        /// Builds the controls, applies resources, and wires events. The continuous checkbox starts
        /// checked, so Begin defaults to toggle mode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Verify));
            this.mainMenu1 = new MainMenu();
            this.menuCollect = new MenuItem();
            this.menuImport = new MenuItem();
            this.menuHelp = new MenuItem();
            this.btnBegin = new Button();
            this.picFingerImg = new PictureBox();
            this.statusBar1 = new StatusBar();
            this.chkShowImg = new CheckBox();
            this.chkMulti = new CheckBox();
            this.txtResult = new TextBox();
            this.SuspendLayout();

            this.mainMenu1.MenuItems.Add(this.menuCollect);
            this.mainMenu1.MenuItems.Add(this.menuImport);
            this.mainMenu1.MenuItems.Add(this.menuHelp);

            resources.ApplyResources(this.menuCollect, "menuCollect");
            this.menuCollect.Click += new EventHandler(this.menuCollect_Click);

            resources.ApplyResources(this.menuImport, "menuImport");
            this.menuImport.Click += new EventHandler(this.menuImport_Click);

            resources.ApplyResources(this.menuHelp, "menuHelp");
            this.menuHelp.Click += new EventHandler(this.menuHelp_Click);

            this.btnBegin.BackColor = Color.White;
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Click += new EventHandler(this.btnBegin_Click);

            resources.ApplyResources(this.picFingerImg, "picFingerImg");
            this.picFingerImg.Name = "picFingerImg";

            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";

            resources.ApplyResources(this.chkShowImg, "chkShowImg");
            this.chkShowImg.Name = "chkShowImg";

            this.chkMulti.Checked = true;
            this.chkMulti.CheckState = CheckState.Checked;
            resources.ApplyResources(this.chkMulti, "chkMulti");
            this.chkMulti.Name = "chkMulti";
            this.chkMulti.CheckStateChanged += new EventHandler(this.chkMulti_CheckStateChanged);

            this.txtResult.BackColor = Color.White;
            resources.ApplyResources(this.txtResult, "txtResult");
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.chkMulti);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.picFingerImg);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.chkShowImg);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Verify";
            this.Load += new EventHandler(this.FingerMng_Load);
            this.Closing += new CancelEventHandler(this.FingerMng_Closing);
            this.KeyDown += new KeyEventHandler(this.Verify_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
