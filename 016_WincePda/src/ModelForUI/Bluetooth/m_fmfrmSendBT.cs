/*
 * Holds the texts of the Bluetooth data transfer screen (frmSendBT): the labels of the serial
 * settings, the connect and send buttons and the progress messages of connecting. Each is a plain
 * get/set over a private field, null until assigned.
 */
namespace ModelForUI.Bluetooth
{
    //蓝牙数据传输
    [Repository.UIModel]
    public class m_fmfrmSendBT
    {
        //发送:
        private string _lblSend;
        /// <summary>
        /// lblSend and lblReceive caption the two data areas. Like the serial setting labels below,
        /// each default ends in an ASCII colon that the property keeps as given.
        /// </summary>
        public string lblSend
        {
            get { return this._lblSend; }
            set { this._lblSend = value; }
        }

        //接收:
        private string _lblReceive;
        public string lblReceive
        {
            get { return this._lblReceive; }
            set { this._lblReceive = value; }
        }

        //端口号:
        private string _lblPort;
        public string lblPort
        {
            get { return this._lblPort; }
            set { this._lblPort = value; }
        }

        //波特率:
        private string _lblBaudRate;
        /// <summary>
        /// The labels from lblPort to lblStopBit only name the serial settings; the choices
        /// themselves, such as baud rate values, are not held here.
        /// </summary>
        public string lblBaudRate
        {
            get { return this._lblBaudRate; }
            set { this._lblBaudRate = value; }
        }

        //校验位:
        private string _lblParityBit;
        public string lblParityBit
        {
            get { return this._lblParityBit; }
            set { this._lblParityBit = value; }
        }

        //数据位:
        private string _lblBataBit;
        public string lblBataBit
        {
            get { return this._lblBataBit; }
            set { this._lblBataBit = value; }
        }

        //停止位:
        private string _lblStopBit;
        public string lblStopBit
        {
            get { return this._lblStopBit; }
            set { this._lblStopBit = value; }
        }

        //发送方式:
        private string _lblSendType;
        public string lblSendType
        {
            get { return this._lblSendType; }
            set { this._lblSendType = value; }
        }

        //串口
        private string _rdoSerial;
        /// <summary>
        /// Caption of the serial choice under lblSendType; it is the only send-method text this
        /// class holds.
        /// </summary>
        public string rdoSerial
        {
            get { return this._rdoSerial; }
            set { this._rdoSerial = value; }
        }

        //连接
        private string _btnConn;
        public string btnConn
        {
            get { return this._btnConn; }
            set { this._btnConn = value; }
        }

        //断开(连接后按钮文字)
        private string _btnConn_Disconnection;
        /// <summary>
        /// Nothing in this class tracks whether a connection is open, so the code that reads these
        /// texts decides between btnConn and this one.
        /// </summary>
        public string btnConn_Disconnection
        {
            get { return this._btnConn_Disconnection; }
            set { this._btnConn_Disconnection = value; }
        }

        //发送
        private string _btnSend;
        public string btnSend
        {
            get { return this._btnSend; }
            set { this._btnSend = value; }
        }

        //提示
        private string _Msg_Tips;
        /// <summary>
        /// Separate from the Msg_Tips of other screen models such as m_fmLF_Demo; each class holds
        /// its own copy.
        /// </summary>
        public string Msg_Tips
        {
            get { return this._Msg_Tips; }
            set { this._Msg_Tips = value; }
        }

        //正在释放资源...
        private string _Msg_released;
        public string Msg_released
        {
            get { return this._Msg_released; }
            set { this._Msg_released = value; }
        }

        //正在初始化...
        private string _Msg_initialize;
        /// <summary>
        /// Msg_initialize and Msg_connecting have the retry counterparts Msg_Reinitialize and
        /// Msg_Reconnection, each a separate string, so a translation must cover both the first and
        /// the repeated attempt.
        /// </summary>
        public string Msg_initialize
        {
            get { return this._Msg_initialize; }
            set { this._Msg_initialize = value; }
        }

        //正在连接...
        private string _Msg_connecting;
        public string Msg_connecting
        {
            get { return this._Msg_connecting; }
            set { this._Msg_connecting = value; }
        }

        //重新初始化...
        private string _Msg_Reinitialize;
        public string Msg_Reinitialize
        {
            get { return this._Msg_Reinitialize; }
            set { this._Msg_Reinitialize = value; }
        }

        //重新连接...
        private string _Msg_Reconnection;
        public string Msg_Reconnection
        {
            get { return this._Msg_Reconnection; }
            set { this._Msg_Reconnection = value; }
        }

        //连接失败，请重新启动：
        private string _Msg_Restart;
        /// <summary>
        /// Ends in a colon so a reason can follow. If read through LanguageMng.GetInfo, 'Connect
        /// failed, restart: {0}' takes its detail from args, and any later '=' stays in the value
        /// because only the first '=' splits the line.
        /// </summary>
        public string Msg_Restart
        {
            get { return this._Msg_Restart; }
            set { this._Msg_Restart = value; }
        }

        //连接已断开
        private string _Msg_Disconnection;
        public string Msg_Disconnection
        {
            get { return this._Msg_Disconnection; }
            set { this._Msg_Disconnection = value; }
        }
    }
}
