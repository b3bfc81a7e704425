namespace DorvaTor.ControlLib
{
    partial class MessageBoxEx
    {
        private void InitializeComponent()
        {
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnSecond = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(6, 8);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(44, 8);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(168, 64);
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(30, 80);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(72, 25);
            this.btnFirst.TabIndex = 0;
            // 
            // btnSecond
            // 
            this.btnSecond.Location = new System.Drawing.Point(118, 80);
            this.btnSecond.Name = "btnSecond";
            this.btnSecond.Size = new System.Drawing.Size(72, 25);
            this.btnSecond.TabIndex = 1;
            // 
            // MessageBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(220, 112);
            this.ControlBox = false;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnSecond);
            this.KeyPreview = true;
            this.Name = "MessageBoxEx";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnSecond;
    }
}
