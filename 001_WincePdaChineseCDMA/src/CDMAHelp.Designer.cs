namespace WincePda.Chinese.CDMA
{
    partial class CDMAHelp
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnCheckSIM = new System.Windows.Forms.Button();
            this.btnCheckSignal = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.btnClose = new System.Windows.Forms.Button();
            this.textBoxSend = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.timerData = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(238, 207);
            this.textBox1.TabIndex = 0;
            // 
            // btnCheckSIM
            // 
            this.btnCheckSIM.Location = new System.Drawing.Point(2, 242);
            this.btnCheckSIM.Name = "btnCheckSIM";
            this.btnCheckSIM.Size = new System.Drawing.Size(86, 24);
            this.btnCheckSIM.TabIndex = 1;
            this.btnCheckSIM.Text = "SIM Detect";
            this.btnCheckSIM.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCheckSignal
            // 
            this.btnCheckSignal.Location = new System.Drawing.Point(101, 243);
            this.btnCheckSignal.Name = "btnCheckSignal";
            this.btnCheckSignal.Size = new System.Drawing.Size(89, 24);
            this.btnCheckSignal.TabIndex = 2;
            this.btnCheckSignal.Text = "Signal Detect";
            this.btnCheckSignal.Click += new System.EventHandler(this.button2_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnClose.Location = new System.Drawing.Point(203, 241);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(32, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "×";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // textBoxSend
            // 
            this.textBoxSend.Location = new System.Drawing.Point(91, 213);
            this.textBoxSend.Multiline = true;
            this.textBoxSend.Name = "textBoxSend";
            this.textBoxSend.Size = new System.Drawing.Size(87, 23);
            this.textBoxSend.TabIndex = 9;
            this.textBoxSend.Visible = false;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(184, 213);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(48, 24);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "Send";
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("SIM");
            this.comboBox1.Items.Add("CSQ");
            this.comboBox1.Items.Add("Net");
            this.comboBox1.Items.Add("GSN");
            this.comboBox1.Location = new System.Drawing.Point(0, 213);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(85, 23);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // timerData
            // 
            this.timerData.Interval = 300;
            this.timerData.Tick += new System.EventHandler(this.timerData_Tick);
            // 
            // CDMAHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCheckSignal);
            this.Controls.Add(this.btnCheckSIM);
            this.Controls.Add(this.textBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CDMAHelp";
            this.Text = "Help";
            this.Load += new System.EventHandler(this.CDMAHelp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CDMAHelp_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnCheckSIM;
        private System.Windows.Forms.Button btnCheckSignal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox textBoxSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Timer timerData;
    }
}
