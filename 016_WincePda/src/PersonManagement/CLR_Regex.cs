using System.Text.RegularExpressions;

namespace PersonManagement
{
  /// <summary>
  /// 输入校验(正则表达式)
  /// </summary>
  public class CLR_Regex
  {
    /// <summary>
    /// 是否全为十六进制字符(空串不是)
    /// </summary>
    public static bool isHex(string str)
    {
      return Regex.IsMatch(str, "^[0-9A-Fa-f]+$");
    }

    /// <summary>
    /// 是否全为数字(空串不是)
    /// </summary>
    public static bool isNumber(string str)
    {
      return Regex.IsMatch(str, "^[0-9]+$");
    }
  }
}
