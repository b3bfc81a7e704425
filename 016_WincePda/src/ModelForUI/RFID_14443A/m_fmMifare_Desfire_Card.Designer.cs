using System.Windows.Forms;

namespace ModelForUI.RFID_14443A
{
    [Repository.UIModelAttribute]
    public class m_fmMifare_Desfire_Card
    {
        #region 变量
        private string m_FormText;
        private string m_menuApp;
        private string m_menuFile;
        private string m_btnGetUID;
        private string m_tabPage11;
        private string m_tabPage12;
        private string m_lblpsw;
        private string m_lblLeng;
        private string m_btnVerPiccPsw;
        private string m_btnModPiccPsw;
        private string m_ckbIsPswAttrMod;
        private string m_ckbIsDelorAddAppCheck;
        private string m_ckbIsGetApporPswAttri;
        private string m_ckbIsPswMod;
        private string m_btnGetPswAttri;
        private string m_btnSetPswAttri;
        private string m_lblAppID;
        private string m_btnAllApp;
        private string m_btnDelete;
        private string m_btnFormat;
        private string m_lblID;
        private string m_lblNum;
        private string m_lblset;
        private string m_btnAddApp;
        private string m_btnGetInfo;
        private string m_lblInfo;
        private string m_statusBar1_PassNotNull;
        private string m_statusBar1_Hex;
        private string m_statusBar1_select_F;
        private string m_statusBar1_Verify_S;
        private string m_statusBar1_Verify_F;
        private string m_statusBar1_Password_S;
        private string m_Msg_password_Invalid;
        private string m_statusBar1_Password_F;
        private string m_lbPiccKeyAttri_Failed;
        private string m_lbPiccKeyAttri_S;
        private string m_lbPiccKeyAttri_setOK;
        private string m_lbPiccKeyAttri_set_F;
        private string m_txtMsgShow_getApp_OK;
        private string m_txtMsgShow_getApp_F;
        private string m_txtMsgShow_DeleteFailed;
        private string m_txtMsgShow_Delete_S;
        private string m_txtMsgShow_ID_3byte;
        private string m_txtMsgShow_ID_1byte;
        private string m_txtMsgShow_C_1byte;
        private string m_txtMsgShow_Add_App_OK;
        private string m_txtMsgShow_Add_App_F;
        private string m_textDesUid_F;
        private string m_textDesUid_No_Desfire;
        private string m_textDesUid_R_F;
        private string m_txtMsgShow_F_S;
        private string m_txtMsgShow_F_F;

        #endregion
        #region 属性
        public string FormText
        {
            get
            {
                return this.m_FormText;
                
            }
            set
            {
                this.m_FormText = value;
                
            }
        }

        public string menuApp
        {
            get
            {
                return this.m_menuApp;
            }

            set
            {
                this.m_menuApp = value;
            }
        }

        public string menuFile
        {
            get
            {
                return this.m_menuFile;
            }

            set
            {
                this.m_menuFile = value;
            }
        }

        public string btnGetUID
        {
            get
            {
                return this.m_btnGetUID;
            }

            set
            {
                this.m_btnGetUID = value;
            }
        }

        public string tabPage11
        {
            get
            {
                return this.m_tabPage11;
            }

            set
            {
                this.m_tabPage11 = value;
            }
        }

        public string tabPage12
        {
            get
            {
                return this.m_tabPage12;
            }

            set
            {
                this.m_tabPage12 = value;
            }
        }

        public string lblpsw
        {
            get
            {
                return this.m_lblpsw;
            }

            set
            {
                this.m_lblpsw = value;
            }
        }

        public string lblLeng
        {
            get
            {
                return this.m_lblLeng;
            }

            set
            {
                this.m_lblLeng = value;
            }
        }

        public string btnVerPiccPsw
        {
            get
            {
                return this.m_btnVerPiccPsw;
            }

            set
            {
                this.m_btnVerPiccPsw = value;
            }
        }

        public string btnModPiccPsw
        {
            get
            {
                return this.m_btnModPiccPsw;
            }

            set
            {
                this.m_btnModPiccPsw = value;
            }
        }

