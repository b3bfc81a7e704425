/*
 * A plain holder of strings marked with UIModel, with no logic: a form title plus the texts for
 * txtHelp_main, txtHelp_s50, txtHelp_s70, txtHelp_ult, lblPage and btnNext.
 */
using Repository;

namespace ModelForUI.RFID_14443A
{
    [UIModel]
    public class m_fmHelpFormRFID
    {
        public string FormText { get; set; }



        public string txtHelp_main { get; set; }
        public string txtHelp_s50 { get; set; }
        public string txtHelp_s70 { get; set; }
        public string txtHelp_ult { get; set; }
        public string lblPage{ get; set; }
        public string btnNext{ get; set; }
    }
}
