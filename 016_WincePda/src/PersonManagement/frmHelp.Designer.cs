namespace PersonManagement
{
    public class frmHelp : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(238, 295);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(238, 251);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "说明\r\n本软件主要针对14443A(S50、S70)卡进行读写中文操作;能够快速将数据写入、读取。\r\n建议使用标准白卡操作，密" +
                "码为默认的12个F。\r\n如对软件有意见反馈，可联系我公司技术人员。\r\n快捷键说明\r\n注册功能：写卡(黄色扫描键)\r\n认证功能：读卡" +
                "(黄色扫描键)\r\n错误可能性分析\r\n注册写卡：不是默认密码12个F。\r\n认证读卡：1不是默认密码12个F；2未注册写卡。";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 257);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(35, 38);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click_1);
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmHelp";
            this.Text = "frmHelp";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmHelp_KeyUp);
            this.ResumeLayout(false);

        }

        #endregion

        public frmHelp()
        {
            // Windows CE 要求 .NET Compact Framework 设计器用此
            // 调用支持窗体自动缩放。
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            pictureBox3.Focus();
        }

        private void pictureBox3_Click(object sender, System.EventArgs e)
        {

        }

        private void pictureBox3_Click_1(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {

        }

        private void frmHelp_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape || e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                this.Close();
            }
        }


    }
}
