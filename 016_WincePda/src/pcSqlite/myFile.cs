/*
 * Static text-file helpers for records and exports. Every method uses Encoding.Default and catches
 * any exception, reporting it as false or an empty string instead of throwing, so callers must
 * check the return value. The writers differ by file mode: Create makes the file or truncates it,
 * and Append makes it if missing and then writes at its end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace pcSqlite
{
    public partial class myFile
    {

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="filepath">路径(c://*.xls;*.txt).xls.txt</param>
        /// <param name="contentStr">内容（Card；结果）</param>
        /// <returns></returns>
        public static bool SaveFile(string filepath, List<string> contentStr)
        {
            // Each string is followed by a line break, so an empty list gives an empty file and a
            // list of two strings gives two lines.
            try
            {

                //保存数据文件
                using (FileStream fileStream = new FileStream(@filepath, FileMode.Create, FileAccess.Write))
                using (StreamWriter write = new StreamWriter(fileStream, Encoding.Default))
                {
                    for (int i = 0; i < contentStr.Count; i++)
                    {
                        write.WriteLine(contentStr[i]);
                    }
                }

                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }

        //保存批量测试数据
        public static string SaveTestData(string dirPath, string contern)
        {
            // Returns the path that was written, or "" when creating the folder or writing the
            // file fails.
            try
            {
                string allDir = @"\Flash Disk\Data Record\" + dirPath;
                if (!Directory.Exists(allDir))
                {
                    Directory.CreateDirectory(allDir);
                }


                // Names the file by minute plus Environment.TickCount, so two saves within the
                // same minute still get different names unless the tick count repeats, e.g.
                // <yyyy_MM_dd_HH_mm>_123456.txt under \Flash Disk\Data Record\<dirPath>.
                string filePath = allDir + "\\" + string.Format("{0}_{1}.txt", DateTime.Now.ToString("yyyy_MM_dd_HH_mm"), Environment.TickCount);
                if (myFile.SaveData(filePath, contern))
                {
                    return filePath;
                }
                else return "";
            }
            catch (Exception)
            {

                return "";
            }
        }

        /// <summary>
        /// For Test 测试数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="conternStr"></param>
        /// <returns></returns>
        public static bool SaveData(string filePath, string conternStr)
        {
            try
            {

                //保存数据文件
                using (FileStream fileStream = new FileStream(@filePath, FileMode.Create, FileAccess.Write))
                using (StreamWriter write = new StreamWriter(fileStream, Encoding.Default))
                {
                    // Writes the text as given, with no trailing line break; FileMode.Create has
                    // already discarded any earlier content.
                    write.Write(conternStr);
                }

                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// 写盘点导出文件(整个内容一次写入，覆盖原文件)
        /// </summary>
        public static bool SaveFileCheck(string filePath, string conternStr)
        {
            // Same behaviour as SaveData: the whole string replaces the file's content in one
            // write.
            try
            {
                using (FileStream fileStream = new FileStream(@filePath, FileMode.Create, FileAccess.Write))
                using (StreamWriter write = new StreamWriter(fileStream, Encoding.Default))
                {
                    write.Write(conternStr);
                }

                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// 追加写入文件，若没有，则自动创建
        /// </summary>
        /// <param name="filePath">此文件夹若不存在，要创建</param>
        /// <param name="conternStr">内容以string形式输入</param>
        /// <returns></returns>
        public static bool Add_New_Note(string filePath, string conternStr)
        {
            try
            {
                //保存数据文件
                using (FileStream fileStream = new FileStream(@filePath, FileMode.Append, FileAccess.Write))
                using (StreamWriter write = new StreamWriter(fileStream, Encoding.Default))
                {
                    // No separator is added, so two calls with "ab" and then "cd" leave "abcd" in
                    // the file.
                    write.Write(conternStr);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 添加到头 写文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="conternStr"></param>
        /// <returns></returns>
        public static bool Add_New_Note_head(string filePath, string conternStr)
        {
            try
            {
                //保存数据文件
                using (FileStream fileStream = new FileStream(@filePath, FileMode.Append, FileAccess.Write))
                {
                    fileStream.Seek(0, SeekOrigin.Begin);

                    using (StreamWriter write = new StreamWriter(fileStream, Encoding.Default))
                    {
                        write.Write(conternStr);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Logs the full exception text to \fileError.txt through Add_New_Note, which
                // itself never throws, so this path always ends by returning false.
                myFile.Add_New_Note(@"\fileError.txt",ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="filepath">路径(c://*.xls;*.txt).xls.txt</param>
        /// <returns></returns>
        public static string ReadFile(string filepath)
        {
            try
            {
                // A missing file, an empty file and a read error all give string.Empty, so callers
                // cannot tell them apart.
                if (!File.Exists(@filepath))
                {
                    return string.Empty;
                }

                //读取数据文件
                StreamReader readFile = new StreamReader(@filepath, Encoding.Default);
                string readContainer = readFile.ReadToEnd();

                readFile.Close();
                return readContainer;
            }
            catch (Exception)
            {

                return string.Empty;
            }

        }

        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="filepath">路径(c://*.xls;*.txt).xls.txt</param>
        /// <param name="fileContent">内容（按行）</param>
        /// <returns></returns>
        public static bool ReadFile(string filepath, ref List<string> fileContent)
        {

            try
            {
                if (!File.Exists(@filepath))
                {
                    return false;
                }
                // The caller's list is replaced only after the existence check, so a missing file
                // leaves it untouched; an error part way through returns false with the lines read
                // so far.
                fileContent = new List<string>();

                //读取数据文件
                StreamReader sr = new StreamReader(@filepath, Encoding.Default);

                while (!sr.EndOfStream)
                {
                    fileContent.Add(sr.ReadLine());
                }

                sr.Close();
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filepath"></param>
        public static bool deleteFile(string filepath)
        {
            try
            {
                // Also returns true when the file was already absent, so true means the file no
                // longer exists rather than that something was deleted.
                if (File.Exists(@filepath))
                {
                    File.Delete(@filepath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }


    }
}
