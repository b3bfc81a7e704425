namespace WincePda.Chinese.barcode_2D_soft
{
    partial class Barcode2D_softDemo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblformat = new System.Windows.Forms.Label();
            this.chkScan = new System.Windows.Forms.CheckBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.lblSuccessCount = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.timerScan = new System.Windows.Forms.Timer();
            this.btnCodeType = new System.Windows.Forms.Button();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_barcode
            // 
            this.txt_barcode.Enabled = false;
            this.txt_barcode.Location = new System.Drawing.Point(3, 84);
            this.txt_barcode.Multiline = true;
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_barcode.Size = new System.Drawing.Size(232, 123);
            this.txt_barcode.TabIndex = 0;
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnScan.Location = new System.Drawing.Point(184, 209);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(50, 36);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("UTF-8");
            this.comboBox1.Items.Add("Windows-1252");
            this.comboBox1.Items.Add("GB2312");
            this.comboBox1.Items.Add("Unicode");
            this.comboBox1.Location = new System.Drawing.Point(107, 29);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(111, 23);
            this.comboBox1.TabIndex = 2;
            // 
            // lblformat
            // 
            this.lblformat.Location = new System.Drawing.Point(8, 32);
            this.lblformat.Name = "lblformat";
            this.lblformat.Size = new System.Drawing.Size(91, 20);
            this.lblformat.Text = "Fomat:";
            // 
            // chkScan
            // 
            this.chkScan.Location = new System.Drawing.Point(4, 9);
            this.chkScan.Name = "chkScan";
            this.chkScan.Size = new System.Drawing.Size(101, 20);
            this.chkScan.TabIndex = 4;
            this.chkScan.Text = "Uninterrupted";
            this.chkScan.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(2, 62);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(68, 20);
            this.lblCount.Text = "Total: ";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(58, 62);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(64, 20);
            this.labelSum.Text = "1234567";
            this.labelSum.ParentChanged += new System.EventHandler(this.labelSum_ParentChanged);
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(174, 62);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(58, 20);
            this.labelSuccess.Text = "1234567";
            // 
            // lblSuccessCount
            // 
            this.lblSuccessCount.Location = new System.Drawing.Point(118, 62);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.Size = new System.Drawing.Size(68, 20);
            this.lblSuccessCount.Text = "Success:";
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(4, 248);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(231, 20);
            this.lblMode.Text = "Scan Mode:";
            // 
            // timerScan
            // 
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // btnCodeType
            // 
            this.btnCodeType.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCodeType.Location = new System.Drawing.Point(2, 209);
            this.btnCodeType.Name = "btnCodeType";
            this.btnCodeType.Size = new System.Drawing.Size(128, 36);
            this.btnCodeType.TabIndex = 6;
            this.btnCodeType.Text = "Barcode Type Setting";
            this.btnCodeType.Click += new System.EventHandler(this.btnCodeType_Click);
            // 
            // btnPhoto
            // 
            this.btnPhoto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPhoto.Location = new System.Drawing.Point(132, 209);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(50, 36);
            this.btnPhoto.TabIndex = 13;
            this.btnPhoto.Text = "Photo";
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // Barcode2D_softDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.btnCodeType);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccessCount);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.chkScan);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblformat);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.txt_barcode);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Barcode2D_softDemo";
            this.Text = "2D_S Demo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Barcode2D_softDemo_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblformat;
        private System.Windows.Forms.CheckBox chkScan;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label lblSuccessCount;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.Button btnCodeType;
        private System.Windows.Forms.Button btnPhoto;
    }
}
