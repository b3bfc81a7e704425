/*
 * Validates strings character by character. Both checks return false for null or empty text and
 * stop at the first rejected character.
 */
namespace PDA_Common
{
    /// <summary>
    /// 输入数据校验
    /// </summary>
    public class CheckData
    {
        /// <summary>
        /// 是否全为十六进制字符
        /// </summary>
        public static bool isHex(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            foreach (char c in str)
            {
                // Accepts 0-9, a-f and A-F, so mixed case passes.
                if (!System.Uri.IsHexDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 是否全为数字
        /// </summary>
        public static bool IsNumber(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            foreach (char c in str)
            {
                // Only ASCII digits pass; "-1", "1.5" and full-width digits all fail.
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }
    }
}
