/*
 * A plain holder of settable string properties, one per piece of form text, tagged with
 * Repository.UIModelAttribute. It contains no logic, so each value is only what a caller assigns,
 * and any property never assigned stays null.
 */
namespace ModelForUI.LF
{
    [Repository.UIModelAttribute()]
    public class m_fmFormEM4305
    {
        public string FormText { get; set; }
        public string lblType { get; set; }
        public string rdo_Read { get; set; }
        public string rdo_Write { get; set; }
        public string lblPage { get; set; }
        public string lblNote_WriteSuccess { get; set; }
        public string lblNote_WriteFialed { get; set; }
        public string lblNote_ReadFialed { get; set; }
        public string lblNote_ReadSuccess { get; set; }
        public string Msg_Number { get; set; }
        public string Msg_Leng8 { get; set; }
        public string Msg_Page { get; set; }
        public string Msg_Leng0_31 { get; set; }
        public string txtNote_Write { get; set; }
        public string txtNote_Read { get; set; }
    }
}
