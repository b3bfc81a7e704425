#pragma warning disable 1591

namespace ModelForUI.Auto.RFID_14443A
{
	/// <summary>
	/// fmTestCardForm
	/// </summary>
	[Repository.UIModel]
	public class m_fmTestCardForm
	{
		/// <summary>
		/// Each property stays null until something assigns it.
		/// </summary>
		public string FormText { get; set; }
		public string lblCount { get; set; }
		public string lblScan { get; set; }
		public string lblSuccess { get; set; }
		public string textBoxRes_RradFailed { get; set; }
		public string textBoxRes_Type { get; set; }
		public string Msg_PasswordLeng12 { get; set; }
		public string Msg_Scan { get; set; }
		public string Msg_Tips { get; set; }
		public string textBoxRes_Success { get; set; }
		public string textBoxRes_Type_2 { get; set; }
		public string textBoxRes_PasswordSuccess { get; set; }
		public string textBoxRes_WriteSuccess { get; set; }
		public string textBoxRes_Content { get; set; }
		public string textBoxRes_WriteFailed { get; set; }
		public string textBoxRes_PasswordFailed { get; set; }
		public string Msg_Hex { get; set; }
		public string textBoxRes_Failed { get; set; }
		public string label1_Stop { get; set; }
	}

}
#pragma warning restore 1591
