/*
 * Holds the localized texts for the serial window; SerialForm.SetControlsLanguage copies FormText,
 * the send and receive labels, the menu captions and llbSet onto its controls. Each property stays
 * null until something sets it.
 */
using Repository;

namespace ModelForUI.Serial
{
    [UIModel]
    public class m_fmSerialForm
    {
        public string FormText { get; set; }
        public string lblSend { get; set; }
        public string btnSend { get; set; }
        public string lblRec { get; set; }
        public string menuOpen { get; set; }
        public string menuClose { get; set; }
        public string menuSet { get; set; }
        public string menuClearSend { get; set; }
        public string menuClearReceive { get; set; }
        public string llbSet { get; set; }
        public string Stu_OpenSuccess { get; set; }
        public string Stu_CloseSuccess { get; set; }

        public m_fmSerialForm()
        {
        }
    }
}
