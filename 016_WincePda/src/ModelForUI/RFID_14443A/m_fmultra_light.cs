/*
 * Holds the localized texts for the Ultralight tag read and write screen as string properties,
 * which ModelAdapter.ToModel fills in the same way as for the other UI models. They cover the
 * title, the read and write buttons, the labels and the result messages.
 */
using System.Windows.Forms;
using Repository;
using PDA_Controls;

namespace ModelForUI.RFID_14443A
{
    [UIModel]
    public class m_fmultra_light
    {

        //窗体
        public string FormText
        { get; set; }

        //读
        public string btnUltRead
        { get; set; }

        public string btnRead
        { get; set; }

        public string btnUltWrite
        { get; set; }

        //写
        public string lblWrite
        { get; set; }

        public string lblHex
        { get; set; }

        //提示
        public string lblNote_Tips
        { get; set; }

        /// <summary>
        /// The txt_ properties hold result texts for reads and writes.
        /// </summary>
        public string txt_LableType
        { get; set; }

        public string txt_ReadFailed
        { get; set; }

        public string Msg_inputDataNull
        { get; set; }

        public string txt_WriteSuccess
        { get; set; }

        public string txt_WriteFailed
        { get; set; }

        public string txt_Hex
        { get; set; }

        public string txt_Data
        { get; set; }

    public string txtReadFaile { get; set; }
    }
}
