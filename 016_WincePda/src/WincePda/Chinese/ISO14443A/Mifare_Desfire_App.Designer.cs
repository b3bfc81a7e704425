namespace WincePda.Chinese.ISO14443A
{
	using System.Windows.Forms;
	using System;
	using System.Drawing;

	partial class Mifare_Desfire_App : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button button9; 
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ComboBox comboBox9;
		private System.Windows.Forms.ComboBox comboBox14;
		private System.Windows.Forms.ComboBox comboBox15;
		private System.Windows.Forms.ComboBox comboBox16;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox comboBox17;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox comboBox18;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.ComboBox comboBox19;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox comboBox20;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Button btnUpdateFileProperty;
		private System.Windows.Forms.Button btnReadFileProperty;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.TextBox txtSize;
		private System.Windows.Forms.ComboBox cmbUpData;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.ComboBox cmbReadWrite;
		private System.Windows.Forms.ComboBox cmbEncryption;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.ComboBox cmbRead;
		private System.Windows.Forms.ComboBox cmbWrite;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Button btnChgAppPwd;
		private System.Windows.Forms.TabControl tabControl5;
		private System.Windows.Forms.TabPage tabPage13;
		private System.Windows.Forms.Label lbAppAttri;
		private System.Windows.Forms.Label lblPermissions;
		private System.Windows.Forms.NumericUpDown nUDchgPwdNum;
		private System.Windows.Forms.Label lbKeyNum;
		private System.Windows.Forms.CheckBox ckGetAppSetAtri;
		private System.Windows.Forms.CheckBox ckADchkPwd;
		private System.Windows.Forms.CheckBox ckAppPwdChgble;
		private System.Windows.Forms.CheckBox cbAppPwdAtriChgble;
		private System.Windows.Forms.Button btnSetAppPwdAtrri;
		private System.Windows.Forms.Button btnGetAppPwdAtrri;
		private System.Windows.Forms.Label lblPassWP;
		private System.Windows.Forms.TabPage tabPage14;
		private System.Windows.Forms.TextBox appMsgBox;
		private System.Windows.Forms.ComboBox cbFileId;
		private System.Windows.Forms.Label lblP;
		private System.Windows.Forms.Button btnGetFileAttri;
		private System.Windows.Forms.Button btnDelFile;
		private System.Windows.Forms.Button btnGetFiles;
		private System.Windows.Forms.Label lblPasswordNo;
		private System.Windows.Forms.ComboBox comPwdNum;
		private System.Windows.Forms.Button btnChkAppPwd;
		private System.Windows.Forms.Label lblNO;
		private System.Windows.Forms.ComboBox comAppId;
		private System.Windows.Forms.TextBox txtAppPwd;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Label lblPassNum;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnChgAppPwd = new System.Windows.Forms.Button();
			this.tabControl5 = new System.Windows.Forms.TabControl();
			this.tabPage13 = new System.Windows.Forms.TabPage();
			this.lbAppAttri = new System.Windows.Forms.Label();
			this.lblPermissions = new System.Windows.Forms.Label();
			this.nUDchgPwdNum = new System.Windows.Forms.NumericUpDown();
			this.lbKeyNum = new System.Windows.Forms.Label();
			this.lblPassNum = new System.Windows.Forms.Label();
			this.ckGetAppSetAtri = new System.Windows.Forms.CheckBox();
			this.ckADchkPwd = new System.Windows.Forms.CheckBox();
			this.ckAppPwdChgble = new System.Windows.Forms.CheckBox();
			this.cbAppPwdAtriChgble = new System.Windows.Forms.CheckBox();
			this.btnSetAppPwdAtrri = new System.Windows.Forms.Button();
			this.btnGetAppPwdAtrri = new System.Windows.Forms.Button();
			this.lblPassWP = new System.Windows.Forms.Label();
			this.tabPage14 = new System.Windows.Forms.TabPage();
			this.appMsgBox = new System.Windows.Forms.TextBox();
			this.cbFileId = new System.Windows.Forms.ComboBox();
			this.lblP = new System.Windows.Forms.Label();
			this.btnGetFileAttri = new System.Windows.Forms.Button();
			this.btnDelFile = new System.Windows.Forms.Button();
			this.btnGetFiles = new System.Windows.Forms.Button();
			this.lblPasswordNo = new System.Windows.Forms.Label();
			this.comPwdNum = new System.Windows.Forms.ComboBox();
			this.btnChkAppPwd = new System.Windows.Forms.Button();
			this.lblNO = new System.Windows.Forms.Label();
			this.comAppId = new System.Windows.Forms.ComboBox();
			this.txtAppPwd = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.button9 = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.comboBox9 = new System.Windows.Forms.ComboBox();
			this.comboBox14 = new System.Windows.Forms.ComboBox();
			this.comboBox15 = new System.Windows.Forms.ComboBox();
			this.comboBox16 = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.comboBox17 = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.comboBox18 = new System.Windows.Forms.ComboBox();
			this.button10 = new System.Windows.Forms.Button();
			this.comboBox19 = new System.Windows.Forms.ComboBox();
			this.button11 = new System.Windows.Forms.Button();
			this.label28 = new System.Windows.Forms.Label();
			this.comboBox20 = new System.Windows.Forms.ComboBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.btnUpdateFileProperty = new System.Windows.Forms.Button();
			this.btnReadFileProperty = new System.Windows.Forms.Button();
			this.label51 = new System.Windows.Forms.Label();
			this.txtSize = new System.Windows.Forms.TextBox();
			this.cmbUpData = new System.Windows.Forms.ComboBox();
			this.label55 = new System.Windows.Forms.Label();
			this.cmbReadWrite = new System.Windows.Forms.ComboBox();
			this.cmbEncryption = new System.Windows.Forms.ComboBox();
			this.label54 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.cmbRead = new System.Windows.Forms.ComboBox();
			this.cmbWrite = new System.Windows.Forms.ComboBox();
			this.label52 = new System.Windows.Forms.Label();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.tabControl5.SuspendLayout();
			this.tabPage13.SuspendLayout();
			this.tabPage14.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnChgAppPwd
			// 
			this.btnChgAppPwd.BackColor = System.Drawing.Color.White;
			this.btnChgAppPwd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnChgAppPwd.Location = new System.Drawing.Point(180, 35);
			this.btnChgAppPwd.Name = "btnChgAppPwd";
			this.btnChgAppPwd.Size = new System.Drawing.Size(48, 20);
			this.btnChgAppPwd.TabIndex = 14;
			this.btnChgAppPwd.Text = "修改";
			this.btnChgAppPwd.Click += new System.EventHandler(this.btnChgAppPwd_Click);
			// 
			// tabControl5
			// 
			this.tabControl5.Controls.Add(this.tabPage13);
			this.tabControl5.Controls.Add(this.tabPage14);
			this.tabControl5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tabControl5.Location = new System.Drawing.Point(4, 61);
			this.tabControl5.Name = "tabControl5";
			this.tabControl5.SelectedIndex = 0;
			this.tabControl5.Size = new System.Drawing.Size(228, 183);
			this.tabControl5.TabIndex = 13;
			// 
			// tabPage13
			// 
			this.tabPage13.BackColor = System.Drawing.Color.White;
			this.tabPage13.Controls.Add(this.lbAppAttri);
			this.tabPage13.Controls.Add(this.lblPermissions);
			this.tabPage13.Controls.Add(this.nUDchgPwdNum);
			this.tabPage13.Controls.Add(this.lbKeyNum);
			this.tabPage13.Controls.Add(this.lblPassNum);
			this.tabPage13.Controls.Add(this.ckGetAppSetAtri);
			this.tabPage13.Controls.Add(this.ckADchkPwd);
			this.tabPage13.Controls.Add(this.ckAppPwdChgble);
			this.tabPage13.Controls.Add(this.cbAppPwdAtriChgble);
			this.tabPage13.Controls.Add(this.btnSetAppPwdAtrri);
			this.tabPage13.Controls.Add(this.btnGetAppPwdAtrri);
			this.tabPage13.Controls.Add(this.lblPassWP);
			this.tabPage13.Location = new System.Drawing.Point(4, 23);
			this.tabPage13.Name = "tabPage13";
			this.tabPage13.Size = new System.Drawing.Size(220, 156);
			this.tabPage13.Text = "应用安全";
			// 
			// lbAppAttri
			// 
			this.lbAppAttri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lbAppAttri.Location = new System.Drawing.Point(125, 70);
			this.lbAppAttri.Name = "lbAppAttri";
			this.lbAppAttri.Size = new System.Drawing.Size(79, 20);
			// 
			// lblPermissions
			// 
			this.lblPermissions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lblPermissions.Location = new System.Drawing.Point(3, 97);
			this.lblPermissions.Name = "lblPermissions";
			this.lblPermissions.Size = new System.Drawing.Size(146, 18);
			this.lblPermissions.Text = "改变应用密码所需权限";
			// 
			// nUDchgPwdNum
			// 
			this.nUDchgPwdNum.Enabled = false;
			this.nUDchgPwdNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.nUDchgPwdNum.Location = new System.Drawing.Point(158, 93);
			this.nUDchgPwdNum.Name = "nUDchgPwdNum";
			this.nUDchgPwdNum.Size = new System.Drawing.Size(46, 22);
			this.nUDchgPwdNum.TabIndex = 63;
			// 
			// lbKeyNum
			// 
			this.lbKeyNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lbKeyNum.Location = new System.Drawing.Point(93, 115);
			this.lbKeyNum.Name = "lbKeyNum";
			this.lbKeyNum.Size = new System.Drawing.Size(32, 18);
			// 
			// lblPassNum
			// 
			this.lblPassNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lblPassNum.Location = new System.Drawing.Point(7, 115);
			this.lblPassNum.Name = "lblPassNum";
			this.lblPassNum.Size = new System.Drawing.Size(88, 18);
			this.lblPassNum.Text = "最大密钥数:";
			// 
			// ckGetAppSetAtri
			// 
			this.ckGetAppSetAtri.Enabled = false;
			this.ckGetAppSetAtri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.ckGetAppSetAtri.Location = new System.Drawing.Point(0, 77);
			this.ckGetAppSetAtri.Name = "ckGetAppSetAtri";
			this.ckGetAppSetAtri.Size = new System.Drawing.Size(179, 18);
			this.ckGetAppSetAtri.TabIndex = 56;
			this.ckGetAppSetAtri.Text = "操作文件验密码";
			// 
			// ckADchkPwd
			// 
			this.ckADchkPwd.Enabled = false;
			this.ckADchkPwd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.ckADchkPwd.Location = new System.Drawing.Point(0, 58);
			this.ckADchkPwd.Name = "ckADchkPwd";
			this.ckADchkPwd.Size = new System.Drawing.Size(125, 18);
			this.ckADchkPwd.TabIndex = 55;
			this.ckADchkPwd.Text = "增删文件验密码";
			// 
			// ckAppPwdChgble
			// 
			this.ckAppPwdChgble.Enabled = false;
			this.ckAppPwdChgble.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.ckAppPwdChgble.Location = new System.Drawing.Point(0, 40);
			this.ckAppPwdChgble.Name = "ckAppPwdChgble";
			this.ckAppPwdChgble.Size = new System.Drawing.Size(95, 15);
			this.ckAppPwdChgble.TabIndex = 54;
			this.ckAppPwdChgble.Text = "密码可修改";
			// 
			// cbAppPwdAtriChgble
			// 
			this.cbAppPwdAtriChgble.Enabled = false;
			this.cbAppPwdAtriChgble.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.cbAppPwdAtriChgble.Location = new System.Drawing.Point(0, 20);
			this.cbAppPwdAtriChgble.Name = "cbAppPwdAtriChgble";
			this.cbAppPwdAtriChgble.Size = new System.Drawing.Size(125, 18);
			this.cbAppPwdAtriChgble.TabIndex = 53;
			this.cbAppPwdAtriChgble.Text = "密码属性可修改";
			// 
			// btnSetAppPwdAtrri
			// 
			this.btnSetAppPwdAtrri.BackColor = System.Drawing.Color.White;
			this.btnSetAppPwdAtrri.Enabled = false;
			this.btnSetAppPwdAtrri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnSetAppPwdAtrri.Location = new System.Drawing.Point(141, 1);
			this.btnSetAppPwdAtrri.Name = "btnSetAppPwdAtrri";
			this.btnSetAppPwdAtrri.Size = new System.Drawing.Size(42, 17);
			this.btnSetAppPwdAtrri.TabIndex = 52;
			this.btnSetAppPwdAtrri.Text = "设置";
			this.btnSetAppPwdAtrri.Click += new System.EventHandler(this.btnSetAppPwdAtrri_Click);
			// 
			// btnGetAppPwdAtrri
			// 
			this.btnGetAppPwdAtrri.BackColor = System.Drawing.Color.White;
			this.btnGetAppPwdAtrri.Enabled = false;
			this.btnGetAppPwdAtrri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnGetAppPwdAtrri.Location = new System.Drawing.Point(92, 1);
			this.btnGetAppPwdAtrri.Name = "btnGetAppPwdAtrri";
			this.btnGetAppPwdAtrri.Size = new System.Drawing.Size(44, 17);
			this.btnGetAppPwdAtrri.TabIndex = 51;
			this.btnGetAppPwdAtrri.Text = "获取";
			this.btnGetAppPwdAtrri.Click += new System.EventHandler(this.btnGetAppPwdAtrri_Click);
			// 
			// lblPassWP
			// 
			this.lblPassWP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lblPassWP.Location = new System.Drawing.Point(12, 2);
			this.lblPassWP.Name = "lblPassWP";
			this.lblPassWP.Size = new System.Drawing.Size(83, 18);
			this.lblPassWP.Text = "密码属性";
			// 
			// tabPage14
			// 
			this.tabPage14.BackColor = System.Drawing.Color.White;
			this.tabPage14.Controls.Add(this.appMsgBox);
			this.tabPage14.Controls.Add(this.cbFileId);
			this.tabPage14.Controls.Add(this.lblP);
			this.tabPage14.Controls.Add(this.btnGetFileAttri);
			this.tabPage14.Controls.Add(this.btnDelFile);
			this.tabPage14.Controls.Add(this.btnGetFiles);
			this.tabPage14.Location = new System.Drawing.Point(4, 23);
			this.tabPage14.Name = "tabPage14";
			this.tabPage14.Size = new System.Drawing.Size(220, 156);
			this.tabPage14.Text = "应用文件";
			// 
			// appMsgBox
			// 
			this.appMsgBox.BackColor = System.Drawing.Color.White;
			this.appMsgBox.Location = new System.Drawing.Point(56, 53);
			this.appMsgBox.Multiline = true;
			this.appMsgBox.Name = "appMsgBox";
			this.appMsgBox.ReadOnly = true;
			this.appMsgBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.appMsgBox.Size = new System.Drawing.Size(142, 70);
			this.appMsgBox.TabIndex = 45;
			// 
			// cbFileId
			// 
			this.cbFileId.BackColor = System.Drawing.Color.White;
			this.cbFileId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.cbFileId.Location = new System.Drawing.Point(8, 10);
			this.cbFileId.Name = "cbFileId";
			this.cbFileId.Size = new System.Drawing.Size(42, 21);
			this.cbFileId.TabIndex = 38;
			// 
			// lblP
			// 
			this.lblP.Location = new System.Drawing.Point(0, 74);
			this.lblP.Name = "lblP";
			this.lblP.Size = new System.Drawing.Size(60, 32);
			this.lblP.Text = "文件属性";
			// 
			// btnGetFileAttri
			// 
			this.btnGetFileAttri.BackColor = System.Drawing.Color.White;
			this.btnGetFileAttri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnGetFileAttri.Location = new System.Drawing.Point(8, 53);
			this.btnGetFileAttri.Name = "btnGetFileAttri";
			this.btnGetFileAttri.Size = new System.Drawing.Size(42, 18);
			this.btnGetFileAttri.TabIndex = 41;
			this.btnGetFileAttri.Text = "获取";
			this.btnGetFileAttri.Click += new System.EventHandler(this.btnGetFileAttri_Click);
			// 
			// btnDelFile
			// 
			this.btnDelFile.BackColor = System.Drawing.Color.White;
			this.btnDelFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnDelFile.Location = new System.Drawing.Point(134, 13);
			this.btnDelFile.Name = "btnDelFile";
			this.btnDelFile.Size = new System.Drawing.Size(65, 18);
			this.btnDelFile.TabIndex = 40;
			this.btnDelFile.Text = "删除文件";
			this.btnDelFile.Click += new System.EventHandler(this.btnDelFile_Click);
			// 
			// btnGetFiles
			// 
			this.btnGetFiles.BackColor = System.Drawing.Color.White;
			this.btnGetFiles.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnGetFiles.Location = new System.Drawing.Point(56, 13);
			this.btnGetFiles.Name = "btnGetFiles";
			this.btnGetFiles.Size = new System.Drawing.Size(75, 18);
			this.btnGetFiles.TabIndex = 39;
			this.btnGetFiles.Text = "取所有文件";
			this.btnGetFiles.Click += new System.EventHandler(this.button5_Click);
			// 
			// lblPasswordNo
			// 
			this.lblPasswordNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lblPasswordNo.Location = new System.Drawing.Point(119, 8);
			this.lblPasswordNo.Name = "lblPasswordNo";
			this.lblPasswordNo.Size = new System.Drawing.Size(48, 15);
			this.lblPasswordNo.Text = "密钥号";
			// 
			// comPwdNum
			// 
			this.comPwdNum.BackColor = System.Drawing.Color.White;
			this.comPwdNum.Items.Add("00");
			this.comPwdNum.Items.Add("01");
			this.comPwdNum.Items.Add("02");
			this.comPwdNum.Items.Add("03");
			this.comPwdNum.Items.Add("04");
			this.comPwdNum.Items.Add("05");
			this.comPwdNum.Items.Add("06");
			this.comPwdNum.Items.Add("07");
			this.comPwdNum.Items.Add("08");
			this.comPwdNum.Items.Add("09");
			this.comPwdNum.Items.Add("0A");
			this.comPwdNum.Items.Add("0B");
			this.comPwdNum.Items.Add("0C");
			this.comPwdNum.Items.Add("0D");
			this.comPwdNum.Location = new System.Drawing.Point(167, 4);
			this.comPwdNum.Name = "comPwdNum";
			this.comPwdNum.Size = new System.Drawing.Size(47, 23);
			this.comPwdNum.TabIndex = 10;
			// 
			// btnChkAppPwd
			// 
			this.btnChkAppPwd.BackColor = System.Drawing.Color.White;
			this.btnChkAppPwd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnChkAppPwd.Location = new System.Drawing.Point(123, 35);
			this.btnChkAppPwd.Name = "btnChkAppPwd";
			this.btnChkAppPwd.Size = new System.Drawing.Size(44, 20);
			this.btnChkAppPwd.TabIndex = 6;
			this.btnChkAppPwd.Text = "验证";
			this.btnChkAppPwd.Click += new System.EventHandler(this.btnChkAppPwd_Click);
			// 
			// lblNO
			// 
			this.lblNO.BackColor = System.Drawing.Color.White;
			this.lblNO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lblNO.ForeColor = System.Drawing.Color.Black;
			this.lblNO.Location = new System.Drawing.Point(0, 7);
			this.lblNO.Name = "lblNO";
			this.lblNO.Size = new System.Drawing.Size(48, 16);
			this.lblNO.Text = "应用号";
			// 
			// comAppId
			// 
			this.comAppId.BackColor = System.Drawing.Color.White;
			this.comAppId.Location = new System.Drawing.Point(48, 3);
			this.comAppId.Name = "comAppId";
			this.comAppId.Size = new System.Drawing.Size(69, 23);
			this.comAppId.TabIndex = 4;
			// 
			// txtAppPwd
			// 
			this.txtAppPwd.BackColor = System.Drawing.Color.White;
			this.txtAppPwd.Location = new System.Drawing.Point(10, 32);
			this.txtAppPwd.Name = "txtAppPwd";
			this.txtAppPwd.Size = new System.Drawing.Size(110, 23);
			this.txtAppPwd.TabIndex = 3;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label18.Location = new System.Drawing.Point(142, 147);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 16);
			this.label18.Text = "改设";
			// 
			// button7
			// 
			this.button7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.button7.Location = new System.Drawing.Point(3, 144);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(46, 20);
			this.button7.TabIndex = 35;
			this.button7.Text = "设置";
			// 
			// button8
			// 
			this.button8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.button8.Location = new System.Drawing.Point(3, 115);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(46, 20);
			this.button8.TabIndex = 34;
			this.button8.Text = "获取";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label19.Location = new System.Drawing.Point(0, 92);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(83, 20);
			this.label19.Text = "共有属性|v";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Gainsboro;
			this.label20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label20.Location = new System.Drawing.Point(118, 170);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(69, 18);
			this.label20.Text = "未知";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label21.Location = new System.Drawing.Point(55, 171);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(64, 16);
			this.label21.Text = "文件类型";
			// 
			// button9
			// 
			this.button9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.button9.Location = new System.Drawing.Point(128, 60);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(72, 18);
			this.button9.TabIndex = 30;
			this.button9.Text = "删除文件";
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label22.Location = new System.Drawing.Point(141, 121);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(32, 16);
			this.label22.Text = "读写";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label23.Location = new System.Drawing.Point(55, 147);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(32, 16);
			this.label23.Text = "写权";
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label24.Location = new System.Drawing.Point(55, 121);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(32, 16);
			this.label24.Text = "读权";
			// 
			// comboBox9
			// 
			this.comboBox9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox9.Location = new System.Drawing.Point(89, 144);
			this.comboBox9.Name = "comboBox9";
			this.comboBox9.Size = new System.Drawing.Size(50, 23);
			this.comboBox9.TabIndex = 19;
			// 
			// comboBox14
			// 
			this.comboBox14.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox14.Location = new System.Drawing.Point(89, 117);
			this.comboBox14.Name = "comboBox14";
			this.comboBox14.Size = new System.Drawing.Size(50, 23);
			this.comboBox14.TabIndex = 18;
			// 
			// comboBox15
			// 
			this.comboBox15.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox15.Location = new System.Drawing.Point(173, 144);
			this.comboBox15.Name = "comboBox15";
			this.comboBox15.Size = new System.Drawing.Size(51, 23);
			this.comboBox15.TabIndex = 17;
			// 
			// comboBox16
			// 
			this.comboBox16.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox16.Location = new System.Drawing.Point(173, 117);
			this.comboBox16.Name = "comboBox16";
			this.comboBox16.Size = new System.Drawing.Size(51, 23);
			this.comboBox16.TabIndex = 16;
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label25.Location = new System.Drawing.Point(89, 93);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(62, 20);
			this.label25.Text = "加密方式";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(3, 80);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(128, 13);
			this.label26.Text = "---------------------------------------------";
			// 
			// comboBox17
			// 
			this.comboBox17.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox17.Location = new System.Drawing.Point(152, 90);
			this.comboBox17.Name = "comboBox17";
			this.comboBox17.Size = new System.Drawing.Size(72, 23);
			this.comboBox17.TabIndex = 13;
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label27.Location = new System.Drawing.Point(164, 8);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(46, 15);
			this.label27.Text = "密钥号";
			// 
			// comboBox18
			// 
			this.comboBox18.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox18.Location = new System.Drawing.Point(108, 3);
			this.comboBox18.Name = "comboBox18";
			this.comboBox18.Size = new System.Drawing.Size(50, 23);
			this.comboBox18.TabIndex = 10;
			// 
			// button10
			// 
			this.button10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.button10.Location = new System.Drawing.Point(59, 60);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(63, 18);
			this.button10.TabIndex = 8;
			this.button10.Text = "取文件号";
			// 
			// comboBox19
			// 
			this.comboBox19.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox19.Location = new System.Drawing.Point(3, 58);
			this.comboBox19.Name = "comboBox19";
			this.comboBox19.Size = new System.Drawing.Size(50, 23);
			this.comboBox19.TabIndex = 7;
			// 
			// button11
			// 
			this.button11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.button11.Location = new System.Drawing.Point(121, 32);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(34, 20);
			this.button11.TabIndex = 6;
			this.button11.Text = "验证";
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label28.Location = new System.Drawing.Point(59, 7);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(48, 16);
			this.label28.Text = "应用号";
			// 
			// comboBox20
			// 
			this.comboBox20.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboBox20.Location = new System.Drawing.Point(5, 4);
			this.comboBox20.Name = "comboBox20";
			this.comboBox20.Size = new System.Drawing.Size(50, 23);
			this.comboBox20.TabIndex = 4;
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textBox3.Location = new System.Drawing.Point(3, 31);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(116, 23);
			this.textBox3.TabIndex = 3;
			this.textBox3.Text = "0123456789abcdef";
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label29.Location = new System.Drawing.Point(154, 36);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(70, 18);
			this.label29.Text = "1~16keyNum";
			// 
			// label50
			// 
			this.label50.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label50.Location = new System.Drawing.Point(102, 48);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(30, 16);
			this.label50.Text = "改设";
			// 
			// btnUpdateFileProperty
			// 
			this.btnUpdateFileProperty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnUpdateFileProperty.Location = new System.Drawing.Point(41, 50);
			this.btnUpdateFileProperty.Name = "btnUpdateFileProperty";
			this.btnUpdateFileProperty.Size = new System.Drawing.Size(37, 18);
			this.btnUpdateFileProperty.TabIndex = 62;
			this.btnUpdateFileProperty.Text = "修改";
			// 
			// btnReadFileProperty
			// 
			this.btnReadFileProperty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.btnReadFileProperty.Location = new System.Drawing.Point(28, 47);
			this.btnReadFileProperty.Name = "btnReadFileProperty";
			this.btnReadFileProperty.Size = new System.Drawing.Size(37, 18);
			this.btnReadFileProperty.TabIndex = 63;
			this.btnReadFileProperty.Text = "读取";
			// 
			// label51
			// 
			this.label51.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label51.Location = new System.Drawing.Point(101, 22);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(30, 16);
			this.label51.Text = "读写";
			// 
			// txtSize
			// 
			this.txtSize.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.txtSize.Location = new System.Drawing.Point(133, 79);
			this.txtSize.Name = "txtSize";
			this.txtSize.Size = new System.Drawing.Size(50, 21);
			this.txtSize.TabIndex = 55;
			this.txtSize.Text = "0";
			// 
			// cmbUpData
			// 
			this.cmbUpData.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cmbUpData.Items.Add("00");
			this.cmbUpData.Items.Add("01");
			this.cmbUpData.Items.Add("02");
			this.cmbUpData.Items.Add("03");
			this.cmbUpData.Items.Add("04");
			this.cmbUpData.Items.Add("05");
			this.cmbUpData.Items.Add("06");
			this.cmbUpData.Items.Add("07");
			this.cmbUpData.Items.Add("08");
			this.cmbUpData.Items.Add("09");
			this.cmbUpData.Items.Add("0A");
			this.cmbUpData.Items.Add("0B");
			this.cmbUpData.Items.Add("0C");
			this.cmbUpData.Items.Add("0D");
			this.cmbUpData.Items.Add("0E");
			this.cmbUpData.Items.Add("0F");
			this.cmbUpData.Location = new System.Drawing.Point(133, 45);
			this.cmbUpData.Name = "cmbUpData";
			this.cmbUpData.Size = new System.Drawing.Size(49, 23);
			this.cmbUpData.TabIndex = 72;
			// 
			// label55
			// 
			this.label55.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label55.Location = new System.Drawing.Point(71, 84);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(60, 16);
			this.label55.Text = "文件大小";
			// 
			// cmbReadWrite
			// 
			this.cmbReadWrite.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cmbReadWrite.Items.Add("00");
			this.cmbReadWrite.Items.Add("01");
			this.cmbReadWrite.Items.Add("02");
			this.cmbReadWrite.Items.Add("03");
			this.cmbReadWrite.Items.Add("04");
			this.cmbReadWrite.Items.Add("05");
			this.cmbReadWrite.Items.Add("06");
			this.cmbReadWrite.Items.Add("07");
			this.cmbReadWrite.Items.Add("08");
			this.cmbReadWrite.Items.Add("09");
			this.cmbReadWrite.Items.Add("0A");
			this.cmbReadWrite.Items.Add("0B");
			this.cmbReadWrite.Items.Add("0C");
			this.cmbReadWrite.Items.Add("0D");
			this.cmbReadWrite.Items.Add("0E");
			this.cmbReadWrite.Items.Add("0F");
			this.cmbReadWrite.Location = new System.Drawing.Point(131, 18);
			this.cmbReadWrite.Name = "cmbReadWrite";
			this.cmbReadWrite.Size = new System.Drawing.Size(51, 23);
			this.cmbReadWrite.TabIndex = 71;
			// 
			// cmbEncryption
			// 
			this.cmbEncryption.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cmbEncryption.Items.Add("透明传输");
			this.cmbEncryption.Items.Add("3DES加密传输");
			this.cmbEncryption.Location = new System.Drawing.Point(60, 67);
			this.cmbEncryption.Name = "cmbEncryption";
			this.cmbEncryption.Size = new System.Drawing.Size(72, 23);
			this.cmbEncryption.TabIndex = 25;
			// 
			// label54
			// 
			this.label54.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label54.Location = new System.Drawing.Point(3, 71);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(62, 20);
			this.label54.Text = "加密方式";
			// 
			// label53
			// 
			this.label53.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label53.Location = new System.Drawing.Point(5, 22);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(30, 16);
			this.label53.Text = "读权";
			// 
			// cmbRead
			// 
			this.cmbRead.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cmbRead.Items.Add("00");
			this.cmbRead.Items.Add("01");
			this.cmbRead.Items.Add("02");
			this.cmbRead.Items.Add("03");
			this.cmbRead.Items.Add("04");
			this.cmbRead.Items.Add("05");
			this.cmbRead.Items.Add("06");
			this.cmbRead.Items.Add("07");
			this.cmbRead.Items.Add("08");
			this.cmbRead.Items.Add("09");
			this.cmbRead.Items.Add("0A");
			this.cmbRead.Items.Add("0B");
			this.cmbRead.Items.Add("0C");
			this.cmbRead.Items.Add("0D");
			this.cmbRead.Items.Add("0E");
			this.cmbRead.Items.Add("0F");
			this.cmbRead.Location = new System.Drawing.Point(39, 18);
			this.cmbRead.Name = "cmbRead";
			this.cmbRead.Size = new System.Drawing.Size(48, 23);
			this.cmbRead.TabIndex = 28;
			// 
			// cmbWrite
			// 
			this.cmbWrite.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cmbWrite.Items.Add("00");
			this.cmbWrite.Items.Add("01");
			this.cmbWrite.Items.Add("02");
			this.cmbWrite.Items.Add("03");
			this.cmbWrite.Items.Add("04");
			this.cmbWrite.Items.Add("05");
			this.cmbWrite.Items.Add("06");
			this.cmbWrite.Items.Add("07");
			this.cmbWrite.Items.Add("08");
			this.cmbWrite.Items.Add("09");
			this.cmbWrite.Items.Add("0A");
			this.cmbWrite.Items.Add("0B");
			this.cmbWrite.Items.Add("0C");
			this.cmbWrite.Items.Add("0D");
			this.cmbWrite.Items.Add("0E");
			this.cmbWrite.Items.Add("0F");
			this.cmbWrite.Location = new System.Drawing.Point(39, 45);
			this.cmbWrite.Name = "cmbWrite";
			this.cmbWrite.Size = new System.Drawing.Size(48, 23);
			this.cmbWrite.TabIndex = 29;
			// 
			// label52
			// 
			this.label52.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label52.Location = new System.Drawing.Point(5, 48);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(30, 16);
			this.label52.Text = "写权";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 246);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(235, 24);
			// 
			// Mifare_Desfire_App
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(235, 270);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.tabControl5);
			this.Controls.Add(this.btnChgAppPwd);
			this.Controls.Add(this.lblPasswordNo);
			this.Controls.Add(this.comAppId);
			this.Controls.Add(this.comPwdNum);
			this.Controls.Add(this.txtAppPwd);
			this.Controls.Add(this.btnChkAppPwd);
			this.Controls.Add(this.lblNO);
			this.ForeColor = System.Drawing.Color.Black;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Mifare_Desfire_App";
			this.Text = "Mifare_Desfire";
			this.Load += new System.EventHandler(this.Mifare_Desfire_Load);
			this.tabControl5.ResumeLayout(false);
			this.tabPage13.ResumeLayout(false);
			this.tabPage14.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
