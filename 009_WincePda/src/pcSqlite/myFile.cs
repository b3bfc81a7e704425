using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace pcSqlite
{
    public class myFile
    {

        public static string testlog_at_csq = "";
        public static string testlog_connectStr = "";
        public static string testlog_at_gsv = "";

        public static bool SaveFile(string filepath, List<string> contentStr)
        {
            try
            {
                // FileMode.Create truncates an existing file, so the list replaces the whole
                // content, one line per item.
                FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
                for (int i = 0; i < contentStr.Count; i++)
                {
                    sw.WriteLine(contentStr[i]);
                }
                sw.Close();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Add_New_Note(string filePath, string conternStr)
        {
            try
            {
                // Appends the text as is, with no line break added.
                FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
                sw.Write(conternStr);
                sw.Close();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Add_New_Note_head(string filePath, string conternStr)
        {
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                fs.Seek(0, 0);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
                sw.Write(conternStr);
                sw.Close();
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Errors here are appended to \fileError.txt. If that write also fails, the
                // failure is ignored.
                Add_New_Note("\\fileError.txt", ex.ToString());
                return false;
            }
        }

        public static string ReadFile(string filepath)
        {
            try
            {
                // A missing file and an unreadable file both return an empty string, the same as
                // an empty file.
                if (!File.Exists(filepath))
                {
                    return string.Empty;
                }
                StreamReader sr = new StreamReader(filepath, System.Text.Encoding.Default);
                string returnStr = sr.ReadToEnd();
                sr.Close();
                return returnStr;

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static bool ReadFile(string filepath, ref List<string> fileContent)
        {
            try
            {
                if (!File.Exists(filepath))
                {
                    return false;
                }
                // The caller's list is replaced only when the file exists. On false, the caller's
                // list is left as it was.
                fileContent = new List<string>();
                StreamReader sr = new StreamReader(filepath, System.Text.Encoding.Default);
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

        public static bool deleteFile(string filepath)
        {
            try
            {
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                // A file that does not exist counts as a successful delete.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

}
