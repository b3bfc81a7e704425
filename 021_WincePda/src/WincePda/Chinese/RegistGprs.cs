/*
 * Imports localized GPRS registry settings. It writes the matching embedded .reg text to
 * \Windows\gprs.reg, runs regedit silently on it, then deletes the file. GetResource picks the
 * text from the system's DefaultLCID, CreateFile writes it, and Regist runs the sequence.
 */
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using WincePda.Chinese.Properties;
namespace WincePda.Chinese
{
    class RegistGprs
    {
        static string path = @"\Windows\gprs.reg";
        private static void CreateFile(string source)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            //创建文件流  
            if (!File.Exists(path))
            {
                // Writes with Encoding.Default, so the file uses the device's default ANSI code
                // page. Dispose already closes the stream, so the following Close adds nothing.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                //将要写入的信息转换成字节。  
                byte[] bts = System.Text.Encoding.Default.GetBytes(source);
                //写入字节,设置执行位置  
                fs.Write(bts, 0, bts.Length);
                fs.Dispose();
                fs.Close();
            }
        }
        private static string GetResource()
        {
            // If the nls key is missing, GetValue returns null and the int cast throws. A missing
            // value under an existing key gives 0 and falls to English.
            int lcid = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0);
            string result = string.Empty;
            switch (lcid)
            {
                //简体
                case 2052:
                    result = Resources.gprs中文系统;
                    break;
                //繁体
                case 1028:
                    result = Resources.gprs_繁体;
                    break;
                //英文
                case 1033:
                    result = Resources.gprs_EN;
                    break;
                //俄个斯
                case 1049:
                    result = Resources.gprs_俄文;
                    break;
                //默认为英文
                default:
                    result = Resources.gprs_EN;
                    break;
            }
            return result;
        }
        public static void Regist()
        {
            CreateFile(GetResource());
            // Process.Start does not wait for regedit to finish, so the 500 ms sleep is the only
            // pause before the file is deleted.
            Process.Start(@"regedit.exe", string.Format(" -s \"{0}\"", path));
            Thread.Sleep(500);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
