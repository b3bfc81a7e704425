/*
 * Holds a larger fixed set of named strings for one screen model, each exposed as a read/write
 * property over its own private field. There are fifty-nine field and property pairs, grouped
 * loosely by name prefix, and none depends on another. The class carries
 * Repository.UIModelAttribute so that code looking for that attribute can find this type. The
 * class performs no logic of its own: it never formats, validates or combines the strings, and
 * values stay null until a caller assigns them.
 */
namespace ModelForUI.RFID_14443A
{
    /// <summary>
    /// m_fmMifare_Desfire_App 的摘要说明。
    /// </summary>
	[Repository.UIModelAttribute ]
    public class m_fmMifare_Desfire_App
    {
		/// <summary>
		/// The constructor sets no field, so every value is null right after construction. A caller
		/// that reads a value before assigning it gets null, not an empty string.
		/// </summary>
		public m_fmMifare_Desfire_App()
		{
		}

		#region 成员变量
		/// <summary>
		/// All fields are private strings, and each one is read and written only through the
		/// property of the same name without the m_ prefix.
		/// </summary>
		private string m_FormText;
		private string m_lblNO;
		private string m_lblPasswordNo;
		private string m_btnChkAppPwd;
		private string m_btnChgAppPwd;
		/// <summary>
		/// These two fields are independent strings. Setting one leaves the other unchanged, and
		/// the class enforces no relation between them.
		/// </summary>
		private string m_tabPage13;
		private string m_tabPage14;
		private string m_btnGetFiles;
		private string m_btnDelFile;
		private string m_btnGetFileAttri;
		private string m_lblP;
		private string m_lblPassWP;
		private string m_btnGetAppPwdAtrri;
		private string m_btnSetAppPwdAtrri;
		private string m_cbAppPwdAtriChgble;
		private string m_ckAppPwdChgble;
		private string m_ckADchkPwd;
		private string m_ckGetAppSetAtri;
		private string m_lblPermissions;
		private string m_lblPassNum;
		/// <summary>
		/// The Msg_ and Mes_ values are plain strings. Any placeholder or format marker inside them
		/// is stored as is and is never filled in here, so any substitution must happen where the
		/// value is used.
		/// </summary>
		private string m_Msg_PleaseAppNo;
		private string m_Msg_PassWordNull;
		private string m_Msg_Hex;
		private string m_Mes_AppSelectFailed;
		/// <summary>
		/// Fields that differ only by an _S or _F suffix, such as these two, are separate pieces of
		/// storage. Assigning the _S value does not set or clear the _F value, so a caller that
		/// wants both must assign both.
		/// </summary>
		private string m_statusBar1_S;
		private string m_statusBar1_F;
		private string m_Msg_PasswordNotNull;
		private string m_Msg_ModifyOK;
		private string m_Msg_Modify_F;
		/// <summary>
		/// These four values follow the same pattern of separate fields: a set-success value and a
		/// set-failure value are stored apart from the plain success and failure pair.
		/// </summary>
		private string m_lbAppAttri_F;
		private string m_lbAppAttri_S;
		private string m_lbAppAttri_setOK;
		private string m_lbAppAttri_setF;
		private string m_appMsgBox_GetFileID_OK;
		private string m_appMsgBox_GetFileID_F;
		private string m_appMsgBox_GetFileNo;
		private string m_appMsgBox_Delete_S;
		private string m_appMsgBox_Delete_F;
		/// <summary>
		/// The five File_Data_ values are separate fields with no nesting. The shared prefix
		/// implies no hierarchy and no order in this class.
		/// </summary>
		private string m_File_Data_S;
		private string m_File_Data_B;
		private string m_File_Data_B_V;
		private string m_File_Data_B_L;
		private string m_File_Data_B_C;
		/// <summary>
		/// The three CommType_ values hold only text. The class maps none of them to a number or
		/// setting, so any choice between them is made by the caller.
		/// </summary>
		private string m_CommType_Transparent;
		private string m_CommType_Transparent_MAC;
		private string m_CommType_DES;
		/// <summary>
		/// The M_ values are independent strings like the rest. Assigning one does not affect any
		/// other.
		/// </summary>
		private string m_M_DataType;
		private string m_M_Pass;
		private string m_M_ReadFilePass;
		private string m_M_WriteVerify;
		private string m_M_ReadWritVerify;
		private string m_M_Verify;
		private string m_M_FileSize;
		private string m_appMsgBox_Get_P_F;
		private string m_LimitEnS_Unlimited;
		private string m_LimitEnS_limit;
		private string m_MsgToShow_Lowest;
		private string m_MsgToShow_Highest;
		private string m_MsgToShow_Restricted;
		#endregion

