/*
 * Lets a user manage files on an ISO 14443A card through the static CeReader.RFID_14443A calls:
 * creating data and value files, reading and writing data-file bytes, reading and changing file
 * access settings, and reading, crediting or debiting a value file. Two tab sets sit at the same
 * spot, tabControl2 for data files and tabControl3 for value files, and two menu items show one
 * and hide the other. Each button handler checks its inputs, turns two-character hex combo text
 * into bytes, and packs four 4-bit access rights into two bytes. It then makes one library call
 * and shows the bool result on the status bar or on a page label. File-number combos reload their
 * lists from the card whenever they get focus, so a selection has to be made after focusing.
 * Display strings come from the ui model loaded in the constructor, which also fills the two
 * communication combos that Load later sets to index 0.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using PDA_Controls;
using System.Data;
using CeReader;
using WincePda.Chinese.BluetoothManager;
namespace WincePda.Chinese.ISO14443A
{
    /// <summary>
    /// A window whose handlers turn control values into reader-library calls and show the results;
    /// it keeps no card state of its own beyond what the controls show.
    /// </summary>
    public class Mifare_Desfire_File : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the controls, places the hidden value-file tab set over the data-file set,
        /// applies device-dependent sizing and loads the localized text before the form is shown.
        /// </summary>
        public Mifare_Desfire_File()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Sets the 240 by 295 size the tab sets are laid out for, replacing the wider designer
            // client size.
            Size = new Size(240, 295);
            // Moves tabControl3 from its designer spot at x 258 to (3, 36), which is where
            // tabControl2 sits, so swapping visibility in the menu handlers shows either set in
            // the same place.
            tabControl3.Location = new Point(3, (30 + 6));

            // Runs after the size and position above are set, so it works on the final layout
            // values.
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Replaces the default model made by the field initializer; SetControlsLanguage on the
            // next line reads its strings, so this must come first.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_14443A.m_fmMifare_Desfire_File>();
            SetControlsLanguage();
            // On the R5000 device type the height grows by 78, giving 373 from the 295 set above.
            if (PDA_Common.DeviceInfo.DeviceType.Dorvator_PDA_R5000 == PDA_Common.DeviceInfo.CurrentDeviceType)
            {
                this.Size = new Size(this.Size.Width, this.Size.Height + 78);
            }
        }
        /// <summary>
        /// Holds every caption and message string the form shows; the initializer gives a usable
        /// object until the constructor swaps in the loaded model.
        /// </summary>
        private ModelForUI.RFID_14443A.m_fmMifare_Desfire_File ui = new ModelForUI.RFID_14443A.m_fmMifare_Desfire_File();
        /// <summary>
        /// Copies model strings onto controls, often one string to the matching label on several
        /// pages through chained assignment, and refills the two communication combos.
        /// </summary>
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            menuDataFile.Text = ui.menuDataFile;
            menuValueFile.Text = ui.menuValueFile;
            tabPage7.Text = tabPage5.Text = ui.tabPage5;
            tabPage8.Text = tabPage6.Text = ui.tabPage6;
            tabPage10.Text = tabPage9.Text = ui.tabPage9;

            lbl_Size.Text = lblSize.Text = ui.lblSize;
            // One file-number caption is shared by all six pages that have a file-number combo.
            label43.Text = lblFielNo.Text = lblFileNo_2.Text = lblFileNo_3.Text = label42.Text = label63.Text = ui.lblFielNo;
            lbl_C_Password.Text = ui.lbl_C_Password;
            btnAddValueFile.Text = btnAddStdFile.Text = ui.btnAddStdFile;

            label60.Text = lblRead.Text = label69.Text = label40.Text = ui.lblRead;
            label59.Text = lblWrite.Text = label70.Text = label39.Text = ui.lblWrite;
            label58.Text = lblReadWrite.Text = label66.Text = label38.Text = ui.lblReadWrite;
            label57.Text = lblUpdate.Text = label64.Text = label37.Text = ui.lblUpdate;
            lblByteSize.Text = ui.lblByteSize;
            lblStart.Text = ui.lblStart;
            lblWriteSize.Text = ui.lblWriteSize;
            btnWriteStdFile.Text = ui.btnWriteStdFile;
            btnRead.Text = ui.btnRead;
            btnClr.Text = ui.btnClr;
            lblPass.Text = label61.Text = label13.Text = ui.lblPass;
            btn_Change.Text = btn_U.Text = ui.btn_U;
            btn_Read_ValueFile.Text = btn_R.Text = ui.btn_R;
            label56.Text = lblLowest.Text = ui.lblLowest;
            lblCurrent.Text = ui.lblCurrent;
            label62.Text = lblHighest.Text = ui.lblHighest;
            lblRemainder.Text = ui.lblRemainder;
            lblvalues.Text = ui.lblvalues;
            lbl_Chargeback.Text = ui.lbl_Chargeback;
            btnGetValueFile.Text = ui.btnGetValueFile;
            btnCreditValueFile.Text = ui.btnCreditValueFile;
            btnDebitValueFile.Text = ui.btnDebitValueFile;
            // Clearing and re-adding leaves exactly two items, transparent at index 0 and DES at
            // index 1, the order the create handlers rely on when they map index 1 to mode 3; Load
            // then selects index 0, which needs these items to exist.
            cbCommSet.Items.Clear();
            cbCommSet.Items.Add(ui.cbCommSet_Transparent);
            cbCommSet.Items.Add(ui.cbCommSet_DES);
            cmbValuesFileCommSet.Items.Clear();
            cmbValuesFileCommSet.Items.Add(ui.cbCommSet_Transparent);
            cmbValuesFileCommSet.Items.Add(ui.cbCommSet_DES);

        }

        /// <summary>
        /// Standard WinForms disposal; components stays null here because InitializeComponent never
        /// assigns it, so only the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer container for non-control components; none are created, so it remains null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        #region 更新文件属性页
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
        private System.Windows.Forms.TabControl tabControl2;
        #endregion
        #region 创建文件属性页
        private System.Windows.Forms.Label lbl_C_Password;
        private System.Windows.Forms.ComboBox cbCommSet;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Label lblReadWrite;
        private System.Windows.Forms.ComboBox cbChgSetting;
        private System.Windows.Forms.ComboBox cbWRright;
        private System.Windows.Forms.Label lblWrite;
        private System.Windows.Forms.TextBox txtFileSize;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.Button btnAddStdFile;
        private System.Windows.Forms.ComboBox cbWright;
        private System.Windows.Forms.ComboBox cbRRight;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblFielNo;
        private System.Windows.Forms.ComboBox cbFileNo;
        #endregion
        #region 读写	文件属性页
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox txtStdSize;
        private System.Windows.Forms.Label lblWriteSize;
        private System.Windows.Forms.Button btnClr;
        private System.Windows.Forms.Button btnWriteStdFile;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox txtStdContex;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.Label lblByteSize;
        private System.Windows.Forms.Label lblFileNo_2;
        private System.Windows.Forms.ComboBox cbStdFileNo;
        private System.Windows.Forms.TextBox txtStdIdx;
        private System.Windows.Forms.Label lblStart;
        #endregion
        #region 属性页
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFileNo_3;
        private System.Windows.Forms.ComboBox cmbFileNo;
        private System.Windows.Forms.Button btn_U;
        private System.Windows.Forms.Button btn_R;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox cmbUpData1;
        private System.Windows.Forms.Label lbl_Size;
        private System.Windows.Forms.ComboBox cmbReadWrite1;
        private System.Windows.Forms.ComboBox cmbEncryption1;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.ComboBox cmbRead1;
        private System.Windows.Forms.ComboBox cmbWrite1;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        #endregion

        private System.Windows.Forms.TabControl tabControl3;
        
        
        #region 创建值文件属性页
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label lbVState;
        private System.Windows.Forms.TextBox txtMaxValue;
        private System.Windows.Forms.ComboBox cmbValuesFileNo;
        private System.Windows.Forms.ComboBox cmbValuesFileCommSet;
        private System.Windows.Forms.TextBox txtInitValue;
        private System.Windows.Forms.Label lblHighest;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmbChange_ValuesFile;
        private System.Windows.Forms.ComboBox cmbReadWrite_ValuesFile;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtMinValue;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnAddValueFile;
        private System.Windows.Forms.ComboBox cmbWrite_ValuesFile;
        private System.Windows.Forms.ComboBox cmbRead_ValuesFile;
        private System.Windows.Forms.Label lblLowest;
        private System.Windows.Forms.Label label42;
        #endregion
        #region 读写值文件属性页
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label rwVstate;
        private System.Windows.Forms.ComboBox comboBox_FileNO;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button btnDebitValueFile;
        private System.Windows.Forms.Button btnCreditValueFile;
        private System.Windows.Forms.Button btnGetValueFile;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label lbl_Chargeback;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label lblvalues;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label lblRemainder;
        #endregion
        #region 值文件属性页
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbVaState;
        private System.Windows.Forms.ComboBox cmb_fileNo;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cmbValuesFileCommSet_P;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtMinValue_P;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtMaxValue_P;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox cmbRead_ValuesFile_P;
        private System.Windows.Forms.Button btn_Change;
        private System.Windows.Forms.ComboBox cmbWrite_ValuesFile_P;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button btn_Read_ValueFile;
        private System.Windows.Forms.ComboBox cmbReadWrite_ValuesFile_P;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cmbChange_ValuesFile_P;
        #endregion

        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuDataFile;
        private System.Windows.Forms.MenuItem menuValueFile;
        private System.Windows.Forms.TabPage tabPage5;

        /// <summary>
        /// Designer layout: tabControl2 holds the data-file create, read/write and property pages
        /// and tabControl3, hidden at first, holds the matching value-file pages. Every
        /// access-right and file-number combo is filled with "00" to "0F", so handlers can parse
        /// Text as a hex byte from 0 to 15. The property readers prepend "0" to a single digit so
        /// it matches these items. Button clicks, combo focus events, the two menu items and Load
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.cbChgSetting = new System.Windows.Forms.ComboBox();
            this.lbl_C_Password = new System.Windows.Forms.Label();
            this.cbCommSet = new System.Windows.Forms.ComboBox();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblReadWrite = new System.Windows.Forms.Label();
            this.cbWRright = new System.Windows.Forms.ComboBox();
            this.lblWrite = new System.Windows.Forms.Label();
            this.txtFileSize = new System.Windows.Forms.TextBox();
            this.lblRead = new System.Windows.Forms.Label();
            this.btnAddStdFile = new System.Windows.Forms.Button();
            this.cbWright = new System.Windows.Forms.ComboBox();
            this.cbRRight = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblFielNo = new System.Windows.Forms.Label();
            this.cbFileNo = new System.Windows.Forms.ComboBox();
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
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtStdSize = new System.Windows.Forms.TextBox();
            this.lblWriteSize = new System.Windows.Forms.Label();
            this.btnClr = new System.Windows.Forms.Button();
            this.btnWriteStdFile = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.txtStdContex = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.lblByteSize = new System.Windows.Forms.Label();
            this.lblFileNo_2 = new System.Windows.Forms.Label();
            this.cbStdFileNo = new System.Windows.Forms.ComboBox();
            this.txtStdIdx = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFileNo_3 = new System.Windows.Forms.Label();
            this.cmbFileNo = new System.Windows.Forms.ComboBox();
            this.btn_U = new System.Windows.Forms.Button();
            this.btn_R = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cmbUpData1 = new System.Windows.Forms.ComboBox();
            this.lbl_Size = new System.Windows.Forms.Label();
            this.cmbReadWrite1 = new System.Windows.Forms.ComboBox();
            this.cmbEncryption1 = new System.Windows.Forms.ComboBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.cmbRead1 = new System.Windows.Forms.ComboBox();
            this.cmbWrite1 = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.cmbReadWrite_ValuesFile = new System.Windows.Forms.ComboBox();
            this.lblHighest = new System.Windows.Forms.Label();
            this.lbVState = new System.Windows.Forms.Label();
            this.txtMaxValue = new System.Windows.Forms.TextBox();
            this.cmbValuesFileNo = new System.Windows.Forms.ComboBox();
            this.cmbValuesFileCommSet = new System.Windows.Forms.ComboBox();
            this.txtInitValue = new System.Windows.Forms.TextBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbChange_ValuesFile = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtMinValue = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.btnAddValueFile = new System.Windows.Forms.Button();
            this.cmbWrite_ValuesFile = new System.Windows.Forms.ComboBox();
            this.cmbRead_ValuesFile = new System.Windows.Forms.ComboBox();
            this.lblLowest = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.rwVstate = new System.Windows.Forms.Label();
            this.comboBox_FileNO = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.btnDebitValueFile = new System.Windows.Forms.Button();
            this.btnCreditValueFile = new System.Windows.Forms.Button();
            this.btnGetValueFile = new System.Windows.Forms.Button();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.lbl_Chargeback = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.lblvalues = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.lblRemainder = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Change = new System.Windows.Forms.Button();
            this.lbVaState = new System.Windows.Forms.Label();
            this.cmb_fileNo = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbValuesFileCommSet_P = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtMinValue_P = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtMaxValue_P = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbRead_ValuesFile_P = new System.Windows.Forms.ComboBox();
            this.cmbWrite_ValuesFile_P = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.btn_Read_ValueFile = new System.Windows.Forms.Button();
            this.cmbReadWrite_ValuesFile_P = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cmbChange_ValuesFile_P = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuDataFile = new System.Windows.Forms.MenuItem();
            this.menuValueFile = new System.Windows.Forms.MenuItem();
            this.tabPage5.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.cbChgSetting);
            this.tabPage5.Controls.Add(this.lbl_C_Password);
            this.tabPage5.Controls.Add(this.cbCommSet);
            this.tabPage5.Controls.Add(this.lblUpdate);
            this.tabPage5.Controls.Add(this.lblReadWrite);
            this.tabPage5.Controls.Add(this.cbWRright);
            this.tabPage5.Controls.Add(this.lblWrite);
            this.tabPage5.Controls.Add(this.txtFileSize);
            this.tabPage5.Controls.Add(this.lblRead);
            this.tabPage5.Controls.Add(this.btnAddStdFile);
            this.tabPage5.Controls.Add(this.cbWright);
            this.tabPage5.Controls.Add(this.cbRRight);
            this.tabPage5.Controls.Add(this.lblSize);
            this.tabPage5.Controls.Add(this.lblFielNo);
            this.tabPage5.Controls.Add(this.cbFileNo);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(224, 177);
            this.tabPage5.Text = "创建 ";
            // 
            // cbChgSetting
            // 
            this.cbChgSetting.BackColor = System.Drawing.Color.White;
            this.cbChgSetting.Items.Add("00");
            this.cbChgSetting.Items.Add("01");
            this.cbChgSetting.Items.Add("02");
            this.cbChgSetting.Items.Add("03");
            this.cbChgSetting.Items.Add("04");
            this.cbChgSetting.Items.Add("05");
            this.cbChgSetting.Items.Add("06");
            this.cbChgSetting.Items.Add("07");
            this.cbChgSetting.Items.Add("08");
            this.cbChgSetting.Items.Add("09");
            this.cbChgSetting.Items.Add("0A");
            this.cbChgSetting.Items.Add("0B");
            this.cbChgSetting.Items.Add("0C");
            this.cbChgSetting.Items.Add("0D");
            this.cbChgSetting.Items.Add("0E");
            this.cbChgSetting.Items.Add("0F");
            this.cbChgSetting.Location = new System.Drawing.Point(148, 117);
            this.cbChgSetting.Name = "cbChgSetting";
            this.cbChgSetting.Size = new System.Drawing.Size(51, 23);
            this.cbChgSetting.TabIndex = 57;
            // 
            // lbl_C_Password
            // 
            this.lbl_C_Password.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_C_Password.Location = new System.Drawing.Point(0, 51);
            this.lbl_C_Password.Name = "lbl_C_Password";
            this.lbl_C_Password.Size = new System.Drawing.Size(61, 17);
            this.lbl_C_Password.Text = "通讯加密";
            // 
            // cbCommSet
            // 
            this.cbCommSet.BackColor = System.Drawing.Color.White;
            this.cbCommSet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbCommSet.Items.Add("透明传输");
            this.cbCommSet.Items.Add("DES加密传输");
            this.cbCommSet.Location = new System.Drawing.Point(61, 48);
            this.cbCommSet.Name = "cbCommSet";
            this.cbCommSet.Size = new System.Drawing.Size(84, 21);
            this.cbCommSet.TabIndex = 61;
            // 
            // lblUpdate
            // 
            this.lblUpdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblUpdate.Location = new System.Drawing.Point(104, 121);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(54, 15);
            this.lblUpdate.Text = "改设";
            // 
            // lblReadWrite
            // 
            this.lblReadWrite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblReadWrite.Location = new System.Drawing.Point(103, 88);
            this.lblReadWrite.Name = "lblReadWrite";
            this.lblReadWrite.Size = new System.Drawing.Size(32, 16);
            this.lblReadWrite.Text = "读写";
            // 
            // cbWRright
            // 
            this.cbWRright.BackColor = System.Drawing.Color.White;
            this.cbWRright.Items.Add("00");
            this.cbWRright.Items.Add("01");
            this.cbWRright.Items.Add("02");
            this.cbWRright.Items.Add("03");
            this.cbWRright.Items.Add("04");
            this.cbWRright.Items.Add("05");
            this.cbWRright.Items.Add("06");
            this.cbWRright.Items.Add("07");
            this.cbWRright.Items.Add("08");
            this.cbWRright.Items.Add("09");
            this.cbWRright.Items.Add("0A");
            this.cbWRright.Items.Add("0B");
            this.cbWRright.Items.Add("0C");
            this.cbWRright.Items.Add("0D");
            this.cbWRright.Items.Add("0E");
            this.cbWRright.Items.Add("0F");
            this.cbWRright.Location = new System.Drawing.Point(148, 83);
            this.cbWRright.Name = "cbWRright";
            this.cbWRright.Size = new System.Drawing.Size(51, 23);
            this.cbWRright.TabIndex = 56;
            // 
            // lblWrite
            // 
            this.lblWrite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblWrite.Location = new System.Drawing.Point(13, 121);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Size = new System.Drawing.Size(32, 16);
            this.lblWrite.Text = "写权";
            // 
            // txtFileSize
            // 
            this.txtFileSize.BackColor = System.Drawing.Color.White;
            this.txtFileSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtFileSize.Location = new System.Drawing.Point(45, 14);
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.Size = new System.Drawing.Size(50, 21);
            this.txtFileSize.TabIndex = 53;
            this.txtFileSize.Text = "10";
            // 
            // lblRead
            // 
            this.lblRead.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblRead.Location = new System.Drawing.Point(13, 87);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(32, 16);
            this.lblRead.Text = "读权";
            // 
            // btnAddStdFile
            // 
            this.btnAddStdFile.BackColor = System.Drawing.Color.White;
            this.btnAddStdFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnAddStdFile.Location = new System.Drawing.Point(146, 48);
            this.btnAddStdFile.Name = "btnAddStdFile";
            this.btnAddStdFile.Size = new System.Drawing.Size(50, 20);
            this.btnAddStdFile.TabIndex = 50;
            this.btnAddStdFile.Text = "创建";
            this.btnAddStdFile.Click += new System.EventHandler(this.btnAddStdFile_Click);
            // 
            // cbWright
            // 
            this.cbWright.BackColor = System.Drawing.Color.White;
            this.cbWright.Items.Add("00");
            this.cbWright.Items.Add("01");
            this.cbWright.Items.Add("02");
            this.cbWright.Items.Add("03");
            this.cbWright.Items.Add("04");
            this.cbWright.Items.Add("05");
            this.cbWright.Items.Add("06");
            this.cbWright.Items.Add("07");
            this.cbWright.Items.Add("08");
            this.cbWright.Items.Add("09");
            this.cbWright.Items.Add("0A");
            this.cbWright.Items.Add("0B");
            this.cbWright.Items.Add("0C");
            this.cbWright.Items.Add("0D");
            this.cbWright.Items.Add("0E");
            this.cbWright.Items.Add("0F");
            this.cbWright.Location = new System.Drawing.Point(47, 117);
            this.cbWright.Name = "cbWright";
            this.cbWright.Size = new System.Drawing.Size(50, 23);
            this.cbWright.TabIndex = 23;
            // 
            // cbRRight
            // 
            this.cbRRight.BackColor = System.Drawing.Color.White;
            this.cbRRight.Items.Add("00");
            this.cbRRight.Items.Add("01");
            this.cbRRight.Items.Add("02");
            this.cbRRight.Items.Add("03");
            this.cbRRight.Items.Add("04");
            this.cbRRight.Items.Add("05");
            this.cbRRight.Items.Add("06");
            this.cbRRight.Items.Add("07");
            this.cbRRight.Items.Add("08");
            this.cbRRight.Items.Add("09");
            this.cbRRight.Items.Add("0A");
            this.cbRRight.Items.Add("0B");
            this.cbRRight.Items.Add("0C");
            this.cbRRight.Items.Add("0D");
            this.cbRRight.Items.Add("0E");
            this.cbRRight.Items.Add("0F");
            this.cbRRight.Location = new System.Drawing.Point(47, 83);
            this.cbRRight.Name = "cbRRight";
            this.cbRRight.Size = new System.Drawing.Size(50, 23);
            this.cbRRight.TabIndex = 22;
            // 
            // lblSize
            // 
            this.lblSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblSize.Location = new System.Drawing.Point(13, 16);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(32, 16);
            this.lblSize.Text = "大小";
            // 
            // lblFielNo
            // 
            this.lblFielNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblFielNo.Location = new System.Drawing.Point(148, 17);
            this.lblFielNo.Name = "lblFielNo";
            this.lblFielNo.Size = new System.Drawing.Size(48, 16);
            this.lblFielNo.Text = "文件号";
            // 
            // cbFileNo
            // 
            this.cbFileNo.BackColor = System.Drawing.Color.White;
            this.cbFileNo.Items.Add("00");
            this.cbFileNo.Items.Add("01");
            this.cbFileNo.Items.Add("02");
            this.cbFileNo.Items.Add("03");
            this.cbFileNo.Items.Add("04");
            this.cbFileNo.Items.Add("05");
            this.cbFileNo.Items.Add("06");
            this.cbFileNo.Items.Add("07");
            this.cbFileNo.Items.Add("08");
            this.cbFileNo.Items.Add("09");
            this.cbFileNo.Items.Add("0A");
            this.cbFileNo.Items.Add("0B");
            this.cbFileNo.Items.Add("0C");
            this.cbFileNo.Items.Add("0D");
            this.cbFileNo.Items.Add("0E");
            this.cbFileNo.Items.Add("0F");
            this.cbFileNo.Location = new System.Drawing.Point(101, 13);
            this.cbFileNo.Name = "cbFileNo";
            this.cbFileNo.Size = new System.Drawing.Size(43, 23);
            this.cbFileNo.TabIndex = 48;
            this.cbFileNo.GotFocus += new System.EventHandler(this.cbFileNo_GotFocus);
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
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.tabControl2.Location = new System.Drawing.Point(3, 36);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(232, 204);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.txtStdSize);
            this.tabPage6.Controls.Add(this.lblWriteSize);
            this.tabPage6.Controls.Add(this.btnClr);
            this.tabPage6.Controls.Add(this.btnWriteStdFile);
            this.tabPage6.Controls.Add(this.btnRead);
            this.tabPage6.Controls.Add(this.txtStdContex);
            this.tabPage6.Controls.Add(this.txtMax);
            this.tabPage6.Controls.Add(this.lblByteSize);
            this.tabPage6.Controls.Add(this.lblFileNo_2);
            this.tabPage6.Controls.Add(this.cbStdFileNo);
            this.tabPage6.Controls.Add(this.txtStdIdx);
            this.tabPage6.Controls.Add(this.lblStart);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(224, 177);
            this.tabPage6.Text = "读写 ";
            // 
            // txtStdSize
            // 
            this.txtStdSize.BackColor = System.Drawing.Color.White;
            this.txtStdSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtStdSize.Location = new System.Drawing.Point(166, 38);
            this.txtStdSize.Name = "txtStdSize";
            this.txtStdSize.Size = new System.Drawing.Size(38, 21);
            this.txtStdSize.TabIndex = 55;
            // 
            // lblWriteSize
            // 
            this.lblWriteSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblWriteSize.Location = new System.Drawing.Point(104, 41);
            this.lblWriteSize.Name = "lblWriteSize";
            this.lblWriteSize.Size = new System.Drawing.Size(70, 16);
            this.lblWriteSize.Text = "写入大小";
            // 
            // btnClr
            // 
            this.btnClr.BackColor = System.Drawing.Color.White;
            this.btnClr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnClr.Location = new System.Drawing.Point(163, 134);
            this.btnClr.Name = "btnClr";
            this.btnClr.Size = new System.Drawing.Size(40, 20);
            this.btnClr.TabIndex = 69;
            this.btnClr.Text = "清空";
            this.btnClr.Click += new System.EventHandler(this.btnClr_Click);
            // 
            // btnWriteStdFile
            // 
            this.btnWriteStdFile.BackColor = System.Drawing.Color.White;
            this.btnWriteStdFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnWriteStdFile.Location = new System.Drawing.Point(47, 134);
            this.btnWriteStdFile.Name = "btnWriteStdFile";
            this.btnWriteStdFile.Size = new System.Drawing.Size(42, 20);
            this.btnWriteStdFile.TabIndex = 61;
            this.btnWriteStdFile.Text = "写";
            this.btnWriteStdFile.Click += new System.EventHandler(this.btnWriteStdFile_Click);
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.White;
            this.btnRead.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnRead.Location = new System.Drawing.Point(106, 134);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(42, 20);
            this.btnRead.TabIndex = 60;
            this.btnRead.Text = "读";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // txtStdContex
            // 
            this.txtStdContex.BackColor = System.Drawing.Color.White;
            this.txtStdContex.Location = new System.Drawing.Point(15, 61);
            this.txtStdContex.Multiline = true;
            this.txtStdContex.Name = "txtStdContex";
            this.txtStdContex.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStdContex.Size = new System.Drawing.Size(189, 56);
            this.txtStdContex.TabIndex = 59;
            // 
            // txtMax
            // 
            this.txtMax.BackColor = System.Drawing.Color.White;
            this.txtMax.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtMax.Location = new System.Drawing.Point(166, 3);
            this.txtMax.Name = "txtMax";
            this.txtMax.ReadOnly = true;
            this.txtMax.Size = new System.Drawing.Size(38, 21);
            this.txtMax.TabIndex = 58;
            // 
            // lblByteSize
            // 
            this.lblByteSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblByteSize.Location = new System.Drawing.Point(105, 6);
            this.lblByteSize.Name = "lblByteSize";
            this.lblByteSize.Size = new System.Drawing.Size(65, 16);
            this.lblByteSize.Text = "最大字节";
            // 
            // lblFileNo_2
            // 
            this.lblFileNo_2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblFileNo_2.Location = new System.Drawing.Point(7, 7);
            this.lblFileNo_2.Name = "lblFileNo_2";
            this.lblFileNo_2.Size = new System.Drawing.Size(45, 18);
            this.lblFileNo_2.Text = "文件号";
            // 
            // cbStdFileNo
            // 
            this.cbStdFileNo.BackColor = System.Drawing.Color.White;
            this.cbStdFileNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbStdFileNo.Location = new System.Drawing.Point(53, 3);
            this.cbStdFileNo.Name = "cbStdFileNo";
            this.cbStdFileNo.Size = new System.Drawing.Size(42, 21);
            this.cbStdFileNo.TabIndex = 53;
            this.cbStdFileNo.SelectedIndexChanged += new System.EventHandler(this.cbStdFileNo_SelectedIndexChanged);
            this.cbStdFileNo.GotFocus += new System.EventHandler(this.cbStdFileNo_GotFocus);
            // 
            // txtStdIdx
            // 
            this.txtStdIdx.BackColor = System.Drawing.Color.White;
            this.txtStdIdx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtStdIdx.Location = new System.Drawing.Point(52, 38);
            this.txtStdIdx.Name = "txtStdIdx";
            this.txtStdIdx.Size = new System.Drawing.Size(37, 21);
            this.txtStdIdx.TabIndex = 49;
            this.txtStdIdx.Text = "0";
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblStart.Location = new System.Drawing.Point(6, 41);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(50, 16);
            this.lblStart.Text = "起始位";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.White;
            this.tabPage9.Controls.Add(this.panel1);
            this.tabPage9.Location = new System.Drawing.Point(4, 23);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(224, 177);
            this.tabPage9.Text = "属性";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblFileNo_3);
            this.panel1.Controls.Add(this.cmbFileNo);
            this.panel1.Controls.Add(this.btn_U);
            this.panel1.Controls.Add(this.btn_R);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.cmbUpData1);
            this.panel1.Controls.Add(this.lbl_Size);
            this.panel1.Controls.Add(this.cmbReadWrite1);
            this.panel1.Controls.Add(this.cmbEncryption1);
            this.panel1.Controls.Add(this.lblPass);
            this.panel1.Controls.Add(this.cmbRead1);
            this.panel1.Controls.Add(this.cmbWrite1);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Controls.Add(this.label69);
            this.panel1.Controls.Add(this.label70);
            this.panel1.Location = new System.Drawing.Point(7, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(202, 171);
            // 
            // lblFileNo_3
            // 
            this.lblFileNo_3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblFileNo_3.Location = new System.Drawing.Point(7, 11);
            this.lblFileNo_3.Name = "lblFileNo_3";
            this.lblFileNo_3.Size = new System.Drawing.Size(45, 18);
            this.lblFileNo_3.Text = "文件号";
            // 
            // cmbFileNo
            // 
            this.cmbFileNo.BackColor = System.Drawing.Color.White;
            this.cmbFileNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbFileNo.Location = new System.Drawing.Point(55, 9);
            this.cmbFileNo.Name = "cmbFileNo";
            this.cmbFileNo.Size = new System.Drawing.Size(47, 21);
            this.cmbFileNo.TabIndex = 78;
            this.cmbFileNo.GotFocus += new System.EventHandler(this.cmbFileNo_GotFocus);
            // 
            // btn_U
            // 
            this.btn_U.BackColor = System.Drawing.Color.White;
            this.btn_U.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btn_U.Location = new System.Drawing.Point(45, 135);
            this.btn_U.Name = "btn_U";
            this.btn_U.Size = new System.Drawing.Size(55, 18);
            this.btn_U.TabIndex = 62;
            this.btn_U.Text = "修改";
            this.btn_U.Click += new System.EventHandler(this.btnUpdateFileProperty_Click);
            // 
            // btn_R
            // 
            this.btn_R.BackColor = System.Drawing.Color.White;
            this.btn_R.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btn_R.Location = new System.Drawing.Point(109, 135);
            this.btn_R.Name = "btn_R";
            this.btn_R.Size = new System.Drawing.Size(54, 18);
            this.btn_R.TabIndex = 63;
            this.btn_R.Text = "读取";
            this.btn_R.Click += new System.EventHandler(this.btnReadFileProperty_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBox1.Location = new System.Drawing.Point(55, 39);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(45, 21);
            this.textBox1.TabIndex = 55;
            this.textBox1.Text = "0";
            // 
            // cmbUpData1
            // 
            this.cmbUpData1.BackColor = System.Drawing.Color.White;
            this.cmbUpData1.Items.Add("00");
            this.cmbUpData1.Items.Add("01");
            this.cmbUpData1.Items.Add("02");
            this.cmbUpData1.Items.Add("03");
            this.cmbUpData1.Items.Add("04");
            this.cmbUpData1.Items.Add("05");
            this.cmbUpData1.Items.Add("06");
            this.cmbUpData1.Items.Add("07");
            this.cmbUpData1.Items.Add("08");
            this.cmbUpData1.Items.Add("09");
            this.cmbUpData1.Items.Add("0A");
            this.cmbUpData1.Items.Add("0B");
            this.cmbUpData1.Items.Add("0C");
            this.cmbUpData1.Items.Add("0D");
            this.cmbUpData1.Items.Add("0E");
            this.cmbUpData1.Items.Add("0F");
            this.cmbUpData1.Location = new System.Drawing.Point(143, 106);
            this.cmbUpData1.Name = "cmbUpData1";
            this.cmbUpData1.Size = new System.Drawing.Size(51, 23);
            this.cmbUpData1.TabIndex = 72;
            // 
            // lbl_Size
            // 
            this.lbl_Size.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_Size.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_Size.Location = new System.Drawing.Point(7, 44);
            this.lbl_Size.Name = "lbl_Size";
            this.lbl_Size.Size = new System.Drawing.Size(42, 16);
            this.lbl_Size.Text = "大小";
            this.lbl_Size.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbReadWrite1
            // 
            this.cmbReadWrite1.BackColor = System.Drawing.Color.White;
            this.cmbReadWrite1.Items.Add("00");
            this.cmbReadWrite1.Items.Add("01");
            this.cmbReadWrite1.Items.Add("02");
            this.cmbReadWrite1.Items.Add("03");
            this.cmbReadWrite1.Items.Add("04");
            this.cmbReadWrite1.Items.Add("05");
            this.cmbReadWrite1.Items.Add("06");
            this.cmbReadWrite1.Items.Add("07");
            this.cmbReadWrite1.Items.Add("08");
            this.cmbReadWrite1.Items.Add("09");
            this.cmbReadWrite1.Items.Add("0A");
            this.cmbReadWrite1.Items.Add("0B");
            this.cmbReadWrite1.Items.Add("0C");
            this.cmbReadWrite1.Items.Add("0D");
            this.cmbReadWrite1.Items.Add("0E");
            this.cmbReadWrite1.Items.Add("0F");
            this.cmbReadWrite1.Location = new System.Drawing.Point(143, 74);
            this.cmbReadWrite1.Name = "cmbReadWrite1";
            this.cmbReadWrite1.Size = new System.Drawing.Size(51, 23);
            this.cmbReadWrite1.TabIndex = 71;
            // 
            // cmbEncryption1
            // 
            this.cmbEncryption1.BackColor = System.Drawing.Color.White;
            this.cmbEncryption1.Items.Add("透明传输");
            this.cmbEncryption1.Items.Add("3DES加密传输");
            this.cmbEncryption1.Location = new System.Drawing.Point(55, 71);
            this.cmbEncryption1.Name = "cmbEncryption1";
            this.cmbEncryption1.Size = new System.Drawing.Size(47, 23);
            this.cmbEncryption1.TabIndex = 25;
            // 
            // lblPass
            // 
            this.lblPass.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblPass.Location = new System.Drawing.Point(11, 73);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(36, 19);
            this.lblPass.Text = "加密";
            this.lblPass.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbRead1
            // 
            this.cmbRead1.BackColor = System.Drawing.Color.White;
            this.cmbRead1.Items.Add("00");
            this.cmbRead1.Items.Add("01");
            this.cmbRead1.Items.Add("02");
            this.cmbRead1.Items.Add("03");
            this.cmbRead1.Items.Add("04");
            this.cmbRead1.Items.Add("05");
            this.cmbRead1.Items.Add("06");
            this.cmbRead1.Items.Add("07");
            this.cmbRead1.Items.Add("08");
            this.cmbRead1.Items.Add("09");
            this.cmbRead1.Items.Add("0A");
            this.cmbRead1.Items.Add("0B");
            this.cmbRead1.Items.Add("0C");
            this.cmbRead1.Items.Add("0D");
            this.cmbRead1.Items.Add("0E");
            this.cmbRead1.Items.Add("0F");
            this.cmbRead1.Location = new System.Drawing.Point(143, 6);
            this.cmbRead1.Name = "cmbRead1";
            this.cmbRead1.Size = new System.Drawing.Size(51, 23);
            this.cmbRead1.TabIndex = 28;
            // 
            // cmbWrite1
            // 
            this.cmbWrite1.BackColor = System.Drawing.Color.White;
            this.cmbWrite1.Items.Add("00");
            this.cmbWrite1.Items.Add("01");
            this.cmbWrite1.Items.Add("02");
            this.cmbWrite1.Items.Add("03");
            this.cmbWrite1.Items.Add("04");
            this.cmbWrite1.Items.Add("05");
            this.cmbWrite1.Items.Add("06");
            this.cmbWrite1.Items.Add("07");
            this.cmbWrite1.Items.Add("08");
            this.cmbWrite1.Items.Add("09");
            this.cmbWrite1.Items.Add("0A");
            this.cmbWrite1.Items.Add("0B");
            this.cmbWrite1.Items.Add("0C");
            this.cmbWrite1.Items.Add("0D");
            this.cmbWrite1.Items.Add("0E");
            this.cmbWrite1.Items.Add("0F");
            this.cmbWrite1.Location = new System.Drawing.Point(143, 41);
            this.cmbWrite1.Name = "cmbWrite1";
            this.cmbWrite1.Size = new System.Drawing.Size(51, 23);
            this.cmbWrite1.TabIndex = 29;
            // 
            // label64
            // 
            this.label64.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label64.Location = new System.Drawing.Point(79, 109);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(62, 16);
            this.label64.Text = "改设";
            this.label64.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label66
            // 
            this.label66.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label66.Location = new System.Drawing.Point(108, 79);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(32, 16);
            this.label66.Text = "读写";
            this.label66.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label69
            // 
            this.label69.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label69.Location = new System.Drawing.Point(105, 10);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(34, 16);
            this.label69.Text = "读权";
            this.label69.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label70
            // 
            this.label70.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label70.Location = new System.Drawing.Point(107, 44);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(32, 16);
            this.label70.Text = "写权";
            this.label70.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage7);
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.tabControl3.Location = new System.Drawing.Point(258, 29);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(232, 204);
            this.tabControl3.TabIndex = 0;
            this.tabControl3.Visible = false;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.cmbReadWrite_ValuesFile);
            this.tabPage7.Controls.Add(this.lblHighest);
            this.tabPage7.Controls.Add(this.lbVState);
            this.tabPage7.Controls.Add(this.txtMaxValue);
            this.tabPage7.Controls.Add(this.cmbValuesFileNo);
            this.tabPage7.Controls.Add(this.cmbValuesFileCommSet);
            this.tabPage7.Controls.Add(this.txtInitValue);
            this.tabPage7.Controls.Add(this.lblCurrent);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.label37);
            this.tabPage7.Controls.Add(this.label38);
            this.tabPage7.Controls.Add(this.cmbChange_ValuesFile);
            this.tabPage7.Controls.Add(this.label39);
            this.tabPage7.Controls.Add(this.txtMinValue);
            this.tabPage7.Controls.Add(this.label40);
            this.tabPage7.Controls.Add(this.btnAddValueFile);
            this.tabPage7.Controls.Add(this.cmbWrite_ValuesFile);
            this.tabPage7.Controls.Add(this.cmbRead_ValuesFile);
            this.tabPage7.Controls.Add(this.lblLowest);
            this.tabPage7.Controls.Add(this.label42);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(224, 177);
            this.tabPage7.Text = "创建";
            // 
            // cmbReadWrite_ValuesFile
            // 
            this.cmbReadWrite_ValuesFile.BackColor = System.Drawing.Color.White;
            this.cmbReadWrite_ValuesFile.Items.Add("00");
            this.cmbReadWrite_ValuesFile.Items.Add("01");
            this.cmbReadWrite_ValuesFile.Items.Add("02");
            this.cmbReadWrite_ValuesFile.Items.Add("03");
            this.cmbReadWrite_ValuesFile.Items.Add("04");
            this.cmbReadWrite_ValuesFile.Items.Add("05");
            this.cmbReadWrite_ValuesFile.Items.Add("06");
            this.cmbReadWrite_ValuesFile.Items.Add("07");
            this.cmbReadWrite_ValuesFile.Items.Add("08");
            this.cmbReadWrite_ValuesFile.Items.Add("09");
            this.cmbReadWrite_ValuesFile.Items.Add("0A");
            this.cmbReadWrite_ValuesFile.Items.Add("0B");
            this.cmbReadWrite_ValuesFile.Items.Add("0C");
            this.cmbReadWrite_ValuesFile.Items.Add("0D");
            this.cmbReadWrite_ValuesFile.Items.Add("0E");
            this.cmbReadWrite_ValuesFile.Items.Add("0F");
            this.cmbReadWrite_ValuesFile.Location = new System.Drawing.Point(42, 101);
            this.cmbReadWrite_ValuesFile.Name = "cmbReadWrite_ValuesFile";
            this.cmbReadWrite_ValuesFile.Size = new System.Drawing.Size(50, 23);
            this.cmbReadWrite_ValuesFile.TabIndex = 74;
            // 
            // lblHighest
            // 
            this.lblHighest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblHighest.Location = new System.Drawing.Point(89, 106);
            this.lblHighest.Name = "lblHighest";
            this.lblHighest.Size = new System.Drawing.Size(57, 16);
            this.lblHighest.Text = "最高";
            this.lblHighest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbVState
            // 
            this.lbVState.Location = new System.Drawing.Point(150, 5);
            this.lbVState.Name = "lbVState";
            this.lbVState.Size = new System.Drawing.Size(44, 20);
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.BackColor = System.Drawing.Color.White;
            this.txtMaxValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtMaxValue.Location = new System.Drawing.Point(150, 105);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(56, 21);
            this.txtMaxValue.TabIndex = 84;
            this.txtMaxValue.Text = "500";
            // 
            // cmbValuesFileNo
            // 
            this.cmbValuesFileNo.BackColor = System.Drawing.Color.White;
            this.cmbValuesFileNo.Items.Add("00");
            this.cmbValuesFileNo.Items.Add("01");
            this.cmbValuesFileNo.Items.Add("02");
            this.cmbValuesFileNo.Items.Add("03");
            this.cmbValuesFileNo.Items.Add("04");
            this.cmbValuesFileNo.Items.Add("05");
            this.cmbValuesFileNo.Items.Add("06");
            this.cmbValuesFileNo.Items.Add("07");
            this.cmbValuesFileNo.Items.Add("08");
            this.cmbValuesFileNo.Items.Add("09");
            this.cmbValuesFileNo.Items.Add("0A");
            this.cmbValuesFileNo.Items.Add("0B");
            this.cmbValuesFileNo.Items.Add("0C");
            this.cmbValuesFileNo.Items.Add("0D");
            this.cmbValuesFileNo.Items.Add("0E");
            this.cmbValuesFileNo.Items.Add("0F");
            this.cmbValuesFileNo.Location = new System.Drawing.Point(42, 0);
            this.cmbValuesFileNo.Name = "cmbValuesFileNo";
            this.cmbValuesFileNo.Size = new System.Drawing.Size(50, 23);
            this.cmbValuesFileNo.TabIndex = 71;
            this.cmbValuesFileNo.GotFocus += new System.EventHandler(this.cmbValuesFileNo_GotFocus);
            // 
            // cmbValuesFileCommSet
            // 
            this.cmbValuesFileCommSet.BackColor = System.Drawing.Color.White;
            this.cmbValuesFileCommSet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbValuesFileCommSet.Items.Add("透明传输");
            this.cmbValuesFileCommSet.Items.Add("3DES加密传输");
            this.cmbValuesFileCommSet.Location = new System.Drawing.Point(150, 139);
            this.cmbValuesFileCommSet.Name = "cmbValuesFileCommSet";
            this.cmbValuesFileCommSet.Size = new System.Drawing.Size(71, 21);
            this.cmbValuesFileCommSet.TabIndex = 76;
            // 
            // txtInitValue
            // 
            this.txtInitValue.BackColor = System.Drawing.Color.White;
            this.txtInitValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtInitValue.Location = new System.Drawing.Point(150, 72);
            this.txtInitValue.Name = "txtInitValue";
            this.txtInitValue.Size = new System.Drawing.Size(56, 21);
            this.txtInitValue.TabIndex = 83;
            this.txtInitValue.Text = "100";
            // 
            // lblCurrent
            // 
            this.lblCurrent.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblCurrent.Location = new System.Drawing.Point(102, 73);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(44, 18);
            this.lblCurrent.Text = "当前";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(98, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 16);
            this.label13.Text = "加密";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label37.Location = new System.Drawing.Point(-6, 141);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(47, 15);
            this.label37.Text = "改设";
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label38.Location = new System.Drawing.Point(4, 105);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(34, 16);
            this.label38.Text = "读写";
            this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbChange_ValuesFile
            // 
            this.cmbChange_ValuesFile.BackColor = System.Drawing.Color.White;
            this.cmbChange_ValuesFile.Items.Add("00");
            this.cmbChange_ValuesFile.Items.Add("01");
            this.cmbChange_ValuesFile.Items.Add("02");
            this.cmbChange_ValuesFile.Items.Add("03");
            this.cmbChange_ValuesFile.Items.Add("04");
            this.cmbChange_ValuesFile.Items.Add("05");
            this.cmbChange_ValuesFile.Items.Add("06");
            this.cmbChange_ValuesFile.Items.Add("07");
            this.cmbChange_ValuesFile.Items.Add("08");
            this.cmbChange_ValuesFile.Items.Add("09");
            this.cmbChange_ValuesFile.Items.Add("0A");
            this.cmbChange_ValuesFile.Items.Add("0B");
            this.cmbChange_ValuesFile.Items.Add("0C");
            this.cmbChange_ValuesFile.Items.Add("0D");
            this.cmbChange_ValuesFile.Items.Add("0E");
            this.cmbChange_ValuesFile.Items.Add("0F");
            this.cmbChange_ValuesFile.Location = new System.Drawing.Point(42, 137);
            this.cmbChange_ValuesFile.Name = "cmbChange_ValuesFile";
            this.cmbChange_ValuesFile.Size = new System.Drawing.Size(50, 23);
            this.cmbChange_ValuesFile.TabIndex = 75;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label39.Location = new System.Drawing.Point(6, 69);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(32, 16);
            this.label39.Text = "写权";
            this.label39.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMinValue
            // 
            this.txtMinValue.BackColor = System.Drawing.Color.White;
            this.txtMinValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtMinValue.Location = new System.Drawing.Point(150, 40);
            this.txtMinValue.MaxLength = 10;
            this.txtMinValue.Name = "txtMinValue";
            this.txtMinValue.Size = new System.Drawing.Size(56, 21);
            this.txtMinValue.TabIndex = 73;
            this.txtMinValue.Text = "0";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label40.Location = new System.Drawing.Point(8, 37);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(32, 16);
            this.label40.Text = "读权";
            this.label40.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnAddValueFile
            // 
            this.btnAddValueFile.BackColor = System.Drawing.Color.White;
            this.btnAddValueFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnAddValueFile.Location = new System.Drawing.Point(105, 4);
            this.btnAddValueFile.Name = "btnAddValueFile";
            this.btnAddValueFile.Size = new System.Drawing.Size(38, 20);
            this.btnAddValueFile.TabIndex = 72;
            this.btnAddValueFile.Text = "创建";
            this.btnAddValueFile.Click += new System.EventHandler(this.btnAddValueFile_Click);
            // 
            // cmbWrite_ValuesFile
            // 
            this.cmbWrite_ValuesFile.BackColor = System.Drawing.Color.White;
            this.cmbWrite_ValuesFile.Items.Add("00");
            this.cmbWrite_ValuesFile.Items.Add("01");
            this.cmbWrite_ValuesFile.Items.Add("02");
            this.cmbWrite_ValuesFile.Items.Add("03");
            this.cmbWrite_ValuesFile.Items.Add("04");
            this.cmbWrite_ValuesFile.Items.Add("05");
            this.cmbWrite_ValuesFile.Items.Add("06");
            this.cmbWrite_ValuesFile.Items.Add("07");
            this.cmbWrite_ValuesFile.Items.Add("08");
            this.cmbWrite_ValuesFile.Items.Add("09");
            this.cmbWrite_ValuesFile.Items.Add("0A");
            this.cmbWrite_ValuesFile.Items.Add("0B");
            this.cmbWrite_ValuesFile.Items.Add("0C");
            this.cmbWrite_ValuesFile.Items.Add("0D");
            this.cmbWrite_ValuesFile.Items.Add("0E");
            this.cmbWrite_ValuesFile.Items.Add("0F");
            this.cmbWrite_ValuesFile.Location = new System.Drawing.Point(42, 67);
            this.cmbWrite_ValuesFile.Name = "cmbWrite_ValuesFile";
            this.cmbWrite_ValuesFile.Size = new System.Drawing.Size(50, 23);
            this.cmbWrite_ValuesFile.TabIndex = 70;
            // 
            // cmbRead_ValuesFile
            // 
            this.cmbRead_ValuesFile.BackColor = System.Drawing.Color.White;
            this.cmbRead_ValuesFile.Items.Add("00");
            this.cmbRead_ValuesFile.Items.Add("01");
            this.cmbRead_ValuesFile.Items.Add("02");
            this.cmbRead_ValuesFile.Items.Add("03");
            this.cmbRead_ValuesFile.Items.Add("04");
            this.cmbRead_ValuesFile.Items.Add("05");
            this.cmbRead_ValuesFile.Items.Add("06");
            this.cmbRead_ValuesFile.Items.Add("07");
            this.cmbRead_ValuesFile.Items.Add("08");
            this.cmbRead_ValuesFile.Items.Add("09");
            this.cmbRead_ValuesFile.Items.Add("0A");
            this.cmbRead_ValuesFile.Items.Add("0B");
            this.cmbRead_ValuesFile.Items.Add("0C");
            this.cmbRead_ValuesFile.Items.Add("0D");
            this.cmbRead_ValuesFile.Items.Add("0E");
            this.cmbRead_ValuesFile.Items.Add("0F");
            this.cmbRead_ValuesFile.Location = new System.Drawing.Point(42, 35);
            this.cmbRead_ValuesFile.Name = "cmbRead_ValuesFile";
            this.cmbRead_ValuesFile.Size = new System.Drawing.Size(50, 23);
            this.cmbRead_ValuesFile.TabIndex = 69;
            // 
            // lblLowest
            // 
            this.lblLowest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblLowest.Location = new System.Drawing.Point(102, 42);
            this.lblLowest.Name = "lblLowest";
            this.lblLowest.Size = new System.Drawing.Size(44, 16);
            this.lblLowest.Text = "最低";
            this.lblLowest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label42.Location = new System.Drawing.Point(-3, 3);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(46, 16);
            this.label42.Text = "文件号";
            this.label42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.White;
            this.tabPage8.Controls.Add(this.rwVstate);
            this.tabPage8.Controls.Add(this.comboBox_FileNO);
            this.tabPage8.Controls.Add(this.label63);
            this.tabPage8.Controls.Add(this.btnDebitValueFile);
            this.tabPage8.Controls.Add(this.btnCreditValueFile);
            this.tabPage8.Controls.Add(this.btnGetValueFile);
            this.tabPage8.Controls.Add(this.textBox13);
            this.tabPage8.Controls.Add(this.lbl_Chargeback);
            this.tabPage8.Controls.Add(this.textBox12);
            this.tabPage8.Controls.Add(this.lblvalues);
            this.tabPage8.Controls.Add(this.textBox11);
            this.tabPage8.Controls.Add(this.lblRemainder);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(224, 177);
            this.tabPage8.Text = "读写";
            // 
            // rwVstate
            // 
            this.rwVstate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.rwVstate.Location = new System.Drawing.Point(18, 136);
            this.rwVstate.Name = "rwVstate";
            this.rwVstate.Size = new System.Drawing.Size(144, 20);
            this.rwVstate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBox_FileNO
            // 
            this.comboBox_FileNO.BackColor = System.Drawing.Color.White;
            this.comboBox_FileNO.Items.Add("00");
            this.comboBox_FileNO.Items.Add("01");
            this.comboBox_FileNO.Items.Add("02");
            this.comboBox_FileNO.Items.Add("03");
            this.comboBox_FileNO.Items.Add("04");
            this.comboBox_FileNO.Items.Add("05");
            this.comboBox_FileNO.Items.Add("06");
            this.comboBox_FileNO.Items.Add("07");
            this.comboBox_FileNO.Items.Add("08");
            this.comboBox_FileNO.Items.Add("09");
            this.comboBox_FileNO.Items.Add("0A");
            this.comboBox_FileNO.Items.Add("0B");
            this.comboBox_FileNO.Items.Add("0C");
            this.comboBox_FileNO.Items.Add("0D");
            this.comboBox_FileNO.Items.Add("0E");
            this.comboBox_FileNO.Items.Add("0F");
            this.comboBox_FileNO.Location = new System.Drawing.Point(59, 8);
            this.comboBox_FileNO.Name = "comboBox_FileNO";
            this.comboBox_FileNO.Size = new System.Drawing.Size(58, 23);
            this.comboBox_FileNO.TabIndex = 90;
            this.comboBox_FileNO.GotFocus += new System.EventHandler(this.comboBox_FileNO_GotFocus);
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label63.Location = new System.Drawing.Point(13, 13);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(48, 16);
            this.label63.Text = "文件号";
            // 
            // btnDebitValueFile
            // 
            this.btnDebitValueFile.BackColor = System.Drawing.Color.White;
            this.btnDebitValueFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnDebitValueFile.Location = new System.Drawing.Point(137, 113);
            this.btnDebitValueFile.Name = "btnDebitValueFile";
            this.btnDebitValueFile.Size = new System.Drawing.Size(64, 19);
            this.btnDebitValueFile.TabIndex = 85;
            this.btnDebitValueFile.Text = "扣费";
            this.btnDebitValueFile.Click += new System.EventHandler(this.btnDebitValueFile_Click);
            // 
            // btnCreditValueFile
            // 
            this.btnCreditValueFile.BackColor = System.Drawing.Color.White;
            this.btnCreditValueFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnCreditValueFile.Location = new System.Drawing.Point(137, 76);
            this.btnCreditValueFile.Name = "btnCreditValueFile";
            this.btnCreditValueFile.Size = new System.Drawing.Size(64, 19);
            this.btnCreditValueFile.TabIndex = 84;
            this.btnCreditValueFile.Text = "充值";
            this.btnCreditValueFile.Click += new System.EventHandler(this.btnCreditValueFile_Click);
            // 
            // btnGetValueFile
            // 
            this.btnGetValueFile.BackColor = System.Drawing.Color.White;
            this.btnGetValueFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnGetValueFile.Location = new System.Drawing.Point(137, 42);
            this.btnGetValueFile.Name = "btnGetValueFile";
            this.btnGetValueFile.Size = new System.Drawing.Size(64, 19);
            this.btnGetValueFile.TabIndex = 83;
            this.btnGetValueFile.Text = "读取";
            this.btnGetValueFile.Click += new System.EventHandler(this.button21_Click);
            // 
            // textBox13
            // 
            this.textBox13.BackColor = System.Drawing.Color.White;
            this.textBox13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBox13.Location = new System.Drawing.Point(67, 112);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(64, 21);
            this.textBox13.TabIndex = 81;
            this.textBox13.Text = "0";
            // 
            // lbl_Chargeback
            // 
            this.lbl_Chargeback.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_Chargeback.Location = new System.Drawing.Point(0, 115);
            this.lbl_Chargeback.Name = "lbl_Chargeback";
            this.lbl_Chargeback.Size = new System.Drawing.Size(76, 15);
            this.lbl_Chargeback.Text = "扣费额";
            // 
            // textBox12
            // 
            this.textBox12.BackColor = System.Drawing.Color.White;
            this.textBox12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBox12.Location = new System.Drawing.Point(67, 75);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(64, 21);
            this.textBox12.TabIndex = 78;
            this.textBox12.Text = "0";
            // 
            // lblvalues
            // 
            this.lblvalues.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblvalues.Location = new System.Drawing.Point(0, 78);
            this.lblvalues.Name = "lblvalues";
            this.lblvalues.Size = new System.Drawing.Size(76, 15);
            this.lblvalues.Text = "充值额";
            // 
            // textBox11
            // 
            this.textBox11.BackColor = System.Drawing.Color.White;
            this.textBox11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBox11.Location = new System.Drawing.Point(67, 41);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(64, 21);
            this.textBox11.TabIndex = 75;
            this.textBox11.Text = "0";
            // 
            // lblRemainder
            // 
            this.lblRemainder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblRemainder.Location = new System.Drawing.Point(0, 44);
            this.lblRemainder.Name = "lblRemainder";
            this.lblRemainder.Size = new System.Drawing.Size(76, 15);
            this.lblRemainder.Text = "余额";
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.White;
            this.tabPage10.Controls.Add(this.panel2);
            this.tabPage10.Location = new System.Drawing.Point(4, 23);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(224, 177);
            this.tabPage10.Text = "属性";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.btn_Change);
            this.panel2.Controls.Add(this.lbVaState);
            this.panel2.Controls.Add(this.cmb_fileNo);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.cmbValuesFileCommSet_P);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.txtMinValue_P);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.txtMaxValue_P);
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.cmbRead_ValuesFile_P);
            this.panel2.Controls.Add(this.cmbWrite_ValuesFile_P);
            this.panel2.Controls.Add(this.label59);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.btn_Read_ValueFile);
            this.panel2.Controls.Add(this.cmbReadWrite_ValuesFile_P);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.cmbChange_ValuesFile_P);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(224, 181);
            // 
            // btn_Change
            // 
            this.btn_Change.BackColor = System.Drawing.Color.White;
            this.btn_Change.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btn_Change.Location = new System.Drawing.Point(20, 140);
            this.btn_Change.Name = "btn_Change";
            this.btn_Change.Size = new System.Drawing.Size(59, 18);
            this.btn_Change.TabIndex = 77;
            this.btn_Change.Text = "修改";
            this.btn_Change.Click += new System.EventHandler(this.btn_Change_Click);
            // 
            // lbVaState
            // 
            this.lbVaState.BackColor = System.Drawing.Color.White;
            this.lbVaState.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbVaState.Location = new System.Drawing.Point(62, 130);
            this.lbVaState.Name = "lbVaState";
            this.lbVaState.Size = new System.Drawing.Size(34, 20);
            this.lbVaState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmb_fileNo
            // 
            this.cmb_fileNo.BackColor = System.Drawing.Color.White;
            this.cmb_fileNo.Items.Add("00");
            this.cmb_fileNo.Items.Add("01");
            this.cmb_fileNo.Items.Add("02");
            this.cmb_fileNo.Items.Add("03");
            this.cmb_fileNo.Items.Add("04");
            this.cmb_fileNo.Items.Add("05");
            this.cmb_fileNo.Items.Add("06");
            this.cmb_fileNo.Items.Add("07");
            this.cmb_fileNo.Items.Add("08");
            this.cmb_fileNo.Items.Add("09");
            this.cmb_fileNo.Items.Add("0A");
            this.cmb_fileNo.Items.Add("0B");
            this.cmb_fileNo.Items.Add("0C");
            this.cmb_fileNo.Items.Add("0D");
            this.cmb_fileNo.Items.Add("0E");
            this.cmb_fileNo.Items.Add("0F");
            this.cmb_fileNo.Location = new System.Drawing.Point(48, 2);
            this.cmb_fileNo.Name = "cmb_fileNo";
            this.cmb_fileNo.Size = new System.Drawing.Size(50, 23);
            this.cmb_fileNo.TabIndex = 97;
            this.cmb_fileNo.GotFocus += new System.EventHandler(this.cmb_fileNo_GotFocus);
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label43.Location = new System.Drawing.Point(8, 5);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(52, 16);
            this.label43.Text = "文件号";
            // 
            // cmbValuesFileCommSet_P
            // 
            this.cmbValuesFileCommSet_P.BackColor = System.Drawing.Color.White;
            this.cmbValuesFileCommSet_P.Items.Add("透明传输");
            this.cmbValuesFileCommSet_P.Items.Add("3DES加密传输");
            this.cmbValuesFileCommSet_P.Location = new System.Drawing.Point(150, 2);
            this.cmbValuesFileCommSet_P.Name = "cmbValuesFileCommSet_P";
            this.cmbValuesFileCommSet_P.Size = new System.Drawing.Size(51, 23);
            this.cmbValuesFileCommSet_P.TabIndex = 70;
            // 
            // label61
            // 
            this.label61.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label61.Location = new System.Drawing.Point(118, 5);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(32, 20);
            this.label61.Text = "加密";
            this.label61.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMinValue_P
            // 
            this.txtMinValue_P.BackColor = System.Drawing.Color.White;
            this.txtMinValue_P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtMinValue_P.Location = new System.Drawing.Point(135, 113);
            this.txtMinValue_P.Name = "txtMinValue_P";
            this.txtMinValue_P.ReadOnly = true;
            this.txtMinValue_P.Size = new System.Drawing.Size(72, 21);
            this.txtMinValue_P.TabIndex = 86;
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label56.Location = new System.Drawing.Point(81, 118);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(53, 16);
            this.label56.Text = "最低";
            this.label56.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMaxValue_P
            // 
            this.txtMaxValue_P.BackColor = System.Drawing.Color.White;
            this.txtMaxValue_P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtMaxValue_P.Location = new System.Drawing.Point(135, 136);
            this.txtMaxValue_P.Name = "txtMaxValue_P";
            this.txtMaxValue_P.ReadOnly = true;
            this.txtMaxValue_P.Size = new System.Drawing.Size(72, 21);
            this.txtMaxValue_P.TabIndex = 89;
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.White;
            this.label60.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label60.Location = new System.Drawing.Point(11, 36);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(32, 16);
            this.label60.Text = "读权";
            // 
            // cmbRead_ValuesFile_P
            // 
            this.cmbRead_ValuesFile_P.BackColor = System.Drawing.Color.White;
            this.cmbRead_ValuesFile_P.Items.Add("00");
            this.cmbRead_ValuesFile_P.Items.Add("01");
            this.cmbRead_ValuesFile_P.Items.Add("02");
            this.cmbRead_ValuesFile_P.Items.Add("03");
            this.cmbRead_ValuesFile_P.Items.Add("04");
            this.cmbRead_ValuesFile_P.Items.Add("05");
            this.cmbRead_ValuesFile_P.Items.Add("06");
            this.cmbRead_ValuesFile_P.Items.Add("07");
            this.cmbRead_ValuesFile_P.Items.Add("08");
            this.cmbRead_ValuesFile_P.Items.Add("09");
            this.cmbRead_ValuesFile_P.Items.Add("0A");
            this.cmbRead_ValuesFile_P.Items.Add("0B");
            this.cmbRead_ValuesFile_P.Items.Add("0C");
            this.cmbRead_ValuesFile_P.Items.Add("0D");
            this.cmbRead_ValuesFile_P.Items.Add("0E");
            this.cmbRead_ValuesFile_P.Items.Add("0F");
            this.cmbRead_ValuesFile_P.Location = new System.Drawing.Point(48, 33);
            this.cmbRead_ValuesFile_P.Name = "cmbRead_ValuesFile_P";
            this.cmbRead_ValuesFile_P.Size = new System.Drawing.Size(50, 23);
            this.cmbRead_ValuesFile_P.TabIndex = 73;
            // 
            // cmbWrite_ValuesFile_P
            // 
            this.cmbWrite_ValuesFile_P.BackColor = System.Drawing.Color.White;
            this.cmbWrite_ValuesFile_P.Items.Add("00");
            this.cmbWrite_ValuesFile_P.Items.Add("01");
            this.cmbWrite_ValuesFile_P.Items.Add("02");
            this.cmbWrite_ValuesFile_P.Items.Add("03");
            this.cmbWrite_ValuesFile_P.Items.Add("04");
            this.cmbWrite_ValuesFile_P.Items.Add("05");
            this.cmbWrite_ValuesFile_P.Items.Add("06");
            this.cmbWrite_ValuesFile_P.Items.Add("07");
            this.cmbWrite_ValuesFile_P.Items.Add("08");
            this.cmbWrite_ValuesFile_P.Items.Add("09");
            this.cmbWrite_ValuesFile_P.Items.Add("0A");
            this.cmbWrite_ValuesFile_P.Items.Add("0B");
            this.cmbWrite_ValuesFile_P.Items.Add("0C");
            this.cmbWrite_ValuesFile_P.Items.Add("0D");
            this.cmbWrite_ValuesFile_P.Items.Add("0E");
            this.cmbWrite_ValuesFile_P.Items.Add("0F");
            this.cmbWrite_ValuesFile_P.Location = new System.Drawing.Point(48, 68);
            this.cmbWrite_ValuesFile_P.Name = "cmbWrite_ValuesFile_P";
            this.cmbWrite_ValuesFile_P.Size = new System.Drawing.Size(50, 23);
            this.cmbWrite_ValuesFile_P.TabIndex = 74;
            // 
            // label59
            // 
            this.label59.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label59.Location = new System.Drawing.Point(11, 70);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(32, 16);
            this.label59.Text = "写权";
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label58.Location = new System.Drawing.Point(118, 39);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(32, 16);
            this.label58.Text = "读写";
            this.label58.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btn_Read_ValueFile
            // 
            this.btn_Read_ValueFile.BackColor = System.Drawing.Color.White;
            this.btn_Read_ValueFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btn_Read_ValueFile.Location = new System.Drawing.Point(20, 112);
            this.btn_Read_ValueFile.Name = "btn_Read_ValueFile";
            this.btn_Read_ValueFile.Size = new System.Drawing.Size(59, 18);
            this.btn_Read_ValueFile.TabIndex = 77;
            this.btn_Read_ValueFile.Text = "读取";
            this.btn_Read_ValueFile.Click += new System.EventHandler(this.btn_Read_ValueFile_Click);
            // 
            // cmbReadWrite_ValuesFile_P
            // 
            this.cmbReadWrite_ValuesFile_P.BackColor = System.Drawing.Color.White;
            this.cmbReadWrite_ValuesFile_P.Items.Add("00");
            this.cmbReadWrite_ValuesFile_P.Items.Add("01");
            this.cmbReadWrite_ValuesFile_P.Items.Add("02");
            this.cmbReadWrite_ValuesFile_P.Items.Add("03");
            this.cmbReadWrite_ValuesFile_P.Items.Add("04");
            this.cmbReadWrite_ValuesFile_P.Items.Add("05");
            this.cmbReadWrite_ValuesFile_P.Items.Add("06");
            this.cmbReadWrite_ValuesFile_P.Items.Add("07");
            this.cmbReadWrite_ValuesFile_P.Items.Add("08");
            this.cmbReadWrite_ValuesFile_P.Items.Add("09");
            this.cmbReadWrite_ValuesFile_P.Items.Add("0A");
            this.cmbReadWrite_ValuesFile_P.Items.Add("0B");
            this.cmbReadWrite_ValuesFile_P.Items.Add("0C");
            this.cmbReadWrite_ValuesFile_P.Items.Add("0D");
            this.cmbReadWrite_ValuesFile_P.Items.Add("0E");
            this.cmbReadWrite_ValuesFile_P.Items.Add("0F");
            this.cmbReadWrite_ValuesFile_P.Location = new System.Drawing.Point(150, 35);
            this.cmbReadWrite_ValuesFile_P.Name = "cmbReadWrite_ValuesFile_P";
            this.cmbReadWrite_ValuesFile_P.Size = new System.Drawing.Size(51, 23);
            this.cmbReadWrite_ValuesFile_P.TabIndex = 71;
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label57.Location = new System.Drawing.Point(85, 75);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(66, 16);
            this.label57.Text = "改设";
            this.label57.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbChange_ValuesFile_P
            // 
            this.cmbChange_ValuesFile_P.BackColor = System.Drawing.Color.White;
            this.cmbChange_ValuesFile_P.Items.Add("00");
            this.cmbChange_ValuesFile_P.Items.Add("01");
            this.cmbChange_ValuesFile_P.Items.Add("02");
            this.cmbChange_ValuesFile_P.Items.Add("03");
            this.cmbChange_ValuesFile_P.Items.Add("04");
            this.cmbChange_ValuesFile_P.Items.Add("05");
            this.cmbChange_ValuesFile_P.Items.Add("06");
            this.cmbChange_ValuesFile_P.Items.Add("07");
            this.cmbChange_ValuesFile_P.Items.Add("08");
            this.cmbChange_ValuesFile_P.Items.Add("09");
            this.cmbChange_ValuesFile_P.Items.Add("0A");
            this.cmbChange_ValuesFile_P.Items.Add("0B");
            this.cmbChange_ValuesFile_P.Items.Add("0C");
            this.cmbChange_ValuesFile_P.Items.Add("0D");
            this.cmbChange_ValuesFile_P.Items.Add("0E");
            this.cmbChange_ValuesFile_P.Items.Add("0F");
            this.cmbChange_ValuesFile_P.Location = new System.Drawing.Point(150, 70);
            this.cmbChange_ValuesFile_P.Name = "cmbChange_ValuesFile_P";
            this.cmbChange_ValuesFile_P.Size = new System.Drawing.Size(51, 23);
            this.cmbChange_ValuesFile_P.TabIndex = 72;
            // 
            // label62
            // 
            this.label62.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label62.Location = new System.Drawing.Point(81, 139);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(53, 16);
            this.label62.Text = "最高";
            this.label62.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 246);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(589, 24);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuDataFile);
            this.mainMenu1.MenuItems.Add(this.menuValueFile);
            // 
            // menuDataFile
            // 
            this.menuDataFile.Text = "数据文件";
            this.menuDataFile.Click += new System.EventHandler(this.menuDataFile_Click);
            // 
            // menuValueFile
            // 
            this.menuValueFile.Text = "值文件";
            this.menuValueFile.Click += new System.EventHandler(this.menuValueFile_Click);
            // 
            // Mifare_Desfire_File
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(589, 270);
            this.Controls.Add(this.tabControl3);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.statusBar1);
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Mifare_Desfire_File";
            this.Text = "Mifare_Desfire";
            this.Load += new System.EventHandler(this.Mifare_Desfire_Load);
            this.tabPage5.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
     
        #endregion



        /// <summary>
        /// Runs once after construction and gives each create-page combo a first selection, so the
        /// create handlers see index 0 ("00" rights, transparent mode) rather than empty text.
        /// </summary>
        private void Mifare_Desfire_Load(object sender, System.EventArgs e)
        {
            this.cbCommSet.SelectedIndex = 0;
            this.cbRRight.SelectedIndex = 0;
            this.cbWright.SelectedIndex = 0;
            this.cbWRright.SelectedIndex = 0;
            this.cbChgSetting.SelectedIndex = 0;

            this.cmbRead_ValuesFile.SelectedIndex = 0;
            this.cmbWrite_ValuesFile.SelectedIndex = 0;
            this.cmbReadWrite_ValuesFile.SelectedIndex = 0;
            this.cmbChange_ValuesFile.SelectedIndex = 0;
            this.cmbValuesFileCommSet.SelectedIndex = 0;


        }

        /// <summary>
        /// Creates a standard data file from the create page. The file number and four rights come
        /// from hex combos, the size from the text box, and the transfer mode from the combo index.
        /// The status bar shows success or failure of addStdFile, and parse errors go to a message
        /// box through the catch.
        /// </summary>
        private void btnAddStdFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The file-number combo is refilled on focus, which clears any earlier selection,
                // so a negative index means nothing was picked after the last refill.
                if (cbFileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                // Rejects non-numeric or empty size text before parsing, so the usual failure gets
                // a localized message instead of a parse exception.
                if (!PersonManagement.CLR_Regex.isNumber(txtFileSize.Text.Trim()) || txtFileSize.Text.Trim() == "")
                {
                    MessageBox.Show(ui.Msg_SizeIsNumber);
                    return;
                }

                // Buffers for getFileIds: one byte for a count and 60 bytes for file numbers.
                byte[] FileCount = new byte[1];
                byte[] FileIDs = new byte[60];
                String strSize = txtFileSize.Text.Trim();
                String strFileNo = cbFileNo.Text.Trim();
                String strRRight = cbRRight.Text.Trim();
                String strWright = cbWright.Text.Trim();
                String strWRright = cbWRright.Text.Trim();
                String strChgSetting = cbChgSetting.Text.Trim();

                // UInt32.Parse still throws for values above 4294967295; the catch shows that as a
                // message.
                UInt32 size = UInt32.Parse(strSize);

                // Combo text such as "0A" is parsed as hex, giving file number 10.
                byte btFileNo = System.Convert.ToByte(strFileNo, 16);
                // Only the first byte is sent. Item 0 (transparent) gives 0 and item 1 (DES) gives
                // 3, the card's enciphered mode, which GetFileProperty reads back as DES.
                byte[] endType = BitConverter.GetBytes(cbCommSet.SelectedIndex == 1 ? 3 : 0);

                // Access rights go into two bytes. Byte 0 holds read-write in its high nibble and
                // change-settings in its low nibble, and byte 1 holds read over write. With read
                // 0E, write 01, read-write 02 and change 0F, the bytes are 2F and E1. Inputs are
                // at most 0F, so each sum fits in the first byte BitConverter returns, which is
                // the low byte on a little-endian platform.
                byte[] rRight = new byte[2];
                byte bsRRight = System.Convert.ToByte(strRRight, 16);
                byte bsWright = System.Convert.ToByte(strWright, 16);
                byte bsWRright = System.Convert.ToByte(strWRright, 16);
                byte bsChgSetting = System.Convert.ToByte(strChgSetting, 16);

                rRight[0] = BitConverter.GetBytes((((bsWRright << 4) & 0xf0) + (bsChgSetting & 0xf)))[0];
                rRight[1] = BitConverter.GetBytes((((bsRRight << 4) & 0xf0) + (bsWright & 0xf)))[0];


                // The file number, the first byte of the mode, the packed rights and the size are
                // passed in that order.
                bool flag = CeReader.RFID_14443A.addStdFile(btFileNo, endType[0], rRight, size);
                if (flag)
                {
                    statusBar1.Text = ui.statusBar1_Add_S;
                    // After a successful create, the file list is fetched into the two buffers;
                    // the status bar already shows success at this point.
                    flag = CeReader.RFID_14443A.getFileIds(FileCount, FileIDs);
                    if (flag)
                    {
                    }
                } else
                {
                    statusBar1.Text = ui.statusBar1_Add_F;
                }
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Reloads the create-page file-number list from GetFileNo each time the combo gets focus;
        /// Items.Clear drops the current selection, and any exception leaves the list as it stands.
        /// </summary>
        private void cbFileNo_GotFocus(object sender, System.EventArgs e)
        {
            try
            {
                List<String> fileIDs = CeReader.RFID_14443A.GetFileNo();
                // Clearing first means no entry from an earlier card or a deleted file remains.
                this.cbFileNo.Items.Clear();
                for (int i = 0; i < fileIDs.Count; ++i)
                {
                    cbFileNo.Items.Add(fileIDs[i]);
                }
            } catch { }
        }

        /// <summary>
        /// Reads a range of a data file and shows it as hex. It checks the file choice, the start
        /// offset and the byte count before parsing them, then shows the result in the content box
        /// and on the status bar.
        /// </summary>
        private void btnRead_Click(object sender, System.EventArgs e)
        {
            if (this.cbStdFileNo.SelectedIndex < 0)
            {
                MessageBox.Show(ui.Msg_FileNo);
                return;
            }
            if (this.txtStdIdx.Text.Trim().Length == 0)
            {
                MessageBox.Show(ui.Msg_NotData);
                return;
            } 
            if (!PersonManagement.CLR_Regex.isNumber(txtStdIdx.Text.Trim()))
            {
                MessageBox.Show(ui.Msg_isNumber);
                return;
            }

            if (this.txtStdSize.Text.Trim().Length == 0)
            {
                MessageBox.Show(ui.Msg_SetDataSize);
                return;
            }
          if (!PersonManagement.CLR_Regex.isNumber(txtStdSize.Text.Trim()))
            {
                MessageBox.Show(ui.Msg_SetDataSize);
                return;
            }
            if (this.cbStdFileNo.SelectedIndex < 0)
            {
                MessageBox.Show(ui.Msg_FileNo);
                return;
            }

            try
            {
                // The selected item holds a hex file number such as "05", parsed as base 16.
                byte fileNo = System.Convert.ToByte(this.cbStdFileNo.SelectedItem.ToString(), 16);

                int offset = int.Parse(this.txtStdIdx.Text);
                int length = int.Parse(this.txtStdSize.Text);
                // The buffer is exactly the requested length; a negative count would throw here
                // and reach the catch.
                byte[] context = new byte[length];

                // The three buttons are disabled while the blocking read runs and re-enabled once
                // it returns.
                this.btnRead.Enabled = false;
                this.btnWriteStdFile.Enabled = false;
                this.btnClr.Enabled = false;
                bool flag = CeReader.RFID_14443A.ReadStdFile(fileNo, offset, length, ref context);
                this.btnRead.Enabled = true;
                this.btnWriteStdFile.Enabled = true;
                this.btnClr.Enabled = true;
                if (flag)
                {
                    // BitConverter.ToString gives "A1-B2-C3"; removing the dashes gives "A1B2C3",
                    // two hex characters per byte read.
                    this.txtStdContex.Text = BitConverter.ToString(context, 0, length).Replace("-", "");
                    statusBar1.Text = ui.statusBar1_S;
                }
                else
                {
                    statusBar1.Text = ui.statusBar1_F;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region btnWrite_Click
        /// <summary>
        /// Writes hex text from the content box into a data file at the given offset. It checks
        /// offset, size, file number and hex content, then sends a 200-byte buffer of which only
        /// the first length bytes are meant to count.
        /// </summary>
        private void btnWriteStdFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtStdIdx.Text.Trim().Length == 0)
                {
                    MessageBox.Show(ui.Msg_NotData);
                    return;
                }

                if (!PersonManagement.CLR_Regex.isNumber(this.txtStdIdx.Text.Trim()))
                {
                    MessageBox.Show(ui.Msg_isNumber);
                    return;
                }

                if (this.txtStdSize.Text.Trim().Length == 0)
                {
                    MessageBox.Show(ui.Msg_SetDataSize);
                    return;
                }
                if (!PersonManagement.CLR_Regex.isNumber(txtStdSize.Text.Trim()))
                {
                    MessageBox.Show(ui.Msg_SizeIsNumber);
                    return;
                }
                if (this.cbStdFileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                if (!PersonManagement.CLR_Regex.isHex(this.txtStdContex.Text.Trim()))
                {
                    MessageBox.Show(ui.Msg_Hex);
                    return;
                }


                byte fileNo = System.Convert.ToByte(this.cbStdFileNo.SelectedItem.ToString(), 16);

                int offset = int.Parse(this.txtStdIdx.Text);
                int length = int.Parse(this.txtStdSize.Text);
                // Caps one write at 200 bytes, the size of the buffer below; a requested size of
                // 300 becomes 200.
                if (length > 200)
                {
                    length = 200;
                }
                string _S = txtStdContex.Text;
                // A fresh array is already all zero, so bytes past the copied data are zero even
                // before the padding loop.
                byte[] context = new byte[200];  //每次写入最大200个字节
                byte[] bb = ByteHexConvertUtility.StringToByteArray(_S, 0, _S.Length, false);
                // Copies no more than the requested length. If the text gives 3 bytes and size is
                // 5, three bytes are copied and positions 3 and 4 stay 0, giving A1 B2 C3 00 00
                // for "A1B2C3". If the text gives more bytes than the size, the extra ones are
                // dropped.
                int min = bb.Length <= length ? bb.Length : length;
                for (int i = 0; i < min; i++)
                {
                    context[i] = bb[i];
                }

                // Explicit zero padding from the end of the converted bytes up to length; it
                // matches what the fresh array already holds.
                if (bb.Length < length)
                {
                    for (int i = bb.Length; i < length; i++)
                    {
                        context[i] = 0;
                    }
                }

                this.btnRead.Enabled = false;
                this.btnWriteStdFile.Enabled = false;
                this.btnClr.Enabled = false;
                // Passes the full 200-byte buffer together with length, so the call is told how
                // many of its bytes to write.
                bool flag = CeReader.RFID_14443A.WriteStdFile(fileNo, offset, length, context);
                this.btnRead.Enabled = true;
                this.btnWriteStdFile.Enabled = true;
                this.btnClr.Enabled = true;

                if (flag)
                {
                    statusBar1.Text = ui.statusBar_W_S;
                }
                else
                {
                    statusBar1.Text = ui.statusBar_W_F;
                }
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region btnReadFileProperty_Click
        /// <summary>
        /// Reads the settings of the data file picked on the property page and shows its rights,
        /// change setting, transfer mode and size. On failure only the status bar changes and the
        /// fields keep their old values.
        /// </summary>
        private void btnReadFileProperty_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (cmbFileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                // Fields are preset to empty strings, zero and Unknown so that anything
                // GetFileProperty does not fill still has a defined value.
                CeReader.RFID_14443A.fileProperty fileProperty = new CeReader.RFID_14443A.fileProperty();
                fileProperty.ReadPermissions = "";
                fileProperty.ReadWritePermissions = "";
                fileProperty.WritePermissions = "";
                fileProperty.FileSize = 0;
                fileProperty.encryption = CeReader.RFID_14443A.encryptionType.Unknown;
                // The file number is passed as the combo's string, unlike the byte used by the
                // write and change calls.
                bool flag = CeReader.RFID_14443A.GetFileProperty(this.cmbFileNo.SelectedItem.ToString(), ref fileProperty);
                if (!flag)
                {
                    statusBar1.Text = ui.statusBar1_P_F;
                    return;
                }
                else
                {

                    // Permissions come back as a string that gets "0" in front to match the
                    // two-character combo items, so "E" selects "0E".
                    this.cmbRead1.SelectedItem = "0" + fileProperty.ReadPermissions;
                    this.cmbWrite1.SelectedItem = "0" + fileProperty.WritePermissions;
                    this.cmbReadWrite1.SelectedItem = "0" + fileProperty.ReadWritePermissions;
                    this.cmbUpData1.SelectedItem = "0" + fileProperty.Updata;
                    // The enum is cast straight to a combo index; the combo has two items, so a
                    // value outside 0 and 1 throws, and the catch shows the message.
                    cmbEncryption1.SelectedIndex = (int)fileProperty.encryption;
                    this.textBox1.Text = fileProperty.FileSize.ToString();
                    statusBar1.Text = ui.statusBar1_P_S;
                }
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region btnUpdateFileProperty_Click
        /// <summary>
        /// Sends new access rights and transfer mode for the data file chosen on the property page.
        /// The rights are packed in the same nibble layout as when creating, so a read followed by
        /// a change keeps any values the user did not edit.
        /// </summary>
        private void btnUpdateFileProperty_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (cmbFileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                // Uses Text rather than SelectedItem; after the index check both hold the same hex
                // string.
                byte fileNo = System.Convert.ToByte(this.cmbFileNo.Text, 16);
                // As above, the encryption combo's DES item is sent as mode 3.
                byte encryption = (byte)(cmbEncryption1.SelectedIndex == 1 ? 3 : 0);

                String strRead = this.cmbRead1.Text.Trim();
                String strWrite = this.cmbWrite1.Text.Trim();
                String strReadWrite = this.cmbReadWrite1.Text.Trim();
                String strUpdata = this.cmbUpData1.Text.Trim();

                byte btRead = System.Convert.ToByte(strRead, 16);
                byte btWrite = System.Convert.ToByte(strWrite, 16);
                byte btReadWrite = System.Convert.ToByte(strReadWrite, 16);
                byte btUpdata = System.Convert.ToByte(strUpdata, 16);
                byte[] byteRight = new byte[2];
                // Same layout as for creating: read-write over change in byte 0 and read over
                // write in byte 1, so 02 and 0F give 2F, and 0E and 01 give E1.
                byteRight[0] = BitConverter.GetBytes((((btReadWrite << 4) & 0xf0) + (btUpdata & 0xf)))[0];
                byteRight[1] = BitConverter.GetBytes((((btRead << 4) & 0xf0) + (btWrite & 0xf)))[0];
                // The result only sets the status bar; the fields are not read back, so the
                // property read button must be used to see the card's values.
                bool flag = CeReader.RFID_14443A.ChangeFileSetting(fileNo, encryption, byteRight);
                if (flag)
                {
                    statusBar1.Text = ui.statusBar1_U_S;
                }
                else
                {
                    statusBar1.Text = ui.statusBar1_U_F;
                }
            } catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 创建值文件
        /// <summary>
        /// Creates a value file with lower limit, initial value and upper limit from the create
        /// page, rights and mode from the combos, and reports through lbVState instead of the
        /// status bar.
        /// </summary>
        private void btnAddValueFile_Click(object sender, System.EventArgs e)
        {
            int initValue = 0;
            try
            {
                if (cmbValuesFileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                // Each number is parsed in its own try, so a bad or overflowing entry such as
                // "12a" or "99999999999" gets the message for that field and nothing is sent.
                int minValue = 0;
                try
                {
                    minValue = int.Parse(this.txtMinValue.Text.Trim());
                } catch
                {
                    MessageBox.Show(ui.Msg_MinIsNumber);
                    return;
                }
                try
                {
                    initValue = int.Parse(this.txtInitValue.Text.Trim());
                } catch
                {
                    MessageBox.Show(ui.Msg_CurrentIsNumber);
                    return;
                }
                int maxValue = 0;
                try
                {
                    maxValue = int.Parse(this.txtMaxValue.Text.Trim());
                } catch
                {
                    MessageBox.Show(ui.Msg_MaxIsNumber);
                    return;
                }
                // The value-file combo is refilled by GetFileNo on focus, so its text is a
                // two-character hex number like the other file combos.
                byte fileno = System.Convert.ToByte(this.cmbValuesFileNo.Text, 16);
                // As for data files, transparent is sent as mode 0 and DES as mode 3.
                byte endType = (byte)(cmbValuesFileCommSet.SelectedIndex == 1 ? 3 : 0);
                String strRead = this.cmbRead_ValuesFile.Text;
                String strWrite = this.cmbWrite_ValuesFile.Text;
                String strReadWrite = this.cmbReadWrite_ValuesFile.Text;
                String strChange = this.cmbChange_ValuesFile.Text;
                byte btRead = System.Convert.ToByte(strRead, 16);
                byte btWrite = System.Convert.ToByte(strWrite, 16);
                byte btReadWrite = System.Convert.ToByte(strReadWrite, 16);
                byte btChange = System.Convert.ToByte(strChange, 16);
                byte[] RightConditions = new byte[2];
                // Rights are packed as for data files: read-write and change in byte 0, read and
                // write in byte 1.
                RightConditions[0] = BitConverter.GetBytes(((btReadWrite << 4) & 0xf0) + (btChange & 0xf))[0];
                RightConditions[1] = BitConverter.GetBytes(((btRead << 4) & 0xf0) + (btWrite & 0xf))[0];

                // The limits and initial value go as signed ints in the order min, max, initial,
                // which is not the order they are read from the page.
                bool flag = CeReader.RFID_14443A.AddValueFile(fileno, endType, RightConditions, minValue, maxValue, initValue);
                if (flag)
                {
                    lbVState.Text = ui.lbVState_S;
                }
                else
                {
                    lbVState.Text = ui.lbVState_F;
                }
            } catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 读取值文件
        /// <summary>
        /// Reads a value file's settings into the value property page, adding the lower and upper
        /// limits to the fields the data-file reader shows; success or failure appears in
        /// lbVaState.
        /// </summary>
        private void btn_Read_ValueFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (cmb_fileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                CeReader.RFID_14443A.fileProperty fileProperty = new CeReader.RFID_14443A.fileProperty();
                fileProperty.ReadPermissions = "";
                fileProperty.ReadWritePermissions = "";
                fileProperty.WritePermissions = "";
                fileProperty.MinValue = 0;
                fileProperty.MaxValue = 0;
                fileProperty.encryption = CeReader.RFID_14443A.encryptionType.Unknown;
                fileProperty.fileType = CeReader.RFID_14443A.desfireFileType.Unknown;
                // As with data files, the number is passed as the selected string and the fields
                // above are preset beforehand.
                bool flag = CeReader.RFID_14443A.GetFileProperty(this.cmb_fileNo.SelectedItem.ToString(), ref fileProperty);

                if (!flag)
                {
                    lbVaState.Text = ui.lbVState_F;
                    return;
                }
                else
                {

                    // The "0" prefix maps a one-digit permission string onto the "00" to "0F"
                    // items; the transfer mode index is set from the enum as on the data property
                    // page.
                    this.cmbRead_ValuesFile_P.SelectedItem = "0" + fileProperty.ReadPermissions;
                    this.cmbWrite_ValuesFile_P.SelectedItem = "0" + fileProperty.WritePermissions;
                    this.cmbReadWrite_ValuesFile_P.SelectedItem = "0" + fileProperty.ReadWritePermissions;
                    this.cmbChange_ValuesFile_P.SelectedItem = "0" + fileProperty.Updata;
                    cmbValuesFileCommSet_P.SelectedIndex = (int)fileProperty.encryption;
                    this.txtMinValue_P.Text = fileProperty.MinValue.ToString();
                    this.txtMaxValue_P.Text = fileProperty.MaxValue.ToString();
                    lbVaState.Text = ui.lbVState_S;
                }
            } catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 更新值文件的属性
        /// <summary>
        /// Changes a value file's rights and transfer mode in the same way as the data-file change
        /// handler, using the value property page's controls and reporting in lbVaState.
        /// </summary>
        private void btn_Change_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (cmb_fileNo.SelectedIndex < 0)
                {
                    MessageBox.Show(ui.Msg_FileNo);
                    return;
                }
                byte fileNo = System.Convert.ToByte(this.cmb_fileNo.Text, 16);
                // As above, the DES item is sent as mode 3.
                byte encryption = (byte)(cmbValuesFileCommSet_P.SelectedIndex == 1 ? 3 : 0);

                String strRead = this.cmbRead_ValuesFile_P.Text.Trim();
                String strWrite = this.cmbWrite_ValuesFile_P.Text.Trim();
                String strReadWrite = this.cmbReadWrite_ValuesFile_P.Text.Trim();
                String strUpdata = this.cmbChange_ValuesFile_P.Text.Trim();

                byte btRead = System.Convert.ToByte(strRead, 16);
                byte btWrite = System.Convert.ToByte(strWrite, 16);
                byte btReadWrite = System.Convert.ToByte(strReadWrite, 16);
                byte btUpdata = System.Convert.ToByte(strUpdata, 16);
                byte[] byteRight = new byte[2];
                // Read-write over change in byte 0 and read over write in byte 1, as on every
                // other page that sends rights.
                byteRight[0] = BitConverter.GetBytes((((btReadWrite << 4) & 0xf0) + (btUpdata & 0xf)))[0];
                byteRight[1] = BitConverter.GetBytes((((btRead << 4) & 0xf0) + (btWrite & 0xf)))[0];
                bool flag = CeReader.RFID_14443A.ChangeFileSetting(fileNo, encryption, byteRight);
                if (flag)
                {
                    lbVaState.Text = ui.lbVState_S;
                }
                else
                {
                    lbVaState.Text = ui.lbVState_F;
                }
            } catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 读取余额
        /// <summary>
        /// Reads the current value of the chosen value file into the read-only balance box; errors
        /// and results appear in rwVstate instead of a message box.
        /// </summary>
        private void button21_Click(object sender, System.EventArgs e)
        {

            try
            {
                if (comboBox_FileNO.SelectedIndex < 0)
                {
                    // A missing file choice is reported on the page label, unlike the data-file
                    // pages, which use a message box.
                    rwVstate.Text = ui.Msg_FileNo;
                    return;
                }
                byte fileNo = System.Convert.ToByte(this.comboBox_FileNO.Text, 16);
                int[] values = new int[1];
                // The one-element array receives the value; the box changes only when the call
                // returns true.
                bool flag = CeReader.RFID_14443A.GetValueFile(fileNo, values);
                if (flag)
                {
                    this.textBox11.Text = values[0].ToString();
                    rwVstate.Text = ui.rwVstate_S;
                }
                else rwVstate.Text = ui.rwVstate_F;
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 充值
        /// <summary>
        /// Adds the amount in textBox12 to the chosen value file. It checks both amount boxes as
        /// numbers first and shows the result in rwVstate.
        /// </summary>
        private void btnCreditValueFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (comboBox_FileNO.SelectedIndex < 0)
                {
                    rwVstate.Text = ui.Msg_FileNo;
                    return;
                }
                if (!PersonManagement.CLR_Regex.isNumber(textBox12.Text.Trim()))
                {
                    MessageBox.Show(ui.Msg_Values_Number);
                    return;
                }
                if (!PersonManagement.CLR_Regex.isNumber(textBox13.Text.Trim()))
                {
                    MessageBox.Show(ui.Msg_Number);
                    return;
                }

                byte fileNo = System.Convert.ToByte(this.comboBox_FileNO.Text, 16);
                // int.Parse throws on values beyond the int range; the catch shows the message and
                // nothing is sent.
                int values = int.Parse(this.textBox12.Text);
                bool flag = CeReader.RFID_14443A.CreditValueFile(fileNo, values);
                if (flag) this.rwVstate.Text = ui.rwVstate_S2; else this.rwVstate.Text = ui.rwVstate_F2;

            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        #region 扣费
        /// <summary>
        /// Subtracts the amount in textBox13 from the chosen value file and shows the result in
        /// rwVstate; a parse error from the text reaches the catch as a message box.
        /// </summary>
        private void btnDebitValueFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (comboBox_FileNO.SelectedIndex < 0)
                {
                    rwVstate.Text = ui.Msg_FileNo;
                    return;
                }


                byte fileNo = System.Convert.ToByte(this.comboBox_FileNO.Text, 16);
                // The amount goes as an int, as for crediting.
                int values = int.Parse(this.textBox13.Text);
                bool flag = CeReader.RFID_14443A.DebitValueFile(fileNo, values);
                if (flag) this.rwVstate.Text = ui.rwVstate_Chargeback_S; else this.rwVstate.Text = ui.rwVstate_Chargeback_F;
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region//得到UID
        private void btnGetUID_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Returns bit number _Mask of _Resource as 0 or 1 by shifting right and masking the lowest
        /// bit; for 0x0A and 1 it shifts to 5, and 5 &amp; 1 gives 1.
        /// </summary>
        public static int getIntegerSomeBit(int _Resource, int _Mask)
        {
            return (_Resource >> _Mask) & 1;
        }

        /// <summary>
        /// When a data file is picked on the read/write page, fetches its properties and shows its
        /// size in the read-only txtMax. A false result or any exception, for example from a null
        /// SelectedItem, leaves txtMax unchanged.
        /// </summary>
        private void cbStdFileNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CeReader.RFID_14443A.fileProperty fileProperty = new CeReader.RFID_14443A.fileProperty();
                fileProperty.FileSize = 0;
                bool flag = CeReader.RFID_14443A.GetFileProperty(this.cbStdFileNo.SelectedItem.ToString(), ref fileProperty);
                if (flag)
                {
                    this.txtMax.Text = fileProperty.FileSize.ToString();
                }
            } catch
            {
            }
        }

        /// <summary>
        /// Refills the value-file create combo from GetFileNo on focus; unlike the data create
        /// combo there is no try, so an exception here is not caught in this handler.
        /// </summary>
        private void cmbValuesFileNo_GotFocus(object sender, System.EventArgs e)
        {
            List<String> fileIDs = CeReader.RFID_14443A.GetFileNo();
            this.cmbValuesFileNo.Items.Clear();
            for (int i = 0; i < fileIDs.Count; ++i)
            {
                cmbValuesFileNo.Items.Add(fileIDs[i]);
            }
        }

        /// <summary>
        /// Fills the value read/write page combo from GetFileID(2) on focus; the two value-file
        /// pages use 2 where the data-file pages use 1.
        /// </summary>
        private void comboBox_FileNO_GotFocus(object sender, System.EventArgs e)
        {
            List<String> fileIDs = CeReader.RFID_14443A.GetFileID(2);
            this.comboBox_FileNO.Items.Clear();
            for (int i = 0; i < fileIDs.Count; ++i)
            {
                comboBox_FileNO.Items.Add(fileIDs[i]);
            }
        }

        private void cmb_fileNo_GotFocus(object sender, System.EventArgs e)
        {
            List<String> fileIDs = CeReader.RFID_14443A.GetFileID(2);
            this.cmb_fileNo.Items.Clear();
            for (int i = 0; i < fileIDs.Count; ++i)
            {
                cmb_fileNo.Items.Add(fileIDs[i]);
            }
        }

        /// <summary>
        /// Fills the data read/write combo from GetFileID(1) on focus and ignores any exception, so
        /// the list may stay empty if the call fails.
        /// </summary>
        private void cbStdFileNo_GotFocus(object sender, System.EventArgs e)
        {
            try
            {
                List<String> fileIDs = CeReader.RFID_14443A.GetFileID(1);
                this.cbStdFileNo.Items.Clear();
                for (int i = 0; i < fileIDs.Count; ++i)
                {
                    cbStdFileNo.Items.Add(fileIDs[i]);
                }
            } catch { }
        }
        /// <summary>
        /// Same as the combo above, for the data property page, but without a try around the
        /// library call.
        /// </summary>
        private void cmbFileNo_GotFocus(object sender, System.EventArgs e)
        {
            List<String> fileIDs = CeReader.RFID_14443A.GetFileID(1);
            this.cmbFileNo.Items.Clear();
            for (int i = 0; i < fileIDs.Count; ++i)
            {
                cmbFileNo.Items.Add(fileIDs[i]);
            }
        }

        private void btnDebitValueFile_Click_1(object sender, System.EventArgs e)
        {
        }

        private void btnGetValueFile_Click(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Calls formatCard directly without reading any control or showing a result.
        /// </summary>
        private void btnFormat_Click(object sender, System.EventArgs e)
        {
            CeReader.RFID_14443A.formatCard();
        }

        /// <summary>
        /// Empties only the content box; offset, size and file choice are kept.
        /// </summary>
        private void btnClr_Click(object sender, System.EventArgs e)
        {
            this.txtStdContex.Text = "";
        }

        /// <summary>
        /// Opens the application window modally and disposes it once ShowDialog returns, since a
        /// modally shown form is hidden rather than disposed when it closes.
        /// </summary>
        private void menuApp_Click(object sender, System.EventArgs e)
        {
            Mifare_Desfire_App mifare_Desfire_App = new Mifare_Desfire_App();
            mifare_Desfire_App.ShowDialog();
            mifare_Desfire_App.Dispose();
        }

        private void menuFile_Click(object sender, System.EventArgs e)
        {

        }

        private void menuCard_Click(object sender, System.EventArgs e)
        {
            Mifare_Desfire_Card mifare_Desfire_Card = new Mifare_Desfire_Card();
            mifare_Desfire_Card.ShowDialog();
            mifare_Desfire_Card.Dispose();

        }

        /// <summary>
        /// Shows the value-file tab set and hides the data-file set; after the constructor's move
        /// both occupy the same place, so only one is ever visible.
        /// </summary>
        private void menuValueFile_Click(object sender, System.EventArgs e)
        {
            tabControl2.Visible = false;
            tabControl3.Visible = true;
        }

        private void menuDataFile_Click(object sender, System.EventArgs e)
        {
            tabControl3.Visible = false;
            tabControl2.Visible = true;
        }
    }
}
