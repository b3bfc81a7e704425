namespace WincePda.Chinese.CDMA
{
    partial class CDMATOOL
    {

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDMATOOL));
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
			this.timerUpdateUI = new System.Windows.Forms.Timer();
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
			this.pictureBox2.Click += new System.EventHandler(this.HideCDMA_Form_Click);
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
			// timerUpdateUI
			// 
			this.timerUpdateUI.Tick += new System.EventHandler(this.timerUpdateUI_Tick);
			// 
			// CDMATOOL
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
			this.Name = "CDMATOOL";
			this.Text = "CDMA拨号工具";
			this.Load += new System.EventHandler(this.CDMATOOL_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CDMATOOL_Closing);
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
		private System.Windows.Forms.Timer timerUpdateUI;
    }
}
