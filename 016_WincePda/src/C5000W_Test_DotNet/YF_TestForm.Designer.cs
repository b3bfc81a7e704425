namespace C5000W_Test_DotNet
{
    partial class YF_TestForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnWifiWFMY = new System.Windows.Forms.Button();
            this.btnPower = new System.Windows.Forms.Button();
            this.btnSummitSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // btnUpdate
            this.btnUpdate.Location = new System.Drawing.Point(31, 129);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(175, 34);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "上传下载";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // btnWifiWFMY
            this.btnWifiWFMY.Location = new System.Drawing.Point(31, 169);
            this.btnWifiWFMY.Name = "btnWifiWFMY";
            this.btnWifiWFMY.Size = new System.Drawing.Size(175, 36);
            this.btnWifiWFMY.TabIndex = 1;
            this.btnWifiWFMY.Text = "WIFI无缝漫游";
            this.btnWifiWFMY.Click += new System.EventHandler(this.btnWifiWFMY_Click);
            // btnPower
            this.btnPower.Location = new System.Drawing.Point(31, 89);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(175, 34);
            this.btnPower.TabIndex = 2;
            this.btnPower.Text = "power、触摸屏";
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // btnSummitSet
            this.btnSummitSet.Location = new System.Drawing.Point(31, 13);
            this.btnSummitSet.Name = "btnSummitSet";
            this.btnSummitSet.Size = new System.Drawing.Size(175, 32);
            this.btnSummitSet.TabIndex = 3;
            this.btnSummitSet.Text = "Summit WiFi管理员设置";
            this.btnSummitSet.Click += new System.EventHandler(this.btnSummitSet_Click);
            // YF_TestForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnSummitSet);
            this.Controls.Add(this.btnPower);
            this.Controls.Add(this.btnWifiWFMY);
            this.Controls.Add(this.btnUpdate);
            this.Name = "YF_TestForm";
            this.Text = "研发测试";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnWifiWFMY;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Button btnSummitSet;
 

    }
}
