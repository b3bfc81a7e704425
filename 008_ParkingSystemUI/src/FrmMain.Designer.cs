namespace ParkingSystemUI
{
    partial class FrmMain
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picStopM = new System.Windows.Forms.PictureBox();
            this.picGetM = new System.Windows.Forms.PictureBox();
            this.picManager = new System.Windows.Forms.PictureBox();
            this.picCheck = new System.Windows.Forms.PictureBox();
            this.picGetN = new System.Windows.Forms.PictureBox();
            this.picStopN = new System.Windows.Forms.PictureBox();
            this.lblStopN = new System.Windows.Forms.Label();
            this.lblStopM = new System.Windows.Forms.Label();
            this.lblGetN = new System.Windows.Forms.Label();
            this.lblGetM = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.lblManager = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.LinkLabel();
            this.lblExit = new System.Windows.Forms.LinkLabel();
            this.picBattery = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 320);
            this.pictureBox1.Tag = "9999";
            // 
            // picStopM
            // 
            this.picStopM.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picStopM.Image = ((System.Drawing.Image)(resources.GetObject("picStopM.Image")));
            this.picStopM.Location = new System.Drawing.Point(146, 33);
            this.picStopM.Name = "picStopM";
            this.picStopM.Size = new System.Drawing.Size(60, 60);
            this.picStopM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStopM.Tag = "1";
            this.picStopM.Click += new System.EventHandler(this.picStopM_Click);
            // 
            // picGetM
            // 
            this.picGetM.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picGetM.Image = ((System.Drawing.Image)(resources.GetObject("picGetM.Image")));
            this.picGetM.Location = new System.Drawing.Point(146, 121);
            this.picGetM.Name = "picGetM";
            this.picGetM.Size = new System.Drawing.Size(60, 60);
            this.picGetM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGetM.Tag = "3";
            this.picGetM.Click += new System.EventHandler(this.picGetM_Click);
            // 
            // picManager
            // 
            this.picManager.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picManager.Image = ((System.Drawing.Image)(resources.GetObject("picManager.Image")));
            this.picManager.Location = new System.Drawing.Point(146, 211);
            this.picManager.Name = "picManager";
            this.picManager.Size = new System.Drawing.Size(60, 60);
            this.picManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picManager.Tag = "5";
            this.picManager.Click += new System.EventHandler(this.picManager_Click);
            // 
            // picCheck
            // 
            this.picCheck.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picCheck.Image = ((System.Drawing.Image)(resources.GetObject("picCheck.Image")));
            this.picCheck.Location = new System.Drawing.Point(24, 211);
            this.picCheck.Name = "picCheck";
            this.picCheck.Size = new System.Drawing.Size(60, 60);
            this.picCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCheck.Tag = "4";
            this.picCheck.Click += new System.EventHandler(this.picCheck_Click);
            // 
            // picGetN
            // 
            this.picGetN.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picGetN.Image = ((System.Drawing.Image)(resources.GetObject("picGetN.Image")));
            this.picGetN.Location = new System.Drawing.Point(25, 121);
            this.picGetN.Name = "picGetN";
            this.picGetN.Size = new System.Drawing.Size(60, 60);
            this.picGetN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGetN.Tag = "2";
            this.picGetN.Click += new System.EventHandler(this.picGetN_Click);
            // 
            // picStopN
            // 
            this.picStopN.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picStopN.Image = ((System.Drawing.Image)(resources.GetObject("picStopN.Image")));
            this.picStopN.Location = new System.Drawing.Point(24, 33);
            this.picStopN.Name = "picStopN";
            this.picStopN.Size = new System.Drawing.Size(60, 60);
            this.picStopN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStopN.Tag = "0";
            this.picStopN.Click += new System.EventHandler(this.picStopN_Click);
            // 
            // lblStopN
            // 
            this.lblStopN.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblStopN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblStopN.Location = new System.Drawing.Point(6, 96);
            this.lblStopN.Name = "lblStopN";
            this.lblStopN.Size = new System.Drawing.Size(99, 22);
            this.lblStopN.Text = "Stock-Out";
            this.lblStopN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStopM
            // 
            this.lblStopM.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblStopM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblStopM.Location = new System.Drawing.Point(128, 96);
            this.lblStopM.Name = "lblStopM";
            this.lblStopM.Size = new System.Drawing.Size(99, 22);
            this.lblStopM.Text = "Stock-In";
            this.lblStopM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblGetN
            // 
            this.lblGetN.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblGetN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblGetN.Location = new System.Drawing.Point(6, 185);
            this.lblGetN.Name = "lblGetN";
            this.lblGetN.Size = new System.Drawing.Size(116, 22);
            this.lblGetN.Text = "Stock-in Check";
            this.lblGetN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblGetM
            // 
            this.lblGetM.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblGetM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblGetM.Location = new System.Drawing.Point(128, 185);
            this.lblGetM.Name = "lblGetM";
            this.lblGetM.Size = new System.Drawing.Size(99, 22);
            this.lblGetM.Text = "Stock-taking";
            this.lblGetM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCheck
            // 
            this.lblCheck.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblCheck.Location = new System.Drawing.Point(6, 274);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(99, 22);
            this.lblCheck.Text = "Data Clear";
            this.lblCheck.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblManager
            // 
            this.lblManager.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblManager.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblManager.Location = new System.Drawing.Point(128, 274);
            this.lblManager.Name = "lblManager";
            this.lblManager.Size = new System.Drawing.Size(99, 22);
            this.lblManager.Text = "Stock Check";
            this.lblManager.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 32);
            this.label1.Text = "Warehouse Management";
            // 
            // lblInput
            // 
            this.lblInput.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblInput.Location = new System.Drawing.Point(2, 299);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(135, 20);
            this.lblInput.TabIndex = 14;
            this.lblInput.Text = "#Input Method";
            this.lblInput.Click += new System.EventHandler(this.lblInput_Click);
            // 
            // lblExit
            // 
            this.lblExit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblExit.Location = new System.Drawing.Point(108, 299);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(129, 20);
            this.lblExit.TabIndex = 15;
            this.lblExit.Text = "F7 Exit";
            this.lblExit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblExit.Click += new System.EventHandler(this.lblExit_Click);
            // 
            // picBattery
            // 
            this.picBattery.Image = ((System.Drawing.Image)(resources.GetObject("picBattery.Image")));
            this.picBattery.Location = new System.Drawing.Point(204, 2);
            this.picBattery.Name = "picBattery";
            this.picBattery.Size = new System.Drawing.Size(33, 26);
            this.picBattery.Click += new System.EventHandler(this.picBattery_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 120000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMain
            // 
            this.AskBeforeClose = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.picBattery);
            this.Controls.Add(this.lblExit);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblManager);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.lblGetM);
            this.Controls.Add(this.lblGetN);
            this.Controls.Add(this.lblStopM);
            this.Controls.Add(this.lblStopN);
            this.Controls.Add(this.picCheck);
            this.Controls.Add(this.picGetN);
            this.Controls.Add(this.picStopN);
            this.Controls.Add(this.picManager);
            this.Controls.Add(this.picGetM);
            this.Controls.Add(this.picStopM);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Text = "FrmMain";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picStopM;
        private System.Windows.Forms.PictureBox picGetM;
        private System.Windows.Forms.PictureBox picManager;
        private System.Windows.Forms.PictureBox picCheck;
        private System.Windows.Forms.PictureBox picGetN;
        private System.Windows.Forms.PictureBox picStopN;
        private System.Windows.Forms.Label lblStopN;
        private System.Windows.Forms.Label lblStopM;
        private System.Windows.Forms.Label lblGetN;
        private System.Windows.Forms.Label lblGetM;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.Label lblManager;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lblInput;
        private System.Windows.Forms.LinkLabel lblExit;
        private System.Windows.Forms.PictureBox picBattery;
        private System.Windows.Forms.Timer timer1;
    }
}
