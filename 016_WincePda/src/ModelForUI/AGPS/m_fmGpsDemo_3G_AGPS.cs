/*
 * Holds the texts of the GPS / A-GPS screen (GpsDemo_3G_AGPS): labels of the position and time
 * fields, the get and stop buttons, the A-GPS option and its messages. Each is a plain get/set over
 * a private field, null until assigned.
 */
namespace ModelForUI.AGPS
{
    //GPS(A-GPS)
    [Repository.UIModel]
    public class m_fmGpsDemo_3G_AGPS
    {
        //窗口标题
        private string _FormText;
        /// <summary>
        /// The setter stores whatever it is given, including null and empty strings, with no
        /// trimming or check, so what a form shows is exactly what was last assigned.
        /// </summary>
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //日期:
        private string _lblDate;
        /// <summary>
        /// Nothing here appends a separator, so each translation has to carry the trailing colon
        /// itself, as the default text above does.
        /// </summary>
        public string lblDate
        {
            get { return this._lblDate; }
            set { this._lblDate = value; }
        }

        //可视卫星
        private string _lblAll;
        public string lblAll
        {
            get { return this._lblAll; }
            set { this._lblAll = value; }
        }

        //开始时间
        private string _lblBegin;
        public string lblBegin
        {
            get { return this._lblBegin; }
            set { this._lblBegin = value; }
        }

        //可用卫星
        private string _lblUsed;
        public string lblUsed
        {
            get { return this._lblUsed; }
            set { this._lblUsed = value; }
        }

        //获取时间
        private string _lblAccess;
        public string lblAccess
        {
            get { return this._lblAccess; }
            set { this._lblAccess = value; }
        }

        //经度:
        private string _lblLo;
        public string lblLo
        {
            get { return this._lblLo; }
            set { this._lblLo = value; }
        }

        //定位时间：
        private string _lblSpend;
        /// <summary>
        /// Its default ends in a full-width colon, while lblDate, lblLo and lblLa use an ASCII one;
        /// the property keeps whichever the text has.
        /// </summary>
        public string lblSpend
        {
            get { return this._lblSpend; }
            set { this._lblSpend = value; }
        }

        //纬度:
        private string _lblLa;
        public string lblLa
        {
            get { return this._lblLa; }
            set { this._lblLa = value; }
        }

        //获取数据
        private string _btnGet;
        /// <summary>
        /// btnGet and btnStop are separate texts, one per button, rather than one caption switched
        /// between states.
        /// </summary>
        public string btnGet
        {
            get { return this._btnGet; }
            set { this._btnGet = value; }
        }

        //停止
        private string _btnStop;
        public string btnStop
        {
            get { return this._btnStop; }
            set { this._btnStop = value; }
        }

        //启用A-GPS
        private string _radioButton1;
        public string radioButton1
        {
            get { return this._radioButton1; }
            set { this._radioButton1 = value; }
        }

        //卫星编号：
        private string _SatelliteNO;
        public string SatelliteNO
        {
            get { return this._SatelliteNO; }
            set { this._SatelliteNO = value; }
        }

        //  信号：
        private string _Signal;
        public string Signal
        {
            get { return this._Signal; }
            set { this._Signal = value; }
        }

        //打开GPS串口失败
        private string _Msg_SerialOpenFialed;
        public string Msg_SerialOpenFialed
        {
            get { return this._Msg_SerialOpenFialed; }
            set { this._Msg_SerialOpenFialed = value; }
        }

        //启用A-GPS需要连接网络下载辅助数据，是否继续？
        private string _Msg_Note;
        /// <summary>
        /// If this text is read through LanguageMng.GetInfo, only the first '=' on the line splits
        /// key from value, so everything after it is kept. That value then goes through
        /// string.Format, where a literal brace must be written twice.
        /// </summary>
        public string Msg_Note
        {
            get { return this._Msg_Note; }
            set { this._Msg_Note = value; }
        }
    }
}
