/*
 * Singleton logger that appends timestamped lines to one file per day in a Log folder beside the
 * executing assembly. A static lock serialises writers.
 */
using System;
using System.IO;
using System.Reflection;

namespace DorvaTor.Utility
{
    /// <summary>
    /// 日志：每天一个文件，写在程序目录下的 Log 文件夹（Log\yyyy-MM-dd.log）
    /// </summary>
    public class LogManager
    {
        private static LogManager instance = new LogManager();
        private static object mutex = new object();
        private string folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Log");

        private LogManager() { }

        public static LogManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        public void WriteExceptionLog(string remark, Exception ex)
        {
            Write(string.Format("{0}\r\n{1}", remark, ex));
        }

        /// <summary>
        /// 记录说明
        /// </summary>
        public void WriteRemarkLog(string remark)
        {
            Write(remark);
        }

        private void Write(string text)
        {
            lock (mutex)
            {
                // Does nothing if the folder exists, and recreates it if it was deleted.
                Directory.CreateDirectory(folder);
                // A call at 09:05:12 appends "[09:05:12] text" plus CRLF to that day's
                // yyyy-MM-dd.log. The date and the time come from two separate DateTime.Now reads.
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    string.Format("[{0}] {1}\r\n", DateTime.Now.ToString("HH:mm:ss"), text));
            }
        }
    }
}
