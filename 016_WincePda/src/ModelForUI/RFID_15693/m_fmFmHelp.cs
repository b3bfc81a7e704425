/*
 * Holds a form title and a help text as two plain string properties, each backed by its own
 * private field.
 */
using Repository;

namespace ModelForUI.RFID_15693
{
    [UIModel]
    public class m_fmFmHelp
    {
        private string sm;

        public string FormText
        {
            get { return sm; }
            set { sm = value; }
        }

        private string sn;

        public string txtHelp
        {
            get { return sn; }
            set { sn = value; }
        }
    }
}
