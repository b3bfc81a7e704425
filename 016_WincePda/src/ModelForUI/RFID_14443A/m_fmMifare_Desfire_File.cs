/*
 * Holds the caption and message texts of a Windows Forms screen as plain string properties, one
 * per menu item, tab page, label, button, message, status text or combo entry. The class has no
 * methods or logic. Each value is whatever a caller last assigned, and any property never set
 * reads as null. Code that shows these texts gets no default or fallback from this class.
 */
using System.Windows.Forms;

namespace ModelForUI.RFID_14443A
{
    using Repository;
    /// <summary>
    /// Apart from this attribute, the class is a plain data holder, and the attribute adds no
    /// members of its own.
    /// </summary>
    [UIModel]
    public class m_fmMifare_Desfire_File
    {
        /// <summary>
        /// Every property has the same shape, an auto-implemented string with a public getter and
        /// setter, so a new kind of text is added by declaring one more property in this pattern.
        /// </summary>
        public string FormText { get; set; }
        public string menuDataFile { get; set; }
        public string menuValueFile { get; set; }
        public string tabPage5 { get; set; }
        public string tabPage6 { get; set; }
        public string tabPage9 { get; set; }
        public string lblSize { get; set; }
        public string lblFielNo { get; set; }
        public string lbl_C_Password { get; set; }
        public string btnAddStdFile { get; set; }
        public string lblRead { get; set; }
        public string lblWrite { get; set; }
        public string lblReadWrite { get; set; }
        public string lblUpdate { get; set; }
        public string lblByteSize { get; set; }
        public string lblStart { get; set; }
        public string lblWriteSize { get; set; }
        public string btnWriteStdFile { get; set; }
        public string btnRead { get; set; }
        public string btnClr { get; set; }
        public string lblPass { get; set; }
        public string btn_R { get; set; }
        public string btn_U { get; set; }
        public string lblLowest { get; set; }
        public string lblCurrent { get; set; }
        public string lblHighest { get; set; }
        public string lblRemainder { get; set; }
        public string lblvalues { get; set; }
        public string lbl_Chargeback { get; set; }
        public string btnGetValueFile { get; set; }
        public string btnCreditValueFile { get; set; }
        public string btnDebitValueFile { get; set; }
        /// <summary>
        /// From here the properties hold message and status texts rather than control captions.
        /// Several come in pairs that differ only by the suffix _S or _F, so a change to one member
        /// of a pair usually needs its partner checked too.
        /// </summary>
        public string Msg_FileNo { get; set; }
        public string Msg_SizeIsNumber { get; set; }
        public string statusBar1_Add_S { get; set; }
        public string statusBar1_Add_F { get; set; }
        public string Msg_NotData { get; set; }
        public string Msg_isNumber { get; set; }
        public string Msg_SetDataSize { get; set; }
        public string statusBar1_S { get; set; }
        public string statusBar1_F { get; set; }
        public string Msg_Hex { get; set; }
        public string statusBar_W_F { get; set; }
        public string statusBar_W_S { get; set; }
        public string statusBar1_P_F { get; set; }
        public string statusBar1_P_S { get; set; }
        public string statusBar1_U_S { get; set; }
        public string statusBar1_U_F { get; set; }
        public string Msg_MinIsNumber { get; set; }
        public string Msg_CurrentIsNumber { get; set; }
        public string Msg_MaxIsNumber { get; set; }
        /// <summary>
        /// These state texts follow the same _S and _F pairing, with a second numbered pair and a
        /// Chargeback pair further down.
        /// </summary>
        public string lbVState_S { get; set; }
        public string lbVState_F { get; set; }
        public string rwVstate_S { get; set; }
        public string rwVstate_F { get; set; }
        public string Msg_Values_Number { get; set; }
        public string Msg_Number { get; set; }
        public string rwVstate_S2 { get; set; }
        public string rwVstate_F2 { get; set; }
        public string rwVstate_Chargeback_S { get; set; }
        public string rwVstate_Chargeback_F { get; set; }
        /// <summary>
        /// The last two properties hold the texts for two choices of a communication setting, named
        /// DES and Transparent.
        /// </summary>
        public string cbCommSet_DES { get; set; }
        public string cbCommSet_Transparent { get; set; }
    }
}
