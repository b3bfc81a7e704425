/*
 * Holds the display strings for a one-dimensional barcode demo form as six string properties, each
 * backed by a private field with no checks or conversion, so an unset property returns null. The
 * class carries Repository.UIModelAttribute. In TestCardForm, a model with the same attribute is
 * obtained through Repository.ModelAdapter.ToModel and its strings are assigned to control Text
 * properties.
 */
namespace ModelForUI.Auto.Barcode1D
{
    #region 非标自动化 - 1D条码特征量分析最小系统图UI模型

    /// <summary>
    /// .Auto.Barcode1D.fmBarcode1DDemo
    ///
    /// </summary>
    [Repository.UIModelAttribute()]
    public class m_fmBarcode1DDemo
    {
        #region Model
        /// <summary>
        /// Each backing field starts as null and is returned exactly as it was last set.
        /// </summary>
        private string _formtext;
        private string _lblcount;
        private string _lblscan;
        private string _lblsuccess;
        private string _textbox1_scanfialed;
        private string _lable_stop;
        /// <summary>
        /// 窗体标题
        /// </summary>
        public string FormText
        {
            set { _formtext = value; }
            get { return _formtext; }
        }
        /// <summary>
        /// 扫描次数标签
        /// </summary>
        public string lblCount
        {
            set { _lblcount = value; }
            get { return _lblcount; }
        }
        /// <summary>
        /// 扫描标签
        /// </summary>
        public string lblScan
        {
            set { _lblscan = value; }
            get { return _lblscan; }
        }
        /// <summary>
        /// 成功次数标签
        /// </summary>
        public string lblSuccess
        {
            set { _lblsuccess = value; }
            get { return _lblsuccess; }
        }
        /// <summary>
        /// TextBox1_扫描失败
        /// </summary>
        public string textBox1_ScanFialed
        {
            set { _textbox1_scanfialed = value; }
            get { return _textbox1_scanfialed; }
        }
        /// <summary>
        /// Lable_Stop
        /// </summary>
        public string lable_stop
        {
            set { _lable_stop = value; }
            get { return _lable_stop; }
        }
        #endregion Model

    }
    #endregion
}
