/*
 * A string-only class marked with UIModel, with no logic or defaults: it carries a form title,
 * captions for a checkbox, labels and links, message texts, and menu item captions.
 */
using Repository;

namespace ModelForUI.RFID_14443A
{
    [UIModel]
    public class m_fmTestCardForm
    {
        public string FormText { get; set; }




        public string chbContinuous { get; set; }
        public string lblInterval{ get; set; }
        public string lblMs{ get; set; }
        public string lblCount{ get; set; }
        public string lblSuccess{ get; set; }
        public string llb_help{ get; set; }
        public string llb_more{ get; set; }
        public string txt_Type{ get; set; }
        public string txt_ReadFailed { get; set; }
        /// <summary>
        /// The Msg_ properties hold message texts, not control captions; like every property here,
        /// each stays null until it is assigned.
        /// </summary>
        public string Msg_Continuous { get; set; }
        public string Msg_Tips{ get; set; }
        public string Msg_SaveFailed{ get; set; }
        public string Msg_DataSaveSuccess{ get; set; }
        public string Msg_DataNull{ get; set; }
        /// <summary>
        /// The menu properties each hold the caption for one menu entry.
        /// </summary>
        public string menuMifareOne{ get; set; }
        public string menuUltralight{ get; set; }
        public string menuDome{ get; set; }
        public string menuIDset{ get; set; }
        public string menuSave{ get; set; }
        public string menuClear{ get; set; }
        public string menuCPU { get; set; }
        public string menuDesfire { get; set; }
    }
}
