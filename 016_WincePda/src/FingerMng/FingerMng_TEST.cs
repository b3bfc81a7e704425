/*
 * Runs a batch fingerprint enrollment screen on a form: the user enters a name plus a start and an
 * end ID, and each ID in that inclusive range is enrolled in turn. The Begin button validates the
 * input and, if no worker is running, starts a background thread whose loop calls GetMode1,
 * GetMode2, MergerMode and SaveMode in that order, stopping the whole batch at the first false.
 * Device calls go through wince.chinese.zhiwen.publicClass, while status text, sounds and control
 * state are sent back to the UI thread with Control.Invoke and small delegates. The th field is
 * shared between the UI and the worker: while it is non-null a second start does nothing, and the
 * worker clears it in its finally block as it re-enables the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FingerMng {
    public class FingerMng_TEST : Form {
        #region 变量
        private TextBox txtName;
        private Label lblname;
        private TextBox txtId;
        private Label lblID;
        private Label lbTips;
        private Button btnBegin;
        private PictureBox picFingerImg;
        private StatusBar statusBar1;
        private CheckBox chkShowImg;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Button button1;
        private Label label3;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as a fresh instance so its members exist before Load, where FingerMng_Load
        /// replaces it with the model from Repository.ModelAdapter and copies its texts onto the
        /// controls.
        /// </summary>
        ModelForUI.Finger.m_fmFingerMng ui = new ModelForUI.Finger.m_fmFingerMng();
        /// <summary>
        /// Set once from txtName in Colect and reused for every ID in the batch, so all files and
        /// XML entries of one run carry the same name.
        /// </summary>
        private string name = string.Empty;
        /// <summary>
        /// Overwritten with the loop index on each pass of GetMode, so SaveMode's file name and XML
        /// entry follow the ID being enrolled.
        /// </summary>
        private string id = string.Empty;
        /// <summary>
        /// Slot number passed to EMStorChar in SaveMode; GetMode sets it to the current loop index
        /// before each enrollment.
        /// </summary>
        private int PageID = 1;
        private static object locker = new object();
        /// <summary>
        /// The single enrollment worker; null means idle, and both Runth and btnBegin_Click check
        /// it before starting another.
        /// </summary>
        private System.Threading.Thread th = null;
        /// <summary>
        /// A device key code handled exactly like Enter in FingerMng_KeyDown.
        /// </summary>
        private const Keys DeviceKey = (Keys)238;
        #endregion 变量
        public FingerMng_TEST() {
            InitializeComponent();
        }
        private void InitUI() {
            this.Text = ui.title;
            lblID.Text = ui.lblID;
            lblname.Text = ui.lblname;
            chkShowImg.Text = ui.chkShowImg;
            btnBegin.Text = ui.btnBegin;
        }
        private void FingerMng_Load(object sender, EventArgs e) {
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Finger.m_fmFingerMng>();
            InitUI();
        }
        /// <summary>
        /// These delegates let the worker thread read and write controls through Control.Invoke,
        /// which runs them on the UI thread.
        /// </summary>
        private delegate void StatusHandle(StatusBar sb, string content);
        private delegate string TextHandle(TextBox tb);
        private delegate bool CheckHandle(CheckBox chk);
        private delegate void SetTextHandle(TextBox tb, string content);
        /// <summary>
        /// Called from btnBegin_Click on the UI thread, where Invoke runs the delegates directly;
        /// it checks that name and ID are filled, stores them, then starts the worker.
        /// </summary>
        private void Colect() {
            PageID = 1;
            try {
                StatusHandle sh = new StatusHandle(SetText);
                // Both the name and the start ID must be non-blank after trimming; otherwise it
                // beeps, shows ui.InputNull and returns without starting a thread.
                if (!string.IsNullOrEmpty(this.Invoke(new TextHandle(GetText), txtName).ToString().Trim()) && !string.IsNullOrEmpty(this.Invoke(new TextHandle(GetText), txtId).ToString().Trim())) {
                } else {
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    this.Invoke(sh, statusBar1, ui.InputNull);
                    return;
                }
                try {
                    // The ID is parsed untrimmed here, so " 5" with spaces can fail here although
                    // it passed the blank check above.
                    PageID = Convert.ToInt32(this.Invoke(new TextHandle(GetText), txtId).ToString());
                } catch (Exception) {
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    this.Invoke(sh, statusBar1, "id 必须是0-1023");
                    return;
                }
                name = this.Invoke(new TextHandle(GetText), txtName).ToString().Trim();
                id = this.Invoke(new TextHandle(GetText), txtId).ToString().Trim();
                Runth();
            } catch (Exception) {
            } finally {
            }
        }
        /// <summary>
        /// Starts GetMode only when no worker exists; IsBackground keeps the thread from holding
        /// the process open.
        /// </summary>
        private void Runth() {
            try {
                if (th == null) {
                    th = new System.Threading.Thread(GetMode);
                    th.IsBackground = true;
                    th.Start();
                }
            } catch (Exception) {
                StatusHandle sh = new StatusHandle(SetText);
                this.Invoke(sh, statusBar1, ui.Coll_start_ex);
            }
        }
        /// <summary>
        /// Reads the range on the UI thread, then enrolls IDs start..end inclusive; for start 3 and
        /// end 5 it enrolls 3, 4 and 5, and if end is below start the loop body never runs but the
        /// finally block still resets the form.
        /// </summary>
        private void GetMode() {
            bool result = false;
            CheckHandle checkHandle = new CheckHandle(IsChecked);

            try {
                StatusHandle sh = new StatusHandle(SetText);
                int start = 0;
                int end = 0;
                this.Invoke(new EventHandler(delegate(object c, EventArgs e) { start = int.Parse(txtId.Text); end = int.Parse(textBox1.Text); }));
                for(int i=start;i<=end;i++) {
                    PageID = i;
                    id = i.ToString();
                    label3.Invoke(new EventHandler(delegate(object c, EventArgs e) { label3.Text = string.Format("ID:{0}正在采集!", PageID); }));
                    Cursor.Current = Cursors.WaitCursor;
                    // The ID and name boxes stay disabled for the rest of the batch; only the
                    // finally block turns them back on.
                    txtId.Invoke(new EventHandler(delegate(object c, EventArgs e) { txtId.Enabled = false; txtName.Enabled = false; }));
                    if (!GetMode1()) { result = false; return; }
                    // The whole form is disabled only after the first capture succeeds, so a
                    // failure in GetMode1 leaves it usable.
                    this.Invoke(new EventHandler(delegate(object c, EventArgs e) { this.Enabled = false; }));
                    if (!GetMode2()) { result = false; return; }
                    if (!MergerMode()) { result = false; return; }
                    if (!SaveMode()) return;
                    // IsChecked returns a boxed bool, so ToString gives "True" or "False", which
                    // bool.Parse turns back into the flag.
                    if (bool.Parse(this.Invoke(checkHandle, new object[] { chkShowImg }).ToString())) {
                        ShowImage();
                    }
                    sh = new StatusHandle(SetText);
                    this.Invoke(sh, statusBar1, ui.Coll_Auto_OK);
                ButtonHandle bh = new ButtonHandle(SetButton);
                this.Invoke(bh, btnBegin, ui.btnBegin);
                    // A short pause before the next ID starts its first capture.
                    System.Threading.Thread.Sleep(50);
            }
            } catch (Exception) {
                // Any exception ends the whole batch with the ui.ModelSave_F status and an error
                // beep.
                this.Invoke(new StatusHandle(SetText), statusBar1, ui.ModelSave_F);
                wince.gongxiang.myFile.PlaySoundBeep1();
            } finally {
                label3.Invoke(new EventHandler(delegate(object c, EventArgs e) { label3.Text = string.Format(""); }));
                Cursor.Current = Cursors.Default;
                txtId.Invoke(new EventHandler(delegate(object c, EventArgs e) { txtId.Enabled = true; txtName.Enabled = true; this.Enabled = true; }));
                // Clearing th here lets the next Begin press start a new worker.
                th = null;
            }
        }

        /// <summary>
        /// Captures one more image and uploads it to publicClass.imgpath, then shows it; the bitmap
        /// is copied from the file so the file is not kept open, and the old image is disposed to
        /// free its memory.
        /// </summary>
        private bool ShowImage() {
            bool flag;
            StatusHandle sh = new StatusHandle(SetText);
            this.Invoke(sh, statusBar1, ui.Pic_Creating);
            try {
                flag = wince.chinese.zhiwen.publicClass.EMGetImage();
                if (!flag) {
                    this.Invoke(sh, statusBar1, ui.Pic_F);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
                int[] QualityScore = new int[1];
                flag = wince.chinese.zhiwen.publicClass.EMUpImage(1, wince.chinese.zhiwen.publicClass.imgpath, QualityScore);
                picFingerImg.Invoke(new EventHandler(delegate(object c, EventArgs e) { Image old = picFingerImg.Image; using (Bitmap src = new Bitmap(wince.chinese.zhiwen.publicClass.imgpath)) { picFingerImg.Image = new Bitmap(src); } if (old != null) old.Dispose(); }));
                if (flag) {
                    this.Invoke(sh, statusBar1, ui.Pic_S);
                    wince.gongxiang.myFile.PlaySoundBeep();
                    return true;
                } else {
                    this.Invoke(sh, statusBar1, ui.Pic_F);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
            } catch (Exception) {
                this.Invoke(sh, statusBar1, ui.Pic_F);
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }
        /// <summary>
        /// First capture: EMGetImage, then EMGenChar with buffer 1; a failed capture shows
        /// ui.Valid_Match_F without a beep.
        /// </summary>
        private bool GetMode1() {
            StatusHandle sh = new StatusHandle(SetText);
            this.Invoke(sh, statusBar1, ui.Coll_waiting);
            bool result = wince.chinese.zhiwen.publicClass.EMGetImage();
            if(false == result) {
                CheckHandle ch = new CheckHandle(IsChecked);
                this.Invoke(sh, statusBar1, ui.Valid_Match_F);
                return false;
            }
            System.Threading.Thread.Sleep(10);
            if(wince.chinese.zhiwen.publicClass.EMGenChar(1)) {
                this.Invoke(sh, statusBar1, ui.Model1_S);
                wince.gongxiang.myFile.PlaySoundBeep();
                return true;
            } else {
                this.Invoke(sh, statusBar1, ui.Model1_F);
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }
        /// <summary>
        /// Second capture into buffer 2; it must follow GetMode1, because MergerMode calls
        /// EMRegModel next.
        /// </summary>
        private bool GetMode2() {
            StatusHandle sh = new StatusHandle(SetText);
                if(!wince.chinese.zhiwen.publicClass.EMGetImage()) {
                    this.Invoke(sh, statusBar1, ui.Model2_F);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
                System.Threading.Thread.Sleep(10);
                if(wince.chinese.zhiwen.publicClass.EMGenChar(2)) {
                    this.Invoke(sh, statusBar1, ui.Model2_S);
                    wince.gongxiang.myFile.PlaySoundBeep();
                    return true;
                } else {
                    this.Invoke(sh, statusBar1, ui.Model2_F);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
        }
        /// <summary>
        /// Reports success or failure of EMRegModel with the matching status text and sound;
        /// GetMode stops the batch on false.
        /// </summary>
        private bool MergerMode() {
            StatusHandle sh = new StatusHandle(SetText);
                if(wince.chinese.zhiwen.publicClass.EMRegModel()) {
                    this.Invoke(sh, statusBar1, ui.ModelT_S);
                    wince.gongxiang.myFile.PlaySoundBeep();
                    return true;
                } else {
                    this.Invoke(sh, statusBar1, ui.ModelT_F);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
        }
        /// <summary>
        /// Stores buffer 1 in slot PageID, then reads 512 bytes back with EMUpChar and writes them
        /// as hyphenated hex, so bytes 0x03,0x01 become "03-01" and 512 bytes give 1535 characters,
        /// to zwRecorPath\name_id.txt; name x with id 5 gives x_5.txt.
        /// </summary>
        private bool SaveMode() {
            StatusHandle sh = new StatusHandle(SetText);
                if(wince.chinese.zhiwen.publicClass.EMStorChar(1, PageID)) {
                    wince.gongxiang.myFile.PlaySoundBeep();
                    byte[] TempBuf = new byte[512];
                    if(wince.chinese.zhiwen.publicClass.EMUpChar(1, TempBuf)) {
                        string strEnrollInfo = BitConverter.ToString(TempBuf, 0, TempBuf.Length);
                        wince.gongxiang.myFile.Add_New_Note(wince.chinese.zhiwen.publicClass.zwRecorPath + "\\" + name + "_" + id + ".txt", strEnrollInfo);
                    }
                    // removedItem runs for the id before AddXmlNode adds the name and id pair.
                    wince.chinese.zhiwen.clsXMl.removedItem(id);
                    wince.chinese.zhiwen.clsXMl.AddXmlNode(name, id);
                    this.Invoke(sh, statusBar1, ui.ModelSave_S);
                    return true;
                } else {
                    this.Invoke(sh, statusBar1, ui.ModelSave_F);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    // Holds the failure message on screen for half a second before GetMode ends
                    // the batch.
                    System.Threading.Thread.Sleep(500);
                    return false;
                }
        }
        private bool IsChecked(CheckBox chk) {
            return chk.Checked;
        }
        private string GetText(TextBox tb) {
            return tb.Text;
        }
        private void SetTextBox(TextBox tb, string content) {
            tb.Text = content;
        }
        private void SetText(StatusBar sb, string content) {
            sb.Text = content;
        }
        private delegate void ButtonHandle(Button btn, string content);
        private void SetButton(Button btn, string content) {
            btn.Text = content;
        }
        /// <summary>
        /// 强行终止死循环
        /// </summary>
        /// <param name="th"></param>
        private void KillThread(System.Threading.Thread th) {
            // Aborts the given worker and restores the button text, status and text boxes; called
            // only while the form is closing.
            if(th != null) {
                th.Abort();
                th = null;
                btnBegin.Text = ui.btnBegin;
                statusBar1.Text = ui.Coll_stopAuto;
                txtId.Enabled = true;
                txtName.Enabled = true;
            }
        }
        /// <summary>
        /// Rejects a start ID below 0 or an end ID above 1000, and text that does not parse as a
        /// number is rejected by the catch; a press while a worker exists does nothing.
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e) {
            //输入验证
            try {
                int start_id = int.Parse(txtId.Text);
                int end_id = int.Parse(textBox1.Text);
                if (start_id < 0 || end_id > 1000) { MessageBox.Show("id的值必须在0-1000之间!");return; }
            } catch (Exception) {
                MessageBox.Show("id的值必须在0-1023之间!");
                return;
            }
            if (th != null) {//already exist a thread
            } else {
                // Shows the placeholder picture before a new run and disposes the previous image.
                Image old = picFingerImg.Image;
                picFingerImg.Image = new Bitmap(WincePda.Properties.Resources.photos);
                if (old != null) old.Dispose();
                Colect();
            }
        }
        private void FingerMng_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // Stops the enrollment loop when the form closes; any exception is swallowed so
                // closing goes on.
                if(th != null) {
                    KillThread(th);
                }
            } catch {

            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FingerMng_KeyDown(object sender, KeyEventArgs e) {
            switch(e.KeyCode) {
                case Keys.Enter:
                    // Enter and the device key act as the Begin button, but only while it is
                    // enabled.
                    if(btnBegin.Enabled) {
                        btnBegin_Click(null, null);
                    }
                    break;
                case DeviceKey:
                    if (btnBegin.Enabled) {
                        btnBegin_Click(null, null);
                    }
                    break;
            }
            // Closes the form when PDA_Common.SystemHelper.isClose accepts the pressed key value.
            if(PDA_Common.SystemHelper.isClose(e.KeyValue)) {
                this.Close();
            }
        }

        /// <summary>
        /// Asks the device for its template count into a 10-element array and shows only the first
        /// element.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e) {
            int[] mbNum = new int[10];
            if (wince.chinese.zhiwen.publicClass.EMValidTempleteNum(mbNum)) {
                MessageBox.Show(mbNum[0].ToString());
            } else {
                MessageBox.Show("失败");
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set to true so the form's KeyDown handler sees Enter and the device key
        /// before the focused control does.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FingerMng_TEST));
            this.txtName = new TextBox();
            this.lblname = new Label();
            this.txtId = new TextBox();
            this.lblID = new Label();
            this.lbTips = new Label();
            this.btnBegin = new Button();
            this.statusBar1 = new StatusBar();
            this.chkShowImg = new CheckBox();
            this.picFingerImg = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.label3 = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            resources.ApplyResources(this.lblname, "lblname");
            this.lblname.Name = "lblname";
            resources.ApplyResources(this.txtId, "txtId");
            this.txtId.Name = "txtId";
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            resources.ApplyResources(this.lbTips, "lbTips");
            this.lbTips.Name = "lbTips";
            this.btnBegin.BackColor = Color.White;
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Click += new EventHandler(this.btnBegin_Click);
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            resources.ApplyResources(this.chkShowImg, "chkShowImg");
            this.chkShowImg.Name = "chkShowImg";
            resources.ApplyResources(this.picFingerImg, "picFingerImg");
            this.picFingerImg.Name = "picFingerImg";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click_1);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.chkShowImg);
            this.Controls.Add(this.picFingerImg);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FingerMng_TEST";
            this.Load += new EventHandler(this.FingerMng_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FingerMng_Closing);
            this.KeyDown += new KeyEventHandler(this.FingerMng_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