        public string ckbIsPswAttrMod
        {
            get
            {
                return this.m_ckbIsPswAttrMod;
            }

            set
            {
                this.m_ckbIsPswAttrMod = value;
            }
        }

        public string ckbIsDelorAddAppCheck
        {
            get
            {
                return this.m_ckbIsDelorAddAppCheck;
            }

            set
            {
                this.m_ckbIsDelorAddAppCheck = value;
            }
        }

        public string ckbIsGetApporPswAttri
        {
            get
            {
                return this.m_ckbIsGetApporPswAttri;
            }

            set
            {
                this.m_ckbIsGetApporPswAttri = value;
            }
        }

        public string ckbIsPswMod
        {
            get
            {
                return this.m_ckbIsPswMod;
            }

            set
            {
                this.m_ckbIsPswMod = value;
            }
        }

        public string btnGetPswAttri
        {
            get
            {
                return this.m_btnGetPswAttri;
            }

            set
            {
                this.m_btnGetPswAttri = value;
            }
        }

        public string btnSetPswAttri
        {
            get
            {
                return this.m_btnSetPswAttri;
            }

            set
            {
                this.m_btnSetPswAttri = value;
            }
        }

        public string lblAppID
        {
            get
            {
                return this.m_lblAppID;
            }

            set
            {
                this.m_lblAppID = value;
            }
        }

        public string btnAllApp
        {
            get
            {
                return this.m_btnAllApp;
            }

            set
            {
                this.m_btnAllApp = value;
            }
        }

        public string btnDelete
        {
            get
            {
                return this.m_btnDelete;
            }

            set
            {
                this.m_btnDelete = value;
            }
        }

        public string btnFormat
        {
            get
            {
                return this.m_btnFormat;
            }

            set
            {
                this.m_btnFormat = value;
            }
        }

        public string lblID
        {
            get
            {
                return this.m_lblID;
            }

            set
            {
                this.m_lblID = value;
            }
        }

        public string lblNum
        {
            get
            {
                return this.m_lblNum;
            }

            set
            {
                this.m_lblNum = value;
            }
        }

        public string lblset
        {
            get
            {
                return this.m_lblset;
            }

            set
            {
                this.m_lblset = value;
            }
        }

        public string btnAddApp
        {
            get
            {
                return this.m_btnAddApp;
            }

            set
            {
                this.m_btnAddApp = value;
            }
        }

        public string btnGetInfo
        {
            get
            {
                return this.m_btnGetInfo;
            }

            set
            {
                this.m_btnGetInfo = value;
            }
        }

        public string lblInfo
        {
            get
            {
                return this.m_lblInfo;
            }

            set
            {
                this.m_lblInfo = value;
            }
        }

        public string statusBar1_PassNotNull
        {
            get
            {
                return this.m_statusBar1_PassNotNull;
            }

            set
            {
                this.m_statusBar1_PassNotNull = value;
            }
        }

        public string statusBar1_Hex
        {
            get
            {
                return this.m_statusBar1_Hex;
            }

            set
            {
                this.m_statusBar1_Hex = value;
            }
        }

        public string statusBar1_select_F
        {
            get
            {
                return this.m_statusBar1_select_F;
            }

            set
            {
                this.m_statusBar1_select_F = value;
            }
        }

        public string statusBar1_Verify_S
        {
            get
            {
                return this.m_statusBar1_Verify_S;
            }

            set
            {
                this.m_statusBar1_Verify_S = value;
            }
        }

        public string statusBar1_Verify_F
        {
            get
            {
                return this.m_statusBar1_Verify_F;
            }

            set
            {
                this.m_statusBar1_Verify_F = value;
            }
        }

        public string statusBar1_Password_S
        {
            get
            {
                return this.m_statusBar1_Password_S;
            }

            set
            {
                this.m_statusBar1_Password_S = value;
            }
        }

        public string Msg_password_Invalid
        {
            get
            {
                return this.m_Msg_password_Invalid;
            }

            set
            {
                this.m_Msg_password_Invalid = value;
            }
        }

