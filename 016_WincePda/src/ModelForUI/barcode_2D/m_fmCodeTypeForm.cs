/*
 * Holds plain string properties, marked with the UIModel attribute, that supply the text for a
 * form's title, a check box, three buttons, two messages and a tip.
 */
using Repository;

namespace ModelForUI.barcode_2D
{
    [UIModel]
    public class m_fmCodeTypeForm
    {
        public string FormText { get; set; }
        public string chkAll { get; set; }
        public string btnStandard { get; set; }
        public string btnCancel { get; set; }
        public string btnOK { get; set; }
        public string Msg_Enable_Composite_CC_AB { get; set; }
        public string Msg_StandardSetting { get; set; }
        public string Tips { get; set; }
    }
}
