/*
 * Holds the texts of the Bluetooth manager screen (FrmMainBT): captions of its buttons, menus and
 * list columns, the rotating hints and the messages of the search, delete and send steps. Each is a
 * plain get/set over a private field, null until assigned.
 */
namespace ModelForUI.Bluetooth
{
    //蓝牙管理器
    [Repository.UIModel]
    public class m_fmFrmMainBT
    {
        //窗口标题
        private string _FormText;
        /// <summary>
        /// Caption of the manager window. Like every member here it is an independent string, so
        /// changing one text never affects another.
        /// </summary>
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //搜索
        private string _menuSearch;
        public string menuSearch
        {
            get { return this._menuSearch; }
            set { this._menuSearch = value; }
        }

        //数据传输
        private string _menuTransmission;
        public string menuTransmission
        {
            get { return this._menuTransmission; }
            set { this._menuTransmission = value; }
        }

        //打印
        private string _menuPrinter;
        /// <summary>
        /// menuPrinter and menuPrint hold two separate texts with the same default word. The
        /// comment on menuPrint marks it as the menu entry, so each must be set on its own.
        /// </summary>
        public string menuPrinter
        {
            get { return this._menuPrinter; }
            set { this._menuPrinter = value; }
        }

        //打印(菜单)
        private string _menuPrint;
        public string menuPrint
        {
            get { return this._menuPrint; }
            set { this._menuPrint = value; }
        }

        //传送文件
        private string _menuFile;
        public string menuFile
        {
            get { return this._menuFile; }
            set { this._menuFile = value; }
        }

        //删除
        private string _menuDelete;
        public string menuDelete
        {
            get { return this._menuDelete; }
            set { this._menuDelete = value; }
        }

        //设备名称
        private string _columnHeader1;
        /// <summary>
        /// columnHeader1 and columnHeader2 are the device-name and Bluetooth-address column
        /// captions, in that order. The numeric suffix, not the text, tells which column each one
        /// is.
        /// </summary>
        public string columnHeader1
        {
            get { return this._columnHeader1; }
            set { this._columnHeader1 = value; }
        }

        //蓝牙地址
        private string _columnHeader2;
        public string columnHeader2
        {
            get { return this._columnHeader2; }
            set { this._columnHeader2 = value; }
        }

        //发送文件
        private string _menuSendFile;
        public string menuSendFile
        {
            get { return this._menuSendFile; }
            set { this._menuSendFile = value; }
        }

        //发送字符串
        private string _menuSendString;
        public string menuSendString
        {
            get { return this._menuSendString; }
            set { this._menuSendString = value; }
        }

        //历史记录(列表中历史设备的标题行)
        private string __History;
        /// <summary>
        /// The backing field has a second leading underscore because the property name itself
        /// starts with one, following the underscore-plus-name pattern of every field here.
        /// </summary>
        public string _History
        {
            get { return this.__History; }
            set { this.__History = value; }
        }

        //设备
        private string _lblMsg_Device;
        public string lblMsg_Device
        {
            get { return this._lblMsg_Device; }
            set { this._lblMsg_Device = value; }
        }

        //地址
        private string _lblMsg_Address;
        public string lblMsg_Address
        {
            get { return this._lblMsg_Address; }
            set { this._lblMsg_Address = value; }
        }

        //删除设备
        private string _Msg_DeleteDevice;
        public string Msg_DeleteDevice
        {
            get { return this._Msg_DeleteDevice; }
            set { this._Msg_DeleteDevice = value; }
        }

        //系统提示
        private string _Msg_SystemTips;
        public string Msg_SystemTips
        {
            get { return this._Msg_SystemTips; }
            set { this._Msg_SystemTips = value; }
        }

        //正在关闭蓝牙...
        private string _Msg_ClosingBT;
        /// <summary>
        /// Msg_ClosingBT and Msg_SaveingSystemSeting are progress texts ending in an ellipsis; the
        /// dots are stored as part of the text.
        /// </summary>
        public string Msg_ClosingBT
        {
            get { return this._Msg_ClosingBT; }
            set { this._Msg_ClosingBT = value; }
        }

