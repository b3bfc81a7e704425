namespace WincePda.UI.barcode
{
    /// <summary>
    /// 条码公共类
    /// </summary>
    public class CommonClass
    {
        /// <summary>
        /// 扫描键键值
        /// </summary>
        public static int pda_SCAN_KEY = 238;
    }
}
