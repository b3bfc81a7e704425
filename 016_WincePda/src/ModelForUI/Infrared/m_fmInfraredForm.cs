/*
 * Stores the texts for the infrared form as ten string properties, each backed by its own private
 * field and read or written without side effects. Chinese_fmInfraredForm fills it, taking every
 * value from the "fmInfraredForm" language group. A property and its template item are linked only
 * through the string literal passed in that filler.
 */
using Repository;

namespace ModelForUI.Infrared
{
    [UIModel]
    public class m_fmInfraredForm
    {
        private string formText;
        private string lblSendText;
        private string lblReciveText;
        private string chbAutoText;
        private string readOnlyReceiveText;
        private string readOnlySendText;
        private string sendReceiveText;
        private string stopText;
        private string powerFailedText;
        private string sendDataNotNullText;

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        public string lblSend
        {
            get { return lblSendText; }
            set { lblSendText = value; }
        }

        /// <summary>
        /// lblRecive is spelled this way here and in the filler's item code, and the template key
        /// has to use the same spelling.
        /// </summary>
        public string lblRecive
        {
            get { return lblReciveText; }
            set { lblReciveText = value; }
        }

        public string chbAuto
        {
            get { return chbAutoText; }
            set { chbAutoText = value; }
        }

        public string btn_ReadOnly_Receive
        {
            get { return readOnlyReceiveText; }
            set { readOnlyReceiveText = value; }
        }

        public string btn_ReadOnly_Send
        {
            get { return readOnlySendText; }
            set { readOnlySendText = value; }
        }

        public string btn_sendReceive
        {
            get { return sendReceiveText; }
            set { sendReceiveText = value; }
        }

        public string btn_Stop
        {
            get { return stopText; }
            set { stopText = value; }
        }

        public string msg_powerFailed
        {
            get { return powerFailedText; }
            set { powerFailedText = value; }
        }

        public string lblSendDataNotNull
        {
            get { return sendDataNotNullText; }
            set { sendDataNotNullText = value; }
        }
    }
}
