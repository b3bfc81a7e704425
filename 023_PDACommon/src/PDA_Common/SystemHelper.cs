/*
 * Gives the folder of the running assembly and tells whether a key code is Escape.
 */
using System.IO;
using System.Reflection;

namespace PDA_Common
{
    /// <summary>
    /// 系统辅助
    /// </summary>
    public class SystemHelper
    {
        /// <summary>
        /// 程序所在目录
        /// </summary>
        public static string getCurPath()
        {
            // GetExecutingAssembly is the assembly holding this code, so the result is this
            // library's folder.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// 是否为关闭窗体的按键(Esc)
        /// </summary>
        public static bool isClose(int keyValue)
        {
            return keyValue == (int)System.Windows.Forms.Keys.Escape;
        }
    }
}