        //正在保存系统设置...
        private string _Msg_SaveingSystemSeting;
        public string Msg_SaveingSystemSeting
        {
            get { return this._Msg_SaveingSystemSeting; }
            set { this._Msg_SaveingSystemSeting = value; }
        }

        //提示：点击搜索查找蓝牙设备
        private string _lblMsg_ClickSearchDevice;
        /// <summary>
        /// lblMsg_ClickSearchDevice, lblMsg_ClickEnter and lblMsg_ClickDelete each hold one
        /// complete hint sentence, so each translation must stand on its own.
        /// </summary>
        public string lblMsg_ClickSearchDevice
        {
            get { return this._lblMsg_ClickSearchDevice; }
            set { this._lblMsg_ClickSearchDevice = value; }
        }

        //提示：选中设备后按确定
        private string _lblMsg_ClickEnter;
        public string lblMsg_ClickEnter
        {
            get { return this._lblMsg_ClickEnter; }
            set { this._lblMsg_ClickEnter = value; }
        }

        //提示：选中设备后可删除
        private string _lblMsg_ClickDelete;
        public string lblMsg_ClickDelete
        {
            get { return this._lblMsg_ClickDelete; }
            set { this._lblMsg_ClickDelete = value; }
        }

        //当前设备不支持蓝牙
        private string _lblMsg_CurrentDeviceNotBT;
        public string lblMsg_CurrentDeviceNotBT
        {
            get { return this._lblMsg_CurrentDeviceNotBT; }
            set { this._lblMsg_CurrentDeviceNotBT = value; }
        }

        //正在搜索蓝牙设备...
        private string _lblMsg_SearchingTB;
        /// <summary>
        /// Distinct from Msg_SearchingTB further down: this one has the lblMsg_ prefix used for
        /// label hints, the other the Msg_ prefix used for messages, and their default wording
        /// differs.
        /// </summary>
        public string lblMsg_SearchingTB
        {
            get { return this._lblMsg_SearchingTB; }
            set { this._lblMsg_SearchingTB = value; }
        }

        //正在打开蓝牙...
        private string _Msg_StartingBT;
        public string Msg_StartingBT
        {
            get { return this._Msg_StartingBT; }
            set { this._Msg_StartingBT = value; }
        }

        //正在搜索设备，请稍候...
        private string _Msg_SearchingTB;
        public string Msg_SearchingTB
        {
            get { return this._Msg_SearchingTB; }
            set { this._Msg_SearchingTB = value; }
        }

        //请选择设备
        private string _Msg_SelectDevice;
        public string Msg_SelectDevice
        {
            get { return this._Msg_SelectDevice; }
            set { this._Msg_SelectDevice = value; }
        }

        //确定将文件A发送到B吗？(A为文件名，B为设备名)
        private string _Msg_ConfirmSend;
        /// <summary>
        /// The default wording names a file A and a device B. If read through LanguageMng.GetInfo,
        /// string.Format fills {0} and {1} from args in order: 'Send {0} to {1}?' with 'a.txt' and
        /// 'Printer' gives 'Send a.txt to Printer?'. A lone brace or too few args makes Format
        /// throw, which GetInfo turns into an empty string.
        /// </summary>
        public string Msg_ConfirmSend
        {
            get { return this._Msg_ConfirmSend; }
            set { this._Msg_ConfirmSend = value; }
        }

        //文件发送失败：
        private string _Msg_FileSendFailed;
        /// <summary>
        /// Its default ends in a colon and the getter adds nothing after it, so any failure reason
        /// shown beside it has to be joined by the code that displays it.
        /// </summary>
        public string Msg_FileSendFailed
        {
            get { return this._Msg_FileSendFailed; }
            set { this._Msg_FileSendFailed = value; }
        }

        //本机地址：
        private string _lblCurrentAddress;
        /// <summary>
        /// Its default ends in a full-width colon. The device's own address is not part of this
        /// text.
        /// </summary>
        public string lblCurrentAddress
        {
            get { return this._lblCurrentAddress; }
            set { this._lblCurrentAddress = value; }
        }
    }
}
