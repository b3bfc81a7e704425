namespace WincePda.Chinese.GPRS
{
    partial class GPRSTOOL
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.timerStart = new System.Windows.Forms.Timer();
            this.txtInitial = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonCon
            // 
            this.buttonCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonCon.Location = new System.Drawing.Point(0, 4);
            this.buttonCon.Name = "buttonCon";
            this.buttonCon.Size = new System.Drawing.Size(69, 25);
            this.buttonCon.TabIndex = 0;
            this.buttonCon.Text = "Connect";
            this.buttonCon.Click += new System.EventHandler(this.buttonCon_Click);
            // 
            // buttonDisCon
            // 
            this.buttonDisCon.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonDisCon.Enabled = false;
            this.buttonDisCon.Location = new System.Drawing.Point(72, 4);
            this.buttonDisCon.Name = "buttonDisCon";
            this.buttonDisCon.Size = new System.Drawing.Size(69, 25);
            this.buttonDisCon.TabIndex = 1;
            this.buttonDisCon.Text = "Disconnect";
            this.buttonDisCon.Click += new System.EventHandler(this.buttonDisCon_Click);
            // 
            // Initial
            // 
            this.Initial.Location = new System.Drawing.Point(3, 33);
            this.Initial.Name = "Initial";
            this.Initial.Size = new System.Drawing.Size(231, 55);
            this.Initial.Text = "正在初始化。。。";
            this.Initial.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(145, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 25);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(210, 3);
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
            this.progressBarEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.progressBarEx1.Location = new System.Drawing.Point(0, 91);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(233, 21);
            this.progressBarEx1.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(178, 5);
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
            // timerStart
            // 
            this.timerStart.Interval = 500;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // txtInitial
            // 
            this.txtInitial.BackColor = System.Drawing.Color.White;
            this.txtInitial.Location = new System.Drawing.Point(1, 30);
            this.txtInitial.Multiline = true;
            this.txtInitial.Name = "txtInitial";
            this.txtInitial.ReadOnly = true;
            this.txtInitial.Size = new System.Drawing.Size(234, 84);
            this.txtInitial.TabIndex = 13;
            this.txtInitial.Text = "Initing";
            // 
            // GPRSTOOL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(310, 115);
            this.Controls.Add(this.progressBarEx1);
            this.Controls.Add(this.txtInitial);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Initial);
            this.Controls.Add(this.buttonDisCon);
            this.Controls.Add(this.buttonCon);
            this.ControlBox = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(1, 50);
            this.MaximizeBox = false;
            this.Name = "GPRSTOOL";
            this.Text = "GPRS";
            this.Load += new System.EventHandler(this.GPRSTOOL_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GPRSTOOL_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GPRSTOOL_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.TextBox txtInitial;
    }
}
