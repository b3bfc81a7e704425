namespace WincePda.Chinese.ISO14443A
{
    partial class Mifare_Desfire_Card
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private ModelForUI.RFID_14443A.m_fmMifare_Desfire_Card ui = new ModelForUI.RFID_14443A.m_fmMifare_Desfire_Card();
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
            this.textDesUid = new System.Windows.Forms.TextBox();
            this.btnGetUID = new System.Windows.Forms.Button();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.lblLeng = new System.Windows.Forms.Label();
            this.cbCpySel = new System.Windows.Forms.ComboBox();
            this.lbPiccKeyAttri = new System.Windows.Forms.Label();
            this.btnSetPswAttri = new System.Windows.Forms.Button();
            this.ckbIsGetApporPswAttri = new System.Windows.Forms.CheckBox();
            this.btnGetPswAttri = new System.Windows.Forms.Button();
            this.ckbIsDelorAddAppCheck = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ckbIsPswMod = new System.Windows.Forms.CheckBox();
            this.ckbIsPswAttrMod = new System.Windows.Forms.CheckBox();
            this.btnModPiccPsw = new System.Windows.Forms.Button();
            this.btnVerPiccPsw = new System.Windows.Forms.Button();
            this.txtPiccPsw = new System.Windows.Forms.TextBox();
            this.lblpsw = new System.Windows.Forms.Label();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.lblset = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblAppID = new System.Windows.Forms.Label();
            this.txtCommSetting = new System.Windows.Forms.TextBox();
            this.txtFileNums = new System.Windows.Forms.TextBox();
            this.txtAppAdd = new System.Windows.Forms.TextBox();
            this.txtMsgShow = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.btnFormat = new System.Windows.Forms.Button();
            this.btnAddApp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAllApp = new System.Windows.Forms.Button();
            this.txtAppList = new System.Windows.Forms.ComboBox();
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuApp = new System.Windows.Forms.MenuItem();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.tabControl4.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.SuspendLayout();
            // 
            // textDesUid
            // 
            this.textDesUid.BackColor = System.Drawing.Color.White;
            this.textDesUid.Location = new System.Drawing.Point(3, 31);
            this.textDesUid.Name = "textDesUid";
            this.textDesUid.Size = new System.Drawing.Size(120, 23);
            this.textDesUid.TabIndex = 0;
            // 
            // btnGetUID
            // 
            this.btnGetUID.BackColor = System.Drawing.SystemColors.Info;
            this.btnGetUID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnGetUID.Location = new System.Drawing.Point(140, 32);
            this.btnGetUID.Name = "btnGetUID";
            this.btnGetUID.Size = new System.Drawing.Size(72, 20);
            this.btnGetUID.TabIndex = 1;
            this.btnGetUID.Text = "获取卡号";
            this.btnGetUID.Click += new System.EventHandler(this.btnGetUID_Click);
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage11);
            this.tabControl4.Controls.Add(this.tabPage12);
            this.tabControl4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.tabControl4.Location = new System.Drawing.Point(3, 60);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(232, 186);
            this.tabControl4.TabIndex = 36;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.White;
            this.tabPage11.Controls.Add(this.lblLeng);
            this.tabPage11.Controls.Add(this.cbCpySel);
            this.tabPage11.Controls.Add(this.lbPiccKeyAttri);
            this.tabPage11.Controls.Add(this.btnSetPswAttri);
            this.tabPage11.Controls.Add(this.ckbIsGetApporPswAttri);
            this.tabPage11.Controls.Add(this.btnGetPswAttri);
            this.tabPage11.Controls.Add(this.ckbIsDelorAddAppCheck);
            this.tabPage11.Controls.Add(this.label12);
            this.tabPage11.Controls.Add(this.ckbIsPswMod);
            this.tabPage11.Controls.Add(this.ckbIsPswAttrMod);
            this.tabPage11.Controls.Add(this.btnModPiccPsw);
            this.tabPage11.Controls.Add(this.btnVerPiccPsw);
            this.tabPage11.Controls.Add(this.txtPiccPsw);
            this.tabPage11.Controls.Add(this.lblpsw);
            this.tabPage11.Location = new System.Drawing.Point(4, 23);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(224, 159);
            this.tabPage11.Text = "卡片安全";
            // 
            // lblLeng
            // 
            this.lblLeng.Location = new System.Drawing.Point(163, 6);
            this.lblLeng.Name = "lblLeng";
            this.lblLeng.Size = new System.Drawing.Size(100, 20);
            this.lblLeng.Text = "1-16位";
            // 
            // cbCpySel
            // 
            this.cbCpySel.Items.Add("AES");
            this.cbCpySel.Items.Add("DES");
            this.cbCpySel.Location = new System.Drawing.Point(7, 36);
            this.cbCpySel.Name = "cbCpySel";
            this.cbCpySel.Size = new System.Drawing.Size(56, 23);
            this.cbCpySel.TabIndex = 56;
            this.cbCpySel.SelectedIndexChanged += new System.EventHandler(this.cbCpySel_SelectedIndexChanged);
            // 
            // lbPiccKeyAttri
            // 
            this.lbPiccKeyAttri.Location = new System.Drawing.Point(117, 134);
            this.lbPiccKeyAttri.Name = "lbPiccKeyAttri";
            this.lbPiccKeyAttri.Size = new System.Drawing.Size(80, 18);
            // 
            // btnSetPswAttri
            // 
            this.btnSetPswAttri.BackColor = System.Drawing.Color.White;
            this.btnSetPswAttri.Enabled = false;
            this.btnSetPswAttri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnSetPswAttri.Location = new System.Drawing.Point(143, 109);
            this.btnSetPswAttri.Name = "btnSetPswAttri";
            this.btnSetPswAttri.Size = new System.Drawing.Size(42, 20);
            this.btnSetPswAttri.TabIndex = 45;
            this.btnSetPswAttri.Text = "设置";
            this.btnSetPswAttri.Click += new System.EventHandler(this.btnSetPswAttri_Click);
            // 
            // ckbIsGetApporPswAttri
            // 
            this.ckbIsGetApporPswAttri.Enabled = false;
            this.ckbIsGetApporPswAttri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.ckbIsGetApporPswAttri.Location = new System.Drawing.Point(2, 117);
            this.ckbIsGetApporPswAttri.Name = "ckbIsGetApporPswAttri";
            this.ckbIsGetApporPswAttri.Size = new System.Drawing.Size(112, 18);
            this.ckbIsGetApporPswAttri.TabIndex = 49;
            this.ckbIsGetApporPswAttri.Text = "操作应用验密";
            // 
            // btnGetPswAttri
            // 
            this.btnGetPswAttri.BackColor = System.Drawing.Color.White;
            this.btnGetPswAttri.Enabled = false;
            this.btnGetPswAttri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnGetPswAttri.Location = new System.Drawing.Point(143, 85);
            this.btnGetPswAttri.Name = "btnGetPswAttri";
            this.btnGetPswAttri.Size = new System.Drawing.Size(42, 20);
            this.btnGetPswAttri.TabIndex = 44;
            this.btnGetPswAttri.Text = "获取";
            this.btnGetPswAttri.Click += new System.EventHandler(this.btnGetPswAttri_Click);
            // 
            // ckbIsDelorAddAppCheck
            // 
            this.ckbIsDelorAddAppCheck.Enabled = false;
            this.ckbIsDelorAddAppCheck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.ckbIsDelorAddAppCheck.Location = new System.Drawing.Point(2, 99);
            this.ckbIsDelorAddAppCheck.Name = "ckbIsDelorAddAppCheck";
            this.ckbIsDelorAddAppCheck.Size = new System.Drawing.Size(112, 18);
            this.ckbIsDelorAddAppCheck.TabIndex = 48;
            this.ckbIsDelorAddAppCheck.Text = "增删应用验密码";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(18, 63);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(175, 10);
            this.label12.Text = "----------------------------------";
            // 
            // ckbIsPswMod
            // 
            this.ckbIsPswMod.Enabled = false;
            this.ckbIsPswMod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.ckbIsPswMod.Location = new System.Drawing.Point(2, 136);
            this.ckbIsPswMod.Name = "ckbIsPswMod";
            this.ckbIsPswMod.Size = new System.Drawing.Size(108, 18);
            this.ckbIsPswMod.TabIndex = 47;
            this.ckbIsPswMod.Text = "密码可修改";
            // 
            // ckbIsPswAttrMod
            // 
            this.ckbIsPswAttrMod.Enabled = false;
            this.ckbIsPswAttrMod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.ckbIsPswAttrMod.Location = new System.Drawing.Point(2, 81);
            this.ckbIsPswAttrMod.Name = "ckbIsPswAttrMod";
            this.ckbIsPswAttrMod.Size = new System.Drawing.Size(135, 18);
            this.ckbIsPswAttrMod.TabIndex = 46;
            this.ckbIsPswAttrMod.Text = "密码属性可修改";
            // 
            // btnModPiccPsw
            // 
            this.btnModPiccPsw.BackColor = System.Drawing.Color.White;
            this.btnModPiccPsw.Enabled = false;
            this.btnModPiccPsw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnModPiccPsw.Location = new System.Drawing.Point(143, 36);
            this.btnModPiccPsw.Name = "btnModPiccPsw";
            this.btnModPiccPsw.Size = new System.Drawing.Size(63, 20);
            this.btnModPiccPsw.TabIndex = 40;
            this.btnModPiccPsw.Text = "修改密码";
            this.btnModPiccPsw.Click += new System.EventHandler(this.btnModPiccPsw_Click);
            // 
            // btnVerPiccPsw
            // 
            this.btnVerPiccPsw.BackColor = System.Drawing.Color.White;
            this.btnVerPiccPsw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnVerPiccPsw.Location = new System.Drawing.Point(74, 36);
            this.btnVerPiccPsw.Name = "btnVerPiccPsw";
            this.btnVerPiccPsw.Size = new System.Drawing.Size(63, 20);
            this.btnVerPiccPsw.TabIndex = 39;
            this.btnVerPiccPsw.Text = "验证密码";
            this.btnVerPiccPsw.Click += new System.EventHandler(this.btnVerPiccPsw_Click);
            // 
            // txtPiccPsw
            // 
            this.txtPiccPsw.BackColor = System.Drawing.Color.White;
            this.txtPiccPsw.Location = new System.Drawing.Point(60, 3);
            this.txtPiccPsw.Name = "txtPiccPsw";
            this.txtPiccPsw.Size = new System.Drawing.Size(98, 23);
            this.txtPiccPsw.TabIndex = 38;
            // 
            // lblpsw
            // 
            this.lblpsw.Location = new System.Drawing.Point(0, 6);
            this.lblpsw.Name = "lblpsw";
            this.lblpsw.Size = new System.Drawing.Size(64, 19);
            this.lblpsw.Text = "密码";
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.Color.White;
            this.tabPage12.Controls.Add(this.lblset);
            this.tabPage12.Controls.Add(this.lblNum);
            this.tabPage12.Controls.Add(this.lblID);
            this.tabPage12.Controls.Add(this.lblAppID);
            this.tabPage12.Controls.Add(this.txtCommSetting);
            this.tabPage12.Controls.Add(this.txtFileNums);
            this.tabPage12.Controls.Add(this.txtAppAdd);
            this.tabPage12.Controls.Add(this.txtMsgShow);
            this.tabPage12.Controls.Add(this.lblInfo);
            this.tabPage12.Controls.Add(this.btnGetInfo);
            this.tabPage12.Controls.Add(this.btnFormat);
            this.tabPage12.Controls.Add(this.btnAddApp);
            this.tabPage12.Controls.Add(this.btnDelete);
            this.tabPage12.Controls.Add(this.btnAllApp);
            this.tabPage12.Controls.Add(this.txtAppList);
            this.tabPage12.Location = new System.Drawing.Point(4, 23);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(224, 159);
            this.tabPage12.Text = "卡片应用";
            this.tabPage12.Click += new System.EventHandler(this.tabPage12_Click);
            // 
            // lblset
            // 
            this.lblset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblset.Location = new System.Drawing.Point(107, 47);
            this.lblset.Name = "lblset";
            this.lblset.Size = new System.Drawing.Size(99, 18);
            this.lblset.Text = "通讯设置";
            // 
            // lblNum
            // 
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblNum.Location = new System.Drawing.Point(60, 48);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(48, 18);
            this.lblNum.Text = "文件数";
            // 
            // lblID
            // 
            this.lblID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblID.Location = new System.Drawing.Point(4, 46);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(50, 18);
            this.lblID.Text = "应用ID";
            // 
            // lblAppID
            // 
            this.lblAppID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblAppID.Location = new System.Drawing.Point(6, 3);
            this.lblAppID.Name = "lblAppID";
            this.lblAppID.Size = new System.Drawing.Size(73, 18);
            this.lblAppID.Text = "所有应用ID";
            // 
            // txtCommSetting
            // 
            this.txtCommSetting.BackColor = System.Drawing.Color.White;
            this.txtCommSetting.Location = new System.Drawing.Point(110, 66);
            this.txtCommSetting.MaxLength = 2;
            this.txtCommSetting.Name = "txtCommSetting";
            this.txtCommSetting.Size = new System.Drawing.Size(26, 23);
            this.txtCommSetting.TabIndex = 46;
            this.txtCommSetting.Text = "0F";
            // 
            // txtFileNums
            // 
            this.txtFileNums.BackColor = System.Drawing.Color.White;
            this.txtFileNums.Location = new System.Drawing.Point(70, 66);
            this.txtFileNums.MaxLength = 2;
            this.txtFileNums.Name = "txtFileNums";
            this.txtFileNums.Size = new System.Drawing.Size(26, 23);
            this.txtFileNums.TabIndex = 46;
            // 
            // txtAppAdd
            // 
            this.txtAppAdd.BackColor = System.Drawing.Color.White;
            this.txtAppAdd.Location = new System.Drawing.Point(4, 65);
            this.txtAppAdd.MaxLength = 6;
            this.txtAppAdd.Name = "txtAppAdd";
            this.txtAppAdd.Size = new System.Drawing.Size(58, 23);
            this.txtAppAdd.TabIndex = 46;
            // 
            // txtMsgShow
            // 
            this.txtMsgShow.BackColor = System.Drawing.Color.White;
            this.txtMsgShow.Location = new System.Drawing.Point(60, 95);
            this.txtMsgShow.Multiline = true;
            this.txtMsgShow.Name = "txtMsgShow";
            this.txtMsgShow.ReadOnly = true;
            this.txtMsgShow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsgShow.Size = new System.Drawing.Size(142, 55);
            this.txtMsgShow.TabIndex = 44;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblInfo.Location = new System.Drawing.Point(6, 117);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(48, 33);
            this.lblInfo.Text = "卡片版本信息";
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.BackColor = System.Drawing.Color.White;
            this.btnGetInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnGetInfo.Location = new System.Drawing.Point(4, 95);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(50, 18);
            this.btnGetInfo.TabIndex = 42;
            this.btnGetInfo.Text = "获取";
            this.btnGetInfo.Click += new System.EventHandler(this.button32_Click);
            // 
            // btnFormat
            // 
            this.btnFormat.BackColor = System.Drawing.Color.White;
            this.btnFormat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnFormat.Location = new System.Drawing.Point(166, 21);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(47, 18);
            this.btnFormat.TabIndex = 41;
            this.btnFormat.Text = "格式化";
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // btnAddApp
            // 
            this.btnAddApp.BackColor = System.Drawing.Color.White;
            this.btnAddApp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnAddApp.Location = new System.Drawing.Point(144, 69);
            this.btnAddApp.Name = "btnAddApp";
            this.btnAddApp.Size = new System.Drawing.Size(65, 18);
            this.btnAddApp.TabIndex = 40;
            this.btnAddApp.Text = "创建应用";
            this.btnAddApp.Click += new System.EventHandler(this.btnAddApp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnDelete.Location = new System.Drawing.Point(85, 27);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 18);
            this.btnDelete.TabIndex = 38;
            this.btnDelete.Text = "删除该应用";
            this.btnDelete.Click += new System.EventHandler(this.button25_Click);
            // 
            // btnAllApp
            // 
            this.btnAllApp.BackColor = System.Drawing.Color.White;
            this.btnAllApp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnAllApp.Location = new System.Drawing.Point(85, 8);
            this.btnAllApp.Name = "btnAllApp";
            this.btnAllApp.Size = new System.Drawing.Size(75, 18);
            this.btnAllApp.TabIndex = 37;
            this.btnAllApp.Text = "取所有应用";
            this.btnAllApp.Click += new System.EventHandler(this.button26_Click);
            // 
            // txtAppList
            // 
            this.txtAppList.BackColor = System.Drawing.Color.White;
            this.txtAppList.Location = new System.Drawing.Point(2, 21);
            this.txtAppList.Name = "txtAppList";
            this.txtAppList.Size = new System.Drawing.Size(80, 23);
            this.txtAppList.TabIndex = 36;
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
            this.statusBar1.Size = new System.Drawing.Size(238, 24);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuApp);
            this.mainMenu1.MenuItems.Add(this.menuFile);
            // 
            // menuApp
            // 
            this.menuApp.Enabled = false;
            this.menuApp.Text = "应用操作";
            this.menuApp.Click += new System.EventHandler(this.menuApp_Click);
            // 
            // menuFile
            // 
            this.menuFile.Enabled = false;
            this.menuFile.Text = "文件操作";
            this.menuFile.Click += new System.EventHandler(this.menuFile_Click);
            // 
            // Mifare_Desfire_Card
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.tabControl4);
            this.Controls.Add(this.btnGetUID);
            this.Controls.Add(this.textDesUid);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Mifare_Desfire_Card";
            this.Text = "Mifare_Desfire";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mifare_Desfire_Card_KeyDown);
            this.tabControl4.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textDesUid;
        private System.Windows.Forms.Button btnGetUID;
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
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button btnModPiccPsw;
        private System.Windows.Forms.Button btnVerPiccPsw;
        private System.Windows.Forms.TextBox txtPiccPsw;
        private System.Windows.Forms.Label lblpsw;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Button btnAddApp;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAllApp;
        private System.Windows.Forms.ComboBox txtAppList;
        private System.Windows.Forms.Button btnSetPswAttri;
        private System.Windows.Forms.Button btnGetPswAttri;
        private System.Windows.Forms.CheckBox ckbIsPswMod;
        private System.Windows.Forms.CheckBox ckbIsPswAttrMod;
        private System.Windows.Forms.CheckBox ckbIsGetApporPswAttri;
        private System.Windows.Forms.CheckBox ckbIsDelorAddAppCheck;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Button btnFormat;
        private System.Windows.Forms.TextBox txtMsgShow;
        private System.Windows.Forms.TextBox txtAppAdd;
        private System.Windows.Forms.TextBox txtCommSetting;
        private System.Windows.Forms.TextBox txtFileNums;
        private System.Windows.Forms.Label lblset;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblAppID;
        private System.Windows.Forms.Label label12;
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
        private System.Windows.Forms.Label lbPiccKeyAttri;
        private System.Windows.Forms.ComboBox cbCpySel;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuApp;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.Label lblLeng;
    }
}
