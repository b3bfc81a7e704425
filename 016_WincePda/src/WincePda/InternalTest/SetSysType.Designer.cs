namespace WincePda.InternalTest {
    partial class SetSysType {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.chkNormal = new System.Windows.Forms.CheckBox();
            this.chkDRAVORIO = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkNormal
            // 
            this.chkNormal.Location = new System.Drawing.Point(15, 12);
            this.chkNormal.Name = "chkNormal";
            this.chkNormal.Size = new System.Drawing.Size(100, 20);
            this.chkNormal.TabIndex = 0;
            this.chkNormal.Text = "普通[1]";
            this.chkNormal.Click += new System.EventHandler(this.chkNormal_Click);
            // 
            // chkDRAVORIO
            // 
            this.chkDRAVORIO.Location = new System.Drawing.Point(15, 53);
            this.chkDRAVORIO.Name = "chkDRAVORIO";
            this.chkDRAVORIO.Size = new System.Drawing.Size(124, 20);
            this.chkDRAVORIO.TabIndex = 1;
            this.chkDRAVORIO.Text = "selvorio[2]";
            this.chkDRAVORIO.Click += new System.EventHandler(this.chkDRAVORIO_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 241);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 29);
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(74, 160);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 44);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭(F3)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SetSysType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkDRAVORIO);
            this.Controls.Add(this.chkNormal);
            this.KeyPreview = true;
            this.Name = "SetSysType";
            this.Text = "SetSysType";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetSysType_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkNormal;
        private System.Windows.Forms.CheckBox chkDRAVORIO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
    }
}
