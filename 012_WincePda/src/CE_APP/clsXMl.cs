/*
 * Writes and extends a small XML file of menu modules beside the program. CreateXmlConfigFile
 * starts a new Root that holds only a language element. AddXmlNode loads that file into the shared
 * static document, appends an Item with Caption, Function and ImageIndex, and saves it. Loading is
 * the first step of AddXmlNode, so the file must already exist.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using PDA_Common;

namespace CE_APP
{
    /// <summary>
    /// 应用中心功能模块配置文件：Root 下 language 及每个模块一个 Item（Caption、Function、ImageIndex）。
    /// FormSet / HardwareSetForm 写入，FmMenu 读出。
    /// </summary>
    public class clsXMl
    {
        /// <summary>
        /// Shared by all calls; every GetRootNode reloads it from the file, replacing whatever it
        /// held before.
        /// </summary>
        static XmlDocument xmlDoc = new XmlDocument();
        public static string fileName = Path.Combine(SystemHelper.getCurPath(), "AppCenter.xml");

        //获取xml中的根结点
        public static XmlNode GetRootNode()
        {
            xmlDoc.Load(fileName);
            return xmlDoc.DocumentElement;
        }

        /// <summary>
        /// 创建xml格式的配置文件
        /// </summary>
        public static void CreateXmlConfigFile(string language)
        {
            // Opening the writer on this path replaces any existing file, which drops all earlier
            // Item entries.
            XmlTextWriter textWriter = new XmlTextWriter(fileName, Encoding.UTF8);
            textWriter.Formatting = Formatting.Indented;
            textWriter.WriteStartDocument();
            textWriter.WriteStartElement("Root");
            textWriter.WriteElementString("language", language);
            textWriter.WriteEndElement();
            textWriter.Close();
        }

        /// <summary>
        /// 添加功能模块：名称、fm_function、fm_imageIndex
        /// </summary>
        public static void AddXmlNode(string caption, string function, int imageIndex)
        {
            XmlNode root = GetRootNode();
            XmlElement item = xmlDoc.CreateElement("Item");
            item.AppendChild(xmlDoc.CreateElement("Caption")).InnerText = caption;
            item.AppendChild(xmlDoc.CreateElement("Function")).InnerText = function;
            item.AppendChild(xmlDoc.CreateElement("ImageIndex")).InnerText = imageIndex.ToString();
            root.AppendChild(item);
            xmlDoc.Save(fileName);
        }
    }
}
