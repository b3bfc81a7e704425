/*
 * Holds a fixed set of named strings for one screen model. Each string is a read/write property
 * over its own private field, with no checks or conversion. The class carries
 * Repository.UIModelAttribute, so code that looks for that attribute can find this type. Nothing
 * in the class reads or uses the values itself. Every field starts as null and stays null until a
 * caller assigns it, so readers must allow for a missing value.
 */
namespace ModelForUI.GPS
{
	/// <summary>
	/// m_fmBDDemo 的摘要说明。
	/// </summary>
	[Repository.UIModelAttribute ]
	public class m_fmBDDemo
	{
		/// <summary>
		/// The constructor sets nothing, so a new instance has every value null.
		/// </summary>
		public m_fmBDDemo()
		{
		}

		#region 成员变量
		/// <summary>
		/// Each backing field is touched only by its matching property below, so adding or renaming
		/// a value means changing both the field and its property.
		/// </summary>
		private string m_FormText;
		private string m_lblDate;
		private string m_lblTime;
		private string m_lblAll_GPS;
		private string m_lblAll_BD;
		private string m_lblBegin;
		private string m_lblUsed;
		private string m_lblAccess;
		private string m_lblLo;
		private string m_lblLa;
		private string m_lblSpend;
		private string m_lblSecond;
		private string m_btnGet;
		private string m_btnStop;
		private string m_lblCurr;
		private string m_Msg_SerialOpenFialed;
		private string m_lblMode;
		#endregion

		#region public 属性
		/// <summary>
		/// Each setter stores the value unchanged and each getter returns it as stored. Null, empty
		/// and whitespace strings all pass through, and a later assignment simply replaces an
		/// earlier one.
		/// </summary>
		public string FormText
		{
			get{ return m_FormText; }
			set{ m_FormText = value; }
		}
		public string lblDate
		{
			get{ return m_lblDate; }
			set{ m_lblDate = value; }
		}
		public string lblTime
		{
			get{ return m_lblTime; }
			set{ m_lblTime = value; }
		}
		public string lblAll_GPS
		{
			get{ return m_lblAll_GPS; }
			set{ m_lblAll_GPS = value; }
		}
		public string lblAll_BD
		{
			get{ return m_lblAll_BD; }
			set{ m_lblAll_BD = value; }
		}
		public string lblBegin
		{
			get{ return m_lblBegin; }
			set{ m_lblBegin = value; }
		}
		public string lblUsed
		{
			get{ return m_lblUsed; }
			set{ m_lblUsed = value; }
		}
		public string lblAccess
		{
			get{ return m_lblAccess; }
			set{ m_lblAccess = value; }
		}
		public string lblLo
		{
			get{ return m_lblLo; }
			set{ m_lblLo = value; }
		}
		public string lblLa
		{
			get{ return m_lblLa; }
			set{ m_lblLa = value; }
		}
		public string lblSpend
		{
			get{ return m_lblSpend; }
			set{ m_lblSpend = value; }
		}
		public string lblSecond
		{
			get{ return m_lblSecond; }
			set{ m_lblSecond = value; }
		}
		public string btnGet
		{
			get{ return m_btnGet; }
			set{ m_btnGet = value; }
		}
		public string btnStop
		{
			get{ return m_btnStop; }
			set{ m_btnStop = value; }
		}
		public string lblCurr
		{
			get{ return m_lblCurr; }
			set{ m_lblCurr = value; }
		}
		public string Msg_SerialOpenFialed
		{
			get{ return m_Msg_SerialOpenFialed; }
			set{ m_Msg_SerialOpenFialed = value; }
		}
		public string lblMode
		{
			get{ return m_lblMode; }
			set{ m_lblMode = value; }
		}
		#endregion
	}
}
