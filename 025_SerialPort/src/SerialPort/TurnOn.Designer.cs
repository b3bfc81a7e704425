namespace SerialPort
{
    partial class TurnOn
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
            this.buttonOff = new System.Windows.Forms.Button();
            this.btnEnOn = new System.Windows.Forms.Button();
            this.btn5On = new System.Windows.Forms.Button();
            this.btn5Off = new System.Windows.Forms.Button();
            this.btn3On = new System.Windows.Forms.Button();
            this.btn3Off = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEnOnNew = new System.Windows.Forms.Button();
            this.buttonOff_New = new System.Windows.Forms.Button();
            this.btn5On_New = new System.Windows.Forms.Button();
            this.btn5Off_New = new System.Windows.Forms.Button();
            this.btn3On_New = new System.Windows.Forms.Button();
            this.btn3Off_New = new System.Windows.Forms.Button();
            this.VTAT_ON = new System.Windows.Forms.Button();
            this.VTAToff = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOff
            // 
            this.buttonOff.Location = new System.Drawing.Point(124, 21);
            this.buttonOff.Name = "buttonOff";
            this.buttonOff.Size = new System.Drawing.Size(87, 27);
            this.buttonOff.TabIndex = 5;
            this.buttonOff.Text = "EN  OFF";
            this.buttonOff.Click += new System.EventHandler(this.buttonOff_Click);
            // 
            // btnEnOn
            // 
            this.btnEnOn.Location = new System.Drawing.Point(16, 21);
            this.btnEnOn.Name = "btnEnOn";
            this.btnEnOn.Size = new System.Drawing.Size(87, 27);
            this.btnEnOn.TabIndex = 4;
            this.btnEnOn.Text = "EN ON";
            this.btnEnOn.Click += new System.EventHandler(this.btnEnOn_Click);
            // 
            // btn5On
            // 
            this.btn5On.Location = new System.Drawing.Point(16, 49);
            this.btn5On.Name = "btn5On";
            this.btn5On.Size = new System.Drawing.Size(87, 26);
            this.btn5On.TabIndex = 6;
            this.btn5On.Text = "+5V ON";
            this.btn5On.Click += new System.EventHandler(this.btn5On_Click);
            // 
            // btn5Off
            // 
            this.btn5Off.Location = new System.Drawing.Point(124, 49);
            this.btn5Off.Name = "btn5Off";
            this.btn5Off.Size = new System.Drawing.Size(87, 26);
            this.btn5Off.TabIndex = 7;
            this.btn5Off.Text = "+5V OFF";
            this.btn5Off.Click += new System.EventHandler(this.btn5Off_Click);
            // 
            // btn3On
            // 
            this.btn3On.Location = new System.Drawing.Point(16, 77);
            this.btn3On.Name = "btn3On";
            this.btn3On.Size = new System.Drawing.Size(87, 26);
            this.btn3On.TabIndex = 8;
            this.btn3On.Text = "+3.3V ON";
            this.btn3On.Click += new System.EventHandler(this.btn3On_Click);
            // 
            // btn3Off
            // 
            this.btn3Off.Location = new System.Drawing.Point(124, 77);
            this.btn3Off.Name = "btn3Off";
            this.btn3Off.Size = new System.Drawing.Size(87, 26);
            this.btn3Off.TabIndex = 9;
            this.btn3Off.Text = "+3.3V OFF";
            this.btn3Off.Click += new System.EventHandler(this.btn3Off_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(16, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "The old version";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(1, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 3);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(16, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "The new version";
            // 
            // btnEnOnNew
            // 
            this.btnEnOnNew.Location = new System.Drawing.Point(16, 128);
            this.btnEnOnNew.Name = "btnEnOnNew";
            this.btnEnOnNew.Size = new System.Drawing.Size(87, 26);
            this.btnEnOnNew.TabIndex = 13;
            this.btnEnOnNew.Text = "EN ON";
            this.btnEnOnNew.Click += new System.EventHandler(this.btnEnOnNew_Click);
            // 
            // buttonOff_New
            // 
            this.buttonOff_New.Location = new System.Drawing.Point(124, 128);
            this.buttonOff_New.Name = "buttonOff_New";
            this.buttonOff_New.Size = new System.Drawing.Size(87, 26);
            this.buttonOff_New.TabIndex = 14;
            this.buttonOff_New.Text = "EN OFF";
            this.buttonOff_New.Click += new System.EventHandler(this.buttonOff_New_Click);
            // 
            // btn5On_New
            // 
            this.btn5On_New.Location = new System.Drawing.Point(16, 156);
            this.btn5On_New.Name = "btn5On_New";
            this.btn5On_New.Size = new System.Drawing.Size(87, 26);
            this.btn5On_New.TabIndex = 15;
            this.btn5On_New.Text = "+5V ON";
            this.btn5On_New.Click += new System.EventHandler(this.btn5On_New_Click);
            // 
            // btn5Off_New
            // 
            this.btn5Off_New.Location = new System.Drawing.Point(124, 156);
            this.btn5Off_New.Name = "btn5Off_New";
            this.btn5Off_New.Size = new System.Drawing.Size(87, 26);
            this.btn5Off_New.TabIndex = 16;
            this.btn5Off_New.Text = "+5V OFF";
            this.btn5Off_New.Click += new System.EventHandler(this.btn5Off_New_Click);
            // 
            // btn3On_New
            // 
            this.btn3On_New.Location = new System.Drawing.Point(16, 184);
            this.btn3On_New.Name = "btn3On_New";
            this.btn3On_New.Size = new System.Drawing.Size(87, 26);
            this.btn3On_New.TabIndex = 17;
            this.btn3On_New.Text = "+3.3V ON";
            this.btn3On_New.Click += new System.EventHandler(this.btn3On_New_Click);
            // 
            // btn3Off_New
            // 
            this.btn3Off_New.Location = new System.Drawing.Point(124, 185);
            this.btn3Off_New.Name = "btn3Off_New";
            this.btn3Off_New.Size = new System.Drawing.Size(87, 26);
            this.btn3Off_New.TabIndex = 18;
            this.btn3Off_New.Text = "+3.3V OFF";
            this.btn3Off_New.Click += new System.EventHandler(this.btn3Off_New_Click);
            // 
            // VTAT_ON
            // 
            this.VTAT_ON.Location = new System.Drawing.Point(16, 213);
            this.VTAT_ON.Name = "VTAT_ON";
            this.VTAT_ON.Size = new System.Drawing.Size(87, 26);
            this.VTAT_ON.TabIndex = 19;
            this.VTAT_ON.Text = "VBAT ON";
            this.VTAT_ON.Visible = false;
            this.VTAT_ON.Click += new System.EventHandler(this.VTAT_ON_Click);
            // 
            // VTAToff
            // 
            this.VTAToff.Location = new System.Drawing.Point(124, 213);
            this.VTAToff.Name = "VTAToff";
            this.VTAToff.Size = new System.Drawing.Size(87, 26);
            this.VTAToff.TabIndex = 20;
            this.VTAToff.Text = "VBAT OFF";
            this.VTAToff.Visible = false;
            this.VTAToff.Click += new System.EventHandler(this.VTAToff_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            this.label4.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(16, 242);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 28);
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TurnOn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.VTAToff);
            this.Controls.Add(this.VTAT_ON);
            this.Controls.Add(this.btn3Off_New);
            this.Controls.Add(this.btn3On_New);
            this.Controls.Add(this.btn5Off_New);
            this.Controls.Add(this.btn5On_New);
            this.Controls.Add(this.buttonOff_New);
            this.Controls.Add(this.btnEnOn);
            this.Controls.Add(this.btnEnOnNew);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn3Off);
            this.Controls.Add(this.btn3On);
            this.Controls.Add(this.btn5Off);
            this.Controls.Add(this.btn5On);
            this.Controls.Add(this.buttonOff);
            this.Name = "TurnOn";
            this.Text = "power switch";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOff;
        private System.Windows.Forms.Button btnEnOn;
        private System.Windows.Forms.Button btn5On;
        private System.Windows.Forms.Button btn5Off;
        private System.Windows.Forms.Button btn3On;
        private System.Windows.Forms.Button btn3Off;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnEnOnNew;
        private System.Windows.Forms.Button buttonOff_New;
        private System.Windows.Forms.Button btn5On_New;
        private System.Windows.Forms.Button btn5Off_New;
        private System.Windows.Forms.Button btn3On_New;
        private System.Windows.Forms.Button btn3Off_New;
        private System.Windows.Forms.Button VTAT_ON;
        private System.Windows.Forms.Button VTAToff;
        private System.Windows.Forms.Label label4;













    }
}
