/*
 * Tests ISO 14443A tag reading on a handheld. Tag IDs are read once per picture click, Enter or
 * scan key, or repeatedly on a timer, and the form keeps running attempt and success counts plus a
 * newest-first result log. The constructor loads localized text and trims the menu by device and
 * language. Load clears the counters and starts a one-shot timer that initializes the reader
 * module after the form is up. Close stops the scan timer before freeing the module, and menu
 * entries open other test dialogs modally and dispose them when they close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace WincePda.Chinese.ISO14443A
{
    //表单
    public class TestCardForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox chbContinuous;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblMs;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.TextBox textBoxRes;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuMifareOne;
        private System.Windows.Forms.MenuItem menuUltralight;
        private System.Windows.Forms.MenuItem menuDome;
        private System.Windows.Forms.MenuItem menuClear;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel llb_help;
        private System.Windows.Forms.LinkLabel llb_more;
        private System.Windows.Forms.MenuItem menuIDset;
        private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.MenuItem menuDesfire;
        private System.Windows.Forms.MenuItem menuCPU;
        private System.Windows.Forms.Timer timer_Load;

        //扫描键的键值
        private const int ScanKeyValue = 238;

        /// <summary>
        /// Source of every localized caption and message; the constructor replaces this instance
        /// with one built by Repository.ModelAdapter.
        /// </summary>
        private ModelForUI.RFID_14443A.m_fmTestCardForm ui = new ModelForUI.RFID_14443A.m_fmTestCardForm();
        /// <summary>
        /// Counts read attempts, failures included; the success count has no field and lives only
        /// as the text of labelSuccess.
        /// </summary>
        long scan_total_num = 0;

        //界面加载
        public TestCardForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Must run before SetControlsLanguage, which reads every caption from ui.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_14443A.m_fmTestCardForm>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // On the MC9090T the personnel-management demo entry is dropped from the "more" menu.
            if (PDA_Common.DeviceInfo.DeviceType.MC9090T == PDA_Common.DeviceInfo.CurrentDeviceType)
            {
                this.contextMenu1.MenuItems.Remove(this.menuDome);
            }
        }
        private System.ComponentModel.IContainer components = null;//  释放所有正在使用的资源。  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region - Windows 窗体设计器生成的代码  -
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCardForm));
            this.chbContinuous = new System.Windows.Forms.CheckBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblMs = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.timerScan = new System.Windows.Forms.Timer();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuMifareOne = new System.Windows.Forms.MenuItem();
            this.menuDesfire = new System.Windows.Forms.MenuItem();
            this.menuCPU = new System.Windows.Forms.MenuItem();
            this.menuUltralight = new System.Windows.Forms.MenuItem();
            this.menuDome = new System.Windows.Forms.MenuItem();
            this.menuIDset = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuClear = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.llb_help = new System.Windows.Forms.LinkLabel();
            this.llb_more = new System.Windows.Forms.LinkLabel();
            this.timer_Load = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // chbContinuous
            // 
            this.chbContinuous.Location = new System.Drawing.Point(3, 4);
            this.chbContinuous.Name = "chbContinuous";
            this.chbContinuous.Size = new System.Drawing.Size(100, 20);
            this.chbContinuous.TabIndex = 7;
            this.chbContinuous.Text = "连续扫描";
            this.chbContinuous.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(103, 5);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(71, 20);
            this.lblInterval.Text = "间隔";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(155, 1);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(50, 24);
            this.numericUpDown1.TabIndex = 9;
            this.numericUpDown1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // lblMs
            // 
            this.lblMs.Location = new System.Drawing.Point(205, 4);
            this.lblMs.Name = "lblMs";
            this.lblMs.Size = new System.Drawing.Size(46, 20);
            this.lblMs.Text = "毫秒";
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(2, 27);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(83, 20);
            this.lblCount.Text = "扫描次数:";
            // 
            // lblSuccess
            // 
            this.lblSuccess.Location = new System.Drawing.Point(116, 27);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(100, 20);
            this.lblSuccess.Text = "成功次数:";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(73, 26);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(43, 20);
            this.labelSum.Text = "0";
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(187, 27);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(48, 20);
            this.labelSuccess.Text = "0";
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(3, 49);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(231, 172);
            this.textBoxRes.TabIndex = 15;
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuMifareOne);
            this.contextMenu1.MenuItems.Add(this.menuDesfire);
            this.contextMenu1.MenuItems.Add(this.menuCPU);
            this.contextMenu1.MenuItems.Add(this.menuUltralight);
            this.contextMenu1.MenuItems.Add(this.menuDome);
            this.contextMenu1.MenuItems.Add(this.menuIDset);
            this.contextMenu1.MenuItems.Add(this.menuSave);
            this.contextMenu1.MenuItems.Add(this.menuClear);
            // 
            // menuMifareOne
            // 
            this.menuMifareOne.Text = "Mifare one标签读写";
            this.menuMifareOne.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuDesfire
            // 
            this.menuDesfire.Text = "Mifare_Desfire标签读写";
            this.menuDesfire.Click += new System.EventHandler(this.menuDesfire_Click);
            // 
            // menuCPU
            // 
            this.menuCPU.Text = "CPU标签操作";
            this.menuCPU.Click += new System.EventHandler(this.menuCPU_Click);
            // 
            // menuUltralight
            // 
            this.menuUltralight.Text = "Ultralight标签读写";
            this.menuUltralight.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuDome
            // 
            this.menuDome.Text = "应用演示(人员管理)";
            this.menuDome.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuIDset
            // 
            this.menuIDset.Text = "ID显示设置";
            this.menuIDset.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuSave
            // 
            this.menuSave.Text = "保存扫描记录";
            this.menuSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuClear
            // 
            this.menuClear.Text = "清空扫描记录";
            this.menuClear.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(88, 231);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // llb_help
            // 
            this.llb_help.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.llb_help.Location = new System.Drawing.Point(3, 240);
            this.llb_help.Name = "llb_help";
            this.llb_help.Size = new System.Drawing.Size(82, 20);
            this.llb_help.TabIndex = 31;
            this.llb_help.Text = "使用帮助";
            this.llb_help.Click += new System.EventHandler(this.linkLabel_help_Click);
            // 
            // llb_more
            // 
            this.llb_more.Location = new System.Drawing.Point(170, 243);
            this.llb_more.Name = "llb_more";
            this.llb_more.Size = new System.Drawing.Size(62, 20);
            this.llb_more.TabIndex = 32;
            this.llb_more.Text = "更多...";
            this.llb_more.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llb_more.Click += new System.EventHandler(this.btnhelp_Click);
            // 
            // timer_Load
            // 
            this.timer_Load.Interval = 1;
            this.timer_Load.Tick += new System.EventHandler(this.timer_Load_Tick);
            // 
            // TestCardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.llb_more);
            this.Controls.Add(this.llb_help);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblMs);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.chbContinuous);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCardForm";
            this.Text = "RFID_14443A测试DEMO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TestCardForm_Load);
            this.Closed += new System.EventHandler(this.TestCardForm_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestCardForm_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        //加载界面
        private void TestCardForm_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Resets both counters and the log so every visit to the form starts from zero.
            ClearData();
            //保证界面加载好,然后使按钮处于非扫描状态
            this.chbContinuous.Checked = false;
            //初始化模块
            this.timer_Load.Enabled = true;
            // Re-enables the single-scan image, which continuous mode disables.
            this.pictureBox1.Enabled = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        //清除记录
        private void ClearData()
        {
            scan_total_num = 0;
            this.labelSum.Text = "0";
            this.labelSuccess.Text = "0";
            this.textBoxRes.Text = string.Empty;
        }

        //单次扫描
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // GetTagID fills this 8-byte buffer and the tag type by reference; all 8 bytes are
                // later printed as hex whatever the tag's ID length.
                byte[] bufID = new byte[8];
                RFID_14443A.tagType type=RFID_14443A.tagType.Unknow;
                bool bRet = RFID_14443A.GetTagID(ref bufID, ref type);
                try
                {
                    // The attempt is counted only after GetTagID returns, so an exception thrown
                    // by the read goes to the outer catch without being counted.
                    scan_total_num++;
                }
                catch (Exception)
                {
                    scan_total_num = 1;
                    this.labelSuccess.Text = "0";
                }
                // Bounds the log: at attempt 100 it is cleared before entry 100 is added, so
                // entries 100 to 199 build up until attempt 200 clears it again, giving at most
                // 100 lines.
                if (scan_total_num % 100 == 0)
                {
                    this.textBoxRes.Text = "";
                }
                this.labelSum.Text = this.scan_total_num.ToString();
                if (bRet)
                {
                    // New results are prepended, so the newest read is at the top; e.g. bytes 04
                    // A1 ... become "04A1..." once the dashes from BitConverter are removed.
                    textBoxRes.Text = "ID:" + BitConverter.ToString(bufID, 0, bufID.Length).Replace("-", "") + ui.txt_Type + type.ToString() + "\r\n" + this.textBoxRes.Text;
                    // Parses the label's current number and writes it back plus one, since the
                    // label is the only store of the success count.
                    this.labelSuccess.Text = (Convert.ToString(Convert.ToInt64(this.labelSuccess.Text) + 1));
                    PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.asterisk);
                }
                else
                {
                    textBoxRes.Text = ui.txt_ReadFailed + "\r\n" + this.textBoxRes.Text;
                }

            }
            catch (System.Exception ex)
            {
                // A read that throws is logged with the exception message but leaves both counters
                // unchanged.
                textBoxRes.Text = ui.txt_ReadFailed + " " + ex.Message + "\r\n" + this.textBoxRes.Text;
            }


        }

        //表单关闭
        private void TestCardForm_Closed(object sender, EventArgs e)
        {
            //保证扫描线程停止后再停止扫描
            this.timerScan.Enabled = false;
            // The timer is disposed and then the reader module is freed, so no further tick can
            // start a read on a released module.
            this.timerScan.Dispose();
            RFID_14443A.freeMode();
            GC.Collect();
        }




        //复选框-连续扫描
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // CheckBox toggles Checked before raising Click, so Checked here is already the new
            // state chosen by the user.
            if (this.chbContinuous.Checked)
            {
                System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show
                (ui.Msg_Continuous, ui.Msg_Tips, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                if (dialog == System.Windows.Forms.DialogResult.OK)
                {
                    // While continuous mode runs, single-scan clicks and interval edits are
                    // blocked, so the interval (100 to 1000 ms in steps of 100, default 500) stays
                    // fixed.
                    this.pictureBox1.Enabled = false;
                    //如果点击继续就启动扫描定时器
                    this.timerScan.Interval = (int)numericUpDown1.Value;
                    this.numericUpDown1.Enabled = false;
                    this.timerScan.Enabled = true;
                }
                else
                {
                    //如果点击取消就取消勾选
                    this.chbContinuous.Checked = false;
                }
            }
            else
            {
                // Unchecking stops the timer and gives back the single-scan image and the interval
                // control.
                this.timerScan.Enabled = false;
                this.numericUpDown1.Enabled = true;
                pictureBox1.Enabled = true;
            }
        }

        //定时
        private void timerScan_Tick(object sender, EventArgs e)
        {
            // The timer is off during the read so a slow read cannot stack up ticks; the next read
            // comes one interval after this one ends.
            this.timerScan.Enabled = false;
            btnTest_Click(null, null);
            // It restarts only if the box is still checked, so unchecking during a read ends the
            // loop.
            this.timerScan.Enabled = this.chbContinuous.Checked;
        }
        //显示菜单
        private void btnhelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the menu 80 pixels above the top of the "more" link.
                contextMenu1.Show(this.llb_more, new Point(0, -80));
            }
            catch (System.Exception)
            {
            }
        }
        //Mifare卡测试菜单
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed once closed; the other menu handlers below follow the
            // same pattern.
            Mifare_One dialog = new Mifare_One();
            dialog.ShowDialog();
            dialog.Dispose();
        }
        //菜单-Ultralight卡
        private void menuItem2_Click(object sender, EventArgs e)
        {
            ultra_light newDialog = new ultra_light();
            newDialog.ShowDialog();
            newDialog.Dispose();
        }
        //菜单-应用演示
        private void menuItem3_Click(object sender, EventArgs e)
        {

            //读取数据演示
            PersonManagement.frmMain newfrm = new PersonManagement.frmMain();
            newfrm.ShowDialog();
            newfrm.Dispose();
        }

        //清空ID列表
        private void menuItem4_Click(object sender, EventArgs e)
        {
            this.ClearData();
        }



        //界面按键监听
        private void TestCardForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the scan key (238) or Enter triggers one read whatever control
            // has focus, even while continuous mode runs.
            if (e.KeyValue == ScanKeyValue || e.KeyValue ==(int)Keys.Enter)
            {
                btnTest_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
     
        }

        //帮助说明
        private void linkLabel_help_Click(object sender, EventArgs e)
        {
            HelpForm newfrm = new HelpForm();
            newfrm.ShowDialog();
            newfrm.Dispose();
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            HF14443A_ID_Set newfrm = new HF14443A_ID_Set();
            newfrm.ShowDialog();
            newfrm.Dispose();
        }

        //保存扫描记录
        private void menuItemSave_Click(object sender, EventArgs e)
        {
            // Only a non-empty log is saved; SaveTestData returns a string that goes into the
            // success message, and a null or empty return counts as failure.
            if (!string.IsNullOrEmpty(this.textBoxRes.Text))
            {
                string times =pcSqlite.myFile.SaveTestData("14443A",this.textBoxRes.Text);
                if (string.IsNullOrEmpty(times))
                {
                    MessageBox.Show(ui.Msg_SaveFailed);
                }
                else
                {
                    MessageBox.Show(ui.Msg_DataSaveSuccess + times);
                    
                }
            }
            else
            {
                MessageBox.Show(ui.Msg_DataNull);
            }

        }


        private void SetControlsLanguage()
        {

            this.Text = ui.FormText;
            this.chbContinuous.Text = ui.chbContinuous;
            this.lblInterval.Text = ui.lblInterval;
            this.lblMs.Text = ui.lblMs;
            this.lblCount.Text = ui.lblCount;
            this.lblSuccess.Text = ui.lblSuccess;
            this.llb_help.Text = ui.llb_help;
            this.llb_more.Text = ui.llb_more;
            this.menuMifareOne.Text = ui.menuMifareOne;
            this.menuUltralight.Text = ui.menuUltralight;
            this.menuDome.Text = ui.menuDome;
            this.menuIDset.Text = ui.menuIDset;
            this.menuSave.Text = ui.menuSave;
            this.menuClear.Text = ui.menuClear;
            this.menuCPU.Text = ui.menuCPU;
            this.menuDesfire.Text = ui.menuDesfire;
            // Outside the Chinese language setting the personnel-management demo entry is also
            // removed from the menu.
            if (PDA_Common.DeviceInfo.LanguageType.CN != PDA_Common.DeviceInfo.CurrentLanguaeType)
            {
                this.contextMenu1.MenuItems.Remove(this.menuDome);
            }
        }

        //菜单-Mifare DeSFire读写测试
        private void menuDesfire_Click(object sender, EventArgs e)
        {
            //Mifare_DeSFire测试
            Mifare_Desfire_Card newfrm = new Mifare_Desfire_Card();
            newfrm.ShowDialog();
            newfrm.Dispose();
        }
        //菜单 CPU卡读写
        private void menuCPU_Click(object sender, EventArgs e)
        {
            // The global:: prefix is needed because this code sits inside
            // WincePda.Chinese.ISO14443A, which would otherwise hide the top-level ISO14443A
            // namespace.
            global::ISO14443A.CPU_A newfrm = new global::ISO14443A.CPU_A();
            newfrm.ShowDialog();
            newfrm.Dispose();
        }

        private void timer_Load_Tick(object sender, EventArgs e)
        {
            // Disables itself first so module initialization happens once; the 1 ms interval makes
            // it run just after Load returns.
            this.timer_Load.Enabled = false;
            RFID_14443A.InitModule();
        }











    }

}
