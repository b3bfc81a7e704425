/*
 * Keeps one string in person.bin. WriteBin replaces the whole file on each call, so only the
 * latest string survives, and ReadBin reads it back.
 */
using System.IO;
using System.Text;

namespace PersonManagement
{
  /// <summary>
  /// 最近一次写卡的人员信息(姓名&amp;性别&amp;身份证&amp;电话&amp;户籍),保存在程序目录的 person.bin
  /// </summary>
  public class FileClass
  {
    static string path = Path.Combine(PDA_Common.SystemHelper.getCurPath(), "person.bin");

    public static void WriteBin(string content)
    {
      using (BinaryWriter bw = new BinaryWriter(File.Create(path), Encoding.UTF8))
      {
        bw.Write(content);
      }
    }

    /// <summary>
    /// 没有保存过时返回空串
    /// </summary>
    public static string ReadBin()
    {
      if (!File.Exists(path))
        return "";
      using (BinaryReader br = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
      {
        // ReadString expects the length prefix that BinaryWriter.Write(string) puts first, so it
        // can only read a file written by WriteBin.
        return br.ReadString();
      }
    }
  }
}
