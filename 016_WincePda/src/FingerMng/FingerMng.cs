/*
 * Enrols a fingerprint under a name and a numeric ID. Loading the form fills its captions, makes
 * sure the XML config file and both record folders exist, and initialises the reader. Pressing
 * begin, Enter or the action key validates the inputs and starts one background thread. That
 * thread takes two images and generates features into buffers 1 and 2, calls EMRegModel, stores
 * buffer 1 in the reader slot equal to the ID, appends the uploaded bytes as hex to a per-person
 * file and updates the XML entry. The field th is set while a run is active, and the thread
 * changes controls only through Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using pcSqlite;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Reflection;
using Repository;
using ModelForUI.Finger;

namespace FingerMng
{
    public partial class FingerMng : Form
    {

        /// <summary>
        /// 布局
        /// </summary>
        private void InitUI()
        {//显示的文字，在这里初始化 
            // Overwrites the texts that the resource file applied in InitializeComponent, so it
            // must run after FingerMng_Load has replaced ui with the loaded model.
            this.Text = ui.title;
            lblID.Text = ui.lblID;
            lblname.Text = ui.lblname;
            chkShowImg.Text = ui.chkShowImg;
            btnBegin.Text = ui.btnBegin;
        }

        /// <summary>
        /// Source of every caption and status message in the form; FingerMng_Load replaces this
        /// default instance before InitUI reads it.
        /// </summary>
        ModelForUI.Finger.m_fmFingerMng ui = new m_fmFingerMng();

        private static object locker = new object();

        /// <summary>
        /// 设备上的动作键
        /// </summary>
        private const Keys ActionKey = (Keys)238;

        /// <summary>
        /// Folder for the per-person hex template files written by SaveMode; it is created on load
        /// if missing.
        /// </summary>
        string zwRecorPath = @"\Flash Disk\zwRecors";
        /// <summary>
        /// Temporary bitmap that EMUpImage writes next to the executable; ShowImage reads it back
        /// into the picture box.
        /// </summary>
        string imgpath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString()), "tempImae.bmp");// GDI+ 打开, 不经 MONO_IOMAP
        string picPath = @"\Flash Disk\Finger_Image";
        string name = string.Empty;
        string id = string.Empty;
        /// <summary>
        /// Reader storage slot for the template, set from the ID in Colect; an ID text of "007"
        /// gives slot 7.
        /// </summary>
        int PageID = 1;
        /// <summary>
        /// Worker thread of the current enrolment, or null when none runs; btnBegin_Click and Runth
        /// start nothing while it is set, and GetMode clears it in its finally block.
        /// </summary>
        Thread th = null;

        #region 遇到跨线程的调用让其不报错

        /// <summary>
        /// Delegate types for reading and writing control state through Invoke from the worker
        /// thread, which must not touch controls directly.
        /// </summary>
        private delegate string TextHandle(TextBox tb);
        private delegate bool CheckHandle(CheckBox chk);
        private delegate void StatusHandle(StatusBar sb, string content);
        private delegate void SetTextHandle(TextBox tb, string content);
        private delegate void ButtonHandle(Button btn, string content);
        #endregion
        public FingerMng()
        {
            InitializeComponent(); 
        }

        private void FingerMng_Load(object sender, EventArgs e)
        {
            //载入ui
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Finger.m_fmFingerMng>();
            // The model must be loaded before this call, because InitUI only copies strings out of
            // ui.
            InitUI();
           

            //读取系统版本
            wince.chinese.zhiwen.publicClass.GetSystemVersion();
            //生产配置文件
            //创建配置文件 必须，否则后面的insert什么的没法进行
            wince.chinese.zhiwen.clsXMl.fileName = @"\windows\userid.xml";
            // The config file is only created when absent, so entries already in it survive a
            // restart.
            if (!System.IO.File.Exists(wince.chinese.zhiwen.clsXMl.fileName))
            {
                wince.chinese.zhiwen.clsXMl.CreateXmlConfigFile();
            }


            //创建目录
            if (!Directory.Exists(zwRecorPath))
            {
                Directory.CreateDirectory(zwRecorPath);
            }
            if (!Directory.Exists(picPath))
            {
                Directory.CreateDirectory(picPath);
            }
            //初始化设备
            if (wince.chinese.zhiwen.publicClass.EMFingerInit(4, 57600))
            {
                // The result only sets the status text; nothing here stops enrolment from being
                // started after a failed initialisation.
                statusBar1.Text = ui.Init_S ;// 指纹模块初始化成功
            }
            else
            {
                statusBar1.Text = ui.Init_F;// 指纹模块初始化失败
            }

        }

        /// <summary>
        /// Runs on the UI thread from btnBegin_Click, so its Invoke calls execute at once; the
        /// worker is started only after both fields pass validation, and any exception is swallowed
        /// with th left unchanged.
        /// </summary>
        private void Colect()
        {
            try
            {
                // Resets the slot to 1 before validation begins.
                PageID = 1;

                //检查名称编号
                if (string.IsNullOrEmpty(this.Invoke(new TextHandle(GetText), txtName).ToString().Trim()) ||
                    string.IsNullOrEmpty(this.Invoke(new TextHandle(GetText), txtId).ToString().Trim()))
                {
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    this.Invoke(new StatusHandle(SetText), statusBar1, ui.InputNull);// 姓名或编号不能为空
                    return;
                }
                try
                {
                    // Parses the untrimmed text; Convert.ToInt32 accepts surrounding white space,
                    // so " 12 " gives 12, while "12a" or an out-of-range number throws and is
                    // reported as an invalid ID. "-5" parses but fails the range check below.
                    PageID = Convert.ToInt32(this.Invoke(new TextHandle(GetText), txtId).ToString());
                }
                catch (Exception)
                {
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    this.Invoke(new StatusHandle(SetText), statusBar1, ui.IdValid);// 请输入001-999之间的编号
                    return;
                }

                // The accepted range is 1 to 999 inclusive; this number is the storage slot on the
                // reader passed to EMStorChar.
                if (PageID > 999 || PageID < 1)
                {
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    this.Invoke(new StatusHandle(SetText), statusBar1, ui.IdValid);// 请输入001-999之间的编号
                    return;
                }

                // The name and ID are stored trimmed, after validation, because they become
                // part of the record file name and the XML entry.
                name = this.Invoke(new TextHandle(GetText), txtName).ToString().Trim();
                // The ID is kept as typed, so "007" and "7" both map to slot 7 but produce
                // different record file names and XML ids.
                id = this.Invoke(new TextHandle(GetText), txtId).ToString().Trim();

                //创建线程
                Runth();              
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }


        /// <summary>
        /// Starts GetMode on a background thread, which does not keep the process alive after the
        /// form closes; nothing happens if th is already set.
        /// </summary>
        private void Runth()
        {
            try
            {
                if (th == null)
                {
                    //创建线程
                    th = new Thread(GetMode);
                    th.IsBackground = true;
                    th.Start();
                }
            }
            catch (Exception)
            {
                // Reached if creating or starting the thread throws; only the status text reports
                // it.
                this.Invoke(new StatusHandle(SetText), statusBar1, ui.Coll_start_ex);
                return;
            }
        }
        /// <summary>
        /// Runs the steps in order and stops at the first that returns false; each step has already
        /// set its own status message. The ID and name boxes are disabled first, and the whole form
        /// is disabled only after the first capture succeeds. The finally block re-enables every
        /// control and clears th whatever happened, which lets the next press start a new run.
        /// </summary>
        private void GetMode()
        {
            bool IsColect = false;
            CheckHandle chk = new CheckHandle(IsChecked);
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                this.Invoke(new EventHandler(delegate(object c, EventArgs e) { txtId.Enabled = false; txtName.Enabled = false; }));
                bool a = false;
                a = GetMode1();
                IsColect = a;
                if (!a)
                {
                    return;
                }
                this.Invoke(new EventHandler(delegate(object c, EventArgs e) { this.Enabled = false; }));
                a = GetMode2();
                IsColect = a;
                if (!a)
                {
                    return;
                }
                a = MergerMode();
                IsColect = a;
                if (!a)
                {
                    return;
                }
                a = SaveMode();
                IsColect = a;
                if (!a)
                {
                    return;
                }
                // The checkbox is read through Invoke and its boxed bool is parsed back from text;
                // the extra image is taken only when it is checked.
                if (bool.Parse(this.Invoke(chk, chkShowImg).ToString()))
                    ShowImage();
                StatusHandle statushandle = new StatusHandle(SetText);
                this.Invoke(statushandle, statusBar1, ui.Coll_Auto_OK);
                ButtonHandle s = new ButtonHandle(SetButton);
                // Restores the begin caption only after a complete run; early returns skip this.
                this.Invoke(s, btnBegin, ui.btnBegin);

            }
            catch (Exception)
            {
                this.Invoke(new StatusHandle(SetText), statusBar1, ui.ModelSave_F);// 模版保存失败
                wince.gongxiang.myFile.PlaySoundBeep1();
                return;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                this.Invoke(new EventHandler(delegate(object c, EventArgs e) { txtId.Enabled = true; txtName.Enabled = true; this.Enabled = true; }));
                th = null;
            }
        }
        /// <summary>
        /// 如果选择了显示指纹图像，则显示在指纹图像的控件上
        /// </summary>
        /// <returns></returns>
        private bool ShowImage()
        {//显示指纹图片
            StatusHandle statushandle = new StatusHandle(SetText);
            this.Invoke(statushandle, statusBar1, ui.Pic_Creating);// 指纹图像创建中
            try
            {
                bool flag;
                // Takes a new image from the reader after the template has been saved, then
                // uploads it to imgpath.
                flag = wince.chinese.zhiwen.publicClass.EMGetImage();
                if (!flag)
                {
                    this.Invoke(statushandle, statusBar1, ui.Pic_F);// 获取图像失败
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
                int[] bh = new int[1];
                flag = wince.chinese.zhiwen.publicClass.EMUpImage(1, imgpath, bh);
                // The bitmap is copied before the file-backed one is disposed, because a GDI+
                // Bitmap opened from a file keeps that file locked and the next upload overwrites
                // imgpath. The previous image is disposed only after the new one is assigned.
                picFingerImg.Invoke(new EventHandler(delegate(object c, EventArgs e)
                {
                    Image oldImg = this.picFingerImg.Image;
                    using (Bitmap fileBmp = new Bitmap(imgpath))
                    {
                        this.picFingerImg.Image = new Bitmap(fileBmp);
                    }
                    if (oldImg != null) oldImg.Dispose();
                }));

                if (flag)
                {
                    this.Invoke(statushandle, statusBar1, ui.Pic_S);// 图像生成成功
                    wince.gongxiang.myFile.PlaySoundBeep();
                    return true;
                }
                else
                {
                    this.Invoke(statushandle, statusBar1, ui.Pic_F);// 获取图像失败
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
            }
            catch (Exception)
            {
                this.Invoke(statushandle, statusBar1, ui.Pic_F);// 获取图像失败
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }

        private bool GetMode1()
        {
            StatusHandle statushandle = new StatusHandle(SetText);
            // First capture, with features generated into buffer 1; a failed capture here sets the
            // status without a beep, unlike GetMode2.
            this.Invoke(statushandle, statusBar1, ui.Coll_waiting);// 请稍等
            bool gotImage = wince.chinese.zhiwen.publicClass.EMGetImage();
            if (!gotImage)
            {
                this.Invoke(statushandle, statusBar1, ui.Valid_Match_F);// 获取图像失败
                return false;
            }
            else
            {
                Thread.Sleep(10);
                if (wince.chinese.zhiwen.publicClass.EMGenChar(1))
                {
                    this.Invoke(statushandle, statusBar1, ui.Model1_S);// 特征01提取成功
                    wince.gongxiang.myFile.PlaySoundBeep();
                    return true;
                }
                else
                {
                    this.Invoke(statushandle, statusBar1, ui.Model1_F);// 特征01提取失败
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
            }
        }

        private bool GetMode2()
        {
            StatusHandle statushandle = new StatusHandle(SetText);
            if (!wince.chinese.zhiwen.publicClass.EMGetImage())
            {
                this.Invoke(statushandle, statusBar1, ui.Valid_Match_F);// 获取图像失败
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
            Thread.Sleep(10);
            // Generates features from the second image into buffer 2.
            if (wince.chinese.zhiwen.publicClass.EMGenChar(2))
            {
                this.Invoke(statushandle, statusBar1, ui.Model2_S);// 特征02提取成功
                wince.gongxiang.myFile.PlaySoundBeep();
                return true;
            }
            else
            {
                this.Invoke(statushandle, statusBar1, ui.Model2_F);// 特征02提取失败
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }

        private bool MergerMode()
        {
            StatusHandle statushandle = new StatusHandle(SetText);
            if (wince.chinese.zhiwen.publicClass.EMRegModel())
            {
                this.Invoke(statushandle, statusBar1, ui.ModelT_S);// 模版合成成功
                wince.gongxiang.myFile.PlaySoundBeep();
                return true;
            }
            else
            {
                this.Invoke(statushandle, statusBar1, ui.ModelT_F);// 模版合成失败
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }

        private bool SaveMode()
        {
            StatusHandle statushandle = new StatusHandle(SetText);
            // Stores buffer 1 in reader slot PageID; the file and XML updates below run only when
            // this succeeds.
            if (wince.chinese.zhiwen.publicClass.EMStorChar(1, PageID))
            {
                wince.gongxiang.myFile.PlaySoundBeep();
                // Receives the template uploaded from buffer 1; a failed upload skips the record
                // file, but the XML entry is still updated.
                byte[] ycmstr = new byte[512];
                if (wince.chinese.zhiwen.publicClass.EMUpChar(1, ycmstr))
                {

                    // BitConverter writes dash-separated hex pairs, so 512 bytes become 512 × 2 +
                    // 511 = 1535 characters, such as "0A-FF-...".
                    string cont = BitConverter.ToString(ycmstr, 0, ycmstr.Length);
                    // Appends to zwRecorPath\<name>_<id>.txt, so enrolling the same name and ID
                    // again adds a second block directly after the first with no separator.
                    wince.gongxiang.myFile.Add_New_Note(zwRecorPath + "\\" + name + "_" + id + ".txt", cont);
                }

                // The removal for this id runs before the new name and id pair is added.
                wince.chinese.zhiwen.clsXMl.removedItem(id);
                wince.chinese.zhiwen.clsXMl.AddXmlNode(name, id);
                this.Invoke(statushandle, statusBar1, ui.ModelSave_S);// 模版保存成功

                return true;
            }
            else
            {
                this.Invoke(statushandle, statusBar1, ui.ModelSave_F);// 模版保存失败
                wince.gongxiang.myFile.PlaySoundBeep1();
                // Pauses half a second on failure before GetMode's finally block re-enables the
                // form.
                Thread.Sleep(500);
                return false;
            }
        }

        private bool IsChecked(CheckBox chk)
        {
            return chk.Checked;
        }

        private string GetText(TextBox tb)
        {
            return tb.Text;
        }
        void SetTextBox(TextBox tb, string content)
        {
            tb.Text = content;
        }
        void SetText(StatusBar sb, string content)
        {
            sb.Text = content;
        }
        void SetButton(Button btn, string content)
        {
            btn.Text = content;
        }
        /// <summary>
        /// Aborts the worker, then restores the caption, the status text and both text boxes; it is
        /// called from FingerMng_Closing on the UI thread, so it sets the controls directly.
        /// </summary>
        void KillThread(Thread th)
        {
            if (th != null)
            {
                th.Abort();
                th = null;
                btnBegin.Text = ui.btnBegin;
                statusBar1.Text = ui.Coll_stopAuto;

                txtId.Enabled = true;
                txtName.Enabled = true;
            }
        }

        /// <summary>
        /// Presses are ignored while a run is active. Otherwise the picture is reset to the
        /// placeholder resource, with the previous image disposed, before validation starts.
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            if (th != null)
            {
            }
            else
            { 
                Image oldImg = picFingerImg.Image;
                picFingerImg.Image = new Bitmap(WincePda.Properties.Resources.photos);
                if (oldImg != null) oldImg.Dispose();
                Colect();
            }
        }

        private void FingerMng_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (th != null)
                {
                    KillThread(th);
                }
            }
            catch
            {
            }
        }

        private void FingerMng_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // KeyPreview lets the form see these keys before the focused control does; both
                // follow the same path as a click, but only while the button is enabled.
                case Keys.Enter:
                case ActionKey:
                    if (btnBegin.Enabled)
                    {
                        this.btnBegin_Click(null, null);
                    }
                    break;
            }
        }

    }
}
