/*
 * Fills new model objects from language text files by reflection: each writable property receives
 * the text stored under its name in lines of the form name=value. The static path picks the
 * language folder from DeviceInfo's current language. It asks FileAdapter for the lines of the
 * file named after the model's full type name and decodes escape sequences. The instance path
 * takes its folder from an XML node and file given to the constructor and assigns values
 * unchanged. Either path can first let FileAdapter.init create files when IsCreateFile reports
 * true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using Repository.Helper;
using PDA_Common;

namespace Repository
{
    public class ModelAdapter
    {
        /// <summary>
        /// When FileAdapter yields no lines, new T() is returned with its defaults; otherwise every
        /// writable property is overwritten, and a name missing from the file gives an empty
        /// string.
        /// </summary>
        public static T ToModel<T>() where T : class, new()
        {
            T t = new T();

            //Model类型
            Type modelType = t.GetType();
            //该类型所处的程序集名
            string assemblyName = modelType.Assembly.GetName().Name;

            if (IsCreateFile())
                ToFile(modelType);

            string folder = GetFolder();
            FileAdapter fileAdapter = new FileAdapter();
            List<string> listStr = fileAdapter.ReadFile(modelType.FullName, folder);

            if (listStr == null || listStr.Count < 1)
                return t;

            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(modelType))
            {
                //属性只读，不处理
                if (prop.IsReadOnly)
                    continue;

                string str = String.Empty;
                // Only one decoding runs per value, checked in this order: a doubled backslash
                // becomes one, else backslash-r backslash-n becomes CRLF, else backslash-n alone
                // becomes CRLF. Example: C:\\Temp becomes C:\Temp, and a\nb becomes a, CRLF, b. A
                // value with both a doubled backslash and backslash-n only has its backslashes
                // collapsed.
                if (GetValue(prop.Name, listStr).Contains("\\\\"))
                    str = GetValue(prop.Name, listStr).Replace("\\\\", "\\");
                else if (GetValue(prop.Name, listStr).Contains("\\r\\n"))
                    str = GetValue(prop.Name, listStr).Replace("\\r\\n", "\r\n");
                else
                    str = GetValue(prop.Name, listStr).Replace("\\n", "\r\n");
                // SetValue is given a string, so every writable property of a model is expected to
                // be of type string.
                prop.SetValue(t, str);
            }

            return t;
        }


        /// <summary>
        /// Saves the table through FileAdapter.WriteFile into the same language folder that ToModel
        /// reads from.
        /// </summary>
        public static void WriteFile(string fileName, Hashtable data)
        {
            string folder = GetFolder();
            FileAdapter.WriteFile(folder, fileName, data);
        }

        #region private
        #region ToModel

        private static T ToModel<T>(string folder) where T : class, new()
        {
            if (IsCreateFile())
                ToFile(GetNamespace(), folder);

            // Normalizes the folder to start and end with a backslash; for example, Lang\En
            // becomes \Lang\En\.
            if (!folder.StartsWith("\\"))
                folder = "\\" + folder;
            if (!folder.EndsWith("\\"))
                folder += "\\";

            T t = new T();
            FileAdapter fileAdapter = new FileAdapter();
            Type modelType = t.GetType();
            List<string> listStr = fileAdapter.ReadFile(modelType.FullName, folder);

            // No escape decoding happens here, and when FileAdapter gives no list, GetValue
            // returns null, so each writable property is set to null.
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(modelType))
            {
                //属性只读，不处理
                if (prop.IsReadOnly)
                    continue;

                string str = String.Empty;
                str = GetValue(prop.Name, listStr);
                prop.SetValue(t, str);
            }

            return t;
        }

        /// <summary>
        /// Returns null for an empty key or a missing list, and an empty string when no line starts
        /// with the key followed by '='. Otherwise it returns the text after the first '=' of the
        /// first matching line.
        /// </summary>
        private static string GetValue(string key, List<string> listStr)
        {
            if (String.IsNullOrEmpty(key) || listStr == null)
                return null;

            string value = String.Empty;
            String[] data = null;

            foreach (String s in listStr)
            {
                // Splitting on every '=' also breaks values that contain '=', and the loop below
                // puts them back. Trace for title=a=b: the parts are title, a and b; i = 1 gives
                // a, and i = 2 appends =b, so the result is a=b. A line without '=' yields one
                // part and is skipped.
                data = s.Split('=');
                //'='分割
                if (data.Length > 1 && key == data[0])
                {
                    for (int i = 1; i < data.Length; i++)
                    {
                        if (i > 1 && 1 < data.Length - 1)
                        {
                            value = value + "=" + data[i];
                        }
                        else
                        {
                            value += data[i];
                        }
                    }
                    return value;
                }
            }

            return value;
        }
        #endregion

        #region ToFile
        /// <summary>
        /// The ToFile overloads differ only in where the namespace or type and the folder come from
        /// before they are handed to FileAdapter.init.
        /// </summary>
        private static void ToFile()
        {
            string folder = GetFolder();
            FileAdapter fileAdapter = new FileAdapter();

            fileAdapter.init(GetNamespace(), folder);
        }

        private static void ToFile(string _namespace)
        {
            string folder = GetFolder();
            FileAdapter fileAdapter = new FileAdapter();

            fileAdapter.init(_namespace, folder);
        }

        private static void ToFile(Type t)
        {
            string folder = GetFolder();
            FileAdapter fileAdapter = new FileAdapter();

            fileAdapter.init(t, folder);
        }

        private static void ToFile(string nameSpace, string folder)
        {
            FileAdapter fileAdapter = new FileAdapter();

            fileAdapter.init(nameSpace, folder);
        }

  
        #endregion

        #region Get Config XML File
        /// <summary>
        /// 是否创建文件
        /// </summary>
        /// <returns></returns>
        private static bool IsCreateFile()
        {
            bool result = false;
            string str = XMLMng.Get("AppSettings/LanguageCfg", "CreateFile", "AppCenterConfig.xml");
            try
            {
                result = false ;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        ///获取命名空间
        /// </summary>
        /// <returns></returns>
        private static string GetNamespace()
        {
            string str = XMLMng.Get("AppSettings/LanguageCfg", "UIModelNamespace", "AppCenterConfig.xml");
            return str;
        }

        /// <summary>
        /// 获取文件存放路径
        /// </summary>
        /// <returns></returns>
        private static string GetFolder()
        {
            string str = XMLMng.Get("AppSettings/LanguageCfg", "Language", "AppCenterConfig.xml");

            string strFolder = "\\Setting\\Language\\";

            // Only the device language decides the folder: CN01 gives \Setting\Language\Chs\, and
            // anything else gives \Setting\Language\En\.
            if (DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.CN01)
            {
                strFolder += "Chs\\";
            }
            else
            {
                strFolder += "En\\";
            }

            return strFolder;
        }

        /// <summary>
        /// 获取XML根节点存放路径
        /// </summary>
        /// <returns></returns>
        private static string GetMainFolder()
        {
            string str = XMLMng.Get("AppSettings/LanguageCfg", "Folder", "AppCenterConfig.xml");
            return str;
        }
        #endregion
        #endregion

        /// <summary>
        /// Node path and XML file name given to the constructor; every instance lookup of
        /// CreateFile, Language and Folder reads them.
        /// </summary>
        private string _mainNodeName = string.Empty;
        private string _xmlFileName = string.Empty;

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="mainNodeName">主节点名称</param>
        /// <param name="xmlFileName">资源文件名称</param>
        public ModelAdapter(string mainNodeName, string xmlFileName)
        {
            _mainNodeName = mainNodeName;
            _xmlFileName = xmlFileName;
        }

        private void ToFile_exp(string _namespace)
        {
            string folder = this.GetFolder(_mainNodeName, _xmlFileName);
            FileAdapter fileAdapter = new FileAdapter();

            fileAdapter.init(_namespace, folder);
        }

        /// <summary>
        /// 临时调用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T ToModel_exp<T>() where T : class, new()
        {
            T t = new T();

            //Model类型
            Type modelType = t.GetType();
            //该类型所处的程序集名
            string assemblyName = modelType.Assembly.GetName().Name;

            // The model's assembly name is passed to FileAdapter.init as the namespace.
            if (IsCreateFile(_mainNodeName, _xmlFileName))
                ToFile_exp(assemblyName);

            string folder = this.GetFolder(_mainNodeName, _xmlFileName);
            FileAdapter fileAdapter = new FileAdapter();
            List<string> listStr = fileAdapter.ReadFile(modelType.FullName, folder);

            // As in the private ToModel, values are assigned undecoded, and a missing file list
            // sets every writable property to null.
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(modelType))
            {
                //属性只读，不处理
                if (prop.IsReadOnly)
                    continue;

                string str = String.Empty;
                str = GetValue(prop.Name, listStr);
                prop.SetValue(t, str);
            }

            return t;
        }


        /// <summary>
        /// 检查是否创建文件
        /// </summary>
        /// <param name="mainNodeName"></param>
        /// <param name="xmlFileName"></param>
        /// <returns></returns>
        private bool IsCreateFile(string mainNodeName, string xmlFileName)
        {
            bool result = false;
            string str = XMLMng.Get(mainNodeName, "CreateFile", xmlFileName);
            try
            {
                // Boolean.Parse accepts true or false in any letter case; a missing or other value
                // throws, which is caught and leaves the result false.
                result = Boolean.Parse(str);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        ///获取命名空间
        /// </summary>
        /// <returns></returns>
        private string GetNamespace(string mainNodeName, string xmlFileName)
        {
            string str = XMLMng.Get(mainNodeName, "UIModelNamespace", xmlFileName);
            return str;
        }


        /// <summary>
        /// 获取UI文字值存放路径
        /// </summary>
        /// <param name="mainNodeName">主节点名称</param>
        /// <param name="xmlFileName">资源文件名称</param>
        /// <returns></returns>
        private string GetFolder(string mainNodeName, string xmlFileName)
        {
            string str = XMLMng.Get(mainNodeName, "Language", xmlFileName);

             // Used when the Language entry is empty or missing.
             string strFolder = "\\Configs\\Languages\\CHS\\";
             if (!string.IsNullOrEmpty(str))
             {
                 // Folder and Language are joined with no separator added, so Folder must end with
                 // a backslash: Res\Lang\ plus EN gives \Res\Lang\EN\, while Res plus EN gives
                 // \ResEN\.
                 strFolder = this.GetMainFolder(mainNodeName, xmlFileName) + str;
                 if (!strFolder.StartsWith("\\"))
                 {
                     strFolder = "\\" + strFolder;
                 }

                 if (!strFolder.EndsWith("\\"))
                 {
                     strFolder += "\\";
                 }
             }

            return strFolder;
        }

        /// <summary>
        /// 获取XML根节点存放路径,该根节点为程序集名
        /// </summary>
        /// <returns></returns>
        private string GetMainFolder(string mainNodeName, string xmlFileName)
        {
            string str = XMLMng.Get(mainNodeName, "Folder", xmlFileName);
            return str;
        }
    }
}
