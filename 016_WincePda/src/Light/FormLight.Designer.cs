namespace Light
{
    partial class FormLight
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLight));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkClose = new System.Windows.Forms.CheckBox();
            this.chbOpen = new System.Windows.Forms.CheckBox();
            this.rdoSuspendClose = new System.Windows.Forms.RadioButton();
            this.rdoSuspendNotClose = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(238, 104);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // chkClose
            // 
            this.chkClose.Location = new System.Drawing.Point(48, 119);
            this.chkClose.Name = "chkClose";
            this.chkClose.Size = new System.Drawing.Size(165, 20);
            this.chkClose.TabIndex = 13;
            this.chkClose.Text = "关闭照明灯";
            this.chkClose.CheckStateChanged += new System.EventHandler(this.chkClose_CheckStateChanged);
            // 
            // chbOpen
            // 
            this.chbOpen.Location = new System.Drawing.Point(48, 156);
            this.chbOpen.Name = "chbOpen";
            this.chbOpen.Size = new System.Drawing.Size(165, 20);
            this.chbOpen.TabIndex = 14;
            this.chbOpen.Text = "打开照明灯";
            this.chbOpen.CheckStateChanged += new System.EventHandler(this.chbOpen_CheckStateChanged);
            // 
            // rdoSuspendClose
            // 
            this.rdoSuspendClose.Location = new System.Drawing.Point(61, 209);
            this.rdoSuspendClose.Name = "rdoSuspendClose";
            this.rdoSuspendClose.Size = new System.Drawing.Size(208, 20);
            this.rdoSuspendClose.TabIndex = 6;
            this.rdoSuspendClose.Text = "休眠后关闭照明灯";
            this.rdoSuspendClose.CheckedChanged += new System.EventHandler(this.rdoSuspendClose_CheckedChanged);
            // 
            // rdoSuspendNotClose
            // 
            this.rdoSuspendNotClose.Location = new System.Drawing.Point(61, 184);
            this.rdoSuspendNotClose.Name = "rdoSuspendNotClose";
            this.rdoSuspendNotClose.Size = new System.Drawing.Size(208, 20);
            this.rdoSuspendNotClose.TabIndex = 8;
            this.rdoSuspendNotClose.Text = "休眠后不关闭照明灯";
            this.rdoSuspendNotClose.CheckedChanged += new System.EventHandler(this.rdoSuspendNotClose_CheckedChanged);
            // 
            // FormLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.chbOpen);
            this.Controls.Add(this.chkClose);
            this.Controls.Add(this.rdoSuspendNotClose);
            this.Controls.Add(this.rdoSuspendClose);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.Name = "FormLight";
            this.Text = "照明灯";
            this.Load += new System.EventHandler(this.FormLight_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkClose;
        private System.Windows.Forms.CheckBox chbOpen;
        private System.Windows.Forms.RadioButton rdoSuspendClose;
        private System.Windows.Forms.RadioButton rdoSuspendNotClose;
    }
}
