/*
 * Reads and writes the text of a named child element under a named node of an XML file beside the
 * executing assembly. Get and Set both resolve the path through GetPath and swallow every
 * exception, reporting failure as a null or false result.
 */
using System;
using System.IO;
using System.Reflection;//反射命名空间
using System.Xml;
namespace Repository.Helper
{

    /// <summary>
    /// c#操作XML增删改查,读取XML文件内容
    /// </summary>
    class XMLMng
    {
        //返回文件在当前程序下的路径，加文件名
        private static string GetPath(string fileName)
        {
            // A leading backslash is added when missing, so "LanguageCfg.xml" becomes the assembly
            // directory plus "\LanguageCfg.xml".
            if (!fileName.StartsWith("\\"))
            {
                fileName = "\\" + fileName;
            }
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + fileName;
            return strPath;
        }


        /// <summary>
        ///读取节点值
        /// </summary>
        /// <param name="mainNodeName">主节点名</param>
        /// <param name="nodeName">二级节点名</param>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static string Get(string mainNodeName, string nodeName, string fileName)
        {
            try
            {
                string strReturn = string.Empty;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(GetPath(fileName));
                // SelectSingleNode treats the name as an XPath evaluated from the document, so
                // "AppSettings" matches a root element of that name; if nothing matches, xn is
                // null and the loop throws, which the catch turns into null.
                XmlNode xn = xmlDoc.SelectSingleNode(mainNodeName);
                foreach (XmlNode subNode in xn.ChildNodes)
                {
                    if (subNode.LocalName == nodeName)
                    {
                        strReturn = subNode.InnerText;
                        break;
                    }
                }
                // An empty string means the main node was found but had no child with that local
                // name.
                return strReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }


        ///<summary>
        /// 在给定的XML文件中替换一个统计项的名字
        /// </summary>
        /// <param name="newModelName">节点新值</param>
        /// <param name="nodeName">节点Name</param>
        /// <param name="mainNodeName">主节点名</param>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static bool Set(string newModelName, string nodeName, string mainNodeName, string fileName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(GetPath(fileName));
                XmlNode xn = xmlDoc.SelectSingleNode(mainNodeName);
                foreach (XmlNode subNode in xn.ChildNodes)
                {
                    if (subNode.LocalName == nodeName)
                    {
                        subNode.InnerText = newModelName;
                        break;
                    }
                }

                // The file is saved even when no child matched, so true only means that loading
                // and saving succeeded.
                xmlDoc.Save(GetPath(fileName));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
