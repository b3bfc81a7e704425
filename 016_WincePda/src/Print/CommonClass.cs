/*
 * Wraps native printer calls from DeviceAPI.dll and keeps print settings in PrintParameters.xml
 * beside the executing assembly. The public Printer_ methods pass straight through to the imports,
 * with Printer_open_serial turning a zero result into a message box and false. GetPrintParameters
 * and UpdatePrintParameters scan the direct children of the XML root for five named elements,
 * reading their text into a Hashtable or overwriting it from one. GetLanguageType sets the shared
 * languaeType field from the registry.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace Print
{
    public class CommonClass
    {
       
        public enum LanguageType
        {
            CN,
            EN,
            Unknown,
        }
        /// <summary>
        /// Computed once when the class is first used; both XML methods build the file path from
        /// it.
        /// </summary>
        public static string applicationPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Stays Unknown until GetLanguageType reads the registry successfully.
        /// </summary>
        public static LanguageType languaeType = LanguageType.Unknown;


        [DllImport("DeviceAPI.dll")]
        static extern bool printer_power_control(bool Switch);

        [DllImport("DeviceAPI.dll")]
        private static extern int printer_open_serial();

        [DllImport("DeviceAPI.dll")]
        private static extern bool printer_close_serial();

        [DllImport("DeviceAPI.dll")]
        private static extern int printer_send_data(byte[] sendBuffer, int leng);

        [DllImport("DeviceAPI.dll")]
        private static extern int printer_receive_data(byte[] receiveBuffer, int leng);

        public static bool Printer_power_control(bool Switch)
        {
            bool Result = false;

            Result = printer_power_control(Switch);

            return Result;
        }

        public static bool Printer_open_serial()
        {
            int iResult = 0;

            iResult = printer_open_serial();

            // The native open call signals failure with 0; any other value counts as success.
            if (iResult == 0)
            {
                MessageBox.Show("Open the serial failure!");
                return false;
            }

            return true;
        }

        public static bool Printer_close_serial()
        {
            bool Result = false;

            Result = printer_close_serial();

            return Result;
        }

        /// <summary>
        /// Passes the buffer and length to the native call and returns its result unchanged.
        /// </summary>
        public static int Printer_send_data(byte[] sendBuffer,int leng)
        {
            int iResult = printer_send_data(sendBuffer, leng);

            return iResult;
        }

        public static int Printer_receive_data(byte[] receiveBuffer, int leng)
        {
            int iResult = printer_receive_data(receiveBuffer, leng);
            
            return iResult;
        }

        /// <summary>
        /// 更新打印参数
        /// </summary>
        /// <param name="HT_PrintParameters"></param>
        public static void UpdatePrintParameters(Hashtable HT_PrintParameters)
        {
            // A null table or a missing file returns without touching anything; only keys present
            // with a non-null value overwrite their element, so a partial table leaves other
            // settings as they were.
            if (HT_PrintParameters == null) return;
            string appPath = applicationPath + "\\PrintParameters.xml";

            try
            {
                if (File.Exists(appPath))
                {
                    // 加载XML
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver stops the loader from fetching external DTDs or entities
                    // referenced by the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(appPath);

                    // 找到根节点
                    XmlElement root = xmlDoc.DocumentElement;

                    // Names are matched exactly and case-sensitively; unmatched elements are kept
                    // as they are when the document is saved.
                    foreach (XmlNode node1 in root.ChildNodes)
                    {
                        if (node1.Name.Equals("RowSpacing"))
                        {
                            if (HT_PrintParameters["RowSpacing"] != null) node1.InnerText = HT_PrintParameters["RowSpacing"].ToString();
                        }
                        if (node1.Name.Equals("RightMargins"))
                        {
                            if (HT_PrintParameters["RightMargins"] != null) node1.InnerText = HT_PrintParameters["RightMargins"].ToString();
                        }
                        if (node1.Name.Equals("LeftMargins"))
                        {
                            if (HT_PrintParameters["LeftMargins"] != null) node1.InnerText = HT_PrintParameters["LeftMargins"].ToString();
                        }
                        if (node1.Name.Equals("CharParameters"))
                        {
                            if (HT_PrintParameters["CharParameters"] != null) node1.InnerText = HT_PrintParameters["CharParameters"].ToString();
                        }
                        if (node1.Name.Equals("Gray"))
                        {
                            if (HT_PrintParameters["Gray"] != null) node1.InnerText = HT_PrintParameters["Gray"].ToString();
                        }
                    }

                    //保存
                    xmlDoc.Save(appPath);

                }
            }
            catch (Exception ex)
            {
                // Load, parse or save errors are shown and swallowed, so callers get no failure
                // signal.
                MessageBox.Show(ex.Message);
            }
        }

        public static Hashtable GetPrintParameters()
        {
            // Starts empty; a missing file or absent element leaves its key out, so a lookup
            // returns null.
            Hashtable HT_PrintParameters = new Hashtable();

            string appPath = applicationPath + "\\PrintParameters.xml";
            
            try
            {
                if (File.Exists(appPath))
                {
                    // 加载XML
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(appPath);

                    // 找到根节点
                    XmlElement root = xmlDoc.DocumentElement;

                    foreach (XmlNode node1 in root.ChildNodes)
                    {
                        if (node1.Name.Equals("RowSpacing"))
                        {
                            // Values are kept as the element text strings; nothing is parsed to
                            // numbers here.
                            HT_PrintParameters["RowSpacing"] = node1.InnerText;
                        }
                        if (node1.Name.Equals("RightMargins"))
                        {
                            HT_PrintParameters["RightMargins"] = node1.InnerText;
                        }
                        if (node1.Name.Equals("LeftMargins"))
                        {
                            HT_PrintParameters["LeftMargins"] = node1.InnerText;
                        }
                        if (node1.Name.Equals("CharParameters"))
                        {
                            HT_PrintParameters["CharParameters"] = node1.InnerText;
                        }
                        if (node1.Name.Equals("Gray"))
                        {
                            HT_PrintParameters["Gray"] = node1.InnerText;
                        }
                    }

                    //保存
                    xmlDoc.Save(appPath);

                }
            }
            catch(Exception)
            {
                // On any error a fixed message is shown and the partly filled table is still
                // returned.
                MessageBox.Show("找不到PrintParameters.xml文件");
            }

            return HT_PrintParameters;
        }

        public static void GetLanguageType()
        {
            try
            {
                // Registry.GetValue returns the default 0 when the value is absent, giving EN; a
                // missing key returns null and the int cast throws, as does a non-integer value,
                // and the empty catch leaves languaeType unchanged. Only 2052 selects CN.
                if ((int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0) == 2052)
                    languaeType = LanguageType.CN;
                else
                    languaeType = LanguageType.EN;
            }
            catch
            {
            }
        }
    }
}
