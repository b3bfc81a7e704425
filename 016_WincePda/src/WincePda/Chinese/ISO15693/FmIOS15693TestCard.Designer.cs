namespace WincePda.Chinese.ISO15693
{
    partial class FmIOS15693TestCard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmIOS15693TestCard));
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.lbl_success = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.lbl_total = new System.Windows.Forms.Label();
            this.lbl_msecond = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lbl_span = new System.Windows.Forms.Label();
            this.chbMul = new System.Windows.Forms.CheckBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuReadWrite = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuClear = new System.Windows.Forms.MenuItem();
            this.timerScan = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabel_help = new System.Windows.Forms.LinkLabel();
            this.linkLabel_more = new System.Windows.Forms.LinkLabel();
            this.timer_Load = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(4, 51);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(231, 175);
            this.textBoxRes.TabIndex = 33;
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(185, 29);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(48, 20);
            this.labelSuccess.Text = "0";
            // 
            // lbl_success
            // 
            this.lbl_success.Location = new System.Drawing.Point(114, 29);
            this.lbl_success.Name = "lbl_success";
            this.lbl_success.Size = new System.Drawing.Size(100, 20);
            this.lbl_success.Text = "成功次数:";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(71, 28);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(43, 20);
            this.labelSum.Text = "0";
            // 
            // lbl_total
            // 
            this.lbl_total.Location = new System.Drawing.Point(0, 29);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.Size = new System.Drawing.Size(83, 20);
            this.lbl_total.Text = "扫描次数:";
            // 
            // lbl_msecond
            // 
            this.lbl_msecond.Location = new System.Drawing.Point(197, 7);
            this.lbl_msecond.Name = "lbl_msecond";
            this.lbl_msecond.Size = new System.Drawing.Size(41, 20);
            this.lbl_msecond.Text = "毫秒";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(144, 1);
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
            this.numericUpDown1.Size = new System.Drawing.Size(53, 24);
            this.numericUpDown1.TabIndex = 32;
            this.numericUpDown1.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // lbl_span
            // 
            this.lbl_span.Location = new System.Drawing.Point(91, 6);
            this.lbl_span.Name = "lbl_span";
            this.lbl_span.Size = new System.Drawing.Size(71, 20);
            this.lbl_span.Text = "间隔";
            // 
            // chbMul
            // 
            this.chbMul.Location = new System.Drawing.Point(1, 4);
            this.chbMul.Name = "chbMul";
            this.chbMul.Size = new System.Drawing.Size(100, 20);
            this.chbMul.TabIndex = 31;
            this.chbMul.Text = "连续扫描";
            this.chbMul.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuReadWrite);
            this.contextMenu1.MenuItems.Add(this.menuSave);
            this.contextMenu1.MenuItems.Add(this.menuClear);
            // 
            // menuReadWrite
            // 
            this.menuReadWrite.Text = "标签读写";
            this.menuReadWrite.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuSave
            // 
            this.menuSave.Text = "保存扫描记录";
            this.menuSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuClear
            // 
            this.menuClear.Text = "清空扫描记录";
            this.menuClear.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(90, 232);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // linkLabel_help
            // 
            this.linkLabel_help.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabel_help.Location = new System.Drawing.Point(0, 243);
            this.linkLabel_help.Name = "linkLabel_help";
            this.linkLabel_help.Size = new System.Drawing.Size(80, 20);
            this.linkLabel_help.TabIndex = 43;
            this.linkLabel_help.Text = "使用帮助";
            this.linkLabel_help.Click += new System.EventHandler(this.linkLabel_help_Click);
            // 
            // linkLabel_more
            // 
            this.linkLabel_more.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabel_more.Location = new System.Drawing.Point(175, 244);
            this.linkLabel_more.Name = "linkLabel_more";
            this.linkLabel_more.Size = new System.Drawing.Size(60, 20);
            this.linkLabel_more.TabIndex = 44;
            this.linkLabel_more.Text = "更多...";
            this.linkLabel_more.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel_more.Click += new System.EventHandler(this.btnhelp_Click);
            // 
            // timer_Load
            // 
            this.timer_Load.Interval = 10;
            this.timer_Load.Tick += new System.EventHandler(this.timer_Load_Tick);
            // 
            // FmIOS15693TestCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.linkLabel_more);
            this.Controls.Add(this.linkLabel_help);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lbl_success);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lbl_total);
            this.Controls.Add(this.lbl_msecond);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lbl_span);
            this.Controls.Add(this.chbMul);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmIOS15693TestCard";
            this.Text = "RFID_15693程序";
            this.Load += new System.EventHandler(this.FmIOS15693TestCard_Load);
            this.Closed += new System.EventHandler(this.FmIOS15693TestCard_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FmIOS15693TestCard_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmIOS15693TestCard_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox textBoxRes;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label lbl_success;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label lbl_total;
        private System.Windows.Forms.Label lbl_msecond;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lbl_span;
        private System.Windows.Forms.CheckBox chbMul;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuReadWrite;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabel_help;
        private System.Windows.Forms.LinkLabel linkLabel_more;
        private System.Windows.Forms.MenuItem menuClear;
        private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.Timer timer_Load;
    }
}
