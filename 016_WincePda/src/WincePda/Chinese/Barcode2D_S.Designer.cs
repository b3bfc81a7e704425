namespace WincePda.Chinese
{
    partial class Barcode2D_S
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Collections.Generic.List<string> codeTypeDefaultList = new System.Collections.Generic.List<string>();
        ModelForUI.barcode_2D.m_fmBarcode2D_S ui = new ModelForUI.barcode_2D.m_fmBarcode2D_S();

        private string barcode = "";
        private int total = 0;//扫描次数
        private int Success = 0;//成功次数
        private uint[] ReadDataSize = new uint[5];
        System.Threading.Thread th_StartScan = null;
        System.Threading.Thread th_StopScan = null;
        System.Threading.AutoResetEvent waitScan = new System.Threading.AutoResetEvent(false);
        System.Threading.AutoResetEvent waitStop = new System.Threading.AutoResetEvent(false);
        bool close = false;
        bool flag_Scan = false;
        bool flag_stop = false;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.timerScan = new System.Windows.Forms.Timer();
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSuccessCount = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.llbMore = new System.Windows.Forms.LinkLabel();
            this.lblFormat = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.chkContinuously = new System.Windows.Forms.CheckBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuPhoto = new System.Windows.Forms.MenuItem();
            this.menuCodeType = new System.Windows.Forms.MenuItem();
            this.menuClean = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            //
            // timerScan
            //
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timer1_Tick);

            //
            //txt_barcode
            //
            this.txt_barcode.Location = new System.Drawing.Point(3, 86);
            this.txt_barcode.Multiline = true;
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Size = new System.Drawing.Size(232, 133);
            this.txt_barcode.TabIndex = 3;
            //
            // lblCount
            //
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblCount.Location = new System.Drawing.Point(2, 63);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(68, 20);
            this.lblCount.Text = "扫描次数：";
            //
            // lblSuccessCount
            //
            this.lblSuccessCount.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblSuccessCount.Location = new System.Drawing.Point(118, 63);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.Size = new System.Drawing.Size(68, 20);
            this.lblSuccessCount.Text = "成功次数：";

            //
            // labelSum
            //
            this.labelSum.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelSum.Location = new System.Drawing.Point(65, 63);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(64, 20);
            this.labelSum.Text = "1234567";

            //
            //labelSuccess
            //
            this.labelSuccess.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelSuccess.Location = new System.Drawing.Point(181, 63);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(58, 20);
            this.labelSuccess.Text = "1234567";



            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.White;
            this.btnScan.Location = new System.Drawing.Point(64, 225);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(88, 36);
            this.btnScan.TabIndex = 16;
            this.btnScan.Text = "扫描";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(205, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(76, 20);
            this.lblTime.Text = "毫秒";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(154, 4);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new System.Drawing.Size(54, 24);
            this.numericUpDown1.TabIndex = 31;
            this.numericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(62, 7);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(92, 20);
            this.lblInterval.Text = "间隔:";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // llbMore
            // 
            this.llbMore.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.llbMore.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.llbMore.Location = new System.Drawing.Point(181, 240);
            this.llbMore.Name = "llbMore";
            this.llbMore.Size = new System.Drawing.Size(66, 20);
            this.llbMore.TabIndex = 38;
            this.llbMore.Text = "更多...";
            this.llbMore.Click += new System.EventHandler(this.llbMore_Click);
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(5, 36);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(100, 20);
            this.lblFormat.Text = "编码格式:";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("UTF8");
            this.comboBox1.Items.Add("Windows-1252");
            this.comboBox1.Items.Add("GB2312");
            this.comboBox1.Items.Add("Unicode");
            this.comboBox1.Location = new System.Drawing.Point(114, 34);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 23);
            this.comboBox1.TabIndex = 40;
            // 
            // chkContinuously
            // 
            this.chkContinuously.Location = new System.Drawing.Point(1, 4);
            this.chkContinuously.Name = "chkContinuously";
            this.chkContinuously.Size = new System.Drawing.Size(88, 26);
            this.chkContinuously.TabIndex = 41;
            this.chkContinuously.Text = "连续扫描";
            this.chkContinuously.Click += new System.EventHandler(this.chkContinuously_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuPhoto);
            this.contextMenu1.MenuItems.Add(this.menuCodeType);
            this.contextMenu1.MenuItems.Add(this.menuClean);
            // 
            // menuPhoto
            // 
            this.menuPhoto.Text = "2D拍照";
            this.menuPhoto.Click += new System.EventHandler(this.menuPhoto_Click);
            // 
            // menuCodeType
            // 
            this.menuCodeType.Text = "条码类型设置";
            this.menuCodeType.Click += new System.EventHandler(this.menuCodeType_Click);
            // 
            // menuClean
            // 
            this.menuClean.Text = "清空数据";
            this.menuClean.Click += new System.EventHandler(this.menuClean_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.chkContinuously);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.llbMore);
            this.Controls.Add(this.txt_barcode);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccessCount);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnScan);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Barcode2D_S";
            this.Text = "Barcode2D_S";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Barcode2D_S_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblSuccessCount;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.LinkLabel llbMore;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox chkContinuously;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuPhoto;
        private System.Windows.Forms.MenuItem menuCodeType;
        private System.Windows.Forms.MenuItem menuClean;
    }
}
