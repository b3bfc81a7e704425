/*
 * Holds a form caption and a btnModify caption as plain settable strings that read null until
 * assigned.
 */
namespace ModelForUI.barcode_1D
{
    public class m_fmNumcs
    {
        private string _FormText;
        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }

        private string _btnModify;
        public string btnModify
        {
            get { return _btnModify; }
            set { _btnModify = value; }
        }
    }
}
