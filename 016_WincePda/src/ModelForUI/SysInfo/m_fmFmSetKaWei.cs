/*
 * Holds the texts of the slot code dialog (FmSetKaWei): its caption, the label and the OK button.
 * Each is a plain get/set over a private field, null until assigned.
 */
namespace ModelForUI.SysInfo
{
    //设置卡位
    [Repository.UIModel]
    public class m_fmFmSetKaWei
    {
        //窗口标题：设置卡位
        private string _FormText;
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //选择卡位:
        private string _lblKW;
        public string lblKW
        {
            get { return this._lblKW; }
            set { this._lblKW = value; }
        }

        //上架
        private string _btn_OK;
        public string btn_OK
        {
            get { return this._btn_OK; }
            set { this._btn_OK = value; }
        }
    }
}
