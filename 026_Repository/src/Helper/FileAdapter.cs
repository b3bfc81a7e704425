/*
 * Keeps per-type key=value text files in a folder beside the executing assembly. init reflects
 * over every type of a named assembly and writes a Name=Name line for each property into a file
 * named after the type's full name. WriteFile appends a line only when EqualRow finds no existing
 * line with the same key, so values already edited in a file survive regeneration. The ReadFile
 * overloads then look up one key, or return all non-empty lines, taking the text before the first
 * '=' as the key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;//反射命名空间
using System.ComponentModel;


namespace Repository.Helper
{
    /// <summary>
    /// 模型主文件
    /// </summary>
    class FileAdapter
    {

        /// <summary>
        /// 获取指定存放录
        /// </summary>
        private string GetFolder(string folderPath)
        {
            // The folder is appended to the assembly directory with no separator added, so it must
            // start with a backslash; for example directory C:\app and folder
            // "\Configs\Languages\ENG\" give C:\app\Configs\Languages\ENG\, which is created if
            // absent.
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            folderPath = strPath + folderPath;
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);//创建目录
            return folderPath;
        }

        /// <summary>
        /// 将信息写入文件
        /// </summary>
        /// <param name="fileName">指定文件名</param>
        /// <param name="info">写入信息</param>
        /// <param name="folder">存储文件夹</param>
        /// <param name="fileExtension">指定文件扩展名</param>
        private void WriteFile(string fileName, string info, string folder, string fileExtension)
        {

            string folderName = this.GetFolder(folder);
            // Folder, name and extension are joined directly, so the folder must end with a
            // separator and the extension must carry its dot.
            string path = folderName + fileName + fileExtension;
            if (!File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(info);
                sw.Close();
                fs.Close();
            }
            else
            {
                // When the file already exists, the line is appended only if no current line has
                // the same key, so a file holding "Title=Heading" ignores a new "Title=Title" and
                // keeps the edited value.
                bool blEqual = EqualRow(fileName, info, folder, fileExtension);
                if (!blEqual)
                {
                    FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(info);
                    sw.Close();
                    fs.Close();
                }
            }
        }


        /// <summary>
        /// 将信息写入文件
        /// </summary>
        /// <param name="fileName">指定文件名</param>
        /// <param name="info">写入信息</param>
        /// <param name="folder">存储文件夹</param>
        private void WriteFile(string fileName, string info, string folder)
        {
            // Same as the overload above, with the extension fixed to .txt; init writes through
            // this one.
            string fileExtension = ".txt";
            string folderName = this.GetFolder(folder);
            string path = folderName + fileName + fileExtension;
            if (!File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(info);
                sw.Close();
                fs.Close();
            }
            else
            {
                bool blEqual = EqualRow(fileName, info, folder);
                if (!blEqual)
                {
                    FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(info);
                    sw.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 判断文件中是否存在某一行
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="valOfApp">行值</param>
        /// <param name="folder">存储文件夹</param>
        /// <param name="fileExtension">指定文件扩展名</param>
        /// <returns></returns>
        private bool EqualRow(string fileName, string valOfApp, string folder, string fileExtension)
        {
            string folderName = this.GetFolder(folder);
            string path = folderName + fileName + fileExtension;

            string[] strApp;
            // Only the key part, the text before the first '=', is compared; a value with no '='
            // is compared whole.
            strApp = valOfApp.Split(new char[] { '=' });
            valOfApp = strApp[0];

            // Opened with FileMode.Open, so the file must exist; WriteFile calls this only after
            // checking that.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            // 从数据流中读取每一行，直到文件的最后一行  
            string strLine = string.Empty;
            string[] strs;
            while ((strLine = sr.ReadLine()) != null)
            {
                // Each line is cut to its own key the same way, so "Title=A" and "Title=B" count
                // as the same row.
                strs = strLine.Split(new char[] { '=' });
                strLine = strs[0];
                if (valOfApp == strLine)
                {
                    sr.Close();
                    fs.Close();
                    return true;
                }


            }
            sr.Close();
            fs.Close();
            return false;
        }





        /// <summary>
        /// 判断文件中是否存在某一行
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="valOfApp">行值</param>
        /// <param name="folder">存储文件夹</param>
        /// <returns></returns>
        private bool EqualRow(string fileName, string valOfApp, string folder)
        {
            // Same key match as the overload above, for .txt files.
            string fileExtension = ".txt";
            string folderName = this.GetFolder(folder);
            string path = folderName + fileName + fileExtension;

            string[] strApp;
            strApp = valOfApp.Split(new char[] { '=' });
            valOfApp = strApp[0];

            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            // 从数据流中读取每一行，直到文件的最后一行  
            string strLine = string.Empty;
            string[] strs;
            while ((strLine = sr.ReadLine()) != null)
            {
                strs = strLine.Split(new char[] { '=' });
                strLine = strs[0];
                if (valOfApp == strLine)
                {
                    sr.Close();
                    fs.Close();
                    return true;
                }


            }
            sr.Close();
            fs.Close();
            return false;
        }

        /// <summary>
        /// 读指定文件   
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="key">key</param>
        /// <param name="folder">存储文件夹</param>
        /// <param name="fileExtension">指定文件扩展名</param>
        /// <returns></returns>
        public string ReadFile(string fileName, string key, string folder, string fileExtension)
        {

            string folderName = this.GetFolder(folder);
            string path = folderName + fileName + fileExtension;


            // The file is opened without an existence check, so a missing file makes FileStream
            // throw, while a missing key returns an empty string.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
            // 从数据流中读取每一行，直到文件的最后一行  
            string strLine = string.Empty;
            string[] strs;
            while ((strLine = sr.ReadLine()) != null)
            {
                strs = strLine.Split(new char[] { '=' });
                strLine = strs[0];
                if (key == strLine)
                {
                    sr.Close();
                    fs.Close();
                    string strVal = string.Empty;
                    // Split cut the line at every '=', so the pieces after the key are rejoined
                    // with '='; for example "Url=a=b" returns "a=b".
                    for (int i = 1; i < strs.Length; i++)
                    {
                        strVal += (i > 1 ? "=" : "") + strs[i];
                    }
                    return strVal;
                }
            }
            sr.Close();
            fs.Close();
            return "";
        }

        /// <summary>
        /// 读指定文件   
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="key">key</param>
        /// <param name="folder">存储文件夹</param>
        /// <returns></returns>
        public string ReadFile(string fileName, string key, string folder)
        {
            string fileExtension = ".txt";
            string folderName = this.GetFolder(folder);
            string path = folderName + fileName + fileExtension;

            // A missing file is handled like a missing key and yields an empty string.
            if (!File.Exists(path))
            {
                return "";
            }
            else
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
                // 从数据流中读取每一行，直到文件的最后一行  
                string strLine = string.Empty;
                string[] strs;
                while ((strLine = sr.ReadLine()) != null)
                {
                    // Splitting into at most two parts keeps any further '=' inside the value,
                    // giving the same result as the rejoin loop above; a line with no '=' can
                    // still match as a key with an empty value.
                    strs = strLine.Split(new char[] { '=' }, 2);
                    strLine = strs[0];
                    if (key == strLine)
                    {
                        sr.Close();
                        fs.Close();
                        return strs.Length > 1 ? strs[1] : "";
                    }
                }
                sr.Close();
                fs.Close();
                return "";
            }
        }


        /// <summary>
        /// 读指定文件   
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="folder">存储文件夹</param>
        /// <returns></returns>
        public List<string> ReadFile(string fileName, string folder)
        {
            List<string> listStr = new List<string>();

            string fileExtension = ".txt";
            string folderName = this.GetFolder(folder);
            string path = folderName + fileName + fileExtension;
            // Returns null rather than an empty list when the file is absent.
            if (!File.Exists(path))
            {
                return null;
            }
            else
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
                // 从数据流中读取每一行，直到文件的最后一行  
                string strLine = string.Empty;
                while ((strLine = sr.ReadLine()) != null)
                {
                    // Blank lines are dropped, so the list holds only lines with content, in file
                    // order.
                    if (!string.IsNullOrEmpty(strLine))
                    {
                        listStr.Add(strLine);
                    }
                }

                sr.Close();
                fs.Close();
                return listStr;
            }
        }

        /// <summary>
        /// 初始化目录文件
        /// </summary>
        /// <param name="nameSpace">命名空间</param>
        public virtual void init(string nameSpace, string folder)
        {
            // Assembly.Load takes an assembly name, so the parameter must name a loadable
            // assembly; every type in it gets a file, whatever its role.
            Type[] types = Assembly.Load(nameSpace).GetTypes();//可以获取指定的类型
            for (int i = 0; i < types.Length; i++)
            {
                Type currType = types[i];
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(currType)) //循环获取类对象的属性  
                {
                    // Each property seeds a line whose value equals its name, for example
                    // "Title=Title"; WriteFile skips keys already present, so repeated init calls
                    // add only new properties.
                    string str = p.Name + "=" + p.Name;
                    this.WriteFile(currType.FullName, str, folder);
                }
            }
        }


    }
}
