/*
 * Shows a dialog of checkboxes, one per hardware module, and saves the ticked set to the XML
 * config file behind CE_APP.clsXMl. The constructor loads localized texts, writes two registry
 * DWORDs and adjusts options for the device type. FormSet_Load then replaces those defaults with
 * whatever the existing file lists. CheckStateChanged and Click handlers keep related boxes
 * mutually exclusive. The strings buttonOK_Click passes as the second argument of AddXmlNode are
 * the keys SetModule matches on reload, so renaming one side breaks the round trip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WincePda.Chinese;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using PDA_Common;
using Repository;
using ModelForUI.Main;
using PDA_Controls;


namespace WincePda.setting
{
    public class FormSet : Form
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
        private System.Windows.Forms.Label lblFingerprint;
        private System.Windows.Forms.Label lblNetWork;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.ComboBox comboBox_gprs;
        private System.Windows.Forms.CheckBox chb_Light;
        private System.Windows.Forms.CheckBox chb_Print;
        private System.Windows.Forms.CheckBox AGPS;
        private System.Windows.Forms.CheckBox checkBox1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaced in the constructor by the model from ModelAdapter; its string fields supply
        /// both control texts and some of the labels written into the config file.
        /// </summary>
        m_fmFormSet ui = new ModelForUI.Main.m_fmFormSet();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with Chinese default texts, most of which SetControlsLanguage
        /// overwrites. The combo starts with only "GPRS", so index 0 always exists. Wifi starts
        /// ticked, while AGPS and checkBox1 start hidden.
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
            this.lblFingerprint = new System.Windows.Forms.Label();
            this.lblNetWork = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.comboBox_gprs = new System.Windows.Forms.ComboBox();
            this.chb_Light = new System.Windows.Forms.CheckBox();
            this.chb_Print = new System.Windows.Forms.CheckBox();
            this.AGPS = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chb_1D
            // 
            this.chb_1D.Location = new System.Drawing.Point(12, 23);
            this.chb_1D.Name = "chb_1D";
            this.chb_1D.Size = new System.Drawing.Size(95, 20);
            this.chb_1D.TabIndex = 1;
            this.chb_1D.Text = "一维条码";
            this.chb_1D.CheckStateChanged += new System.EventHandler(this.checkBox1D_CheckStateChanged);
            // 
            // chb_2D
            // 
            this.chb_2D.Location = new System.Drawing.Point(12, 43);
            this.chb_2D.Name = "chb_2D";
            this.chb_2D.Size = new System.Drawing.Size(95, 20);
            this.chb_2D.TabIndex = 2;
            this.chb_2D.Text = "二维条码";
            this.chb_2D.CheckStateChanged += new System.EventHandler(this.checkBox2D_CheckStateChanged);
            // 
            // chb_14443A
            // 
            this.chb_14443A.Location = new System.Drawing.Point(12, 123);
            this.chb_14443A.Name = "chb_14443A";
            this.chb_14443A.Size = new System.Drawing.Size(77, 20);
            this.chb_14443A.TabIndex = 3;
            this.chb_14443A.Text = "14443A";
            this.chb_14443A.CheckStateChanged += new System.EventHandler(this.checkBox14443A_CheckStateChanged);
            // 
            // chb_15693
            // 
            this.chb_15693.Location = new System.Drawing.Point(12, 163);
            this.chb_15693.Name = "chb_15693";
            this.chb_15693.Size = new System.Drawing.Size(77, 20);
            this.chb_15693.TabIndex = 4;
            this.chb_15693.Text = "15693";
            this.chb_15693.CheckStateChanged += new System.EventHandler(this.checkBox15693_CheckStateChanged);
            // 
            // chb_LF
            // 
            this.chb_LF.Location = new System.Drawing.Point(12, 103);
            this.chb_LF.Name = "chb_LF";
            this.chb_LF.Size = new System.Drawing.Size(64, 20);
            this.chb_LF.TabIndex = 5;
            this.chb_LF.Text = "LF";
            this.chb_LF.CheckStateChanged += new System.EventHandler(this.checkBox125K_CheckStateChanged);
            // 
            // checkBoxgprs
            // 
            this.checkBoxgprs.Location = new System.Drawing.Point(119, 43);
            this.checkBoxgprs.Name = "checkBoxgprs";
            this.checkBoxgprs.Size = new System.Drawing.Size(62, 20);
            this.checkBoxgprs.TabIndex = 6;
            // 
            // chb_Gps
            // 
            this.chb_Gps.Location = new System.Drawing.Point(120, 103);
            this.chb_Gps.Name = "chb_Gps";
            this.chb_Gps.Size = new System.Drawing.Size(96, 20);
            this.chb_Gps.TabIndex = 7;
            this.chb_Gps.Text = "GPS";
            this.chb_Gps.Click += new System.EventHandler(this.chb_Gps_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(94, 241);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 26);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCancel.Location = new System.Drawing.Point(165, 241);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 26);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // chb_UHF
            // 
            this.chb_UHF.Location = new System.Drawing.Point(12, 183);
            this.chb_UHF.Name = "chb_UHF";
            this.chb_UHF.Size = new System.Drawing.Size(89, 20);
            this.chb_UHF.TabIndex = 10;
            this.chb_UHF.Text = "超高频";
            this.chb_UHF.CheckStateChanged += new System.EventHandler(this.checkBoxUHF_CheckStateChanged);
            // 
            // chb_Psam
            // 
            this.chb_Psam.Location = new System.Drawing.Point(120, 123);
            this.chb_Psam.Name = "chb_Psam";
            this.chb_Psam.Size = new System.Drawing.Size(111, 20);
            this.chb_Psam.TabIndex = 11;
            this.chb_Psam.Text = "PSAM";
            // 
            // chb_Came
            // 
            this.chb_Came.Location = new System.Drawing.Point(120, 143);
            this.chb_Came.Name = "chb_Came";
            this.chb_Came.Size = new System.Drawing.Size(96, 20);
            this.chb_Came.TabIndex = 14;
            this.chb_Came.Text = "摄像头";
            // 
            // chb_Wifi
            // 
            this.chb_Wifi.Checked = true;
            this.chb_Wifi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_Wifi.Location = new System.Drawing.Point(119, 22);
            this.chb_Wifi.Name = "chb_Wifi";
            this.chb_Wifi.Size = new System.Drawing.Size(77, 20);
            this.chb_Wifi.TabIndex = 15;
            this.chb_Wifi.Text = "WIFI";
            // 
            // chb_Bluetooth
            // 
            this.chb_Bluetooth.Location = new System.Drawing.Point(119, 63);
            this.chb_Bluetooth.Name = "chb_Bluetooth";
            this.chb_Bluetooth.Size = new System.Drawing.Size(77, 20);
            this.chb_Bluetooth.TabIndex = 16;
            this.chb_Bluetooth.Text = "蓝牙";
            // 
            // chb_Finger
            // 
            this.chb_Finger.Location = new System.Drawing.Point(14, 223);
            this.chb_Finger.Name = "chb_Finger";
            this.chb_Finger.Size = new System.Drawing.Size(100, 20);
            this.chb_Finger.TabIndex = 17;
            this.chb_Finger.Text = "指纹";
            this.chb_Finger.CheckStateChanged += new System.EventHandler(this.checkBoxFinger_CheckStateChanged);
            // 
            // chb_2D_soft
            // 
            this.chb_2D_soft.Location = new System.Drawing.Point(12, 63);
            this.chb_2D_soft.Name = "chb_2D_soft";
            this.chb_2D_soft.Size = new System.Drawing.Size(101, 20);
            this.chb_2D_soft.TabIndex = 18;
            this.chb_2D_soft.Text = "二维条码S";
            this.chb_2D_soft.CheckStateChanged += new System.EventHandler(this.checkBox2D_soft_CheckStateChanged);
            // 
            // chb_14443B
            // 
            this.chb_14443B.Location = new System.Drawing.Point(12, 143);
            this.chb_14443B.Name = "chb_14443B";
            this.chb_14443B.Size = new System.Drawing.Size(77, 20);
            this.chb_14443B.TabIndex = 20;
            this.chb_14443B.Text = "14443B";
            this.chb_14443B.CheckStateChanged += new System.EventHandler(this.checkBox14443B_CheckStateChanged);
            // 
            // lblRFID
            // 
            this.lblRFID.ForeColor = System.Drawing.Color.IndianRed;
            this.lblRFID.Location = new System.Drawing.Point(15, 83);
            this.lblRFID.Name = "lblRFID";
            this.lblRFID.Size = new System.Drawing.Size(74, 20);
            this.lblRFID.Text = "RFID:";
            // 
            // lblFingerprint
            // 
            this.lblFingerprint.ForeColor = System.Drawing.Color.IndianRed;
            this.lblFingerprint.Location = new System.Drawing.Point(16, 203);
            this.lblFingerprint.Name = "lblFingerprint";
            this.lblFingerprint.Size = new System.Drawing.Size(98, 20);
            this.lblFingerprint.Text = "指纹采集:";
            // 
            // lblNetWork
            // 
            this.lblNetWork.ForeColor = System.Drawing.Color.IndianRed;
            this.lblNetWork.Location = new System.Drawing.Point(123, 3);
            this.lblNetWork.Name = "lblNetWork";
            this.lblNetWork.Size = new System.Drawing.Size(108, 20);
            this.lblNetWork.Text = "网络通讯:";
            // 
            // lblOther
            // 
            this.lblOther.ForeColor = System.Drawing.Color.IndianRed;
            this.lblOther.Location = new System.Drawing.Point(119, 83);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(97, 20);
            this.lblOther.Text = "其他功能:";
            // 
            // lblBarcode
            // 
            this.lblBarcode.ForeColor = System.Drawing.Color.IndianRed;
            this.lblBarcode.Location = new System.Drawing.Point(16, 3);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(73, 20);
            this.lblBarcode.Text = "条码:";
            // 
            // comboBox_gprs
            // 
            this.comboBox_gprs.Items.Add("GPRS");
            this.comboBox_gprs.Location = new System.Drawing.Point(141, 40);
            this.comboBox_gprs.Name = "comboBox_gprs";
            this.comboBox_gprs.Size = new System.Drawing.Size(94, 23);
            this.comboBox_gprs.TabIndex = 21;
            // 
            // chb_Light
            // 
            this.chb_Light.Location = new System.Drawing.Point(120, 163);
            this.chb_Light.Name = "chb_Light";
            this.chb_Light.Size = new System.Drawing.Size(100, 20);
            this.chb_Light.TabIndex = 27;
            this.chb_Light.Text = "照明灯";
            // 
            // chb_Print
            // 
            this.chb_Print.Location = new System.Drawing.Point(120, 183);
            this.chb_Print.Name = "chb_Print";
            this.chb_Print.Size = new System.Drawing.Size(100, 20);
            this.chb_Print.TabIndex = 33;
            this.chb_Print.Text = "打印";
            // 
            // AGPS
            // 
            this.AGPS.Location = new System.Drawing.Point(175, 104);
            this.AGPS.Name = "AGPS";
            this.AGPS.Size = new System.Drawing.Size(100, 20);
            this.AGPS.TabIndex = 39;
            this.AGPS.Text = "AGPS";
            this.AGPS.Visible = false;
            this.AGPS.Click += new System.EventHandler(this.AGPS_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(119, 204);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(116, 20);
            this.checkBox1.TabIndex = 45;
            this.checkBox1.Text = "全键盘";
            this.checkBox1.Visible = false;
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.AGPS);
            this.Controls.Add(this.chb_Print);
            this.Controls.Add(this.chb_Light);
            this.Controls.Add(this.comboBox_gprs);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.lblNetWork);
            this.Controls.Add(this.lblFingerprint);
            this.Controls.Add(this.lblRFID);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.chb_14443B);
            this.Controls.Add(this.chb_2D_soft);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chb_15693);
            this.Controls.Add(this.chb_Finger);
            this.Controls.Add(this.chb_Bluetooth);
            this.Controls.Add(this.chb_Wifi);
            this.Controls.Add(this.chb_Came);
            this.Controls.Add(this.chb_Psam);
            this.Controls.Add(this.chb_UHF);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chb_Gps);
            this.Controls.Add(this.checkBoxgprs);
            this.Controls.Add(this.chb_LF);
            this.Controls.Add(this.chb_14443A);
            this.Controls.Add(this.chb_2D);
            this.Controls.Add(this.chb_1D);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSet";
            this.Text = "请选择设备的配置";
            this.Load += new System.EventHandler(this.FormSet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSet_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent must run first because every later step touches the controls.
        /// readTypeEnable runs last, so the items it appends land after "GPRS" at index 0. The bool
        /// results of the two registry writes are ignored.
        /// </summary>
        public FormSet()
        {
           
            InitializeComponent();

            ui = ModelAdapter.ToModel<ModelForUI.Main.m_fmFormSet>();

            SetControlsLanguage();
            ChangeControls_Size.SetControl_Point_Size(this);
            this.comboBox_gprs.SelectedIndex = 0;
            setWifiValue(65);
            setIEValue(0);
            readTypeEnable();
        }
        /// <summary>
        /// Only these controls get localized text; the RFID standards, LF, WIFI, GPS, PSAM and AGPS
        /// keep their designer captions.
        /// </summary>
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.lblBarcode.Text = ui.lblBarcode;
            this.chb_1D.Text = ui.chb_1D;
            this.chb_2D.Text = ui.chb_2D;
            this.chb_2D_soft.Text = ui.chb_2D_soft;
            this.lblNetWork.Text = ui.lblNetWork;
            this.chb_Bluetooth.Text = ui.chb_Bluetooth;
            this.chb_UHF.Text = ui.chb_UHF;
            this.lblOther.Text = ui.lblOther;
            this.chb_Came.Text = ui.chb_Came;
            this.chb_Light.Text = ui.chb_Light;
            this.chb_Print.Text = ui.chb_Print;
            this.lblFingerprint.Text = ui.lblFingerprint;
            this.chb_Finger.Text = ui.chb_Finger;
            this.btnOK.Text = ui.btnOK;
            this.btnCancel.Text = ui.btnCancel;
        }
        /// <summary>
        /// The order of combo items sets the index mapping that buttonOK_Click and SetModule use.
        /// On PDA_2300 it is GPRS=0, CDMA=1, WCDMA=2, CDMA2000=3; on PDA_2100 only GPRS and CDMA
        /// exist; other types have only GPRS. The Checked defaults set here last only when no
        /// config file exists, because FormSet_Load clears every checkbox before reloading.
        /// </summary>
        private void readTypeEnable()
        {
            if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA_2100)
            {
                this.chb_Light.Enabled = false;
                this.chb_Print.Enabled = false;
                this.comboBox_gprs.Items.Add("CDMA");
            }
            else if(DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA_2200)
            {
                // A chained assignment that disables all six boxes at once. A disabled box can
                // still be ticked programmatically by SetModule.
                this.chb_Light.Enabled = this.chb_Finger.Enabled = this.chb_Gps.Enabled = this.chb_UHF.Enabled = this.chb_Print.Enabled = this.chb_LF.Enabled = false;
                this.chb_Bluetooth.Checked = true;
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA_2500)
            {
                this.chb_Light.Enabled = this.chb_Finger.Enabled = this.chb_UHF.Enabled = false;
                this.chb_2D.Enabled = false;
                this.chb_Bluetooth.Checked = true;
                // Moves the combo 15 pixels down for this model; only the Y coordinate changes.
                this.comboBox_gprs.Location = new Point(comboBox_gprs.Location.X, comboBox_gprs.Location.Y + 15);
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA_2300)
            {
                this.chb_2D.Enabled = false;
                this.chb_Wifi.Checked = this.chb_Bluetooth.Checked = true;
                this.chb_Print.Enabled = false;
                this.comboBox_gprs.Items.Add("CDMA");
                this.comboBox_gprs.Items.Add("WCDMA");
                this.comboBox_gprs.Items.Add("CDMA2000");
            }
            else
            {
            }
        }
        /// <summary>
        /// Rebuilds the config file from scratch in a fixed order, one AddXmlNode call per ticked
        /// box. If any call throws, later nodes are not written, so the file keeps only what was
        /// added before the failure; the error is shown and the dialog stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {           

            try
            {
                // checkBox1 is visible only when FormSet_Load revealed it, so only then is the
                // keyboard value written: 2 when ticked and 1 when not, the same values
                // ReadKeyboar is checked against.
                if (checkBox1.Visible)
                {
                    byte flag = (this.checkBox1.Checked) ? (byte)2 : (byte)1;
                    bool flag2 = DeviceInfo.HardwareInfo.WriteKeyboar(flag);
                }
                // Deleting first means boxes that are now unticked leave no stale nodes behind.
                if (File.Exists(CE_APP.clsXMl.fileName))
                {
                    File.Delete(CE_APP.clsXMl.fileName);
                }
                CE_APP.clsXMl.CreateXmlConfigFile("chinese");
                if (chb_Wifi.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("WIFI", "WIFI", 7);
                }
                if (chb_1D.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_1D, "1D", 1);
                }
                if (chb_2D.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_2D, "2D", 2);
                }
                // 2D and 2D_soft share the third argument 2. The exclusion handlers normally leave
                // at most one of 1D, 2D and 2D_soft ticked.
                if (this.chb_2D_soft.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_2D_soft, "2D_soft", 2);
                }
                // All high-frequency standards and LF share the third argument 3.
                if (chb_14443A.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("14443A", "HF_14443A", 3);
                }
                if (this.chb_14443B.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("14443B", "HF_14443B", 3);
                }
                if (chb_15693.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("15693", "HF_15693", 3);
                }
                if (this.chb_LF.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_LF, "LF", 3);
                }
                // The selected combo index picks both the node name and the Model value in
                // AppConfig.xml. For example, index 2 on a PDA_2300 writes the WCDMA node and sets
                // Model to "WCDMA". When the box is unticked, Model is overwritten with an empty
                // string and no network node is added.
                if (checkBoxgprs.Checked)
                {
                    if (this.comboBox_gprs.SelectedIndex == 0)
                    {
                        CE_APP.clsXMl.AddXmlNode("GPRS", "GPRS", 5);
                        XmlMng.Set("GPRS", "Model", "AppSettings", "AppConfig.xml");
                    }
                    else if (this.comboBox_gprs.SelectedIndex == 1)
                    {
                        CE_APP.clsXMl.AddXmlNode("CDMA", "CDMA", 5);
                        XmlMng.Set("CDMA", "Model", "AppSettings", "AppConfig.xml");
                    }
                    else if (this.comboBox_gprs.SelectedIndex == 2)
                    {
                        CE_APP.clsXMl.AddXmlNode("WCDMA", "WCDMA", 5);
                        XmlMng.Set("WCDMA", "Model", "AppSettings", "AppConfig.xml");
                    }
                    else if (this.comboBox_gprs.SelectedIndex == 3)
                    {
                        CE_APP.clsXMl.AddXmlNode("CDMA2000", "CDMA2000", 5);
                        XmlMng.Set("CDMA2000", "Model", "AppSettings", "AppConfig.xml");
                    }
                }
                else
                {
                    XmlMng.Set("", "Model", "AppSettings", "AppConfig.xml");
                }
                if (this.chb_Gps.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("GPS", "GPS", 6);
                }
                
                // AGPS writes a GPS node as well as an AGPS node. On reload, SetModule's GPS case
                // finds the AGPS node and restores the AGPS box instead of GPS.
                if (this.AGPS.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("GPS", "GPS", 6);
                    CE_APP.clsXMl.AddXmlNode("AGPS", "AGPS", 6);
                }
                if (this.chb_Psam.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode("Psam", "PSAM", 11);
                }
                if (chb_Came.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_Came, "Camera", 4);
                }
                if (this.chb_Bluetooth.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_Bluetooth, "BlueTooth", 8);
                }
             
                if (this.chb_Finger.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_Finger, "zhiwen", 10);
                }
                if (this.chb_UHF.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_UHF, "UHF", 9);
                }

                if (this.chb_Light.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_Light, "Light", 0);
                }
                if (this.chb_Print.Checked)
                {
                    CE_APP.clsXMl.AddXmlNode(ui.chb_Print, "Print", 12);
                }
                // Closes the form only after every node has been written; this line is skipped
                // when an exception occurs.
                GC.Collect();
                Close();

            }
            catch (Exception ex)
            {
                base.DialogResult = DialogResult.None;
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rejects n outside 0 to 100 with false and leaves the registry untouched. For example,
        /// 101 returns false, while 65 is stored as a DWORD named LowRssiThd. If the key does not
        /// exist, OpenSubKey returns null and the resulting exception is caught, so the method
        /// returns false.
        /// </summary>
        public bool setWifiValue(int n)
        {
            if (n > 100 | n < 0)
            {
                return false;
            }
            try
            {
                RegistryKey regkey;
                regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Comm\\JaguarGSP1\\Parms", true);
                regkey.SetValue("LowRssiThd", n, RegistryValueKind.DWord);
                regkey.Close();

                return true;
            }
            catch (System.Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// Writes n as a DWORD named "1407" under the fixed zone key and returns true when the
        /// write completes.
        /// </summary>
        public bool setIEValue(int n)
        {
            RegistryKey regkey;
            regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\3", true);
            regkey.SetValue("1407", n, RegistryValueKind.DWord);
            regkey.Close();

            return true;
        }
     
        /// <summary>
        /// Ticking one barcode type clears the other two; unticking changes nothing. The clears
        /// fire those boxes' own handlers, but those act only when their box becomes checked, so
        /// the handlers never loop.
        /// </summary>
        private void checkBox1D_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_1D.Checked)
            {
                this.chb_2D.Checked = false;
                this.chb_2D_soft.Checked = false; 
            }
        }

        private void checkBox2D_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_2D.Checked)
            {
                this.chb_1D.Checked = false;
                this.chb_2D_soft.Checked = false; 
            }
        }

        private void checkBox2D_soft_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_2D_soft.Checked)
            {
                this.chb_1D.Checked = false;
                this.chb_2D.Checked = false; 
            }
        }

        /// <summary>
        /// LF clears all three HF standards on every device type, while the HF handlers clear LF
        /// only outside PDA_2300. So on a PDA_2300, ticking LF and then 14443A leaves both ticked,
        /// but ticking 14443A and then LF leaves only LF.
        /// </summary>
        private void checkBox125K_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_LF.Checked)
            {
                this.chb_14443A.Checked = false;
                this.chb_14443B.Checked = false;
                this.chb_15693.Checked = false;
            }
        }

        /// <summary>
        /// On PDA_2300, 15693 can coexist with LF and UHF; on other devices, ticking it clears
        /// both.
        /// </summary>
        private void checkBox15693_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_15693.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.PDA_2300)
                {
                    this.chb_LF.Checked = false;
                    this.chb_UHF.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets only the dialog result; the config file and AppConfig.xml are left as they were.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void checkBox14443A_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_14443A.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.PDA_2300)
                {
                    this.chb_LF.Checked = false;
                    this.chb_UHF.Checked = false;
                }
            }
        }

        private void checkBox14443B_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_14443B.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.PDA_2300)
                {
                    this.chb_LF.Checked = false;
                    this.chb_UHF.Checked = false;
                }
            }
        }
        /// <summary>
        /// Outside PDA_2300, UHF excludes every HF standard and the fingerprint box. LF is not
        /// cleared, so UHF and LF may both stay ticked.
        /// </summary>
        private void checkBoxUHF_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_UHF.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.PDA_2300)
                {
                    this.chb_14443A.Checked = false;
                    this.chb_14443B.Checked = false;
                    this.chb_15693.Checked = false;
                    this.chb_Finger.Checked = false;
                }
            }
        }

        private void checkBoxFinger_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chb_Finger.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.PDA_2300)
                {
                    this.chb_UHF.Checked = false;
                }
            }
        }
        /// <summary>
        /// GPS and AGPS are kept mutually exclusive through Click handlers rather than
        /// CheckStateChanged.
        /// </summary>
        private void chb_Gps_Click(object sender, EventArgs e)
        {
            if (this.chb_Gps.Checked)
            {
                this.AGPS.Checked = false;
            }
        }

        private void AGPS_Click(object sender, EventArgs e)
        {
            if (this.AGPS.Checked)
            {
                this.chb_Gps.Checked = false;
            }

        }
        /// <summary>
        /// Runs after the constructor, so when a config file exists, the defaults from
        /// InitializeComponent and readTypeEnable are cleared first. The file alone then decides
        /// which boxes are ticked.
        /// </summary>
        private void FormSet_Load(object sender, EventArgs e)
        {
            if (File.Exists(CE_APP.clsXMl.fileName))
            {
                // All checkboxes are direct children of the form, so this single loop reaches
                // every one of them, including the hidden ones.
                foreach (Control control in base.Controls)
                {
                    if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = false;
                    }
                }
                // Items are applied in file order, and each SetModule tick fires the exclusion
                // handlers. For example, an LF item that follows an HF_14443A item unticks 14443A
                // again.
                XmlNode rootNode = CE_APP.clsXMl.GetRootNode();
                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    string nodeName;
                    if ((nodeName = node.Name) != null && nodeName == "Item")
                    {
                        try
                        {
                            // The module key is the text of the item's second child. An item with
                            // fewer children throws, and only that item is skipped.
                            string module = node.ChildNodes[1].InnerText.ToString();
                            this.SetModule(module);
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
            }


            // The keyboard box exists only for PDA_2100, and it is shown only when the OS string
            // contains the literal marker.
            if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA_2100)
            {
                if (DeviceInfo.CurrentLanguaeType != DeviceInfo.LanguageType.CN)
                {
                    this.checkBox1.Text = "All keyboard";
                }
                if (Win32.getOSstr().Contains("2015-01-30"))
                {
                    this.checkBox1.Visible = true;
                    int num = DeviceInfo.HardwareInfo.ReadKeyboar();
                    // A reading of 2 ticks the box and 1 leaves it unticked. Any other value
                    // replaces the caption with an error text and leaves the box unticked, yet
                    // buttonOK_Click will still write 1 for it.
                    if (num == 1 || num == 2)
                    {
                        if (num == 2)
                        {
                            this.checkBox1.Checked = true;
                        }
                    }
                    else
                    {
                        this.checkBox1.Text = "read key error";
                    }
                }
            }

        }

        /// <summary>
        /// KeyPreview is set, so the Down key reaches this handler even when a child control has
        /// focus. It is the only way to reveal AGPS apart from a saved AGPS node.
        /// </summary>
        private void FormSet_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Down)
            {
                this.AGPS.Visible = true;
            }
        }

        /// <summary>
        /// Maps a stored module key back to its control. Unknown keys, including "AGPS" itself,
        /// fall through and are ignored.
        /// </summary>
        private void SetModule(string module)
        {
            switch (module)
            {
                case "1D":
                    chb_1D.Checked = true;
                    return;
                case "2D":
                    chb_2D.Checked = true;
                    return;
                case "2D_soft":
                    chb_2D_soft.Checked = true;
                    return;
                case "WIFI":
                    chb_Wifi.Checked = true;
                    return;
                // Each network key ticks the shared network box and selects its combo index.
                // Indexes 1 to 3 exist only if readTypeEnable added those items for the current
                // device type.
                case "GPRS":
                    checkBoxgprs.Checked = true;
                    this.comboBox_gprs.SelectedIndex = 0;
                    return;
                case "CDMA":
                    checkBoxgprs.Checked = true;
                    this.comboBox_gprs.SelectedIndex = 1;
                    return;
                case "WCDMA":
                    checkBoxgprs.Checked = true;
                    this.comboBox_gprs.SelectedIndex = 2;
                    return;
                case "CDMA2000":
                    checkBoxgprs.Checked = true;
                    this.comboBox_gprs.SelectedIndex = 3;
                    return;
                case "BlueTooth":
                    chb_Bluetooth.Checked = true;
                    return;
                case "HF_14443A":
                    chb_14443A.Checked = true;
                    return;
                case "HF_14443B":
                    chb_14443B.Checked = true;
                    return;
                case "HF_15693":
                    chb_15693.Checked = true;
                    return;
                case "LF":
                    chb_LF.Checked = true;
                    return;
                case "UHF":
                    chb_UHF.Checked = true;
                    return;
                case "zhiwen":
                    chb_Finger.Checked = true;
                    return;
                // Scans the whole file for an item whose first child text is "AGPS". If one is
                // found, the hidden AGPS box is shown and ticked and GPS is unticked again. An
                // item without children throws here, and FormSet_Load's catch skips it.
                case "GPS":
                    chb_Gps.Checked = true;
                    XmlNode rootNode = CE_APP.clsXMl.GetRootNode();
                    foreach (XmlNode node in rootNode.ChildNodes)
                    {
                        if (node.ChildNodes[0].InnerText.ToString() == "AGPS")
                        {
                            this.AGPS.Visible = true;
                            this.AGPS.Checked = true;
                            this.chb_Gps.Checked = false;
                            break;
                        }
                    }
                    return;
                case "PSAM":
                    chb_Psam.Checked = true;
                    return;
                case "Camera":
                    chb_Came.Checked = true;
                    return;
                case "Light":
                    chb_Light.Checked = true;
                    return;
                case "Print":
                    chb_Print.Checked = true;
                    break;
                default:
                    break;
            }
        }
    }
}
