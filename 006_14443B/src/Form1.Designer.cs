namespace _14443B
{
    public partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSend = new System.Windows.Forms.Label();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.lbllReceive = new System.Windows.Forms.Label();
            this.btn_Send = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.chbC = new System.Windows.Forms.CheckBox();
            this.lblMs = new System.Windows.Forms.Label();
            this.btnCardWake = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSend
            // 
            this.lblSend.Location = new System.Drawing.Point(4, 39);
            this.lblSend.Name = "lblSend";
            this.lblSend.Size = new System.Drawing.Size(100, 20);
            this.lblSend.Text = "发送区：";
            // 
            // txtSend
            // 
            this.txtSend.AcceptsReturn = true;
            this.txtSend.Location = new System.Drawing.Point(3, 62);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSend.Size = new System.Drawing.Size(231, 71);
            this.txtSend.TabIndex = 1;
            this.txtSend.Text = "0084000004";
            // 
            // txtMsg
            // 
            this.txtMsg.Location = new System.Drawing.Point(3, 164);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(231, 66);
            this.txtMsg.TabIndex = 2;
            // 
            // lbllReceive
            // 
            this.lbllReceive.Location = new System.Drawing.Point(4, 143);
            this.lbllReceive.Name = "lbllReceive";
            this.lbllReceive.Size = new System.Drawing.Size(100, 20);
            this.lbllReceive.Text = "接收区：";
            // 
            // btn_Send
            // 
            this.btn_Send.BackColor = System.Drawing.Color.White;
            this.btn_Send.Location = new System.Drawing.Point(137, 234);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(87, 33);
            this.btn_Send.TabIndex = 5;
            this.btn_Send.Text = "发送";
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(98, 8);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(70, 20);
            this.lblInterval.Text = "间隔";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(153, 4);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(51, 24);
            this.numericUpDown1.TabIndex = 14;
            this.numericUpDown1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // chbC
            // 
            this.chbC.Location = new System.Drawing.Point(4, 8);
            this.chbC.Name = "chbC";
            this.chbC.Size = new System.Drawing.Size(93, 20);
            this.chbC.TabIndex = 12;
            this.chbC.Text = "连续读";
            this.chbC.Click += new System.EventHandler(this.chbC_Click);
            // 
            // lblMs
            // 
            this.lblMs.Location = new System.Drawing.Point(204, 9);
            this.lblMs.Name = "lblMs";
            this.lblMs.Size = new System.Drawing.Size(36, 20);
            this.lblMs.Text = "毫秒";
            // 
            // btnCardWake
            // 
            this.btnCardWake.BackColor = System.Drawing.Color.White;
            this.btnCardWake.Location = new System.Drawing.Point(12, 234);
            this.btnCardWake.Name = "btnCardWake";
            this.btnCardWake.Size = new System.Drawing.Size(87, 33);
            this.btnCardWake.TabIndex = 25;
            this.btnCardWake.Text = "14443B唤醒";
            this.btnCardWake.Click += new System.EventHandler(this.btnCardWake_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(237, 270);
            this.Controls.Add(this.btnCardWake);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lblMs);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.chbC);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.lbllReceive);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.lblSend);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "14443B测试";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblSend;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Label lbllReceive;
        private System.Windows.Forms.Button btn_Send;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox chbC;
        private System.Windows.Forms.Label lblMs;
        private System.Windows.Forms.Button btnCardWake;
    }
}
