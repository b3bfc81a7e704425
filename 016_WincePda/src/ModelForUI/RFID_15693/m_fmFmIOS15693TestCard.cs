namespace ModelForUI.RFID_15693
{
    using Repository;


    /// <summary>
    /// fmFmIOS15693TestCard_页面上的元素
    /// </summary>
    [UIModel]
    public class m_fmFmIOS15693TestCard
    {
        /// <summary>fmIOS15693TestCard</summary>
        public string FormText { get; set; }
        /// <summary>连续读取</summary>
        public string chbMul { get; set; }
        /// <summary>耗时</summary>
        public string lbl_span { get; set; }
        /// <summary>毫秒</summary>
        public string lbl_msecond { get; set; }
        /// <summary>总数</summary>
        public string lbl_total { get; set; }
        /// <summary>成功数量</summary>
        public string lbl_success { get; set; }
        /// <summary>帮助</summary>
        public string linkLabel_help { get; set; }
        /// <summary>更多(B)</summary>
        public string linkLabel_more { get; set; }
        /// <summary>读卡(&R)</summary>
        public string menuReadWrite { get; set; }
        /// <summary>保存(&S)</summary>
        public string menuSave { get; set; }
        /// <summary>清空表(&C)</summary>
        public string menuClear { get; set; }
        /// <summary>读卡失败</summary>
        public string textBoxRes_ScanFailed { get; set; }
        /// <summary>正在连续读卡，按返回键退出</summary>
        public string Msg_Continuous { get; set; }
        /// <summary>温馨提示</summary>
        public string Msg_Tips { get; set; }
        /// <summary>保存失败</summary>
        public string Msg_SaveFailed { get; set; }
        /// <summary>保存成功</summary>
        public string Msg_SaveSuccess { get; set; }
        /// <summary>无数据(&M)</summary>
        public string Msg_DataNull { get; set; }
    }
}
