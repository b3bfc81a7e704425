/*
 * Offers static helpers for text files in the folder SystemHelper.getCurPath returns: writing
 * text, a timestamped log, and a record file of opened modules. The record path is fixed when the
 * type is first used. WriteOpenModule adds one line per Module, ReadOpenModule searches those
 * lines, and DeleteOpenModule rewrites the file without the matching ones. Writes go through
 * WriterFile, which hides failures.
 */
using System;
using System.Text;
using System.IO;

namespace PDA_Common
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    public class FileManage
    {
        //定义打开模块临时文件存放路径
        static string module_path = SystemHelper.getCurPath() + "\\OpenModule.txt";

        #region 文件读写操作
        /// <summary>
        /// 文件写入
        /// <param name="path">路径</param>
        /// <param name="data">待写入数据</param>
        /// </summary>
        public static void WriterFile(string path, string data, bool appdend)
        {
            // Any exception from opening or writing is swallowed; appdend true adds to the end or
            // creates the file, and false replaces its content.
            try
            {
                StreamWriter sw = new StreamWriter(path, appdend);
                sw.Write(data);
                sw.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>空串</returns>
        public static string ReadFile(string path)
        {
            // Nothing is read: the file is only opened and closed, so a missing path still throws,
            // and the result is always an empty string.
            StreamReader sr = new StreamReader(path);
            sr.Close();
            return string.Empty;
        }
        #endregion

        #region 日志记录
        public static void WriterPdaLog(string log)
        {
            string filename = SystemHelper.getCurPath() + "\\AppCenter_log.txt";
            // One line per entry: local time in 24-hour form, two spaces, the message, then CRLF.
            string f_msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + log + "\r\n";
            WriterFile(filename, f_msg, true);
        }
        #endregion
      
        #region 模块打开情况监控

        /** 功能模块类型*****/
        public enum Module
        {
            /// <summary>
            /// Records store member names, not numbers, so renaming a member stops old records from
            /// matching, while reordering members does not.
            /// </summary>
            Unknown,            //未知模块
            RFID_14443A,        //14443A
            RFID_15693,         //15693
            RFID_UHF,           //UHF
            RFID_LF,            //LF
            Barcode_1D,         //1D
            Barcode_2D,         //2D
            Barcode_2D_S,       //2D_S8
            RFID_14443B,        //14443B
            ALL,                //所有模块
            
        }
        /**
         * 写入打开模块项
         * */
        public static void WriteOpenModule(Module m)
        {
            string strEvent = "[AppCenter]" + m + "\r\n";
            WriterFile(module_path, strEvent,true);
        }
        /**
         * 读取并判断是否打开模块
         * */
        public static bool ReadOpenModule(Module m)
        {
            if (File.Exists(module_path))
            {
                //打开文件读取
                StreamReader read = new StreamReader(module_path);
                while (!read.EndOfStream)
                {
                    string line = read.ReadLine();
                    // Both checks are case-sensitive substring tests anywhere in the line; since
                    // Barcode_2D is contained in Barcode_2D_S, asking for Barcode_2D also matches
                    // Barcode_2D_S lines.
                    if (line.Contains("CE") && line.Contains(m.ToString()))
                    {
                        read.Close();
                        return true;
                    }
                }
                read.Close();
            }
            return false;
        }
        /**
         * 删除指定模块项
         * */
        public static void DeleteOpenModule(Module m)
        {
            if (File.Exists(module_path))
            {
                StringBuilder sb = new StringBuilder();
                //打开文件读取
                StreamReader read = new StreamReader(module_path);
                while (!read.EndOfStream)
                {
                    string line = read.ReadLine();
                    //删除所有AppCenter记录项
                    if (m == Module.ALL)
                    {
                        // ALL drops every line containing "AppCenter", whatever module it names.
                        if (!line.Contains("AppCenter"))
                        {
                            sb.Append(line + "\r\n");
                        }
                    }
                    else
                    {
                        if (!(line.Contains("AppCenter") && line.Contains(m.ToString())))
                        {
                            sb.Append(line + "\r\n");
                        }
                    }
                }
                // Closed before WriterFile reopens the same path to overwrite it with the kept
                // lines, each ending in CRLF.
                read.Close();
                //重新写入
                WriterFile(module_path, sb.ToString(),false);
            }

        }
        /**
         *删除记录文件
       **/
        public static void DeleteFile()
        {
            if (File.Exists(module_path))
            {
                try
                {
                    File.Delete(module_path);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
