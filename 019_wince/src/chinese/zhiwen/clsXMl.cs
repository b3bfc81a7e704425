/*
 * Keeps a list of users in an XML file, each stored as an Item element with a userName child and
 * an ID child under the document root. All methods share one static XmlDocument. GetRootNode
 * reloads it from fileName on every call and discards any unsaved change, so each editing method
 * ends with xmlSave to write its change before the next load. CreateXmlConfigFile writes the
 * starting file, which the other methods need to exist.
 */
using System;
using System.Text;
using System.Xml;
namespace wince.chinese.zhiwen
{
    class clsXMl
    {
        private const int barcode_1D  = 0;
private const int barcode_2D  = 1 ;
private const int iso14443A  = 2 ;
private const int iso15693   = 3;
private const int iso125K    = 4; 

private const int gprsDemo   = 5 ;
private const int gpsDemo    = 6 ;
private const int wifiDemo   = 7; 
private const int blutooch   = 8 ;

private const int keyboard   = 9; 
private const int backlight  = 10;
        /// <summary>
        /// Shared by every method; its content is only as current as the last GetRootNode call.
        /// </summary>
        static XmlDocument xmlDoc = new XmlDocument();
        public static string fileName = @"\windows\config.xml";
        //获取xml中的根结点

        public static XmlNode GetRootNode()
        {
            //把xml文件加载到XmlDocument对象
            xmlDoc.Load(fileName);

            //获取xml文档的根节点
            XmlNode root = xmlDoc.DocumentElement;
            return root;
        }

        //保存xml文件，把修改持久化到本地
        public static void xmlSave()
        {
            xmlDoc.Save(fileName);
        }
    
        
        //删除某一项
        public static void  DeleteItem(string nName)
        {
            try
            {
                
                // Matches on the first child, the user name as written by AddXmlNode, so every
                // Item with that name is targeted; any error, including a missing file, is
                // swallowed without saving.
                XmlNode head = GetRootNode();
                XmlNode node;
                for (int k = head.ChildNodes.Count - 1; k >= 0; k--)
                {
                 XmlNode j = head.ChildNodes[k];
                 node = j;
                if (node.Name == "Item")
                {
                    if (j.ChildNodes[0].InnerText.ToString().Equals(nName))
                    {
                        node.ParentNode.RemoveChild(node);
                    }
                }
            }
                xmlSave();
            }
            catch
            {
                 
            }
        }

        /// <summary>
        /// 创建xml格式的配置文件
        /// </summary>
        public static void CreateXmlConfigFile()
        {
            // Creates or overwrites the file with a Root element that holds only a language
            // element; Item elements are added later by AddXmlNode.
            XmlTextWriter textWriter = new XmlTextWriter(fileName, Encoding.Default);
            textWriter.Formatting = Formatting.Indented;
            textWriter.WriteStartDocument();
            textWriter.WriteStartElement("Root");
            textWriter.WriteStartElement("language");
            textWriter.WriteString("dorvator");
            textWriter.WriteEndElement();


            
           
            textWriter.WriteEndElement();
            textWriter.Close();

            textWriter = null;
            GC.Collect();
        }



        /// <summary>
        ///  删除某一项
        /// </summary>
        /// <param name="id"></param>

        public static void removedItem(string id)
        {

            try
            {
                XmlNode head = GetRootNode();
                string str = string.Empty;
                XmlNode node;

                for (int k = head.ChildNodes.Count - 1; k >= 0; k--)
                {
                    XmlNode j = head.ChildNodes[k];
                    node = j;
                    if (node.Name == "Item")
                    {
                        // Matches on the second child, the ID; nodes other than Item, such as
                        // language, are skipped by the name check.
                        if (j.ChildNodes[1].InnerText.ToString() == id)
                        {
                            try
                            {
                                node.ParentNode.RemoveChild(node);
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                    }

                }

               
                // Runs only when loading and matching succeed, so a failed call leaves the file
                // as it was.
                xmlSave();
            }
            catch
            {
                 
            }
        }

        public static string GetName(string id)
        {
            try
            {
                string rName = string.Empty;
                XmlNode head = GetRootNode();
                string str = string.Empty;
                XmlNode node;

                foreach (XmlNode j in head.ChildNodes)
                {
                    node = j;
                    switch (node.Name)
                    {
                        case "Item":
                            // The loop does not stop at a match, so when two Items share an ID the
                            // name of the last one is returned; no match gives an empty string.
                            if (j.ChildNodes[1].InnerText.ToString() == id)
                            {
                                str = j.ChildNodes[0].InnerText.ToString();
                            }
                            break;
                    }
                }

                return str;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or an Item with fewer than two children,
                // also yields an empty string.
                return string.Empty;
            }

        }
        public static void AddXmlNode(string name,string id )
        {
            // Loads the current file first so the new Item is appended after the existing ones;
            // duplicate names or IDs are not checked, and the lookups rely on the child order of
            // userName then ID.
            XmlNode root = GetRootNode();
            XmlElement newElement;
            XmlElement childElement;
            XmlElement childElement2;




            newElement = xmlDoc.CreateElement("Item");
            childElement = xmlDoc.CreateElement("userName");
            childElement.InnerText=name;
            newElement.AppendChild(childElement);

            childElement2 = xmlDoc.CreateElement("ID");
            childElement2.InnerText=id;
            newElement.AppendChild(childElement2);

            root.AppendChild(newElement);
            xmlSave();
        }
    }
}
