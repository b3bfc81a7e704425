/*
 * Holds the text for the device information form: its title plus labels for the network,
 * configuration and failure entries. Each is a plain string property with no checks; it reads back
 * as assigned, and is null until then.
 */
namespace ModelForUI.SysInfo
{
    //设备信息窗口
    [Repository.UIModel]
    public class m_fmFm_Device
    {
        //窗口标题
        private string _FormText;
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //网络
        private string _lblDevice_NetWork;
        public string lblDevice_NetWork
        {
            get
            {
                return _lblDevice_NetWork;
            }
            set
            {
                _lblDevice_NetWork = value;
            }
        }

        //配置
        private string _lblDevice_Config;
        public string lblDevice_Config
        {
            get
            {
                return _lblDevice_Config;
            }
            set
            {
                _lblDevice_Config = value;
            }
        }

        //失败
        private string _lblDevice_Failed;
        /// <summary>
        /// A single stored string; any failure detail shown beside it has to be supplied
        /// separately.
        /// </summary>
        public string lblDevice_Failed
        {
            get
            {
                return _lblDevice_Failed;
            }
            set
            {
                _lblDevice_Failed = value;
            }
        }
    }
}