		#region public 属性
		/// <summary>
		/// Every property below follows the same form: the getter returns the field directly and
		/// the setter overwrites it. There is no change notification, so a display already showing
		/// an old value is not updated when the property is set again.
		/// </summary>
		public string FormText
		{
			get{ return m_FormText; }
			set{ m_FormText = value; }
		}
		public string lblNO
		{
			get{ return m_lblNO; }
			set{ m_lblNO = value; }
		}
		public string lblPasswordNo
		{
			get{ return m_lblPasswordNo; }
			set{ m_lblPasswordNo = value; }
		}
		public string btnChkAppPwd
		{
			get{ return m_btnChkAppPwd; }
			set{ m_btnChkAppPwd = value; }
		}
		public string btnChgAppPwd
		{
			get{ return m_btnChgAppPwd; }
			set{ m_btnChgAppPwd = value; }
		}
		/// <summary>
		/// This property stores whatever is assigned, including null. It does not fall back to any
		/// default text.
		/// </summary>
		public string tabPage13
		{
			get{ return m_tabPage13; }
			set{ m_tabPage13 = value; }
		}
		public string tabPage14
		{
			get{ return m_tabPage14; }
			set{ m_tabPage14 = value; }
		}
		public string btnGetFiles
		{
			get{ return m_btnGetFiles; }
			set{ m_btnGetFiles = value; }
		}
		public string btnDelFile
		{
			get{ return m_btnDelFile; }
			set{ m_btnDelFile = value; }
		}
		public string btnGetFileAttri
		{
			get{ return m_btnGetFileAttri; }
			set{ m_btnGetFileAttri = value; }
		}
		public string lblP
		{
			get{ return m_lblP; }
			set{ m_lblP = value; }
		}
		public string lblPassWP
		{
			get{ return m_lblPassWP; }
			set{ m_lblPassWP = value; }
		}
		public string btnGetAppPwdAtrri
		{
			get{ return m_btnGetAppPwdAtrri; }
			set{ m_btnGetAppPwdAtrri = value; }
		}
		public string btnSetAppPwdAtrri
		{
			get{ return m_btnSetAppPwdAtrri; }
			set{ m_btnSetAppPwdAtrri = value; }
		}
		public string cbAppPwdAtriChgble
		{
			get{ return m_cbAppPwdAtriChgble; }
			set{ m_cbAppPwdAtriChgble = value; }
		}
		public string ckAppPwdChgble
		{
			get{ return m_ckAppPwdChgble; }
			set{ m_ckAppPwdChgble = value; }
		}
		public string ckADchkPwd
		{
			get{ return m_ckADchkPwd; }
			set{ m_ckADchkPwd = value; }
		}
		public string ckGetAppSetAtri
		{
			get{ return m_ckGetAppSetAtri; }
			set{ m_ckGetAppSetAtri = value; }
		}
		public string lblPermissions
		{
			get{ return m_lblPermissions; }
			set{ m_lblPermissions = value; }
		}
		public string lblPassNum
		{
			get{ return m_lblPassNum; }
			set{ m_lblPassNum = value; }
		}
		/// <summary>
		/// The message properties from here on hold text only. Whether a value is shown, and how,
		/// is decided outside this class.
		/// </summary>
		public string Msg_PleaseAppNo
		{
			get{ return m_Msg_PleaseAppNo; }
			set{ m_Msg_PleaseAppNo = value; }
		}
		public string Msg_PassWordNull
		{
			get{ return m_Msg_PassWordNull; }
			set{ m_Msg_PassWordNull = value; }
		}
		public string Msg_Hex
		{
			get{ return m_Msg_Hex; }
			set{ m_Msg_Hex = value; }
		}
		public string Mes_AppSelectFailed
		{
			get{ return m_Mes_AppSelectFailed; }
			set{ m_Mes_AppSelectFailed = value; }
		}
		public string statusBar1_S
		{
			get{ return m_statusBar1_S; }
			set{ m_statusBar1_S = value; }
		}
		public string statusBar1_F
		{
			get{ return m_statusBar1_F; }
			set{ m_statusBar1_F = value; }
		}
		public string Msg_PasswordNotNull
		{
			get{ return m_Msg_PasswordNotNull; }
			set{ m_Msg_PasswordNotNull = value; }
		}
		public string Msg_ModifyOK
		{
			get{ return m_Msg_ModifyOK; }
			set{ m_Msg_ModifyOK = value; }
		}
		public string Msg_Modify_F
		{
			get{ return m_Msg_Modify_F; }
			set{ m_Msg_Modify_F = value; }
		}
		public string lbAppAttri_F
		{
			get{ return m_lbAppAttri_F; }
			set{ m_lbAppAttri_F = value; }
		}
		public string lbAppAttri_S
		{
			get{ return m_lbAppAttri_S; }
			set{ m_lbAppAttri_S = value; }
		}
		public string lbAppAttri_setOK
		{
			get{ return m_lbAppAttri_setOK; }
			set{ m_lbAppAttri_setOK = value; }
		}
		public string lbAppAttri_setF
		{
			get{ return m_lbAppAttri_setF; }
			set{ m_lbAppAttri_setF = value; }
		}
		public string appMsgBox_GetFileID_OK
		{
			get{ return m_appMsgBox_GetFileID_OK; }
			set{ m_appMsgBox_GetFileID_OK = value; }
		}
		public string appMsgBox_GetFileID_F
		{
			get{ return m_appMsgBox_GetFileID_F; }
			set{ m_appMsgBox_GetFileID_F = value; }
		}
		public string appMsgBox_GetFileNo
		{
			get{ return m_appMsgBox_GetFileNo; }
			set{ m_appMsgBox_GetFileNo = value; }
		}
		public string appMsgBox_Delete_S
		{
			get{ return m_appMsgBox_Delete_S; }
			set{ m_appMsgBox_Delete_S = value; }
		}
		public string appMsgBox_Delete_F
		{
			get{ return m_appMsgBox_Delete_F; }
			set{ m_appMsgBox_Delete_F = value; }
		}
		public string File_Data_S
		{
			get{ return m_File_Data_S; }
			set{ m_File_Data_S = value; }
		}
		public string File_Data_B
		{
			get{ return m_File_Data_B; }
			set{ m_File_Data_B = value; }
		}
		public string File_Data_B_V
		{
			get{ return m_File_Data_B_V; }
			set{ m_File_Data_B_V = value; }
		}
		public string File_Data_B_L
		{
			get{ return m_File_Data_B_L; }
			set{ m_File_Data_B_L = value; }
		}
		public string File_Data_B_C
		{
			get{ return m_File_Data_B_C; }
			set{ m_File_Data_B_C = value; }
		}
		public string CommType_Transparent
		{
			get{ return m_CommType_Transparent; }
			set{ m_CommType_Transparent = value; }
		}
		public string CommType_Transparent_MAC
		{
			get{ return m_CommType_Transparent_MAC; }
			set{ m_CommType_Transparent_MAC = value; }
		}
		public string CommType_DES
		{
			get{ return m_CommType_DES; }
			set{ m_CommType_DES = value; }
		}
		public string M_DataType
		{
			get{ return m_M_DataType; }
			set{ m_M_DataType = value; }
		}
		public string M_Pass
		{
			get{ return m_M_Pass; }
			set{ m_M_Pass = value; }
		}
		public string M_ReadFilePass
		{
			get{ return m_M_ReadFilePass; }
			set{ m_M_ReadFilePass = value; }
		}
		public string M_WriteVerify
		{
			get{ return m_M_WriteVerify; }
			set{ m_M_WriteVerify = value; }
		}
		public string M_ReadWritVerify
		{
			get{ return m_M_ReadWritVerify; }
			set{ m_M_ReadWritVerify = value; }
		}
		public string M_Verify
		{
			get{ return m_M_Verify; }
			set{ m_M_Verify = value; }
		}
		public string M_FileSize
		{
			get{ return m_M_FileSize; }
			set{ m_M_FileSize = value; }
		}
		public string appMsgBox_Get_P_F
		{
			get{ return m_appMsgBox_Get_P_F; }
			set{ m_appMsgBox_Get_P_F = value; }
		}
		/// <summary>
		/// The two LimitEnS_ values are separate, and setting one leaves the other as it was.
		/// </summary>
		public string LimitEnS_Unlimited
		{
			get{ return m_LimitEnS_Unlimited; }
			set{ m_LimitEnS_Unlimited = value; }
		}
		public string LimitEnS_limit
		{
			get{ return m_LimitEnS_limit; }
			set{ m_LimitEnS_limit = value; }
		}
		/// <summary>
		/// The three MsgToShow_ values are stored independently. Nothing here chooses among them or
		/// ranks them.
		/// </summary>
		public string MsgToShow_Lowest
		{
			get{ return m_MsgToShow_Lowest; }
			set{ m_MsgToShow_Lowest = value; }
		}
		public string MsgToShow_Highest
		{
			get{ return m_MsgToShow_Highest; }
			set{ m_MsgToShow_Highest = value; }
		}
		/// <summary>
		/// This is the last pair. Adding a new value means declaring a field in the member region
		/// and a matching property in this region, following the same pattern.
		/// </summary>
		public string MsgToShow_Restricted
		{
			get{ return m_MsgToShow_Restricted; }
			set{ m_MsgToShow_Restricted = value; }
		}
		#endregion
	}
}
