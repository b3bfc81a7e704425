/*
 * Static CangWei_Id and Name_Id strings, empty until set, read by FmPDserach on load.
 */
namespace SolvoRa.PublicClass
{
    class info
    {
        #region 字段
        public static string CangWei_Id = string.Empty;
        public static string Name_Id = string.Empty;
        #endregion
    }
}
