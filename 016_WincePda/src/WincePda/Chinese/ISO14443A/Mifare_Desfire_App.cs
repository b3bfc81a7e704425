/*
 * Windows Forms dialog that works on the applications and files of a DESFire card through the
 * static calls of CeReader.RFID_14443A. On load it lists the card's 3-byte application IDs. The
 * user can select one and verify a key on it, then read or rewrite that application's key-settings
 * byte through four check boxes and a numeric control. The user can also list, delete and inspect
 * the application's files. Handlers share no fields besides the localized text model: the combo
 * boxes hold hex strings that each handler parses back into bytes, so the lists must be filled
 * before the buttons that read them.
 */
using PDA_Controls;
using Repository;
using ModelForUI.RFID_14443A;
using CeReader;
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.ISO14443A
{
    public partial class Mifare_Desfire_App : Form
    {
        /// <summary>
        /// Localized captions and messages; the instance created here is replaced in the
        /// constructor by the model from ModelAdapter, and every caption and message below is read
        /// from it.
        /// </summary>
        m_fmMifare_Desfire_App ui = new m_fmMifare_Desfire_App();
        public Mifare_Desfire_App()
        {
            // The designer controls must exist before they are resized and before
            // SetControlsLanguage writes their captions, so this call comes first.
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // The text model is loaded before SetControlsLanguage, which reads every caption from
            // it.
            ui = ModelAdapter.ToModel<m_fmMifare_Desfire_App>();
            SetControlsLanguage();
        }

        private void Mifare_Desfire_Load(object sender, EventArgs e)
        {
            // Picks the first key number before the application list is read, so the verify and
            // change handlers have a key number to parse.
            comPwdNum.SelectedIndex = 0;
            GetApp();
        }

        /// <summary>
        /// Copies each localized caption onto its control; it must run after the model is assigned
        /// in the constructor.
        /// </summary>
        void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            lblNO.Text = ui.lblNO;
            lblPasswordNo.Text = ui.lblPasswordNo;
            btnChkAppPwd.Text = ui.btnChkAppPwd;
            btnChgAppPwd.Text = ui.btnChgAppPwd;
            tabPage13.Text = ui.tabPage13;
            tabPage14.Text = ui.tabPage14;
            btnGetFiles.Text = ui.btnGetFiles;
            btnDelFile.Text = ui.btnDelFile;
            btnGetFileAttri.Text = ui.btnGetFileAttri;
            lblP.Text = ui.lblP;
            lblPassWP.Text = ui.lblPassWP;
            btnGetAppPwdAtrri.Text = ui.btnGetAppPwdAtrri;
            btnSetAppPwdAtrri.Text = ui.btnSetAppPwdAtrri;
            cbAppPwdAtriChgble.Text = ui.cbAppPwdAtriChgble;
            ckAppPwdChgble.Text = ui.ckAppPwdChgble;
            ckADchkPwd.Text = ui.ckADchkPwd;
            ckGetAppSetAtri.Text = ui.ckGetAppSetAtri;
            lblPermissions.Text = ui.lblPermissions;
            lblPassNum.Text = ui.lblPassNum;

        }
        /// <summary>
        /// Asks the reader for the application IDs and fills comAppId with one six-hex-digit string
        /// per application, selecting the first one.
        /// </summary>
        public void GetApp()
        {
            byte[] length = new byte[1];
            // Room for 20 application IDs of 3 bytes each; the count comes back separately in
            // length[0].
            byte[] apps = new byte[60];
            try
            {
                bool blean = CeReader.RFID_14443A.getApps(length, apps);
                if (blean)
                {
                    // The whole 60-byte buffer becomes one 120-character hex string, e.g. bytes 01
                    // 02 03 04 05 06 give "010203040506…", and application i is characters 6i to
                    // 6i+5.
                    string strAppId = BitConverter.ToString(apps, 0, apps.Length).Replace("-", "");
                    string tem = "";
                    comAppId.Items.Clear();
                    for (int i = 0; i < length[0]; i++)
                    {
                        // A count above 20 makes Substring throw; the empty catch then ends the
                        // loop silently, with the IDs read so far left in the list.
                        tem = strAppId.Substring(i * 6, 6);
                        comAppId.Items.Add(tem.ToString());
                        if (i == 0)
                            comAppId.SelectedIndex = 0;
                    }

                }

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Returns bit _Mask of _Resource as 0 or 1, e.g. (0x2B, 3): 0x2B &gt;&gt; 3 = 5, and 5
        /// &amp; 1 = 1.
        /// </summary>
        public static int getIntegerSomeBit(int _Resource, int _Mask)
        {
            return ((_Resource) >> (_Mask)) & 1;
        }
     
        /// <summary>
        /// Selects the chosen application, then verifies the typed key under the chosen key number.
        /// On success it enables the key-settings controls; any parse or reader exception ends in
        /// the failure status text.
        /// </summary>
        private void btnChkAppPwd_Click(object sender, EventArgs e)
        {
            try
            {
                string strApplicationID = comAppId.Text.Trim();
                if (strApplicationID.Length == 0)
                {
                    MessageBox.Show(ui.Msg_PleaseAppNo);
                    return;
                }
                byte[] ApplicationID = new byte[3];//应用号
                string[] ApplicationIDStr = new string[3];//应用号
                // The ID text must hold at least six hex digits; a shorter one makes Substring
                // throw, which the outer catch reports as a failure.
                for (int i = 0; i < 3; i++)
                {
                    ApplicationIDStr[i] = strApplicationID.Substring(i * 2, 2);
                    ApplicationID[i] = Convert.ToByte(ApplicationIDStr[i], 16);
                }
                bool blean;

                string keyNum = comPwdNum.Text.Trim();   //密钥号
                // The key number in the combo box is parsed as hex, so "A" becomes 10.
                byte pwdNumByte = Convert.ToByte(keyNum, 16);

                string Pwd = txtAppPwd.Text.Trim();
                if (Pwd.Length == 0)
                {
                    MessageBox.Show(ui.Msg_PassWordNull);
                    return;
                }
                if (!PersonManagement.CLR_Regex.isHex(Pwd))
                {
                    MessageBox.Show(ui.Msg_Hex);
                    return;
                }
                string[] PwdStr = new string[16];
                byte[] Pwdn = new byte[16];
                int PwdLength = Pwd.Length;
                // PwdLength keeps the original length, so after trimming to the last 32 characters
                // the padding branch below is skipped.
                if (PwdLength > 32)
                {

                    Pwd = Pwd.Substring(PwdLength - 32, 32);
                }
                // Example: "ABC" gets 29 leading zeros, so the key becomes fourteen 00 bytes
                // followed by 0A and BC.
                if (PwdLength < 32)//密码按照密钥数的形式传值，16字节不足的前补零
                {
                    for (int i = PwdLength; i < 32; i++)
                    {
                        Pwd = "0" + Pwd;
                    }
                }
                // The 32 hex digits are split into 16 bytes, most significant first.
                for (int i = 0; i < 16; i++)
                {
                    PwdStr[i] = Pwd.Substring(2 * i, 2);
                    Pwdn[i] = Convert.ToByte(PwdStr[i], 16);
                }
                // The application is selected before verification, so the key is checked against
                // the chosen application; a failed select stops here.
                blean = CeReader.RFID_14443A.selectApp(ApplicationID);
                if (!blean)
                {
                    MessageBox.Show(ui.Mes_AppSelectFailed);
                    return;
                }
                blean = CeReader.RFID_14443A.VerifyDesPiccPsw(pwdNumByte, Pwdn, Pwdn.Length);
                if (blean)
                {
                    statusBar1.Text = ui.statusBar1_S;
                    btnGetAppPwdAtrri.Enabled = true; //获取应用密码属性
                    btnSetAppPwdAtrri.Enabled = true; //设置应用密码属性
                    cbAppPwdAtriChgble.Enabled = true; //密码属性可修改
                    ckADchkPwd.Enabled = true;         //增删文件验证
                    ckGetAppSetAtri.Enabled = true;    //操作文件验证
                    ckAppPwdChgble.Enabled = true;     //密码可修改
                    nUDchgPwdNum.Enabled = true;         	//修改密码所需权限
                }
                else
                {
                    statusBar1.Text = ui.statusBar1_F;
                }
            }
            catch
            {
                statusBar1.Text = ui.statusBar1_F;
            }
        }

        /// <summary>
        /// Writes the typed key under the chosen key number with ModifyDesPiccPsw, after the same
        /// hex check, trimming and zero padding as btnChkAppPwd_Click. It does not select an
        /// application itself.
        /// </summary>
        private void btnChgAppPwd_Click(object sender, EventArgs e)
        {
            try
            {

                string keyNum = comPwdNum.Text.Trim();   //密钥号
                byte pwdNumByte = Convert.ToByte(keyNum, 16);
                bool blean;
                string[] PwdStr = new string[16];
                byte[] Pwdn = new byte[16];
                string Pwd = txtAppPwd.Text.Trim();
                if (Pwd.Length == 0)
                {
                    MessageBox.Show(ui.Msg_PasswordNotNull);
                    return;
                }
                if (!PersonManagement.CLR_Regex.isHex(Pwd))
                {
                    MessageBox.Show(ui.Msg_Hex);
                    return;
                }
                int PwdLength = Pwd.Length;
                if (PwdLength > 32)
                {
                    Pwd = Pwd.Substring(PwdLength - 32, 32);
                }
                if (PwdLength < 32)//密码按照密钥数的形式传值，16字节不足的前补零
                {
                    for (int i = PwdLength; i < 32; i++)
                    {
                        Pwd = "0" + Pwd;
                    }
                }
                for (int i = 0; i < 16; i++)
                {
                    PwdStr[i] = Pwd.Substring(2 * i, 2);
                    Pwdn[i] = Convert.ToByte(PwdStr[i], 16);
                }
                blean = CeReader.RFID_14443A.ModifyDesPiccPsw(pwdNumByte, Pwdn, Pwdn.Length);
                if (blean)
                {
                    MessageBox.Show(ui.Msg_ModifyOK);
                }
                else
                {
                    MessageBox.Show(ui.Msg_Modify_F);
                }
            }
            catch
            {
                MessageBox.Show(ui.Msg_Modify_F);
            }
        }

        /// <summary>
        /// Reads the application's key-settings byte and key count. It splits the byte into the
        /// four check boxes and the numeric control, in the same layout that
        /// btnSetAppPwdAtrri_Click builds.
        /// </summary>
        private void btnGetAppPwdAtrri_Click(object sender, EventArgs e)
        {
            byte[] accessRight = new byte[1];
            byte[] maxkeyNum = new byte[1];
            int res = CeReader.RFID_14443A.RF_ISO14443A_DESFIRE_GetKeySetting(accessRight, maxkeyNum);
            // A return value of 0 means success; any other value leaves the controls unchanged and
            // shows the failure text.
            if (res != 0)
            {
                lbAppAttri.Text = ui.lbAppAttri_F;
            }
            else
            {
                // Bits 3, 2, 1 and 0 map to the four check boxes in turn. For example, 0x2B (0010
                // 1011) checks the boxes for bits 3, 1 and 0 and clears the one for bit 2.
                if (getIntegerSomeBit(accessRight[0], 3) == 1)
                    cbAppPwdAtriChgble.Checked = true;
                else
                    cbAppPwdAtriChgble.Checked = false;
                if (getIntegerSomeBit(accessRight[0], 2) == 1)
                    ckADchkPwd.Checked = true;
                else
                    ckADchkPwd.Checked = false;
                if (getIntegerSomeBit(accessRight[0], 1) == 1)
                    ckGetAppSetAtri.Checked = true;
                else
                    ckGetAppSetAtri.Checked = false;
                if (getIntegerSomeBit(accessRight[0], 0) == 1)
                    ckAppPwdChgble.Checked = true;
                else
                    ckAppPwdChgble.Checked = false;
                // The high nibble goes to the numeric control, so 0x2B sets it to 2.
                nUDchgPwdNum.Value = accessRight[0] >> 4;
                // The key count is shown as two hex digits, e.g. 14 shows as "0E".
                lbKeyNum.Text = BitConverter.ToString(maxkeyNum, 0, 1).Replace("-", "");
                lbAppAttri.Text = ui.lbAppAttri_S;
            }
        }

        /// <summary>
        /// Rebuilds the key-settings byte as a binary string and sends it with ChangeKeySetting; 0
        /// from the reader means success.
        /// </summary>
        private void btnSetAppPwdAtrri_Click(object sender, EventArgs e)
        {
            //TmpFlag[3] PwdChgableNum[3:0] 密码的修改权限；PwdNumAuthChgble 密码关联的密钥可变标志位,PermitPwdCHk 应用中对文件进行增加和删除操作需验证密码,
            //Permitcalc 应用中对文件进行操作需验证密码;CfgChangeKeyA 密码可修改标志位
            int[] TmpFlag = new int[4];
            if (cbAppPwdAtriChgble.Checked) TmpFlag[3] = 1;
            if (ckADchkPwd.Checked) TmpFlag[2] = 1;
            if (ckGetAppSetAtri.Checked) TmpFlag[1] = 1;
            if (ckAppPwdChgble.Checked) TmpFlag[0] = 1;
            // Convert.ToString with base 2 drops leading zeros, so 2 gives "10". With flags
            // 1,0,1,1 the string is "101011", which is 0x2B, the byte that btnGetAppPwdAtrri_Click
            // splits back the same way.
            string PwdChgableNum = Convert.ToString((int)nUDchgPwdNum.Value, 2);
            string byteStr = PwdChgableNum + TmpFlag[3].ToString() + TmpFlag[2].ToString()
                + TmpFlag[1].ToString() + TmpFlag[0].ToString();
            // A numeric value above 15 makes the string longer than eight digits, and
            // Convert.ToByte throws OverflowException, which this handler does not catch.
            byte Access_right = Convert.ToByte(byteStr, 2);
            int res = CeReader.RFID_14443A.ISO14443A_Desfire_ChangeKeySetting(Access_right);
            if (res == 0)
            {
                lbAppAttri.Text = ui.lbAppAttri_setOK;
            }
            else
            {
                lbAppAttri.Text = ui.lbAppAttri_setF;
            }
        }

        /// <summary>
        /// Reads the file IDs of the selected application and fills cbFileId with two-hex-digit
        /// IDs. A file is listed only when GetFileProperty succeeds for it.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            byte[] Length = new byte[1];
            byte[] fileIds = new byte[60];
            bool blean = CeReader.RFID_14443A.getFileIds(Length, fileIds);
            if (blean)
            {
                appMsgBox.Text = ui.appMsgBox_GetFileID_OK;
                cbFileId.Items.Clear();
                // Each file ID is one byte, so file i is characters 2i and 2i+1 of this hex
                // string.
                string strFileId = BitConverter.ToString(fileIds, 0, fileIds.Length).Replace("-", "");
                string tem = "";
                CeReader.RFID_14443A.fileProperty fileProperty = new CeReader.RFID_14443A.fileProperty();
                for (int i = 0; i < Length[0]; i++)
                {
                    tem = strFileId.Substring(i * 2, 2);
                    // The property struct is reused, so its fields are reset before each query.
                    fileProperty.FileSize = 0;
                    fileProperty.fileType = CeReader.RFID_14443A.desfireFileType.Unknown;
                    fileProperty.encryption = CeReader.RFID_14443A.encryptionType.Unknown;
                    if (CeReader.RFID_14443A.GetFileProperty(tem, ref fileProperty))
                    {
                        cbFileId.Items.Add(tem.ToString());
                        // The selection is set only when the first file passes the property check;
                        // if that one fails, nothing is selected.
                        if (i == 0)
                            cbFileId.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                appMsgBox.Text = ui.appMsgBox_GetFileID_F;
            }
        }

        /// <summary>
        /// Deletes the selected file. On success it reads the IDs again and refills cbFileId with
        /// every ID returned, without the property check that button5_Click makes.
        /// </summary>
        private void btnDelFile_Click(object sender, EventArgs e)
        {
            string tmpStr = cbFileId.Text.Trim();
            if (tmpStr.Length == 0)
            {
                appMsgBox.Text = ui.appMsgBox_GetFileNo;
                return;
            }
            // The file number is parsed as hex; text that is not hex throws, and this handler has
            // no catch.
            byte fileNo = Convert.ToByte(tmpStr, 16); //文件号
            byte[] Length = new byte[1];
            byte[] fileIds = new byte[60];
            bool blean = CeReader.RFID_14443A.delFile(fileNo);
            if (blean)
            {
                appMsgBox.Text = ui.appMsgBox_Delete_S;
                blean = CeReader.RFID_14443A.getFileIds(Length, fileIds);
                if (blean)
                {
                    cbFileId.Items.Clear();
                    string strFileId = BitConverter.ToString(fileIds, 0, fileIds.Length).Replace("-", "");
                    string tem = "";
                    for (int i = 0; i < Length[0]; i++)
                    {
                        tem = strFileId.Substring(i * 2, 2);
                        cbFileId.Items.Add(tem.ToString());
                        if (i == 0)
                            cbFileId.SelectedIndex = 0;
                    }
                }

            }
            else
            {
                appMsgBox.Text = ui.appMsgBox_Delete_F;
            }
        }

        /// <summary>
        /// Fetches the settings of the selected file into a 17-byte buffer and writes a readable
        /// summary into appMsgBox; failures and exceptions show appMsgBox_Get_P_F.
        /// </summary>
        private void btnGetFileAttri_Click(object sender, EventArgs e)
        {
            try
            {
                string strFileSetting = "";
                string dataType = cbFileId.Text.Trim();
                if (dataType.Length == 0)
                {
                    appMsgBox.Text = ui.appMsgBox_GetFileNo;
                    return;
                }
                byte fileNo = Convert.ToByte(dataType, 16);//文件号
                byte[] Length = new byte[17];
                string file_data = "";
                string commType = "";
                string FileSize = "";
                byte[] fileSize = new byte[4];
                string strDisplay = "";
                bool blean = CeReader.RFID_14443A.getFileSetting(fileNo, Length);
                if (blean)
                {
                    // Byte 0 is the file type code; codes 0 to 4 pick a label, and any other code
                    // leaves file_data empty.
                    if (Length[0] == 0)
                        file_data = ui.File_Data_S;
                    if (Length[0] == 1)
                        file_data = ui.File_Data_B;
                    if (Length[0] == 2)
                        file_data = ui.File_Data_B_V;
                    if (Length[0] == 3)
                        file_data = ui.File_Data_B_L;
                    if (Length[0] == 4)
                        file_data = ui.File_Data_B_C;
                    // Byte 1 picks the communication label for codes 0, 1 and 3 only; any other
                    // code leaves commType empty.
                    if (Length[1] == 0)
                        commType = ui.CommType_Transparent;
                    if (Length[1] == 1)
                        commType = ui.CommType_Transparent_MAC;
                    if (Length[1] == 3)
                        commType = ui.CommType_DES;
                    string tem1, tem2;
                    // Bytes 2 and 3 are shown as single hex nibbles. For example, 0x1E and 0x23
                    // give tem1 "1", tem2 "e", res1_1 "2" and res2_1 "3", each printed beside its
                    // own label.
                    string res1 = Length[2].ToString("x2");
                    string res2 = Length[3].ToString("x2");
                    tem1 = res1.Substring(0, 1);
                    tem2 = res1.Substring(1, 1);
                    string res1_1 = res2.Substring(0, 1);
                    string res2_1 = res2.Substring(1, 1);

                    // Types 0 and 1 carry a 3-byte size in bytes 4 to 6. The fourth byte stays
                    // zero and BitConverter reads it in the device byte order, so on a
                    // little-endian device 00 01 00 gives 256.
                    if (Length[0] == 0 || Length[0] == 1)
                    {
                        fileSize[0] = Length[4];
                        fileSize[1] = Length[5];
                        fileSize[2] = Length[6];
                        FileSize = BitConverter.ToUInt32(fileSize, 0).ToString();
                        strDisplay = ui.M_DataType + file_data + "\r\n" + ui.M_Pass + commType + "\r\n" + ui.M_ReadFilePass + res1_1 + "\r\n" + ui.M_WriteVerify + res2_1 + "\r\n" + ui.M_ReadWritVerify + tem1 + "\r\n" +
                            ui.M_Verify + tem2 + "\r\n" + ui.M_FileSize + FileSize + "Bytes";
                        appMsgBox.Text = strDisplay;
                    }
                    // Type 2 carries three 4-byte integers in bytes 4 to 15 and a flag in byte 16.
                    // A flag of 0 picks the unlimited label and any other value picks the limited
                    // one. Types 3 and 4 reach neither branch, so appMsgBox keeps its earlier
                    // text.
                    if (Length[0] == 2)
                    {
                        byte[] maxSize = new byte[4], curSize = new byte[4], leftSize = new byte[4];
                        maxSize[0] = Length[4];
                        maxSize[1] = Length[5];
                        maxSize[2] = Length[6];
                        maxSize[3] = Length[7];
                        curSize[0] = Length[8];
                        curSize[1] = Length[9];
                        curSize[2] = Length[10];
                        curSize[3] = Length[11];
                        leftSize[0] = Length[12];
                        leftSize[1] = Length[13];
                        leftSize[2] = Length[14];
                        leftSize[3] = Length[15];
                        byte lmtEn = Length[16];
                        int maxSizes = BitConverter.ToInt32(maxSize, 0);
                        int curSizes = BitConverter.ToInt32(curSize, 0);
                        int leftSizes = BitConverter.ToInt32(leftSize, 0);
                        string maxSizeTostr = maxSizes.ToString();
                        string curSizeTostr = curSizes.ToString();
                        string leftSizeToStr = leftSizes.ToString();
                        string lmtEnToStr = "";
                        if (lmtEn == 0)
                            lmtEnToStr = ui.LimitEnS_Unlimited;
                        else
                            lmtEnToStr = ui.LimitEnS_limit;
                        strDisplay = ui.M_DataType + file_data + "\r\n" + ui.M_Pass + commType + "\r\n" + ui.M_ReadFilePass + res1_1 + "\r\n" + ui.M_WriteVerify + res2_1 + "\r\n" + ui.M_ReadWritVerify + tem1 + "\r\n" +
                            ui.M_Verify + tem2 + "\r\n" + ui.MsgToShow_Lowest + maxSizeTostr + "\r\n" + ui.MsgToShow_Highest + curSizeTostr + "\r\n" + ui.MsgToShow_Restricted + leftSizeToStr + "\r\n" + lmtEnToStr;
                        appMsgBox.Text = strDisplay;
                    }
                }
                else appMsgBox.Text = ui.appMsgBox_Get_P_F;
            }
            catch
            {
                appMsgBox.Text = ui.appMsgBox_Get_P_F;
            }
        }

        /// <summary>
        /// Opens the card-level form modally and disposes it once ShowDialog returns.
        /// </summary>
        private void menuCard_Click(object sender, EventArgs e)
        {
            Mifare_Desfire_Card fmMifareCard = new Mifare_Desfire_Card();
            fmMifareCard.ShowDialog();
            fmMifareCard.Dispose();
        }

        /// <summary>
        /// Opens the file form modally; Dispose runs only after the user closes it.
        /// </summary>
        private void menuFile_Click(object sender, EventArgs e)
        {
            Mifare_Desfire_File fmMifareFile = new Mifare_Desfire_File();
            fmMifareFile.ShowDialog();
            fmMifareFile.Dispose();
        }
    }
}
