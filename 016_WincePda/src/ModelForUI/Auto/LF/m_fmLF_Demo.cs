/*
 * Holds the texts of the LF (125K) self-test screen (auto Form125K): counters, card types, the
 * running caption of the scan key label and the prompt before scanning. Each is a plain get/set
 * over a private field, null until assigned.
 */
namespace ModelForUI.Auto.LF
{
    //低频自动测试
    [Repository.UIModel]
    public class m_fmLF_Demo
    {
        //窗口标题
        private string _FormText;
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //测试次数
        private string _lblCount;
        public string lblCount
        {
            get { return this._lblCount; }
            set { this._lblCount = value; }
        }

        //扫描次数
        private string _lblScanCount;
        public string lblScanCount
        {
            get { return this._lblScanCount; }
            set { this._lblScanCount = value; }
        }

        //成功次数
        private string _lblSuccess;
        public string lblSuccess
        {
            get { return this._lblSuccess; }
            set { this._lblSuccess = value; }
        }

        //ID卡
        private string _cmbType_ID;
        public string cmbType_ID
        {
            get { return this._cmbType_ID; }
            set { this._cmbType_ID = value; }
        }

        //动物标签
        private string _cmbType_Animals;
        public string cmbType_Animals
        {
            get { return this._cmbType_Animals; }
            set { this._cmbType_Animals = value; }
        }

        //HiTag卡
        private string _cmbType_HiTag;
        public string cmbType_HiTag
        {
            get { return this._cmbType_HiTag; }
            set { this._cmbType_HiTag = value; }
        }

        //停止(扫描时按键提示)
        private string _lable5_Stop;
        public string lable5_Stop
        {
            get { return this._lable5_Stop; }
            set { this._lable5_Stop = value; }
        }

        //是否开始扫描？
        private string _Msg_Scan;
        public string Msg_Scan
        {
            get { return this._Msg_Scan; }
            set { this._Msg_Scan = value; }
        }

        //提示
        private string _Msg_Tips;
        public string Msg_Tips
        {
            get { return this._Msg_Tips; }
            set { this._Msg_Tips = value; }
        }
    }
}
