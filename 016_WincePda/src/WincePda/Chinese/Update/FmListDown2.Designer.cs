namespace WincePda.Chinese.Update
{
    partial class FmListDown2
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
            this.btn_Down = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.timerDown = new System.Windows.Forms.Timer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblDownLoad = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnLogin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Down
            // 
            this.btn_Down.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btn_Down.Enabled = false;
            this.btn_Down.Location = new System.Drawing.Point(79, 211);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(77, 37);
            this.btn_Down.TabIndex = 4;
            this.btn_Down.Text = "下载";
            this.btn_Down.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerDown
            // 
            this.timerDown.Interval = 200;
            this.timerDown.Tick += new System.EventHandler(this.timerDown_Tick);
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(237, 168);
            this.listView1.TabIndex = 8;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "资源";
            this.columnHeader1.Width = 230;
            // 
            // lblDownLoad
            // 
            this.lblDownLoad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblDownLoad.Location = new System.Drawing.Point(3, 169);
            this.lblDownLoad.Name = "lblDownLoad";
            this.lblDownLoad.Size = new System.Drawing.Size(232, 40);
            this.lblDownLoad.Text = "选中资源可下载";
            this.lblDownLoad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 247);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(232, 20);
            this.progressBar1.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnLogin.Location = new System.Drawing.Point(183, 212);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(55, 20);
            this.btnLogin.TabIndex = 9;
            this.btnLogin.Text = "登陆F1";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnLogin_KeyDown);
            // 
            // FmListDown2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblDownLoad);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.listView1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmListDown2";
            this.Text = "应用程序更新_2.0";
            this.Load += new System.EventHandler(this.FmListDown2_Load);
            this.Closed += new System.EventHandler(this.FmListDown2_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmListDown2_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btn_Down;

        pdaService.pdaService pdaService1 = new WincePda.pdaService.pdaService();
        ModelForUI.Update.m_fmFmListDown2 ui = new ModelForUI.Update.m_fmFmListDown2();//窗体的内容 语言类

        private bool isFirst = true;
        private WincePda.pdaService.itemDown[] allItems = null;
        private string fileDir = @"\Flash Disk\DownLoad\";
        private byte passKey = 0; //是否透传SD卡给PC
        private string userName = "123";
        private string pwd = "123";
        private string serIp = ServerAddress.Get("203.0.113.81") + ":9099";

        private bool isLocal = false;  //是否使用局域网服务器

        private string myUrl = string.Empty;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerDown;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblDownLoad;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnLogin;

    }
}
