/*
 * Holds the display text for a Bluetooth print form, one string property per label, button,
 * message or template choice, and is marked with Repository.UIModel.
 */
namespace ModelForUI.Bluetooth
{
    [Repository.UIModel]
    public class m_fmFrmPrintBT
    {
        public string FormText { get; set; }
        public string lblTemplates { get; set; }
        public string lblName { get; set; }
        public string lblAddress { get; set; }
        public string lblStatus { get; set; }
        /// <summary>
        /// These are two alternative texts for the status label, one for each connection state.
        /// lblStatus_Conncted is spelled this way in its name, and code that refers to it must use
        /// that spelling.
        /// </summary>
        public string lblStatus_NotConnected { get; set; }
        public string lblStatus_Conncted { get; set; }
        public string btnOpenFile { get; set; }
        public string btnPrint { get; set; }
        public string lblPrompted { get; set; }
        public string btnConn { get; set; }
        public string txtContent { get; set; }
        public string Msg_PleaseConnect { get; set; }
        public string Msg_Reconnect { get; set; }
        public string Msg_PrintFailed { get; set; }
        public string Msg_tips { get; set; }
        public string Msg_released { get; set; }
        public string Msg_ConnctingBT { get; set; }
        /// <summary>
        /// Three entries for a template selector, numbered 1 to 3.
        /// </summary>
        public string cbxTemplate_1 { get; set; }
        public string cbxTemplate_2 { get; set; }
        public string cbxTemplate_3 { get; set; }
    }
}
