/*
 * Holds the display texts for a contactless card test screen as plain string properties for
 * labels, button captions and prompt messages. Nothing is computed or checked, so each getter
 * returns exactly what was last assigned. Every property is null until something assigns it, so a
 * screen must not read these texts before they are filled.
 */
namespace ModelForUI.RFID_14443B
{


    /// <summary>
    /// The only element beyond plain properties is this Repository attribute; the public
    /// parameterless constructor is left implicit, so code that creates the model generically needs
    /// nothing more.
    /// </summary>
    [Repository.UIModelAttribute]
    public class m_fmRFID_14443B
    {
        /// <summary>
        /// Backing field names do not match the property names (fmText for FormText, btnTxt for
        /// btnCardWake, chbCTxt for chbC), so search by property name when tracing where a text is
        /// used.
        /// </summary>
        private string fmText; //文字 窗体标题
        /// <summary>
        /// 文字 窗体标题
        /// </summary>
        public string FormText
        {
            get { return fmText; }
            set { fmText = value; }
        }
        private string btnTxt;//14443B唤醒
        /// <summary>
        /// 14443B唤醒
        /// </summary>
        public string btnCardWake
        {
            get { return btnTxt; }
            set { btnTxt = value; }
        }

        /// <summary>
        /// The success and failure outcomes of the wake action have separate texts, so each can be
        /// worded on its own.
        /// </summary>
        private string txtData_SucTxt;//唤醒成功
        /// <summary>
        /// 唤醒成功
        /// </summary>
        public string txtData_WakeSuccess
        {
            get { return txtData_SucTxt; }
            set { txtData_SucTxt = value; }
        }
        private string txtData_ErrTxt;//唤醒失败.
        /// <summary>
        /// 唤醒失败.
        /// </summary>
        public string txtData_WakeFailed
        {
            get { return txtData_ErrTxt; }
            set { txtData_ErrTxt = value; }
        }
        private string chbCTxt;//无CRC校验位
        /// <summary>
        /// 无CRC校验位
        /// </summary>
        public string chbC
        {
            get { return chbCTxt; }
            set { chbCTxt = value; }
        }
        private string lblInterceTxt;//读间隔
        /// <summary>
        /// 读间隔
        /// </summary>
        public string lblInterval
        {
            get { return lblInterceTxt; }
            set { lblInterceTxt = value; }
        }

        /// <summary>
        /// The unit text is a property of its own rather than part of lblInterval.
        /// </summary>
        private string lblMstxt;//Ms
        /// <summary>
        /// Ms
        /// </summary>
        public string lblMs
        {
            get { return lblMstxt; }
            set { lblMstxt = value; }
        }
        private string lblSendtxt;//发送
        /// <summary>
        /// 发送
        /// </summary>
        public string lblSend
        {
            get { return lblSendtxt; }
            set { lblSendtxt = value; }
        }
        /// <summary>
        /// The property name lbllReceive has a doubled l, and callers must use that exact spelling.
        /// </summary>
        private string lblReceivetxt;//接收
        /// <summary>
        /// 接收
        /// </summary>
        public string lbllReceive
        {
            get { return lblReceivetxt; }
            set { lblReceivetxt = value; }
        }
        /// <summary>
        /// btn_Send is a button caption, separate from the lblSend label text above.
        /// </summary>
        private string btn_Sendtxt;//发送口
        /// <summary>
        /// 发送口
        /// </summary>
        public string btn_Send
        {
            get { return btn_Sendtxt; }
            set { btn_Sendtxt = value; }
        }

        private string Msg_SendNotNulltxt;//请填写要发送的指令
        /// <summary>
        /// 请填写要发送的指令
        /// </summary>
        public string Msg_SendNotNull
        {
            get { return Msg_SendNotNulltxt; }
            set { Msg_SendNotNulltxt = value; }
        }
        private string txtMsg_Cammand_Errortxt;//指令有错
        /// <summary>
        /// 指令有错
        /// </summary>
        public string txtMsg_Cammand_Error
        {
            get { return txtMsg_Cammand_Errortxt; }
            set { txtMsg_Cammand_Errortxt = value; }
        }
        private string Msg_Hextxt;//请认真填写字符串（16进制）
        /// <summary>
        /// 请认真填写字符串（16进制）
        /// </summary>
        public string Msg_Hex
        {
            get { return Msg_Hextxt; }
            set { Msg_Hextxt = value; }
        }
        /// <summary>
        /// Kept separate from btn_Send, so the stop caption can be set on its own.
        /// </summary>
        private string btn_Send_Stoptxt;//停止
        /// <summary>
        /// 停止
        /// </summary>
        public string btn_Send_Stop
        {
            get { return btn_Send_Stoptxt; }
            set { btn_Send_Stoptxt = value; }
        }



    }
}
