using Repository;

namespace ModelForUI.RFID_14443A
{
    /// <summary>
    /// 此分类对应的界面名： WincePda.Chinese.ISO14443A.HF14443A_ID_Set
    /// </summary>
    [UIModel]
    public class m_fmHF14443A_ID_Set
    {
        public string FormText { get; set; }

        /// <summary>
        /// 卡号倒序显示
        /// </summary>
        public string chbReverse { get; set; }

        /// <summary>
        /// 确定
        /// </summary>
        public string btnOK { get; set; }
    }
}
