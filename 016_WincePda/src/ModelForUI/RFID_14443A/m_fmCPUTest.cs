/*
 * Holds sixteen display strings for the CPU test form as plain accessor pairs over private fields,
 * one field per property. Chinese_fmCPUTest creates the object and assigns every property from the
 * "fmCPUTest" group. The class keeps no other state and does not format or validate the text.
 */
using Repository;

namespace ModelForUI.RFID_14443A
{
    [UIModel]
    public class m_fmCPUTest
    {
        private string formText;
        private string chbCText;
        private string lblIntervalText;
        private string lblMsText;
        private string lblSendText;
        private string lbllReceiveText;
        private string btnSendText;
        private string getCpuAFailedText;
        private string ratsErrorText;
        private string cpuBInitializeFailedText;
        private string commandErrorText;
        private string sendNotNullText;
        private string hexText;
        private string btnCardWakeText;
        private string cpuCardIdText;
        /// <summary>
        /// The field is declared after the card fields, but the filler assigns it right after
        /// btn_Send; the order does not matter because each setter is independent.
        /// </summary>
        private string btnSendStopText;

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        public string chbC
        {
            get { return chbCText; }
            set { chbCText = value; }
        }

        public string lblInterval
        {
            get { return lblIntervalText; }
            set { lblIntervalText = value; }
        }

        public string lblMs
        {
            get { return lblMsText; }
            set { lblMsText = value; }
        }

        public string lblSend
        {
            get { return lblSendText; }
            set { lblSendText = value; }
        }

        /// <summary>
        /// lbllReceive, with its doubled l, is also the item code string the filler passes, so the
        /// property name, that literal and the template must stay in step.
        /// </summary>
        public string lbllReceive
        {
            get { return lbllReceiveText; }
            set { lbllReceiveText = value; }
        }

        public string btn_Send
        {
            get { return btnSendText; }
            set { btnSendText = value; }
        }

        public string txtMsg_GetCPUAFailed
        {
            get { return getCpuAFailedText; }
            set { getCpuAFailedText = value; }
        }

        public string txtMsg_RATSError
        {
            get { return ratsErrorText; }
            set { ratsErrorText = value; }
        }

        public string txtMsg_CPU_B_initialize_F
        {
            get { return cpuBInitializeFailedText; }
            set { cpuBInitializeFailedText = value; }
        }

        /// <summary>
        /// Cammand is spelled the same way in the item code, while the backing field
        /// commandErrorText spells it differently; that difference matters only inside this class.
        /// </summary>
        public string txtMsg_Cammand_Error
        {
            get { return commandErrorText; }
            set { commandErrorText = value; }
        }

        public string Msg_SendNotNull
        {
            get { return sendNotNullText; }
            set { sendNotNullText = value; }
        }

        public string Msg_Hex
        {
            get { return hexText; }
            set { hexText = value; }
        }

        public string btnCardWake
        {
            get { return btnCardWakeText; }
            set { btnCardWakeText = value; }
        }

        public string CPU_CardID
        {
            get { return cpuCardIdText; }
            set { cpuCardIdText = value; }
        }

        public string btn_Send_Stop
        {
            get { return btnSendStopText; }
            set { btnSendStopText = value; }
        }
    }
}
