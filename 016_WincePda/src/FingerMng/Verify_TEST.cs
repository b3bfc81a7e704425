/*
 * Drives a fingerprint sensor through publicClass to capture a print, search it against a page
 * range of stored templates, and show the matched ID, name, score and search time. The Begin
 * button reads the range from textBox3 and textBox4 and starts a background thread. That thread
 * runs Valid_Auto, which calls Valid while isThreadRun stays true and chkMulti stays checked.
 * Every UI read or write from that thread goes through Control.Invoke with the small delegates
 * below, and each successful search time is added to list_time for button2 to average. button1
 * matches two stored pages directly, and the menu items abort the worker before opening another
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using wince.chinese.zhiwen;
using PDA_Common;
using wince.gongxiang;

namespace FingerMng
{
    public partial class Verify_TEST : Form
    {
        #region Fields
        /// <summary>
        /// Help strings used by Init_txtResult; replaced in FingerMng_Load by the model from
        /// Repository.ModelAdapter.
        /// </summary>
        ModelForUI.Finger.m_fmHelps uiHelps = new ModelForUI.Finger.m_fmHelps();
        private static object locker = new object();  //锁定 locker

        /// <summary>
        /// Worker thread running Valid_Auto; a new thread is created for every run that Begin
        /// starts.
        /// </summary>
        Thread autoThread;
        private MainMenu mainMenu1;
        private MenuItem menuImport;
        private Button btnBegin;
        private PictureBox picFingerImg;
        private StatusBar statusBar1;
        private CheckBox chkShowImg;
        private MenuItem menuHelp;
        private CheckBox chkMulti;
        /// <summary>
        /// Localized UI strings; replaced on load, so InitUI must run after that assignment.
        /// </summary>
        ModelForUI.Finger.m_fmVerify ui = new ModelForUI.Finger.m_fmVerify();
        private MenuItem menuCollect;
        private TextBox txtResult;
        private Label label1;
        private Button button1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label2;
        private Label label3;
        private Button button2;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;
        private Label label5;
        /// <summary>
        /// Milliseconds taken by each successful EMSearch in Valid; cleared on load and averaged by
        /// button2_Click.
        /// </summary>
        List<int> list_time = new List<int>();

        string name = string.Empty;
        string id = string.Empty;
        int PageID = 1;
        Thread th = null;
        /// <summary>
        /// Set to -1 at the start of each Valid call, so label1 shows -1 when no search succeeded.
        /// </summary>
        int timeE = 0;
        /// <summary>
        /// Loop flag for Valid_Auto; cleared by a Begin stop, by chkMulti changes, or by Valid_Auto
        /// itself when chkMulti is unchecked.
        /// </summary>
        bool isThreadRun = false;
        /// <summary>
        /// Search range passed to EMSearch, parsed from textBox3 and textBox4 on every Begin click.
        /// </summary>
        int pageStar = 0;
        int pageEnd = 0;
        #region 委托
        /// <summary>
        /// These signatures let worker-thread code reach controls through this.Invoke, which runs
        /// the target on the UI thread.
        /// </summary>
        private delegate void StatusHandle(StatusBar sb, String content);
        private delegate string TextHandle(TextBox tb);
        private delegate void SetTextHandle(TextBox tb, String content);
        private delegate bool CheckHandle(CheckBox chk);

        // 定义一个委托 ButtonHandle
        private delegate void ButtonHandle(Button btn, String content);
        #endregion

        #endregion
        public Verify_TEST()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Clears earlier timings, then loads the models before InitUI and Init_txtResult, which
        /// both read from them.
        /// </summary>
        private void FingerMng_Load(object sender, EventArgs e)
        {
            list_time.Clear();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Finger.m_fmVerify>();
            uiHelps = Repository.ModelAdapter.ToModel<ModelForUI.Finger.m_fmHelps>();
            InitUI();
            //读取客户端数据到页面
            Init_txtResult();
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
        /// Builds a numbered help list; i++ is post-increment, so the six lines get numbers 1 to 6
        /// after the Tips heading.
        /// </summary>
        private void Init_txtResult()
        {

            int i = 1; txtResult.Text = uiHelps.Tips + "\r\n" + (i++) + "." + uiHelps.Start;
            txtResult.Text = txtResult.Text + "\r\n" + (i++) + "." + uiHelps.FP_entry;
            txtResult.Text = txtResult.Text + "\r\n" + (i++) + "." + uiHelps.Multi;
            txtResult.Text = txtResult.Text + "\r\n" + (i++) + "." + uiHelps.ShowImg;
            txtResult.Text = txtResult.Text + "\r\n" + (i++) + "." + uiHelps.Hotkey;
            txtResult.Text = txtResult.Text + "\r\n" + (i++) + "." + uiHelps.MoreInfo;
            txtResult.Focus();
        }


        /// <summary>
        /// 显示图像
        /// </summary>
        /// <returns></returns>
        private bool ShowImage()
        {
            // Runs on the worker thread, so every status update goes through Invoke; it captures a
            // print, uploads the image to publicClass.imgpath and displays it.
            StatusHandle ShowStatus = new StatusHandle(SetText);

            this.Invoke(ShowStatus, new object[] { statusBar1, ui.Pic_Creating });
            try
            {
                if (!(publicClass.EMGetImage()))
                {
                    this.Invoke(ShowStatus, new object[] { statusBar1, ui.Pic_F });
                    myFile.PlaySoundBeep1();
                    return false;
                }

                // One-element array used as an output slot for EMUpImage.
                int[] pageID = new int[1];

                if (!(publicClass.EMUpImage(1, publicClass.imgpath, pageID)))
                {
                    return false;
                }
                // Copies the file bitmap so src, and its hold on the image file, is released at
                // the end of the using block; the previous image is disposed only after the new
                // one is assigned.
                picFingerImg.Invoke(new EventHandler(delegate
                {
                    Image oldImg = this.picFingerImg.Image;
                    using (Bitmap src = new Bitmap(publicClass.imgpath))
                    {
                        this.picFingerImg.Image = new Bitmap(src);
                    }
                    if (oldImg != null) oldImg.Dispose();
                }));


                // A value of 1 in the output slot is treated as success; both outcomes block the
                // worker for 3000 ms before returning.
                if (pageID[0] == 1)
                {
                    this.Invoke(ShowStatus, new object[] { statusBar1, ui.Pic_S });
                    myFile.PlaySoundBeep();

                    Thread.Sleep(3000);
                    return true;
                }
                else
                {

                    this.Invoke(ShowStatus, new object[] { statusBar1, ui.Pic_F });
                    myFile.PlaySoundBeep1();

                    Thread.Sleep(3000);
                    return false;
                }
            }
            catch (Exception)
            {
                this.Invoke(ShowStatus, new object[] { statusBar1, ui.Pic_F });
                myFile.PlaySoundBeep1();
                Thread.Sleep(3000);
                return false;
            }
        }


        /// <summary>
        /// 比对指纹
        /// </summary>
        private void Valid()
        {

            // One verification pass on the worker thread: capture, then up to three rounds of
            // feature generation and search, with the form disabled while it runs.
            StatusHandle ShowStatus = new StatusHandle(SetText);
            this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_Waiting });
            SetTextHandle displayShow = new SetTextHandle(SetTextBox);
            TextHandle GetTextContent = new TextHandle(GetText);

            CheckHandle isCheck = new CheckHandle(IsChecked);

            try
            {
                timeE = -1;
                // If no image is captured, the failure text appears only when chkMulti is
                // unchecked, though a beep sounds either way. The return happens before the form
                // is disabled, so nothing needs restoring.
                if (!(publicClass.EMGetImage()))
                {
                    if (!((bool)this.Invoke(isCheck, new object[] { chkMulti })))
                    {
                        this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_Match_F });
                    }
                    myFile.PlaySoundBeep1();
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                this.Invoke(new EventHandler(delegate
                {
                    this.Enabled = false;//主窗体也要禁用
                }));
                // Stops at the first round whose GenChar and Search both succeed; failure messages
                // are shown only on the third round (i == 2).
                for (int i = 0; i < 3; i++)
                {
                    this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_Matching });
                    if (publicClass.EMGenChar(1))
                    {

                        // input[0] receives the score and PageIDtest[0] the matched page from
                        // EMSearch.
                        int[] input = new int[4];
                        int[] PageIDtest = new int[1];

                        input[0] = 0;
                        PageIDtest[0] = 0;

                        // TickCount differences give elapsed milliseconds for the search alone.
                        int begin = System.Environment.TickCount;
                        if (publicClass.EMSearch(1, pageStar, pageEnd, PageIDtest, input))
                        {
                            timeE = System.Environment.TickCount - begin;
                            list_time.Add(timeE);
                            this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_Match_S + input[0] });
                            myFile.PlaySoundBeep();
                            string content = this.Invoke(GetTextContent, new object[] { txtResult }).ToString();
                            // Old text over 8048 characters is cut to its first 1024 before the
                            // new result is put in front of it; for example, 9000 characters
                            // become 1024 plus the new entry.
                            if (content.Length > 8048)
                            {
                                content = content.Substring(0, 1024);
                            }
                            // The newest result is placed above the earlier history, and the name
                            // is looked up by page number through clsXMl.
                            this.Invoke(displayShow, new object[] { txtResult, ui.lblID + PageIDtest[0] + "\r\n" + ui.lblname + clsXMl.GetName(PageIDtest[0] + "") + "\r\n" + ui.Valid_score + input[0] + "time:" + timeE + "\r\n\r\n" + content });
                            Thread.Sleep(500);
                            if ((bool)this.Invoke(isCheck, new object[] { chkShowImg }))
                            {
                                ShowImage();
                            }
                            break;
                        }
                        else
                        {
                            if (i == 2)
                            {
                                this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_GetInfo_F });
                                Thread.Sleep(1000);
                                myFile.PlaySoundBeep1();
                            }
                        }
                    }
                    else
                    {
                        if (i == 2)
                        {
                            this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_GetPic_F });
                            Thread.Sleep(1000);
                            myFile.PlaySoundBeep1();
                        }
                    }

                }
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch
            {
                this.Invoke(ShowStatus, new object[] { statusBar1, ui.Valid_Match_F });
                myFile.PlaySoundBeep1();
            }
            // Restores the cursor and re-enables the form after a completed pass, showing the last
            // search time or -1.
            Cursor.Current = Cursors.Default;
            this.Invoke(new EventHandler(delegate
            {
                label1.Text = "time:" + timeE;
                this.Enabled = true;
            }));
        }


        /// <summary>
        /// 获取复选框状态
        /// </summary>
        /// <param name="chk"></param>
        private bool IsChecked(CheckBox chk)
        {
            // Invoked through CheckHandle so the checkbox is read on the UI thread.
            return chk.Checked;
        }

        private string GetText(TextBox tb)
        {
            return tb.Text;
        }


        private void SetTextBox(TextBox tb, String content)
        {
            tb.Text = content;
        }

        /// <summary>
        /// 设置状态栏文字
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="content"></param>
        private void SetText(StatusBar sb, String content)
        {
            // Invoked through StatusHandle from worker code.
            sb.Text = content;
        }

        private void SetButton(Button btn, String content)
        {
            btn.Text = content;
        }

        // 终止线程的方法 
        private void KillThread(Thread th)
        {
            // Aborts the given thread and resets the button and status text directly, so callers
            // must be on the UI thread.
            if (th != null)
            {
                th.Abort();
                th = null;
                btnBegin.Text = this.ui.btnBegin;
                statusBar1.Text = ui.Coll_stopAuto;
            }
        }

        /// <summary>
        /// 自动连续比对
        /// </summary>
        private void Valid_Auto()
        {
            // Runs Valid once per loop, then ends the loop when chkMulti is unchecked, so single
            // mode makes exactly one pass; there is a 1000 ms pause between passes.
            CheckHandle isCheck = new CheckHandle(IsChecked);
            while (isThreadRun)
            {
                Valid();
                if (!((bool)this.Invoke(isCheck, new object[] { chkMulti })))
                {
                    isThreadRun = false;
                }
                System.Threading.Thread.Sleep(1000);
            }
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric range shows a message and starts nothing.
                pageStar = int.Parse(textBox3.Text);
                pageEnd = int.Parse(textBox4.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("页码范围必须是数字");
                return;
            }
            // Resets the picture to the placeholder resource and disposes the previous image.
            Image oldImage = this.picFingerImg.Image;
            this.picFingerImg.Image = new Bitmap(WincePda.Properties.Resources.photos);
            if (oldImage != null) oldImage.Dispose();
            // In multi mode the button text acts as the state: Stop means running, so a click
            // stops and kills the worker, and otherwise sets Stop. The check below then starts a
            // worker only when the text is now Stop.
            if (chkMulti.Checked)
            {
                //自动连续验证
                if (btnBegin.Text.Equals(ui.btnStop))
                {
                    btnBegin.Text = this.ui.btnBegin;

                    isThreadRun = false;
                    if (autoThread != null)
                    {
                        KillThread(autoThread);

                        if (DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.Chinese_Simplified)
                            statusBar1.Text = ui.Stu_StopFingerprintMatching;//"停止指纹比对";
                        else
                            statusBar1.Text = ui.Stu_StopFingerprintMatching;
                    }


                }
                else
                {
                    btnBegin.Text = this.ui.btnStop;//开始自动验证
                }
                if (btnBegin.Text.Equals(ui.btnStop))
                {
                    isThreadRun = true;
                    autoThread = new Thread(Valid_Auto);
                    autoThread.IsBackground = true;
                    autoThread.Start();
                }
            }
            else
            {
                // Single mode kills any running worker and starts a new one; Valid_Auto exits
                // after one pass because chkMulti is unchecked.
                KillThread(autoThread);//如果是非自动验证 先杀自动验证线程

                isThreadRun = true;
                autoThread = new Thread(Valid_Auto);
                autoThread.IsBackground = true;
                autoThread.Start();
            }
        }

        /// <summary>
        /// 关闭窗体前终止线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FingerMng_Closing(object sender, CancelEventArgs e)
        {
            // Aborts any worker before the form closes; exceptions are swallowed so closing is
            // never blocked.
            try
            {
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
        /// 选择多个时杀掉之前所有的线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMulti_CheckStateChanged(object sender, EventArgs e)
        {
            // Any change of mode stops the loop, resets the button to Begin and kills a live
            // worker, so a run never continues under the other mode.
            isThreadRun = false;
            if (btnBegin.Text.Equals(ui.btnStop))
            {
                btnBegin.Text = this.ui.btnBegin;
            }
            if (autoThread != null && autoThread.IsAlive)
            {
                KillThread(autoThread);
            }
        }
        #region 菜单

        private void menuImport_Click(object sender, EventArgs e)
        {
            // Each menu item aborts the worker before showing its modal dialog.
            KillThread(autoThread);
            //打开导入界面
            DataImport frmDataImport = new DataImport();
            frmDataImport.ShowDialog();
        }

        private void menuHelp_Click(object sender, EventArgs e)
        {
            KillThread(autoThread);
            Helps frmHelps = new Helps();
            frmHelps.ShowDialog();
        }

        private void menuCollect_Click(object sender, EventArgs e)
        {
            KillThread(autoThread);
            //打开指纹采集界面
            FingerMng ZhiWen = new FingerMng();
            ZhiWen.ShowDialog();
        }
        #endregion


        private void Verify_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or key code 238 acts as the Begin button, but only while it is enabled;
            // SystemHelper.isClose decides which key closes the form.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case (Keys)238:
                    if (btnBegin.Enabled)
                    {
                        btnBegin_Click(null, null);
                    }
                    break;
            }

            //热键处理
            if (SystemHelper.isClose(e.KeyValue))
            {
                this.Close();
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Matches two stored templates directly: each page is loaded into sensor buffer 1 or 2
            // and uploaded into a 512-byte array. Any failed step reports the call and page in the
            // status bar, beeps and returns.
            statusBar1.Text = "";
            Cursor.Current = Cursors.WaitCursor;
            int pageIDtest = 0;
            int pageIDtest1 = 0;
            try
            {
                pageIDtest = (int.Parse(textBox1.Text));
                pageIDtest1 = (int.Parse(textBox2.Text));
            }
            catch (Exception)
            {
                MessageBox.Show("id必须是0-1023的数组");
                Cursor.Current = Cursors.Default;
                return;
            }
            byte[] charBuffer1 = new byte[512]; byte[] charBuffer2 = new byte[512];
            if (publicClass.EMLoadChar(1, pageIDtest))
            {
                if (!publicClass.EMUpChar(1, charBuffer1))
                {
                    statusBar1.Text = "EMUpChar（1," + pageIDtest + "）失败";
                    Cursor.Current = Cursors.Default;
                    myFile.PlaySoundBeep1();
                    return;
                }
            }
            else
            {
                statusBar1.Text = "EMLoadChar（1," + pageIDtest + "）失败";
                Cursor.Current = Cursors.Default;
                myFile.PlaySoundBeep1();
                return;
            }

            if (publicClass.EMLoadChar(2, pageIDtest1))
            {
                if (!publicClass.EMUpChar(2, charBuffer2))
                {
                    statusBar1.Text = "EMUpChar（2," + pageIDtest1 + "）失败";
                    Cursor.Current = Cursors.Default;
                    myFile.PlaySoundBeep1();
                    return;
                }
            }
            else
            {
                statusBar1.Text = " EMLoadChar（2," + pageIDtest1 + "）失败";
                Cursor.Current = Cursors.Default;
                myFile.PlaySoundBeep1();
                return;
            }
            int[] pageIDtest2 = new int[1];
            // EMMatch compares buffers 1 and 2 and writes the score into pageIDtest2[0].
            if (publicClass.EMMatch(pageIDtest2))
            {
                statusBar1.Text = "比对得分:" + pageIDtest2[0];
                myFile.PlaySoundBeep();
            }
            else
            {
                myFile.PlaySoundBeep1();
            }
            Cursor.Current = Cursors.Default;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Sums in a long and divides as integers; timings of 120, 130 and 135 give 385 / 3 =
            // 128. Nothing is shown when the list is empty.
            if (list_time.Count > 0)
            {
                long time = 0;
                for (int i = 0; i < list_time.Count; i++)
                {
                    time = time + list_time[i];
                }

                long p_time = time / list_time.Count;
                MessageBox.Show("平均时间:" + p_time);
            }

        }
    }
}
