/*
 * Holds the caption strings for the login form: window title, user name and password labels, and
 * the OK button. Each is a plain get/set over a private field, null until assigned, with no checks
 * on the value.
 */
namespace ModelForUI.Update
{
    //登录窗口
    [Repository.UIModel]
    public class m_fmLoginFm
    {
        //窗口标题
        private string _FormText;
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //用户名
        private string _lblUserName;
        public string lblUserName
        {
            get
            {
                return _lblUserName;
            }
            set
            {
                _lblUserName = value;
            }
        }

        //密码
        private string _lblPassword;
        public string lblPassword
        {
            get
            {
                return _lblPassword;
            }
            set
            {
                _lblPassword = value;
            }
        }

        //确定
        private string _btnOk;
        /// <summary>
        /// The button caption is stored like the labels; nothing here handles the click.
        /// </summary>
        public string btnOk
        {
            get
            {
                return _btnOk;
            }
            set
            {
                _btnOk = value;
            }
        }
    }
}
