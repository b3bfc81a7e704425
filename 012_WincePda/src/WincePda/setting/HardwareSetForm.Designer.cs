namespace WincePda.setting
{
    partial class HardwareSetForm
    {
        private System.Windows.Forms.CheckBox chb_1D;
        private System.Windows.Forms.CheckBox chb_2D;
        private System.Windows.Forms.CheckBox chb_14443A;
        private System.Windows.Forms.CheckBox chb_15693;
        private System.Windows.Forms.CheckBox chb_LF;
        private System.Windows.Forms.CheckBox checkBoxgprs;
        private System.Windows.Forms.CheckBox chb_Gps;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chb_UHF;
        private System.Windows.Forms.CheckBox chb_Psam;
        private System.Windows.Forms.CheckBox chb_Came;
        private System.Windows.Forms.CheckBox chb_Wifi;
        private System.Windows.Forms.CheckBox chb_Bluetooth;
        private System.Windows.Forms.CheckBox chb_Finger;
        private System.Windows.Forms.CheckBox chb_2D_soft;
        private System.Windows.Forms.CheckBox chb_14443B;
        private System.Windows.Forms.Label lblRFID;
        private System.Windows.Forms.Label lblNetWork;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.ComboBox comboBox_gprs;
        private System.Windows.Forms.CheckBox chb_Light;
        private System.Windows.Forms.CheckBox chb_Print;
        private System.Windows.Forms.CheckBox chb_Keyboard;
        private System.Windows.Forms.Label lblKeyboard;
        private System.Windows.Forms.ComboBox cmbGPS;
        private System.Windows.Forms.CheckBox chkInfrared;
        private System.Windows.Forms.ComboBox cmbLF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_AGPS_;
        

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chb_1D = new System.Windows.Forms.CheckBox();
            this.chb_2D = new System.Windows.Forms.CheckBox();
            this.chb_14443A = new System.Windows.Forms.CheckBox();
            this.chb_15693 = new System.Windows.Forms.CheckBox();
            this.chb_LF = new System.Windows.Forms.CheckBox();
            this.checkBoxgprs = new System.Windows.Forms.CheckBox();
            this.chb_Gps = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chb_UHF = new System.Windows.Forms.CheckBox();
            this.chb_Psam = new System.Windows.Forms.CheckBox();
            this.chb_Came = new System.Windows.Forms.CheckBox();
            this.chb_Wifi = new System.Windows.Forms.CheckBox();
            this.chb_Bluetooth = new System.Windows.Forms.CheckBox();
            this.chb_Finger = new System.Windows.Forms.CheckBox();
            this.chb_2D_soft = new System.Windows.Forms.CheckBox();
            this.chb_14443B = new System.Windows.Forms.CheckBox();
            this.lblRFID = new System.Windows.Forms.Label();
            this.lblNetWork = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.comboBox_gprs = new System.Windows.Forms.ComboBox();
            this.chb_Light = new System.Windows.Forms.CheckBox();
            this.chb_Print = new System.Windows.Forms.CheckBox();
            this.chb_Keyboard = new System.Windows.Forms.CheckBox();
            this.lblKeyboard = new System.Windows.Forms.Label();
            this.cmbGPS = new System.Windows.Forms.ComboBox();
            this.chkInfrared = new System.Windows.Forms.CheckBox();
            this.cmbLF = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_AGPS_ = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chb_1D
            // 
            this.chb_1D.Location = new System.Drawing.Point(12, 42);
            this.chb_1D.Name = "chb_1D";
            this.chb_1D.Size = new System.Drawing.Size(123, 20);
            this.chb_1D.TabIndex = 1;
            this.chb_1D.Text = "一维条码";
            this.chb_1D.CheckStateChanged += new System.EventHandler(this.checkBox1D_CheckStateChanged);
            // 
            // chb_2D
            // 
            this.chb_2D.Location = new System.Drawing.Point(12, 60);
            this.chb_2D.Name = "chb_2D";
            this.chb_2D.Size = new System.Drawing.Size(123, 20);
            this.chb_2D.TabIndex = 2;
            this.chb_2D.Text = "二维条码";
            this.chb_2D.CheckStateChanged += new System.EventHandler(this.checkBox2D_CheckStateChanged);
            // 
            // chb_14443A
            // 
            this.chb_14443A.Location = new System.Drawing.Point(12, 143);
            this.chb_14443A.Name = "chb_14443A";
            this.chb_14443A.Size = new System.Drawing.Size(77, 20);
            this.chb_14443A.TabIndex = 3;
            this.chb_14443A.Text = "14443A";
            this.chb_14443A.CheckStateChanged += new System.EventHandler(this.checkBox14443A_CheckStateChanged);
            // 
            // chb_15693
            // 
            this.chb_15693.Location = new System.Drawing.Point(12, 178);
            this.chb_15693.Name = "chb_15693";
            this.chb_15693.Size = new System.Drawing.Size(77, 20);
            this.chb_15693.TabIndex = 4;
            this.chb_15693.Text = "15693";
            this.chb_15693.CheckStateChanged += new System.EventHandler(this.checkBox15693_CheckStateChanged);
            // 
            // chb_LF
            // 
            this.chb_LF.Location = new System.Drawing.Point(12, 121);
            this.chb_LF.Name = "chb_LF";
            this.chb_LF.Size = new System.Drawing.Size(64, 20);
            this.chb_LF.TabIndex = 5;
            this.chb_LF.CheckStateChanged += new System.EventHandler(this.checkBox125K_CheckStateChanged);
            // 
            // checkBoxgprs
            // 
            this.checkBoxgprs.Location = new System.Drawing.Point(119, 61);
            this.checkBoxgprs.Name = "checkBoxgprs";
            this.checkBoxgprs.Size = new System.Drawing.Size(62, 20);
            this.checkBoxgprs.TabIndex = 6;
            // 
            // chb_Gps
            // 
            this.chb_Gps.Location = new System.Drawing.Point(120, 124);
            this.chb_Gps.Name = "chb_Gps";
            this.chb_Gps.Size = new System.Drawing.Size(76, 20);
            this.chb_Gps.TabIndex = 7;
            this.chb_Gps.CheckStateChanged += new System.EventHandler(this.chb_Gps_CheckStateChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(178, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(29, 20);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCancel.Location = new System.Drawing.Point(211, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(26, 20);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "X";
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // chb_UHF
            // 
            this.chb_UHF.Location = new System.Drawing.Point(12, 198);
            this.chb_UHF.Name = "chb_UHF";
            this.chb_UHF.Size = new System.Drawing.Size(89, 20);
            this.chb_UHF.TabIndex = 10;
            this.chb_UHF.Text = "超高频";
            this.chb_UHF.CheckStateChanged += new System.EventHandler(this.checkBoxUHF_CheckStateChanged);
            // 
            // chb_Psam
            // 
            this.chb_Psam.Location = new System.Drawing.Point(120, 144);
            this.chb_Psam.Name = "chb_Psam";
            this.chb_Psam.Size = new System.Drawing.Size(111, 20);
            this.chb_Psam.TabIndex = 11;
            this.chb_Psam.Text = "PSAM";
            // 
            // chb_Came
            // 
            this.chb_Came.Location = new System.Drawing.Point(120, 162);
            this.chb_Came.Name = "chb_Came";
            this.chb_Came.Size = new System.Drawing.Size(115, 20);
            this.chb_Came.TabIndex = 14;
            this.chb_Came.Text = "摄像头";
            // 
            // chb_Wifi
            // 
            this.chb_Wifi.Location = new System.Drawing.Point(119, 41);
            this.chb_Wifi.Name = "chb_Wifi";
            this.chb_Wifi.Size = new System.Drawing.Size(77, 20);
            this.chb_Wifi.TabIndex = 15;
            this.chb_Wifi.Text = "WIFI";
            // 
            // chb_Bluetooth
            // 
            this.chb_Bluetooth.Location = new System.Drawing.Point(119, 85);
            this.chb_Bluetooth.Name = "chb_Bluetooth";
            this.chb_Bluetooth.Size = new System.Drawing.Size(101, 20);
            this.chb_Bluetooth.TabIndex = 16;
            this.chb_Bluetooth.Text = "蓝牙";
            // 
            // chb_Finger
            // 
            this.chb_Finger.Location = new System.Drawing.Point(120, 199);
            this.chb_Finger.Name = "chb_Finger";
            this.chb_Finger.Size = new System.Drawing.Size(117, 20);
            this.chb_Finger.TabIndex = 17;
            this.chb_Finger.Text = "指纹";
            this.chb_Finger.CheckStateChanged += new System.EventHandler(this.checkBoxFinger_CheckStateChanged);
            // 
            // chb_2D_soft
            // 
            this.chb_2D_soft.Location = new System.Drawing.Point(12, 80);
            this.chb_2D_soft.Name = "chb_2D_soft";
            this.chb_2D_soft.Size = new System.Drawing.Size(123, 20);
            this.chb_2D_soft.TabIndex = 18;
            this.chb_2D_soft.Text = "二维条码S";
            this.chb_2D_soft.CheckStateChanged += new System.EventHandler(this.checkBox2D_soft_CheckStateChanged);
            // 
            // chb_14443B
            // 
            this.chb_14443B.Location = new System.Drawing.Point(12, 161);
            this.chb_14443B.Name = "chb_14443B";
            this.chb_14443B.Size = new System.Drawing.Size(77, 20);
            this.chb_14443B.TabIndex = 20;
            this.chb_14443B.Text = "14443B";
            this.chb_14443B.CheckStateChanged += new System.EventHandler(this.checkBox14443B_CheckStateChanged);
            // 
            // lblRFID
            // 
            this.lblRFID.ForeColor = System.Drawing.Color.IndianRed;
            this.lblRFID.Location = new System.Drawing.Point(15, 104);
            this.lblRFID.Name = "lblRFID";
            this.lblRFID.Size = new System.Drawing.Size(74, 20);
            this.lblRFID.Text = "RFID:";
            // 
            // lblNetWork
            // 
            this.lblNetWork.ForeColor = System.Drawing.Color.IndianRed;
            this.lblNetWork.Location = new System.Drawing.Point(123, 24);
            this.lblNetWork.Name = "lblNetWork";
            this.lblNetWork.Size = new System.Drawing.Size(108, 20);
            this.lblNetWork.Text = "网络通讯:";
            // 
            // lblOther
            // 
            this.lblOther.ForeColor = System.Drawing.Color.IndianRed;
            this.lblOther.Location = new System.Drawing.Point(119, 105);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(97, 20);
            this.lblOther.Text = "其他功能:";
            // 
            // lblBarcode
            // 
            this.lblBarcode.ForeColor = System.Drawing.Color.IndianRed;
            this.lblBarcode.Location = new System.Drawing.Point(16, 24);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(73, 20);
            this.lblBarcode.Text = "条码:";
            // 
            // comboBox_gprs
            // 
            this.comboBox_gprs.Items.Add("GPRS");
            this.comboBox_gprs.Location = new System.Drawing.Point(141, 60);
            this.comboBox_gprs.Name = "comboBox_gprs";
            this.comboBox_gprs.Size = new System.Drawing.Size(79, 23);
            this.comboBox_gprs.TabIndex = 21;
            // 
            // chb_Light
            // 
            this.chb_Light.Location = new System.Drawing.Point(196, 275);
            this.chb_Light.Name = "chb_Light";
            this.chb_Light.Size = new System.Drawing.Size(114, 20);
            this.chb_Light.TabIndex = 27;
            this.chb_Light.Text = "照明灯";
            this.chb_Light.Visible = false;
            // 
            // chb_Print
            // 
            this.chb_Print.Location = new System.Drawing.Point(120, 180);
            this.chb_Print.Name = "chb_Print";
            this.chb_Print.Size = new System.Drawing.Size(117, 20);
            this.chb_Print.TabIndex = 33;
            this.chb_Print.Text = "打印";
            // 
            // chb_Keyboard
            // 
            this.chb_Keyboard.ForeColor = System.Drawing.Color.Black;
            this.chb_Keyboard.Location = new System.Drawing.Point(11, 249);
            this.chb_Keyboard.Name = "chb_Keyboard";
            this.chb_Keyboard.Size = new System.Drawing.Size(139, 15);
            this.chb_Keyboard.TabIndex = 45;
            this.chb_Keyboard.Text = "全键盘";
            // 
            // lblKeyboard
            // 
            this.lblKeyboard.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKeyboard.Location = new System.Drawing.Point(15, 229);
            this.lblKeyboard.Name = "lblKeyboard";
            this.lblKeyboard.Size = new System.Drawing.Size(144, 17);
            this.lblKeyboard.Text = "键盘:";
            // 
            // cmbGPS
            // 
            this.cmbGPS.Items.Add("GPS");
            this.cmbGPS.Items.Add("BD");
            this.cmbGPS.Location = new System.Drawing.Point(141, 123);
            this.cmbGPS.Name = "cmbGPS";
            this.cmbGPS.Size = new System.Drawing.Size(50, 23);
            this.cmbGPS.TabIndex = 48;
            this.cmbGPS.SelectedIndexChanged += new System.EventHandler(this.cmbGPS_SelectedIndexChanged);
            // 
            // chkInfrared
            // 
            this.chkInfrared.Location = new System.Drawing.Point(120, 218);
            this.chkInfrared.Name = "chkInfrared";
            this.chkInfrared.Size = new System.Drawing.Size(118, 20);
            this.chkInfrared.TabIndex = 55;
            this.chkInfrared.Text = "红外";
            // 
            // cmbLF
            // 
            this.cmbLF.Items.Add("LF_125K");
            this.cmbLF.Items.Add("LF_134K");
            this.cmbLF.Location = new System.Drawing.Point(33, 122);
            this.cmbLF.Name = "cmbLF";
            this.cmbLF.Size = new System.Drawing.Size(77, 23);
            this.cmbLF.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 20);
            this.label1.Text = "硬件配置 V1.02";
            // 
            // chk_AGPS_
            // 
            this.chk_AGPS_.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chk_AGPS_.Location = new System.Drawing.Point(190, 119);
            this.chk_AGPS_.Name = "chk_AGPS_";
            this.chk_AGPS_.Size = new System.Drawing.Size(60, 30);
            this.chk_AGPS_.TabIndex = 62;
            this.chk_AGPS_.Text = "AGPS";
            this.chk_AGPS_.Visible = false;
            this.chk_AGPS_.CheckStateChanged += new System.EventHandler(this.chk_AGPS__CheckStateChanged);
            // 
            // HardwareSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.cmbGPS);
            this.Controls.Add(this.chk_AGPS_);
            this.Controls.Add(this.comboBox_gprs);
            this.Controls.Add(this.checkBoxgprs);
            this.Controls.Add(this.chb_Bluetooth);
            this.Controls.Add(this.chb_Wifi);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chb_2D_soft);
            this.Controls.Add(this.chb_2D);
            this.Controls.Add(this.chb_1D);
            this.Controls.Add(this.cmbLF);
            this.Controls.Add(this.chb_Print);
            this.Controls.Add(this.chb_Psam);
            this.Controls.Add(this.chkInfrared);
            this.Controls.Add(this.chb_Finger);
            this.Controls.Add(this.chb_Gps);
            this.Controls.Add(this.chb_LF);
            this.Controls.Add(this.lblKeyboard);
            this.Controls.Add(this.chb_Keyboard);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.lblNetWork);
            this.Controls.Add(this.lblRFID);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.chb_14443B);
            this.Controls.Add(this.chb_15693);
            this.Controls.Add(this.chb_Came);
            this.Controls.Add(this.chb_UHF);
            this.Controls.Add(this.chb_14443A);
            this.Controls.Add(this.chb_Light);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardwareSetForm";
            this.Text = "请选择设备的配置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HardwareSetForm_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
