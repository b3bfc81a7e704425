namespace ModelForUI.Print
{
    using Repository;


    /// <summary>
    /// fmPrintForm_页面上的元素
    /// </summary>
    [UIModel]
    public class m_fmPrintForm
    {

        /// <summary>标题</summary>
        public string FormText { get; set; }
        /// <summary>行</summary>
        public string lblRow { get; set; }
        /// <summary>右</summary>
        public string lblRight { get; set; }
        /// <summary>备注</summary>
        public string lblNote { get; set; }
        /// <summary>灰度</summary>
        public string lblGray { get; set; }
        /// <summary>左</summary>
        public string lblLeft { get; set; }
        /// <summary>斜体</summary>
        public string chk_Italics { get; set; }
        /// <summary>粗体</summary>
        public string chk_Bold { get; set; }
        /// <summary>高倍</summary>
        public string chk_height { get; set; }
        /// <summary>宽倍</summary>
        public string chk_width { get; set; }
        /// <summary>归零</summary>
        public string btn_Reset { get; set; }
        /// <summary>保存</summary>
        public string btnSave { get; set; }
        /// <summary>打印类型</summary>
        public string lblPrintType { get; set; }
        /// <summary>状态</summary>
        public string lblStatus_1 { get; set; }
        /// <summary>打印</summary>
        public string btnPrint { get; set; }
        /// <summary>停止</summary>
        public string btn_Stop { get; set; }
        /// <summary>条码：类型</summary>
        public string lblBarcodeType { get; set; }
        /// <summary>条码：内容</summary>
        public string lblBarcodeData { get; set; }
        /// <summary>选择文件</summary>
        public string btn_File { get; set; }
        /// <summary>选择图片</summary>
        public string btn_Img { get; set; }
        /// <summary>ComboBoxItem：文字</summary>
        public string cmbType_Str { get; set; }
        /// <summary>ComboBoxItem：图片</summary>
        public string cmbType_Img { get; set; }
        /// <summary>ComboBoxItem：条码</summary>
        public string cmbType_Barcode { get; set; }
        /// <summary>lblStatus_Normal</summary>
        public string lblStatus_Normal { get; set; }
        /// <summary>lblStatus_Overpressure</summary>
        public string lblStatus_Overpressure { get; set; }
        /// <summary>lblStatus_Overheating</summary>
        public string lblStatus_Overheating { get; set; }
        /// <summary>lblStatus_OutOfPaper</summary>
        public string lblStatus_OutOfPaper { get; set; }
        /// <summary>Msg_BarcodeNotNull</summary>
        public string Msg_BarcodeNotNull { get; set; }
        /// <summary>Msg_UPC_A_Length11</summary>
        public string Msg_UPC_A_Length11 { get; set; }
        /// <summary>Msg_UPC_A_IsNum</summary>
        public string Msg_UPC_A_IsNum { get; set; }
        /// <summary>Msg_UPC_E_Length6</summary>
        public string Msg_UPC_E_Length6 { get; set; }
        /// <summary>Msg_UPC_E_IsNum</summary>
        public string Msg_UPC_E_IsNum { get; set; }
        /// <summary>Msg_JAN13_Length12</summary>
        public string Msg_JAN13_Length12 { get; set; }
        /// <summary>Msg_JAN13_IsNum</summary>
        public string Msg_JAN13_IsNum { get; set; }
        /// <summary>Msg_JAN8_Length7</summary>
        public string Msg_JAN8_Length7 { get; set; }
        /// <summary>Msg_JAN8_IsNum</summary>
        public string Msg_JAN8_IsNum { get; set; }
        /// <summary>Msg_Code39LengNot0</summary>
        public string Msg_Code39LengNot0 { get; set; }
        /// <summary>Msg_Code39_</summary>
        public string Msg_Code39_ { get; set; }
        /// <summary>lblMessage_CPU_A</summary>
        public string lblMessage_CPU_A { get; set; }
        /// <summary>lblMessage_CPU_E</summary>
        public string lblMessage_CPU_E { get; set; }
        /// <summary>lblMessage_JAN13</summary>
        public string lblMessage_JAN13 { get; set; }
        /// <summary>lblMessage_JAN8</summary>
        public string lblMessage_JAN8 { get; set; }
        /// <summary>lblMessage_CODE39</summary>
        public string lblMessage_CODE39 { get; set; }
    }
}
