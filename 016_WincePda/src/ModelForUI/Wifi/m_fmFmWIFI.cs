/*
 * Holds the caption strings for the Wi-Fi form: its title and the open and close button texts.
 * Each is a plain property that reads back whatever was last assigned, or null.
 */
namespace ModelForUI.Wifi
{
    //WIFI窗口
    [Repository.UIModel]
    public class m_fmFmWIFI
    {
        //窗口标题
        private string _FormText;
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //打开
        private string _btnOpen;
        public string btnOpen
        {
            get
            {
                return _btnOpen;
            }
            set
            {
                _btnOpen = value;
            }
        }

        //关闭
        private string _btnClose;
        public string btnClose
        {
            get
            {
                return _btnClose;
            }
            set
            {
                _btnClose = value;
            }
        }
    }
}
