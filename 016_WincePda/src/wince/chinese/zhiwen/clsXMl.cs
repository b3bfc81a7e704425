/*
 * Stores name/ID pairs as Item elements under the root of \windows\config.xml, with userName as
 * the first child and ID as the second. One static XmlDocument is shared, and every operation
 * reloads it from disk through GetRootNode. After reloading, an operation edits the document and
 * writes the whole file back with xmlSave. Lookups and deletes match children by position, so the
 * child order written by AddXmlNode must be kept. CreateXmlConfigFile starts a fresh file whose
 * Root holds only a language element.
 */
using System;
using System.Windows.Forms;
using System.Xml;

//保存并读取XML文档信息
namespace wince.chinese.zhiwen
{
    internal class clsXMl
    {
        static XmlDocument xmlDoc = new XmlDocument();
        public static string fileName = @"\windows\config.xml";

        const int barcode_1D = 0;
        const int barcode_2D = 1;
        const int iso14443A = 2;
        const int iso15693 = 3;
        const int iso125K = 4;
        const int gprsDemo = 5;
        const int gpsDemo = 6;
        const int wifiDemo = 7;
        const int blutooch = 8;
        const int keyboard = 9;
        const int backlight = 10;

        /// <summary>
        /// 读取xml文件内容
        /// </summary>
        /// <returns></returns>
        public static XmlNode GetRootNode()
        {
            // Reloading discards any unsaved in-memory edits. A missing or malformed file throws
            // here; GetName and both delete methods catch this, but AddXmlNode does not.
            xmlDoc.Load(fileName);//将xml文件中的内容存入xmlDoc对象,获取xml文件中的内容
            XmlNode root = xmlDoc.DocumentElement;//获取xml根节点

            return root;
        }

        /// <summary>
        /// 保存增加的xml内容
        /// </summary>
        public static void xmlSave()
        {
            // This writes the shared document, meaning whatever GetRootNode last loaded plus any
            // edits made since.
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// 删除xml结点内容
        /// </summary>
        /// <param name="nName"></param>
        public static void DeleteItem(string nName)
        {
            try
            {
                // Walks the children from last to first, so removing a node does not disturb the
                // ones still to be visited.
                XmlNodeList items = GetRootNode().ChildNodes;
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    XmlNode gmgc = items[i];
                    // Only Item elements are checked, so the language element is never removed.
                    // Every Item whose first child equals nName goes: two Items named "A" are both
                    // deleted.
                    if (gmgc.Name == "Item")
                    {
                        string s = gmgc.ChildNodes[0].InnerText;
                        if (s.ToString().Equals(nName))
                            gmgc.ParentNode.RemoveChild(gmgc);
                    }
                }
                xmlSave();
            }
            catch
            {
                

            }
            
        }

        //创建空的xml文档
        public static void CreateXmlConfigFile()
        {
            // Opening the writer overwrites any existing file and drops all Items.
            // Encoding.Default is the platform's default ANSI code page.
            XmlTextWriter w = new XmlTextWriter(fileName, System.Text.Encoding.Default);
            w.Formatting = Formatting.Indented;
            w.WriteStartDocument();
            w.WriteStartElement("Root");//根节点
            w.WriteStartElement("language");
            w.WriteString("dorvator");
            w.WriteEndElement();
            w.WriteEndElement();
            w.Close();
            w = null;
            GC.Collect();
        }
        /// <summary>
        /// 删除给定ID的Item
        /// </summary>
        /// <param name="id"></param>
        public static void removedItem(string id)
        {
            try
            {
                XmlNodeList items = GetRootNode().ChildNodes;
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    XmlNode gmgc = items[i];
                    if (gmgc.Name == "Item")
                    {
                        // IDs are matched on the second child, and every Item with this ID is
                        // removed. If an Item has no second child, the outer catch skips xmlSave,
                        // so none of the removals reach the file.
                        if (gmgc.ChildNodes[1].InnerText.ToString() == id)
                        {
                            try { gmgc.ParentNode.RemoveChild(gmgc); }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
                xmlSave();
            }
            catch
            { }

        }
        /// <summary>
        /// 通过ID 获取Item的名字
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetName(string id)
        {
            try
            {
                string strName = string.Empty;
                XmlNode root = GetRootNode();
                string nName = string.Empty;
                foreach (XmlNode gmgc in root.ChildNodes)
                {
                    switch (gmgc.Name)
                    {
                        case "Item":
                            // The loop does not stop at a match, so when several Items share an
                            // ID, the name of the last one is returned. With no match, the result
                            // is empty.
                            if (gmgc.ChildNodes[1].InnerText.ToString() == id)
                            {
                                nName = gmgc.ChildNodes[0].InnerText.ToString();
                            }
                            break;
                        default:
                            break;
                    }
                }
                return nName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 保存信息至xml文档
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public static void AddXmlNode(string name, string id)
        {
            // No duplicate check is made, so adding an ID twice creates two Items, and GetName
            // then returns the later name. The new elements are created from the document just
            // reloaded, so they can be appended to its root.
            XmlNode root = GetRootNode();
            XmlElement gmgc01 = xmlDoc.CreateElement("Item");
            XmlElement agent_no = xmlDoc.CreateElement("userName");
            agent_no.InnerText = name;
            gmgc01.AppendChild(agent_no);
            XmlElement inve_id = xmlDoc.CreateElement("ID");
            inve_id.InnerText = id;
            gmgc01.AppendChild(inve_id);
            root.AppendChild(gmgc01);
            xmlSave();
        }
    }
}