        public string statusBar1_Password_F
        {
            get
            {
                return this.m_statusBar1_Password_F;
            }

            set
            {
                this.m_statusBar1_Password_F = value;
            }
        }

        public string lbPiccKeyAttri_Failed
        {
            get
            {
                return this.m_lbPiccKeyAttri_Failed;
            }

            set
            {
                this.m_lbPiccKeyAttri_Failed = value;
            }
        }

        public string lbPiccKeyAttri_S
        {
            get
            {
                return this.m_lbPiccKeyAttri_S;
            }

            set
            {
                this.m_lbPiccKeyAttri_S = value;
            }
        }

        public string lbPiccKeyAttri_setOK
        {
            get
            {
                return this.m_lbPiccKeyAttri_setOK;
            }

            set
            {
                this.m_lbPiccKeyAttri_setOK = value;
            }
        }

        public string lbPiccKeyAttri_set_F
        {
            get
            {
                return this.m_lbPiccKeyAttri_set_F;
            }

            set
            {
                this.m_lbPiccKeyAttri_set_F = value;
            }
        }

        public string txtMsgShow_getApp_OK
        {
            get
            {
                return this.m_txtMsgShow_getApp_OK;
            }

            set
            {
                this.m_txtMsgShow_getApp_OK = value;
            }
        }

        public string txtMsgShow_getApp_F
        {
            get
            {
                return this.m_txtMsgShow_getApp_F;
            }

            set
            {
                this.m_txtMsgShow_getApp_F = value;
            }
        }

        public string txtMsgShow_DeleteFailed
        {
            get
            {
                return this.m_txtMsgShow_DeleteFailed;
            }

            set
            {
                this.m_txtMsgShow_DeleteFailed = value;
            }
        }

        public string txtMsgShow_Delete_S
        {
            get
            {
                return this.m_txtMsgShow_Delete_S;
            }

            set
            {
                this.m_txtMsgShow_Delete_S = value;
            }
        }

        public string txtMsgShow_ID_3byte
        {
            get
            {
                return this.m_txtMsgShow_ID_3byte;
            }

            set
            {
                this.m_txtMsgShow_ID_3byte = value;
            }
        }

        public string txtMsgShow_ID_1byte
        {
            get
            {
                return this.m_txtMsgShow_ID_1byte;
            }

            set
            {
                this.m_txtMsgShow_ID_1byte = value;
            }
        }

        public string txtMsgShow_C_1byte
        {
            get
            {
                return this.m_txtMsgShow_C_1byte;
            }

            set
            {
                this.m_txtMsgShow_C_1byte = value;
            }
        }

        public string txtMsgShow_Add_App_OK
        {
            get
            {
                return this.m_txtMsgShow_Add_App_OK;
            }

            set
            {
                this.m_txtMsgShow_Add_App_OK = value;
            }
        }

        public string txtMsgShow_Add_App_F
        {
            get
            {
                return this.m_txtMsgShow_Add_App_F;
            }

            set
            {
                this.m_txtMsgShow_Add_App_F = value;
            }
        }

        public string textDesUid_F
        {
            get
            {
                return this.m_textDesUid_F;
            }

            set
            {
                this.m_textDesUid_F = value;
            }
        }

        public string textDesUid_No_Desfire
        {
            get
            {
                return this.m_textDesUid_No_Desfire;
            }

            set
            {
                this.m_textDesUid_No_Desfire = value;
            }
        }

        public string textDesUid_R_F
        {
            get
            {
                return this.m_textDesUid_R_F;
            }

            set
            {
                this.m_textDesUid_R_F = value;
            }
        }

        public string txtMsgShow_F_S
        {
            get
            {
                return this.m_txtMsgShow_F_S;
            }

            set
            {
                this.m_txtMsgShow_F_S = value;
            }
        }

        public string txtMsgShow_F_F
        {
            get
            {
                return this.m_txtMsgShow_F_F;
            }

            set
            {
                this.m_txtMsgShow_F_F = value;
            }
        }
        #endregion
    }
}
