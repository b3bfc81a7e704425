namespace DorvaTor.ControlLib
{
    partial class AsyncExecuteForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsyncExecuteForm));
            this.picImg = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.btnOK = new System.Windows.Forms.Button();
            this.progressBarEx1 = new DorvaTor.ControlLib.BasicControl.ProgressBarEx();
            this.SuspendLayout();
            // 
            // picImg
            // 
            this.picImg.Image = ((System.Drawing.Image)(resources.GetObject("picImg.Image")));
            this.picImg.Location = new System.Drawing.Point(162, 4);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(31, 31);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(6, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(152, 32);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定(&OK)";
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.Location = new System.Drawing.Point(3, 53);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(192, 11);
            this.progressBarEx1.TabIndex = 0;
            // 
            // AsyncExecuteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(198, 73);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.picImg);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.progressBarEx1);
            this.KeyPreview = true;
            this.Name = "AsyncExecuteForm";
            this.Load += new System.EventHandler(this.AsyncExecuteForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AsyncExecuteForm_Closing);
            this.ResumeLayout(false);
        }

        private DorvaTor.ControlLib.BasicControl.ProgressBarEx progressBarEx1;
        private System.Windows.Forms.PictureBox picImg;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnOK;
    }
}
