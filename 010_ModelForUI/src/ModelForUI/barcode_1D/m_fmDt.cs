/*
 * Holds three display strings for a form: its caption, the text of one column header and a
 * txtPleaseSelect prompt. Each is a plain settable property that reads null until assigned.
 */
namespace ModelForUI.barcode_1D
{
    public class m_fmDt
    {
        private string _FormText;
        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }

        private string _columnHeader1;
        public string columnHeader1
        {
            get { return _columnHeader1; }
            set { _columnHeader1 = value; }
        }

        private string _txtPleaseSelect;
        public string txtPleaseSelect
        {
            get { return _txtPleaseSelect; }
            set { _txtPleaseSelect = value; }
        }
    }
}
