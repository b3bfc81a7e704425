/*
 * A Windows CE form that drives a DESFire card through static CeReader.RFID_14443A calls: it reads
 * the card UID, verifies and changes the card-level key 0, reads and writes the four key-setting
 * bits, lists, creates and deletes applications, formats the card, and opens separate application
 * and file dialogs. The intended order is UID read first (button, Enter or key 238), which accepts
 * only a DESFire tag and then runs RatsAndPss; then password verification, which selects
 * application 000000 before verifying and, on success, enables the key and settings controls. The
 * form keeps no card state of its own beyond control text and Enabled flags, so each handler works
 * on whatever the reader was last told. All visible strings come from the ui model loaded in the
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.ISO14443A
{
    public partial class Mifare_Desfire_Card : Form
    {
        /// <summary>
        /// Controls are built before resizing and localization, because both of those steps touch
        /// controls that InitializeComponent creates.
        /// </summary>
        public Mifare_Desfire_Card()
        {
            InitializeComponent();

            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);            

            // Setting the index raises cbCpySel_SelectedIndexChanged, so cpySel(2) is sent to the
            // reader here, before any card command.
            cbCpySel.SelectedIndex = 1;   //默认为DES
            // Replaces the instance created by the field initializer; SetControlsLanguage must run
            // after this so the texts come from the loaded model.
            ui = Repository.ModelAdapter.ToModel<
                            ModelForUI.RFID_14443A.m_fmMifare_Desfire_Card>();
            SetControlsLanguage();
        }

        /// <summary>
        /// Overwrites the designer texts with the model's strings. Status and message texts are not
        /// set here; each handler reads them from ui when it needs them.
        /// </summary>
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            menuApp.Text = ui.menuApp;
            menuFile.Text = ui.menuFile;

            btnGetUID.Text = ui.btnGetUID;
            tabPage11.Text = ui.tabPage11;
            tabPage12.Text = ui.tabPage12;
            lblpsw.Text = ui.lblpsw;
            lblLeng.Text = ui.lblLeng;

            btnVerPiccPsw.Text = ui.btnVerPiccPsw;
            btnModPiccPsw.Text = ui.btnModPiccPsw;

            ckbIsPswAttrMod.Text = ui.ckbIsPswAttrMod;
            ckbIsDelorAddAppCheck.Text = ui.ckbIsDelorAddAppCheck;
            ckbIsGetApporPswAttri.Text = ui.ckbIsGetApporPswAttri;
            ckbIsPswMod.Text = ui.ckbIsPswMod;

            btnGetPswAttri.Text = ui.btnGetPswAttri;
            btnSetPswAttri.Text = ui.btnSetPswAttri;

            lblAppID.Text = ui.lblAppID;
            btnAllApp.Text = ui.btnAllApp;
            btnDelete.Text = ui.btnDelete;
            btnFormat.Text = ui.btnFormat;

            lblID.Text = ui.lblID;
            lblNum.Text = ui.lblNum;
            lblset.Text = ui.lblset;

            btnAddApp.Text = ui.btnAddApp;
            btnGetInfo.Text = ui.btnGetInfo;

            lblInfo.Text = ui.lblInfo;


        }

        //卡片密码验证
        private void btnVerPiccPsw_Click(object sender, EventArgs e)
        {
            bool rt;
            string psw = txtPiccPsw.Text.Trim();
            byte[] appID = new byte[3];

            // The check runs on the trimmed text, so a box holding only spaces is treated as
            // empty.
            if (string.IsNullOrEmpty(psw))
            {
                statusBar1.Text = ui.statusBar1_PassNotNull;
                return;
            }
            if (!PersonManagement.CLR_Regex.isHex(psw))
            {
                statusBar1.Text = ui.statusBar1_Hex;
                return;
            }

            //选择目标应用，应用--》主应用选择
            appID[0] = 0x00;
            appID[1] = 0x00;
            appID[2] = 0x00;
            // Application 000000 is selected before verifying; if selection fails, no verification
            // is attempted and the controls stay as they are.
            rt = CeReader.RFID_14443A.selectApp(appID);
            if (!rt)
            {
                statusBar1.Text = ui.statusBar1_select_F;
                return;
            }

            byte[] pwd = new byte[16];
            string[] sPwd = new string[16];
            int Len = psw.Length;

            // The key is normalized to 32 hex characters (16 bytes). Longer input keeps its last
            // 32 characters; shorter input is left-padded with zeros, e.g. "ABC" becomes 29 zeros
            // then "ABC", giving bytes 00…00 0A BC.
            if (Len > 32)
            {
                psw = psw.Substring(Len - 32, 32);
            }
            if (Len < 32)
            {
                for (int i = Len; i < 32; i++)
                {
                    psw = "0" + psw;
                }
            }

            // Each character pair is parsed as one base-16 byte in order, so the leftmost pair
            // becomes pwd[0].
            for (int i = 0; i < 16; i++)
            {
                sPwd[i] = psw.Substring(i * 2, 2);
                pwd[i] = Convert.ToByte(sPwd[i], 16);
            }


            try
            {
                // Verifies key number 0 with the full 16-byte buffer.
                rt = CeReader.RFID_14443A.VerifyDesPiccPsw(0, pwd, pwd.Length);

                if (rt)
                {
                    // Success enables the key-change, settings and application controls and both
                    // menus. Nothing in this form disables them again.
                    statusBar1.Text = ui.statusBar1_Verify_S;
                    btnModPiccPsw.Enabled = true;
                    btnGetPswAttri.Enabled = true;
                    btnSetPswAttri.Enabled = true;
                    ckbIsPswAttrMod.Enabled = true;
                    ckbIsPswMod.Enabled = true;
                    ckbIsDelorAddAppCheck.Enabled = true;
                    ckbIsGetApporPswAttri.Enabled = true;
                    btnAllApp.Enabled = true;
                    btnDelete.Enabled = true;
                    btnFormat.Enabled = true;
                    btnAddApp.Enabled = true;
                    btnGetInfo.Enabled = true;
                    menuApp.Enabled = true;
                    menuFile.Enabled = true;

                    PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Comfirm);
                }
                else
                {
                    statusBar1.Text = ui.statusBar1_Verify_F;
                }
            }
            catch (Exception E)
            {
                // Exceptions from the reader are shown in a message box, and the status bar keeps
                // its previous text.
                MessageBox.Show(E.Message.ToString());
            }

        }

        //修改卡密码
        private void btnModPiccPsw_Click(object sender, EventArgs e)
        {
            try
            {
                bool rt;
                // The key number is fixed at 0, parsed from the hex string "00".
                string iKey = "00";     //密钥号
                byte cKeyNo = Convert.ToByte(iKey, 16);
                string[] sPwdNew = new string[16];
                byte[] pwdNew = new byte[16];
                // The new key is read from the same text box that was used for verification.
                string pwd = txtPiccPsw.Text.Trim();


                if (string.IsNullOrEmpty(pwd))
                {
                    statusBar1.Text = ui.statusBar1_PassNotNull;
                    return;
                }
                if (!PersonManagement.CLR_Regex.isHex(pwd))
                {
                    statusBar1.Text = ui.statusBar1_Hex;
                    return;
                }


                // Same 32-character normalization as in verification, so "ABC" is sent as 00…00 0A
                // BC here too.
                int Len = pwd.Length;

                if (Len > 32)
                {
                    pwd = pwd.Substring(Len - 32, 32);
                }
                if (Len < 32)
                {
                    for (int i = Len; i < 32; i++)
                    {
                        pwd = "0" + pwd;
                    }
                }

                for (int i = 0; i < 16; i++)
                {
                    sPwdNew[i] = pwd.Substring(i * 2, 2);
                    pwdNew[i] = Convert.ToByte(sPwdNew[i], 16);
                }

                // This button is enabled only by a successful verification, so the change is sent
                // after key 0 has been verified.
                rt = CeReader.RFID_14443A.ModifyDesPiccPsw(cKeyNo, pwdNew, pwdNew.Length);
                if (rt)
                {
                    // The message is shown after a successful change. Exceptions are shown by
                    // the catch in a message box, and the status bar is left
                    // unchanged.
                    statusBar1.Text = ui.statusBar1_Password_S;
                    MessageBox.Show(ui.Msg_password_Invalid);
                }
                else
                {
                    statusBar1.Text = ui.statusBar1_Password_F;
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message.ToString());
            }

        }

        //卡片属性操作-获取 密码属性
        private void btnGetPswAttri_Click(object sender, EventArgs e)
        {
            byte[] keyType = new byte[1];
            byte[] keyAmounts = new byte[1];
            // A return of 0 means success. The settings arrive in keyType[0]; keyAmounts is filled
            // but not read here.
            int rt = CeReader.RFID_14443A.RF_ISO14443A_DESFIRE_GetKeySetting(keyType, keyAmounts);

            if (rt != 0)
            {
                // On failure the four checkboxes keep whatever state they had.
                lbPiccKeyAttri.Text = ui.lbPiccKeyAttri_Failed;
                return;
            }
            else
            {
                // Bits 3 to 0 of the settings byte map to the four checkboxes. For example, 0x0B
                // (1011) checks ckbIsPswAttrMod, ckbIsGetApporPswAttri and ckbIsPswMod, and
                // unchecks ckbIsDelorAddAppCheck.
                if (getIntegerSomeBit(keyType[0], 3) == 1) ckbIsPswAttrMod.Checked = true;
                else ckbIsPswAttrMod.Checked = false;

                if (getIntegerSomeBit(keyType[0], 2) == 1) ckbIsDelorAddAppCheck.Checked = true;
                else ckbIsDelorAddAppCheck.Checked = false;

                if (getIntegerSomeBit(keyType[0], 1) == 1) ckbIsGetApporPswAttri.Checked = true;
                else ckbIsGetApporPswAttri.Checked = false;

                if (getIntegerSomeBit(keyType[0], 0) == 1) ckbIsPswMod.Checked = true;
                else ckbIsPswMod.Checked = false;

                lbPiccKeyAttri.Text = ui.lbPiccKeyAttri_S;

            }
        }

        //卡片属性操作-设置 密码属性
        private void btnSetPswAttri_Click(object sender, EventArgs e)
        {
            // Each array index equals the bit position that the matching checkbox controls,
            // mirroring the read in btnGetPswAttri_Click.
            int[] binaryMask = new int[4];

            if (ckbIsPswAttrMod.Checked) binaryMask[3] = 1;
            if (ckbIsDelorAddAppCheck.Checked) binaryMask[2] = 1;
            if (ckbIsGetApporPswAttri.Checked) binaryMask[1] = 1;
            if (ckbIsPswMod.Checked) binaryMask[0] = 1;


            // Builds a binary string with the highest bit first. For example, checks 1,0,1,1 give
            // "1011", which Convert.ToByte(b, 2) turns into 11 (0x0B). The upper four bits are
            // always sent as zero.
            string b = binaryMask[3].ToString() + binaryMask[2].ToString() + binaryMask[1].ToString() + binaryMask[0].ToString();

            // A return of 0 means success; any other value shows the failure text.
            int i = CeReader.RFID_14443A.ISO14443A_Desfire_ChangeKeySetting(Convert.ToByte(b, 2));
            if (i == 0)
            {
                lbPiccKeyAttri.Text = ui.lbPiccKeyAttri_setOK;
            }
            else
            {
                lbPiccKeyAttri.Text = ui.lbPiccKeyAttri_set_F;
            }
        }

        private void button26_Click(object sender, EventArgs e)
        {
            byte[] appNum = new byte[1];
            // The buffer holds up to 20 application IDs of 3 bytes each.
            byte[] appIDs = new byte[20 * 3];
            bool rt;
            try
            {
                rt = CeReader.RFID_14443A.getApps(appNum, appIDs);
                if (rt)
                {
                    txtMsgShow.Text = ui.txtMsgShow_getApp_OK;
                    txtAppList.Items.Clear();
                    // The whole buffer becomes 120 hex characters, and ID i is characters i*6 to
                    // i*6+5. Only the first appNum[0] IDs are read. A count above 20 would run
                    // past the string, and Substring would throw into the catch below.
                    string appIdAll = BitConverter.ToString(appIDs, 0, appIDs.Length).Replace("-", "");
                    string appid = "";
                    for (int i = 0; i < Convert.ToInt32(appNum[0]); i++)
                    {
                        appid = appIdAll.Substring(i * 6, 6);
                        txtAppList.Items.Add(appid);
                        // Selecting the first entry puts it in the combo text, which the delete
                        // handler reads. With a count of 0 the list is left empty.
                        if (i == 0) txtAppList.SelectedIndex = 0;
                    }
                }
                else
                {
                    txtMsgShow.Text = ui.txtMsgShow_getApp_F;
                }
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message.ToString());
            }
        }
        private void button25_Click(object sender, EventArgs e)
        {
            byte[] appNum = new byte[1];
            byte[] appIDs = new byte[20 * 3];
            bool rt;
            // The ID is taken from the combo text, so a typed value works as well as a listed one.
            string appIdAll = txtAppList.Text.Trim();
            byte[] id = new byte[3];
            string[] SID = new string[3];

            if (appIdAll.Length == 0)
            {
                txtMsgShow.Text = ui.txtMsgShow_DeleteFailed;
                return;
            }
            // The combo text must have at least 6 hex characters. Shorter or non-hex text makes
            // this throw, and the message is shown before returning.
            try
            {
                // Only the first six characters are parsed, as three hex bytes; for example
                // "A1B2C3" gives A1 B2 C3. Any extra characters are ignored.
                for (int i = 0; i < 3; i++)
                {
                    SID[i] = appIdAll.Substring(i * 2, 2);
                    id[i] = Convert.ToByte(SID[i],16);
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message.ToString());
                return;
            }


            try
            {
                rt = CeReader.RFID_14443A.delApp(id);
                if (rt)
                {
                    txtMsgShow.Text = ui.txtMsgShow_Delete_S;
                    // After a successful delete the list is reloaded with the same parsing as
                    // button26_Click. If that reload fails, the old list, still showing the
                    // deleted ID, stays in place.
                    rt = CeReader.RFID_14443A.getApps(appNum, appIDs);
                    if (rt)
                    {
                        txtAppList.Items.Clear();
                        string a = BitConverter.ToString(appIDs, 0, appIDs.Length).Replace("-", "");
                        string appid = "";
                        for (int i = 0; i < Convert.ToInt32(appNum[0]); i++)
                        {
                            appid = a.Substring(i * 6, 6);
                            txtAppList.Items.Add(appid);
                            if (i == 0) txtAppList.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    txtMsgShow.Text = ui.txtMsgShow_DeleteFailed;
                }
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message.ToString());
            }
        }
        private void btnAddApp_Click(object sender, EventArgs e)
        {

            try
            {
                // These checks only test lengths. Non-hex text passes them and then throws in
                // Convert.ToByte, which the catch shows in a message box.
                if (txtAppAdd.Text.Trim().Length != 6)
                {
                    txtMsgShow.Text = ui.txtMsgShow_ID_3byte;
                    return;
                }
                if (txtFileNums.Text.Trim().Length != 2)
                {
                    txtMsgShow.Text = ui.txtMsgShow_ID_1byte;
                    return;
                }
                if (txtCommSetting.Text.Trim().Length != 2)
                {
                    txtMsgShow.Text = ui.txtMsgShow_C_1byte;
                    return;
                }
                string appid_s = txtAppAdd.Text.Trim();
                string fileNums_s = txtFileNums.Text.Trim();
                string okID_s = txtCommSetting.Text.Trim();
                string[] sBuf = new string[3];
                byte[] appid_Add = new byte[3];
                byte fileNums_b, okID_b;

                byte[] appNum = new byte[1];
                byte[] appIDs = new byte[20 * 3];
                bool rt;
                for (int i = 0; i < 3; i++)
                {
                    sBuf[i] = appid_s.Substring(i * 2, 2);
                    appid_Add[i] = Convert.ToByte(sBuf[i], 16);
                }

                // Both single-byte fields are parsed as hex, so a file count of "0A" means 10
                // files. The communication setting defaults to "0F".
                fileNums_b = Convert.ToByte(fileNums_s, 16);
                okID_b = Convert.ToByte(okID_s, 16);

                // The arguments go as ID, communication setting, then file count, which is not the
                // order of the text boxes on screen.
                rt = CeReader.RFID_14443A.addApp(appid_Add, okID_b, fileNums_b);
                if (rt)
                {
                    txtMsgShow.Text = ui.txtMsgShow_Add_App_OK;

                    // Update and show all Ids
                    rt = CeReader.RFID_14443A.getApps(appNum, appIDs);
                    // If the refresh fails, the add is still reported as successful and the list
                    // keeps its old contents.
                    if (rt)
                    {
                        txtAppList.Items.Clear();
                        string appIdAll = BitConverter.ToString(appIDs, 0, appIDs.Length).Replace("-", "");
                        string appid = "";
                        for (int i = 0; i < Convert.ToInt32(appNum[0]); i++)
                        {
                            appid = appIdAll.Substring(i * 6, 6);
                            txtAppList.Items.Add(appid);
                            if (i == 0) txtAppList.SelectedIndex = 0;
                        }
                    }

                }
                else
                {
                    txtMsgShow.Text = ui.txtMsgShow_Add_App_F;
                }

            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message.ToString());
            }

        }



        /// <summary>
        /// Repeats the UID read of btnGetUID_Click but does not enable the menus or move the focus.
        /// Exceptions are swallowed, leaving textDesUid empty or with whatever was already written.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            try
            {

                // All 8 bytes of the buffer are shown as 16 hex characters, whatever the tag fills
                // in.
                byte[] id = new byte[8];
                RFID_14443A.tagType type = RFID_14443A.tagType.Unknow;
                bool rt = RFID_14443A.GetTagID(ref id, ref type);

                // The box is cleared before the result so that a failed read does not leave an
                // earlier UID showing.
                textDesUid.Text = string.Empty;
                if (rt)
                {
                    if (RFID_14443A.tagType.Mifare_DESFire == type)
                    {
                        // RatsAndPss is sent only after the tag type is confirmed as DESFire; its
                        // failure shows textDesUid_F even though the UID was read.
                        rt = CeReader.RFID_14443A.RatsAndPss();

                        if (rt)
                        {
                            textDesUid.Text = BitConverter.ToString(id, 0, id.Length).Replace("-", "");

                            PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Comfirm);
                        }
                        else
                            textDesUid.Text = ui.textDesUid_F;
                    }
                    else
                    {
                        textDesUid.Text = ui.textDesUid_No_Desfire;
                    }
                }
                else
                {
                    textDesUid.Text = ui.textDesUid_R_F;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also called from the KeyDown handler with null arguments, which this method never reads.
        /// </summary>
        private void btnGetUID_Click(object sender, EventArgs e)
        {
            try
            {

                
                byte[] id = new byte[8];
                RFID_14443A.tagType type = RFID_14443A.tagType.Unknow;
                bool rt = RFID_14443A.GetTagID(ref id, ref type);

                textDesUid.Text = string.Empty;
                if (rt)
                {
                    if (RFID_14443A.tagType.Mifare_DESFire == type)
                    {
                        rt = CeReader.RFID_14443A.RatsAndPss();

                        if (rt)
                        {
                            textDesUid.Text = BitConverter.ToString(id, 0, id.Length).Replace("-", "");

                            PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Comfirm);

                            // The menus open here, before any password check, while the key and
                            // settings buttons stay disabled until verification.
                            menuApp.Enabled = true;
                            menuFile.Enabled = true;
                            txtPiccPsw.Focus();
                        }
                        else
                            textDesUid.Text = ui.textDesUid_F;
                    }
                    else
                    {
                        textDesUid.Text = ui.textDesUid_No_Desfire;
                    }
                }
                else
                {
                    textDesUid.Text = ui.textDesUid_R_F;
                }

            }
            catch (Exception)
            {
                // Any exception is reported with the same text as a failed read.
                textDesUid.Text = ui.textDesUid_R_F;
            }
        }

        /// <summary>
        /// Returns bit number _Mask of _Resource as 0 or 1; despite its name, _Mask is a bit index,
        /// not a mask. For example, 0x0B with 2 gives (0x0B &gt;&gt; 2) &amp; 1 = 2 &amp; 1 = 0.
        /// </summary>
        public static int getIntegerSomeBit(int _Resource, int _Mask)
        {
            return (_Resource >> _Mask) & 1;
        }

        /// <summary>
        /// Formats the card at once, with no confirmation and no try/catch, so a reader exception
        /// leaves this handler. On success only the combo's item list is cleared.
        /// </summary>
        private void btnFormat_Click(object sender, EventArgs e)
        {
            //全程主应用操作
            bool rt = CeReader.RFID_14443A.formatCard();

            if (rt)
            {
                txtMsgShow.Text = ui.txtMsgShow_F_S;
                txtAppList.Items.Clear();
            }

            else
                txtMsgShow.Text = ui.txtMsgShow_F_F;
        }




        /// <summary>
        /// Index 0 (AES) sends cpySel(1). Any other index, including DES and -1 when nothing is
        /// selected, sends cpySel(2).
        /// </summary>
        private void cbCpySel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cbCpySel.SelectedIndex;
            if (index == 0) CeReader.RFID_14443A.cpySel(1);
            else CeReader.RFID_14443A.cpySel(2);
        }


        /// <summary>
        /// The dialog is modal and is disposed after it closes; it makes its own reader calls using
        /// whatever state earlier steps left.
        /// </summary>
        private void menuApp_Click(object sender, EventArgs e)
        {
            Mifare_Desfire_App ff = new Mifare_Desfire_App();//新建应用窗口
            ff.ShowDialog();
            ff.Dispose();
        }

        private void menuFile_Click(object sender, EventArgs e)
        {
                Mifare_Desfire_File ff = new Mifare_Desfire_File();//新建文件窗口
                ff.ShowDialog();
                ff.Dispose();
        }

        private void tabPage12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control. Enter or key value 238
        /// starts the same UID read as the button.
        /// </summary>
        private void Mifare_Desfire_Card_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Enter || e.KeyValue == 238)
            {
                btnGetUID_Click(null, null);
            }
        }




    }
}
