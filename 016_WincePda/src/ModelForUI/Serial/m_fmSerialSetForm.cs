/*
 * Holds the localized texts for the serial settings dialog; SerialSetForm.SetControlsLanguage
 * copies each property onto the matching title, label or button.
 */
using Repository;

namespace ModelForUI.Serial
{
    [UIModel]
    public class m_fmSerialSetForm
    {
        public string FormText { get; set; }
        public string lblBaud { get; set; }
        public string lblCheckBits { get; set; }
        public string lblDataBits { get; set; }
        public string lblStopBits { get; set; }
        public string btnOk { get; set; }
        public string btnCancel { get; set; }

        public m_fmSerialSetForm()
        {
        }
    }
}
