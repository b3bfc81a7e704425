/*
 * Holds four display strings for a form: its caption, txtNote, btnSubmit and Msg_1. Each is a
 * plain settable property with no default value and no validation, so it reads null until a caller
 * assigns it.
 */
namespace ModelForUI.barcode_1D
{
    public class m_fmTel
    {
        private string _FormText;
        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }
        private string _txtNote;
        public string txtNote
        {
            get { return _txtNote; }
            set { _txtNote = value; }
        }
        private string _btnSubmit;
        public string btnSubmit
        {
            get { return _btnSubmit; }
            set { _btnSubmit = value; }
        }
        private string _Msg_1;
        public string Msg_1
        {
            get { return _Msg_1; }
            set { _Msg_1 = value; }
        }
    }
}
