/*
 * Fills a model object's writable properties from a per-type language text file whose location and
 * options come from an XML settings file. Each ToModel variant first reads CreateFile and, when it
 * parses as true, regenerates the key files through FileAdapter.init for the assembly named by
 * UIModelNamespace. It then reads the file named after the model's full type name from the folder
 * built from Folder and Language, and gives each property the string found under its name. The
 * static members read node AppSettings of LanguageCfg.xml; the instance members read the node and
 * file given to the constructor.
 */
using Repository.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Repository
{
    public class ModelAdapter
    {

        /// <summary>
        /// 得到模型数据 并创建语言文件
        /// </summary>
        /// <typeparam name="T">模型类型</typeparam>
        /// <returns></returns>
        public static T ToModel<T>()
            where T : class,new()
        {
            if (IsCreateFile())
            {
                ToFile();// 如果发现变化,重写文件
            }
            T t = new T();
            Type type = t.GetType();
            string folder = GetFolder();
            FileAdapter adapter = new FileAdapter();
            List<string> listStr = adapter.ReadFile(type.FullName, folder);
            // A missing or empty file returns the freshly built model with its default values
            // untouched.
            if (listStr == null || listStr.Count < 1)
            {
                return t;
            }

            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
            {
                if (p.IsReadOnly)
                {
                    continue;
                }
                string str = string.Empty;
                // GetValue returns an empty string for a key absent from the file, so such
                // properties are set to "" rather than left at their defaults; values are passed
                // as strings, with no conversion.
                str = GetValue(p.Name, listStr);
                p.SetValue(t, str);
            }

            return t;
        }

        /// <summary>
        /// 得到模型数据
        /// </summary>
        /// <typeparam name="T">模型类型</typeparam>
        /// <returns></returns>
        private static T ToModel<T>(string folder)
            where T : class,new()
        {
            if (IsCreateFile())
            {
                // Regeneration here uses the folder as passed, before the backslash normalisation
                // below.
                ToFile(GetNamespace(), folder);// 如果发现变化,重写文件
            }

            // The folder is wrapped in backslashes because FileAdapter joins it directly; for
            // example "Lang\CHS" becomes "\Lang\CHS\".
            if (!folder.StartsWith("\\"))
            {
                folder = "\\" + folder;
            }
            if (!folder.EndsWith("\\"))
            {
                folder = folder + "\\";
            }
            T t = new T();
            FileAdapter adapter = new FileAdapter();
            Type type = t.GetType();
            // No empty check follows: a missing file gives a null list, GetValue then returns
            // null, and every writable property is set to null.
            List<string> listStr = adapter.ReadFile(type.FullName, folder);
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
            {
                if (p.IsReadOnly)
                {
                    continue;
                }
                string str = string.Empty;
                str = GetValue(p.Name, listStr);
                p.SetValue(t, str);
            }

            return t;
        }

        /// <summary>
        /// 得到属性对应的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="listStr"></param>
        /// <returns></returns>
        private static string GetValue(string key, List<string> listStr)
        {
            if (string.IsNullOrEmpty(key) || listStr == null)
            {
                return null;
            }
            string strValue;
            strValue = string.Empty;
            string[] strs = null;
            // The first line whose text before the first '=' equals the key wins, and everything
            // after that '=' is returned. Lines without '=' are skipped, and no match gives an
            // empty string; for example key "Title" over "Title=Heading" returns "Heading".
            foreach (string item in listStr)
            {
                strs = item.Split(new char[] { '=' }, 2);
                if (strs.Length > 1 && key == strs[0])
                {
                    strValue += strs[1];
                    return strValue;
                }
            }
            return strValue;
        }

        /// <summary>
        /// 返回文件
        /// </summary>
        private static void ToFile()
        {
            string folder = GetFolder();
            FileAdapter adapter = new FileAdapter();
            adapter.init(GetNamespace(), folder);
        }

        private static void ToFile(string nameSpace, string folder)
        {
            FileAdapter adapter = new FileAdapter();
            adapter.init(nameSpace, folder);
        }

        /// <summary>
        /// 是否需要创建文件
        /// </summary>
        /// <returns></returns>
        private static bool IsCreateFile()
        {
            bool blCreateFile = false;
            // A missing file, node or element makes XMLMng.Get return null or an empty string,
            // bool.Parse then throws, and the empty catch turns that into false; only text that
            // parses as true, such as "True", turns on regeneration.
            string strCreateFile = XMLMng.Get("AppSettings", "CreateFile", "LanguageCfg.xml");
            try
            {
                blCreateFile = bool.Parse(strCreateFile);
            }
            catch
            {

            }
            return blCreateFile;
        }

        /// <summary>
        /// 获取模型命名空间
        /// </summary>
        /// <returns></returns>
        private static string GetNamespace()
        {
            string modelName = XMLMng.Get("AppSettings", "UIModelNamespace", "LanguageCfg.xml");
            return modelName;
        }

        /// <summary>
        /// 语言文件默认放置路径
        /// </summary>
        /// <returns></returns>
        private static string GetFolder()
        {

            string language = XMLMng.Get("AppSettings", "Language", "LanguageCfg.xml");
            // Without a Language setting the folder defaults to \Configs\Languages\ENG\; otherwise
            // it is Folder plus Language plus a backslash, so Folder "\Configs\Languages\" and
            // Language "CHS" give "\Configs\Languages\CHS\".
            string folderPath = @"\Configs\Languages\ENG\";
            if (!string.IsNullOrEmpty(language))
            {
                folderPath = GetMainFolder() + language + @"\";
            }

            return folderPath;
        }

        /// <summary>
        /// 文件主路径
        /// </summary>
        /// <returns></returns>
        private static string GetMainFolder()
        {

            string mainFolder = XMLMng.Get("AppSettings", "Folder", "LanguageCfg.xml");
            return mainFolder;
        }

        #region
        private string _mainNodeName = string.Empty;
        private string _xmlFileName = string.Empty;

        /// <summary>
        /// The node and file name stored here replace AppSettings and LanguageCfg.xml in every
        /// instance lookup.
        /// </summary>
        public ModelAdapter(string mainNodeName, string xmlFileName)
        {
            _mainNodeName = mainNodeName;
            _xmlFileName = xmlFileName;
        }

        private void ToFile_exp()
        {
            string folder = GetFolder(_mainNodeName, _xmlFileName);
            FileAdapter adapter = new FileAdapter();
            adapter.init(GetNamespace(_mainNodeName, _xmlFileName), folder);
        }
        public T ToModel_exp<T>()
            where T : class,new()
        {

            // Same flow as the static ToModel, but settings come from the constructor's node and
            // file, and a missing file reaches GetValue as a null list.
            if (IsCreateFile(_mainNodeName, _xmlFileName))
            {
                ToFile_exp();// 如果发现变化,重写文件
            }

            string folder = GetFolder(_mainNodeName, _xmlFileName);
            T t = new T();
            FileAdapter adapter = new FileAdapter();
            Type type = t.GetType();
            List<string> listStr = adapter.ReadFile(type.FullName, folder);
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
            {
                if (p.IsReadOnly)
                {
                    continue;
                }
                string str = string.Empty;
                str = GetValue(p.Name, listStr);
                p.SetValue(t, str);
            }

            return t;
        }

        private bool IsCreateFile(string mainNodeName, string xmlFileName)
        {
            bool blCreateFile = false;
            string strCreateFile = XMLMng.Get(mainNodeName, "CreateFile", xmlFileName);
            try
            {
                blCreateFile = bool.Parse(strCreateFile);
            }
            catch
            {

            }
            return blCreateFile;
        }

        private string GetNamespace(string mainNodeName, string xmlFileName)
        {
            string modelName = XMLMng.Get(mainNodeName, "UIModelNamespace", xmlFileName);
            return modelName;
        }

        private string GetFolder(string mainNodeName, string xmlFileName)
        {

            string language = XMLMng.Get(mainNodeName, "Language", xmlFileName);
            string folderPath = @"\Configs\Languages\ENG\";
            if (!string.IsNullOrEmpty(language))
            {
                folderPath = GetMainFolder(mainNodeName, xmlFileName) + language + @"\";
            }

            return folderPath;
        }

        private string GetMainFolder(string mainNodeName, string xmlFileName)
        {

            string mainFolder = XMLMng.Get(mainNodeName, "Folder", xmlFileName);
            return mainFolder;
        }
        #endregion
    }
}
