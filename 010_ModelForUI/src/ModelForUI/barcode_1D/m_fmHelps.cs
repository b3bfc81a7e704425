/*
 * Holds two display strings, a form caption and a txtDescription text, as plain settable
 * properties with no defaults.
 */
namespace ModelForUI.barcode_1D
{
    public class m_fmHelps
    {
        private string _FormText;
        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }

        private string _txtDescription;
        public string txtDescription
        {
            get { return _txtDescription; }
            set { _txtDescription = value; }
        }
    }
}
