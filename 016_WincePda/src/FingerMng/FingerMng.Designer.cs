namespace FingerMng
{
    partial class FingerMng
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FingerMng));
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblname = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.lbTips = new System.Windows.Forms.Label();
            this.btnBegin = new System.Windows.Forms.Button();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.chkShowImg = new System.Windows.Forms.CheckBox();
            this.picFingerImg = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // lblname
            // 
            resources.ApplyResources(this.lblname, "lblname");
            this.lblname.Name = "lblname";
            // 
            // txtId
            // 
            resources.ApplyResources(this.txtId, "txtId");
            this.txtId.Name = "txtId";
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // lbTips
            // 
            resources.ApplyResources(this.lbTips, "lbTips");
            this.lbTips.Name = "lbTips";
            // 
            // btnBegin
            // 
            this.btnBegin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            // 
            // chkShowImg
            // 
            resources.ApplyResources(this.chkShowImg, "chkShowImg");
            this.chkShowImg.Name = "chkShowImg";
            // 
            // picFingerImg
            // 
            resources.ApplyResources(this.picFingerImg, "picFingerImg");
            this.picFingerImg.Name = "picFingerImg";
            // 
            // FingerMng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.chkShowImg);
            this.Controls.Add(this.picFingerImg);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FingerMng";
            this.Load += new System.EventHandler(this.FingerMng_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FingerMng_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FingerMng_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.Button btnBegin;
        private System.Windows.Forms.PictureBox picFingerImg;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.CheckBox chkShowImg;
    }
}
