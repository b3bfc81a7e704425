/*
 * Reads and rewrites the text of one child element under a named node in an XML file kept in the
 * executable's own directory. Both methods resolve the path the same way, load the whole document
 * and stop at the first direct child whose local name matches. Errors are reported by the return
 * value and are not thrown.
 */
using System;
using System.Xml;

namespace WincePda.Chinese
{
    public class XmlMng
    {
        static string GetPath(string fileName)
        {
            if (!fileName.StartsWith("\\"))
            {
                fileName = "\\" + fileName;

            }
            // The directory comes from the assembly's CodeBase, so a bare "AppConfig.xml" becomes
            // that directory followed by "\AppConfig.xml"; the prefix added above keeps the
            // separator from being lost.
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + fileName;
            return path;
        }
        //获取当前modelName
        public static string Get(string mainNodeName, string nodeName, string fileName)
        {
            try
            {
                string strModelName = string.Empty;

               
                XmlDocument doc = new XmlDocument();
                doc.Load(GetPath(fileName));
                XmlNode save = doc.SelectSingleNode(mainNodeName);
                foreach (XmlNode node in save.ChildNodes)
                {
                    if (node.LocalName == nodeName)
                    {
                        strModelName = node.InnerText;
                        break;
                    }
                }
                // Empty when the node exists but has no matching child; the catch below turns a
                // missing file or a missing node into null instead.
                return strModelName;
            }
            catch (Exception)
            {
                return null;
            }
           
        }

        //设置当前版本名
        public static bool Set(string newModelName, string nodeName, string mainNodeName,string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(GetPath(fileName));
                XmlNode save = doc.SelectSingleNode(mainNodeName);

                foreach (XmlNode node in save.ChildNodes)
                {
                    if (node.LocalName == nodeName)
                    {
                        node.InnerText = newModelName;
                        break;
                    }
                }
                // The file is saved even when no child matched, so it is then rewritten unchanged
                // and true is still returned.
                doc.Save(GetPath(fileName));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
           
        }
    }
}
