/*
 * Shows which hardware modules the device has and lets the user tick them, then saves the choice
 * in two places: an XML feature list and a byte array passed to DeviceInfo.HardwareInfo. The
 * constructor loads display texts, adjusts the options for the current device type, and ticks
 * boxes from the byte array read back through GetHardwareInfo. CheckStateChanged handlers keep
 * groups of modules from being ticked together, such as the three barcode kinds and, except on BSM
 * devices, the LF, HF and UHF readers. On OK, SaveXML runs first, and only if it succeeds does
 * SetHardwareInfo write the bytes, update two registry values and close the form. Reading and
 * writing use the same byte positions, so GetHardwareInfo and SetHardwareInfo must be changed
 * together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CE_APP;
using PDA_Common;
using Microsoft.Win32;
using WincePda.Chinese;
using ModelForUI;
using Repository;

namespace WincePda.setting
{
    public partial class HardwareSetForm : Form
    {
        /// <summary>
        /// Holds the display strings for the form's labels, boxes and XML node names. The instance
        /// created here is replaced in the constructor by the one ModelAdapter builds.
        /// </summary>
        ModelForUI.Main.m_fmFormSet ui = new ModelForUI.Main.m_fmFormSet();
        public HardwareSetForm()
        {
            InitializeComponent();
            // Must come before SetControlsLanguage, which reads its texts from ui, and before
            // SaveXML, which uses several ui strings as node display names.
            ui = ModelAdapter.ToModel<ModelForUI.Main.m_fmFormSet>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            comboBox_gprs.SelectedIndex = 0;
            // readTypeEnable must run before GetHardwareInfo. The saved GPRS byte can select combo
            // index 2 or 3, and those items exist only after readTypeEnable adds them for BSM or
            // DORVATOR_S2.
            readTypeEnable();
            GetHardwareInfo();
        }
        //设置控件并且获取语言文件信息

        private void SetControlsLanguage()
        {
            lblBarcode.Text = ui.lblBarcode;
            chb_1D.Text = ui.chb_1D;
            chb_2D.Text = ui.chb_2D;
            chb_2D_soft.Text = ui.chb_2D_soft;
            lblNetWork.Text = ui.lblNetWork;
            chb_Bluetooth.Text = ui.chb_Bluetooth;
            chb_UHF.Text = ui.chb_UHF;
            lblOther.Text = ui.lblOther;
            chb_Came.Text = ui.chb_Came;
            chb_Light.Text = ui.chb_Light;
            chb_Print.Text = ui.chb_Print;
            chkInfrared.Text = ui.chb_Infrared;
            chb_Finger.Text = ui.chb_Finger;
            lblKeyboard.Text = ui.lblKeyboard;
            comboBox_gprs.SelectedIndex = 0;
            cmbLF.SelectedIndex = 0;
            // Setting index 0 here raises cmbGPS_SelectedIndexChanged, which enables chk_AGPS_ at
            // startup.
            cmbGPS.SelectedIndex = 0;
        }
        /// <summary>
        /// Adapts the dialog to the current device type. It disables boxes for modules that type
        /// lacks and adds network kinds to comboBox_gprs after the built-in "GPRS" item. Disabling
        /// a box only blocks the user: GetHardwareInfo can still tick it from code.
        /// </summary>
        private void readTypeEnable()
        {
            if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.WINCEPDA)
            {
                chb_Light.Enabled = false;
                chb_Print.Enabled = false;
                // On WINCEPDA the list becomes GPRS, CDMA, so SelectedIndex 1 maps to CDMA in
                // SaveXML and SetHardwareInfo.
                comboBox_gprs.Items.Add("CDMA");
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.DORVATOR_C1_C66)
            {
                chb_Psam.Enabled = chb_Finger.Enabled = chb_LF.Enabled = chb_UHF.Enabled = chb_Gps.Enabled = cmbGPS.Enabled = chb_Light.Enabled = false;
                chb_Print.Enabled = false; 
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.JUNDA_D60_D66)
            {
                chb_UHF.Enabled = chb_Finger.Enabled = chb_Light.Enabled = false;
                chb_2D.Enabled = false;
                // Moves the combo 15 pixels down on this device type only. The other controls keep
                // their designer positions.
                comboBox_gprs.Location = new System.Drawing.Point(comboBox_gprs.Location.X, comboBox_gprs.Location.Y + 15);
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.BSM)
            {
                chb_2D.Enabled = false;
                chb_Print.Enabled = false;
                comboBox_gprs.Items.Add("CDMA");
                comboBox_gprs.Items.Add("WCDMA");
                // The item order GPRS, CDMA, WCDMA, CDMA2000 matches SelectedIndex 0 to 3 in
                // SaveXML, and the byte values 1 to 4 in SetHardwareInfo and GetHardwareInfo.
                comboBox_gprs.Items.Add("CDMA2000");
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.DORVATOR_S2)
            {
                chb_Light.Enabled = false;
                chb_Print.Enabled = false;
                comboBox_gprs.Items.Add("CDMA");
                comboBox_gprs.Items.Add("WCDMA");
                comboBox_gprs.Items.Add("CDMA2000");
                // Preselects WCDMA on this device type. GetHardwareInfo runs later and replaces it
                // if the saved GPRS byte is 1 to 4.
                comboBox_gprs.SelectedIndex = 2;
            }
        }
        /// <summary>
        /// btnOK carries DialogResult.OK, so clicking it would close a modal dialog. When SaveXML
        /// fails, the result is reset to None so the dialog stays open for another try.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!SaveXML())//保存XML配置文件
            {
                base.DialogResult = DialogResult.None;
                return;
            }
            // Runs only after the XML file has been rebuilt. If the hardware write then fails, the
            // new XML file stays in place.
            SetHardwareInfo();
        }

        /// <summary>
        /// The barcode boxes 1D, 2D and 2D_soft exclude each other. Setting Checked from code
        /// raises the other boxes' handlers, but they only act when their own box is checked, so
        /// the chain stops after one step. Example: ticking 1D unchecks 2D, and
        /// checkBox2D_CheckStateChanged finds 2D unchecked and does nothing.
        /// </summary>
        private void checkBox1D_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_1D.Checked)
            {
                chb_2D.Checked = false;
                chb_2D_soft.Checked = false;
            }
        }

        private void checkBox2D_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_2D.Checked)
            {
                chb_1D.Checked = false;
                chb_2D_soft.Checked = false;
            }
        }
        private void checkBox2D_soft_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_2D_soft.Checked)
            {
                chb_1D.Checked = false;
                chb_2D.Checked = false;
            }
        }
        /// <summary>
        /// Unlike the HF and UHF handlers, this has no BSM exception: ticking LF always clears
        /// 14443A, 14443B, 15693 and UHF, on every device type.
        /// </summary>
        private void checkBox125K_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_LF.Checked)
            {
                chb_14443A.Checked = false;
                chb_14443B.Checked = false;
                chb_15693.Checked = false;
                chb_UHF.Checked = false;
            }
        }
        /// <summary>
        /// On BSM devices an HF box may be ticked together with LF and UHF. On other devices,
        /// ticking it clears both.
        /// </summary>
        private void checkBox15693_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_15693.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.BSM)
                {
                    chb_LF.Checked = false;
                    chb_UHF.Checked = false;
                }
            }
        }
        /// <summary>
        /// Closes without saving. Neither the XML file nor the hardware bytes change.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void checkBox14443A_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_14443A.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.BSM)
                {
                    chb_LF.Checked = false;
                    chb_UHF.Checked = false;
                }
            }
        }
        private void checkBox14443B_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_14443B.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.BSM)
                {
                    chb_LF.Checked = false;
                    chb_UHF.Checked = false;
                }
            }
        }
        /// <summary>
        /// Besides the HF and LF boxes, UHF also clears the fingerprint box on non-BSM devices.
        /// Ticking the fingerprint box clears nothing, because checkBoxFinger_CheckStateChanged has
        /// no statements.
        /// </summary>
        private void checkBoxUHF_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_UHF.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.BSM)
                {
                    chb_14443A.Checked = false;
                    chb_14443B.Checked = false;
                    chb_15693.Checked = false;
                    chb_Finger.Checked = false;
                    chb_LF.Checked = false;
                }
            }
        }
        private void checkBoxFinger_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_Finger.Checked)
            {
                if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.BSM)
                {
                }
            }
        }
        /// <summary>
        /// Reads the stored hardware bytes into a 50-byte buffer and ticks the matching boxes. Only
        /// indexes 0 to 18 are read; index 1 and all bytes from 19 on are ignored. If the read
        /// returns false, every box keeps its state from construction.
        /// </summary>
        private void GetHardwareInfo() //获取硬件信息
        {
            byte[] pHardWareInfo = new byte[50];
            if (DeviceInfo.HardwareInfo.GetHardwareInfo(ref pHardWareInfo))
            {
                // Indexes are handled in ascending order, and each tick raises the exclusion
                // handlers. So in exclusive groups the higher index wins. Example: bytes 8 and 9
                // both 255 tick 1D and then 2D_soft, which unchecks 1D. Bytes 11 and 13 both 255
                // on a non-BSM device leave LF unchecked and 14443A ticked.
                for (int i = 0; i < pHardWareInfo.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            // Value 2 ticks the keyboard box; any other value leaves it as it was.
                            // SetHardwareInfo writes 2 for ticked and 1 for not ticked.
                            if (2 == pHardWareInfo[0])
                            {
                                chb_Keyboard.Checked = true;
                            }
                            break;
                        case 1:
                            break;
                        case 2:
                            // Byte values 1 to 4 select combo indexes 0 to 3, the reverse of
                            // SelectedIndex + 1 in SetHardwareInfo. Any other value leaves GPRS
                            // unticked, with the index set in the constructor.
                            if (1 == pHardWareInfo[2])
                            {
                                comboBox_gprs.SelectedIndex = 0;
                                checkBoxgprs.Checked = true;
                            }
                            else if (2 == pHardWareInfo[2])
                            {
                                comboBox_gprs.SelectedIndex = 1;
                                checkBoxgprs.Checked = true;
                            }
                            else if (3 == pHardWareInfo[2])
                            {
                                comboBox_gprs.SelectedIndex = 2;
                                checkBoxgprs.Checked = true;
                            }
                            else if (4 == pHardWareInfo[2])
                            {
                                comboBox_gprs.SelectedIndex = 3;
                                checkBoxgprs.Checked = true;
                            }
                            break;
                        case 3:
                            if (1 == pHardWareInfo[3])
                                chb_Wifi.Checked = true;
                            break;
                        case 4:
                            if (1 == pHardWareInfo[4])
                                chb_Bluetooth.Checked = true;
                            break;
                        case 5:
                            // The camera and the single-module bytes from here to index 18 use 255
                            // for present. The WIFI and Bluetooth bytes use 1, matching what
                            // SetHardwareInfo writes.
                            if (255 == pHardWareInfo[5])
                                chb_Came.Checked = true;
                            break;
                        case 6:
                            // 1 selects GPS (index 0) and 2 selects BD (index 1). Changing the
                            // index raises cmbGPS_SelectedIndexChanged, which may disable AGPS.
                            if (1 == pHardWareInfo[6])
                            {
                                chb_Gps.Checked = true;
                                cmbGPS.SelectedIndex = 0;
                            }
                            else if (2 == pHardWareInfo[6])
                            {
                                chb_Gps.Checked = true;
                                cmbGPS.SelectedIndex = 1;
                            }
                            break;
                        case 7:
                            if (255 == pHardWareInfo[7])
                                chb_Psam.Checked = true;
                            break;
                        case 8:
                            if (255 == pHardWareInfo[8])
                                chb_1D.Checked = true;
                            break;
                        case 9:
                            if (255 == pHardWareInfo[9])
                            {
                                chb_2D_soft.Checked = true;
                            }
                            break;
                        case 10:
                            if (255 == pHardWareInfo[10])
                            {
                                chb_2D.Checked = true;
                            }
                            break;
                        case 11:
                            if (255 == pHardWareInfo[11])
                            {
                                // LF is split over two bytes, 11 for 125K and 12 for 134K. If both
                                // are 255, index 12 is handled last, so cmbLF ends on LF_134K.
                                chb_LF.Checked = true;
                                cmbLF.SelectedIndex = 0;
                            }
                            break;
                        case 12:
                            if (255 == pHardWareInfo[12])
                            {
                                chb_LF.Checked = true;
                                cmbLF.SelectedIndex = 1;
                            }
                            break;
                        case 13:
                            if (255 == pHardWareInfo[13])
                                chb_14443A.Checked = true;
                            break;
                        case 14:
                            if (255 == pHardWareInfo[14])
                                chb_14443B.Checked = true;
                            break;
                        case 15:
                            if (255 == pHardWareInfo[15])
                                chb_15693.Checked = true;
                            break;
                        case 16:
                            if (255 == pHardWareInfo[16])
                                chb_UHF.Checked = true;
                            break;
                        case 17:
                            if (255 == pHardWareInfo[17])
                                chb_Finger.Checked = true;
                            break;
                        case 18:
                            if (255 == pHardWareInfo[18])
                                chkInfrared.Checked = true;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the feature list from scratch: the old file is deleted, then one node is added
        /// per ticked module. The number is a group id shared by related modules; for example, 2D
        /// and 2D_soft both use 2. If any call throws, the error is shown and false is returned,
        /// so SetHardwareInfo is skipped and the dialog stays open.
        /// </summary>
        private bool SaveXML() //保存修改后的XML文件
        {
            // Deleting first means unticked modules leave no stale node. If a later call throws,
            // the file holds only the nodes added before the exception.
            try
            {
                if (System.IO.File.Exists(clsXMl.fileName))
                {
                    System.IO.File.Delete(clsXMl.fileName);
                }
                clsXMl.CreateXmlConfigFile("chinese");
                if (chb_Wifi.Checked)
                {
                    clsXMl.AddXmlNode("WIFI", "WIFI", 7);
                }
                if (chb_Bluetooth.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_Bluetooth, "BlueTooth", 8);
                }
                if (chb_1D.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_1D, "1D", 1);
                }
                if (chb_2D.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_2D, "2D", 2);
                }
                if (chb_2D_soft.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_2D_soft, "2D_soft", 2);
                }
                // The chosen network kind is also written as "Model" in AppConfig.xml. When the
                // box is unticked, an empty Model value is written instead.
                if (checkBoxgprs.Checked)
                {
                    // With only the "GPRS" item present, index 0 is the only match. An index with
                    // no branch adds no node and leaves Model as it was.
                    if (comboBox_gprs.SelectedIndex == 0)
                    {
                        clsXMl.AddXmlNode("GPRS", "GPRS", 5);
                        XmlMng.Set("GPRS", "Model", "AppSettings", "AppConfig.xml");
                    }
                    else if (comboBox_gprs.SelectedIndex == 1)
                    {
                        clsXMl.AddXmlNode("CDMA", "CDMA", 5);
                        XmlMng.Set("CDMA", "Model", "AppSettings", "AppConfig.xml");
                    }
                    else if (comboBox_gprs.SelectedIndex == 2)
                    {
                        clsXMl.AddXmlNode("WCDMA", "WCDMA", 5);
                        XmlMng.Set("WCDMA", "Model", "AppSettings", "AppConfig.xml");
                    }
                    else if (comboBox_gprs.SelectedIndex == 3)
                    {
                        clsXMl.AddXmlNode("CDMA2000", "CDMA2000", 5);
                        XmlMng.Set("CDMA2000", "Model", "AppSettings", "AppConfig.xml");
                    }
                }
                else
                {
                    XmlMng.Set("", "Model", "AppSettings", "AppConfig.xml");
                }
                if (chb_14443A.Checked)
                {
                    clsXMl.AddXmlNode("14443A", "HF_14443A", 3);
                }
                if (chb_14443B.Checked)
                {
                    clsXMl.AddXmlNode("14443B", "HF_14443B", 3);
                }
                if (chb_15693.Checked)
                {
                    clsXMl.AddXmlNode("15693", "HF_15693", 3);
                }
                if (chb_LF.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_LF, "LF", 3);
                }
                if (chb_UHF.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_UHF, "UHF", 9);
                }
                if (chb_Psam.Checked)
                {
                    clsXMl.AddXmlNode("Psam", "PSAM", 11);
                }
                if (chb_Came.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_Came, "Camera", 4);
                }
                if (chb_Print.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_Print, "Print", 12);
                }
                if (chb_Finger.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_Finger, "zhiwen", 10);
                }
                if (chkInfrared.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_Infrared, "Infrared", 0);
                }
                // chk_AGPS_ is hidden until the Down key is pressed. When ticked, it adds both a
                // GPS and an AGPS node in group 6, and chb_Gps and cmbGPS are not read.
                if (chk_AGPS_.Checked)
                {
                    clsXMl.AddXmlNode("GPS", "GPS", 6);
                    clsXMl.AddXmlNode("AGPS", "AGPS", 6);
                }
                else
                {
                    if (chb_Gps.Checked)
                    {
                        // Any index other than 0 adds "BD-GPS", matching the BD item at index 1.
                        if (cmbGPS.SelectedIndex == 0)
                        {
                            clsXMl.AddXmlNode("GPS", "GPS", 6);
                        }
                        else
                        {
                            clsXMl.AddXmlNode("BD-GPS", "BD-GPS", 6);
                        }
                    }
                }
                if (chb_Light.Checked)
                {
                    clsXMl.AddXmlNode(ui.chb_Light, "Light", 0);
                }
                // Returning true lets buttonOK_Click go on to SetHardwareInfo.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Encodes the ticked modules into a 21-byte array using the same positions GetHardwareInfo
        /// reads, and hands it to DeviceInfo.HardwareInfo. On success it also updates the HCD_HSH1
        /// registry values. It closes the form on both success and failure.
        /// </summary>
        private void SetHardwareInfo()//设置硬件信息
        {
            byte[] pHardWareInfo = new byte[21];
                if (chb_Keyboard.Checked)
                pHardWareInfo[0] = 2;
                else
               pHardWareInfo[0] = 1;
              
            // Byte 1 is always written as 1. GetHardwareInfo ignores this index on reading.
            pHardWareInfo[1] = 1;
            if (checkBoxgprs.Checked)
                pHardWareInfo[2] = (byte)(comboBox_gprs.SelectedIndex + 1);
            else
                pHardWareInfo[2] = 0;//GPRS
            if (chb_Wifi.Checked)
                pHardWareInfo[3] = 1;
            else
                pHardWareInfo[3] = 0;//WIFI
            if (chb_Bluetooth.Checked)
                pHardWareInfo[4] = 1;
            else
                pHardWareInfo[4] = 0;//蓝牙
            if (chb_Came.Checked)
                pHardWareInfo[5] = 255;
            else
                pHardWareInfo[5] = 0;//摄像头
            // Stored as 1 for GPS and 2 for BD. The AGPS box has no byte of its own, so with AGPS
            // ticked and chb_Gps unticked this byte is 0.
            if (chb_Gps.Checked)
                pHardWareInfo[6] = (byte)(cmbGPS.SelectedIndex + 1);
            else
                pHardWareInfo[6] = 0;//GPS

            if (chb_Psam.Checked)
                pHardWareInfo[7] = 255;
            else
                pHardWareInfo[7] = 0;//Psam
            if (chb_1D.Checked)
                pHardWareInfo[8] = 255;
            else
                pHardWareInfo[8] = 0;//1D
            if (chb_2D_soft.Checked)
                pHardWareInfo[9] = 255;
            else
                pHardWareInfo[9] = 0;//2D_软解
            if (chb_2D.Checked)
                pHardWareInfo[10] = 255;
            else
                pHardWareInfo[10] = 0;//2D
            // Exactly one of bytes 11 and 12 is 255 when LF is ticked: 11 for combo index 0
            // (125K), 12 for any other index (134K). Both are 0 when LF is unticked.
            if (chb_LF.Checked)
            {
                if (cmbLF.SelectedIndex == 0)//125
                {
                    pHardWareInfo[11] =255;
                    pHardWareInfo[12] = 0;
                }
                else
                {
                    pHardWareInfo[11] = 0;
                    pHardWareInfo[12] = 255;//134
                }
            }
            else
            {
                pHardWareInfo[11] = 0;
                pHardWareInfo[12] = 0;
            }
            if (chb_14443A.Checked)
                pHardWareInfo[13] = 255;
            else
                pHardWareInfo[13] = 0;//14443A
            if (chb_14443B.Checked)
                pHardWareInfo[14] = 255;
            else
                pHardWareInfo[14] = 0;//14443B
            if (chb_15693.Checked)
                pHardWareInfo[15] = 255;
            else
                pHardWareInfo[15] = 0;//15693
            if (chb_UHF.Checked)
                pHardWareInfo[16] = 255;
            else
                pHardWareInfo[16] = 0;//UHF
            if (chb_Finger.Checked)
                pHardWareInfo[17] = 255;
            else
                pHardWareInfo[17] = 0;//指纹
            if (chkInfrared.Checked)
                pHardWareInfo[18] = 255;
            else
                pHardWareInfo[18] = 0;//红外
            // Bytes 19 and 20 are set to 1 only when isIMX515 returns true; otherwise they keep
            // the array's default of 0.
            if (DeviceInfo.HardwareInfo.isIMX515())
            {
                    pHardWareInfo[19] = 1;
                    pHardWareInfo[20] = 1;
            }
            // The XML file was already rewritten by SaveXML, so a failure here leaves it out of
            // step with the hardware bytes.
            if (!DeviceInfo.HardwareInfo.SetHardwareInfo(pHardWareInfo))
            {
                MessageBox.Show("设置失败");
                Close();
            }
            else
            {
                if (checkBoxgprs.Checked)
                {
                    // Recomputes the stored GPRS byte. Values 3 and 4 are WCDMA and CDMA2000 in
                    // the item order added for BSM and DORVATOR_S2.
                    byte type = (byte)(comboBox_gprs.SelectedIndex + 1);
                    if (type == 3 || type == 4)
                    {
                        // Registry.LocalMachine converts to its key name, so the concatenated path
                        // is the full key name that Registry.SetValue expects.
                        Registry.SetValue(Registry.LocalMachine + @"\Drivers\BuiltIn\HCD_HSH1", "Dll", @"hcd_hsh1.dll");
                        Registry.SetValue(Registry.LocalMachine + @"\Drivers\BuiltIn\HCD_HSH1", "IsrDll", @"giisr.dll");
                    }
                    else
                    {
                        Registry.SetValue(Registry.LocalMachine + @"\Drivers\BuiltIn\HCD_HSH1", "Dll", @"xxx");
                        Registry.SetValue(Registry.LocalMachine + @"\Drivers\BuiltIn\HCD_HSH1", "IsrDll", @"xxx");
                    }
                }
                else
                {
                    Registry.SetValue(Registry.LocalMachine + @"\Drivers\BuiltIn\HCD_HSH1", "Dll", @"xxx");
                    Registry.SetValue(Registry.LocalMachine + @"\Drivers\BuiltIn\HCD_HSH1", "IsrDll", @"xxx");
                }
                Close();
            }
        }

        /// <summary>
        /// chb_Gps and chk_AGPS_ exclude each other. Ticking either one unchecks the other, and the
        /// other's handler then does nothing because its box is now unchecked.
        /// </summary>
        private void chb_Gps_CheckStateChanged(object sender, EventArgs e)
        {
            if (chb_Gps.Checked)
            {
                chk_AGPS_.Checked = false;
            }
        }

        private void chk_AGPS__CheckStateChanged(object sender, EventArgs e)
        {
            if (chk_AGPS_.Checked)
            {
                chb_Gps.Checked = false;
            }
        }

        /// <summary>
        /// Index 0 (GPS) enables AGPS. For BD, AGPS is unticked and disabled only while chb_Gps is
        /// ticked; if chb_Gps is unticked, AGPS keeps its state.
        /// </summary>
        private void cmbGPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGPS.SelectedIndex == 0)
            {
                chk_AGPS_.Enabled = true;
            }
            else
            {
                if (chb_Gps.Checked)
                {
                    chk_AGPS_.Checked = false;
                    chk_AGPS_.Enabled = false;
                }
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so this runs before the focused control gets the key.
        /// Pressing Down reveals the hidden AGPS box, and nothing in the form hides it again.
        /// </summary>
        private void HardwareSetForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                chk_AGPS_.Visible = true;
            }
        }
    }
}
