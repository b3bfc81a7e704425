/*
 * Keeps a history of Bluetooth devices in data.xml, next to the executing assembly.
 * InitializeConfig loads each Device element into DevicesRecord, keyed by address with the name as
 * value. AddCurrentRecord collects devices seen in this session into CurrentRecord. SaveDeviecs
 * rewrites the whole file from both dictionaries. Loading and saving share one static XmlDocument
 * and run under the mutex lock. If the file cannot be read, InitializeConfig replaces it with an
 * empty Devices root.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.IO;

namespace WincePda.Chinese.BluetoothManager
{
    /// <summary>
    /// 此工具类可以帮助我们对XML文件的创建、插入、删除。
    /// </summary>
    public class XmlUtility
    {
        /// <summary>
        /// 记录XML操作的锁
        /// </summary>
        private static object mutex = new object();
        /// <summary>
        /// 配置文件中的数据
        /// </summary>
        private static XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// XML文件名称
        /// </summary>
        private static string fileName = String.Format("{0}\\data.xml", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString()));
        /// <summary>
        /// 用于在加载数据后保存XML中数据的对象
        /// </summary>
        private static Dictionary<string, string> devicesRecord = new Dictionary<string, string>();
        /// <summary>
        /// 从XML中加载的设备列表
        /// </summary>
        public static Dictionary<string, string> DevicesRecord
        {
            get { return devicesRecord; }
            set { devicesRecord = value; }
        }
        /// <summary>
        /// 当前设备记录。
        /// 蓝牙扫描活动要即时刻不停顿将扫描到的结果记录于-此对象。
        /// </summary>
        internal static Dictionary<string, string> CurrentRecord = new Dictionary<string, string>();

        //初始化XML结构文件---Xml头部
        const string iniXml = "<Devices>\r\n                                        </Devices>";
        private XmlUtility()
        {
            if (!File.Exists(fileName))
            {
                File.Create(fileName);
            }
        }
        /// <summary>
        /// 初始化XML配置文件，以便能够将配置的印象值读入系统。
        /// </summary>
        public static void InitializeConfig()
        {
            lock (mutex)
            {
                try
                {
                    // On first run, an empty Devices root is written so the Load below has a file
                    // to parse.
                    if (!File.Exists(fileName))
                    {
                        xmlDoc.LoadXml(iniXml);
                        xmlDoc.Save(fileName);
                    }
                    xmlDoc.Load(fileName);
                    DevicesRecord.Clear();
                    XmlNode root = xmlDoc.DocumentElement;
                    foreach (XmlNode item in root.ChildNodes)
                    {
                        // Children are read by position: Name at index 0 and Address at index 1,
                        // the order SaveDeviecs writes them. A repeated address makes Add throw,
                        // which sends control to the catch.
                        DevicesRecord.Add(item.ChildNodes[1].InnerText, item.ChildNodes[0].InnerText);
                    }
                }
                catch (Exception)
                {
                    // Any failure, such as bad XML, a Device with too few children or a duplicate
                    // address, replaces the file with the empty skeleton. Entries added to
                    // DevicesRecord before the failure stay in memory.
                    File.Delete(fileName);
                    xmlDoc.LoadXml(iniXml);
                    xmlDoc.Save(fileName);
                }
            }
        }
        /// <summary>
        /// 保存扫描到的设备到XML
        /// </summary>
        public static void SaveDeviecs()
        {
            lock (mutex)
            {
                try
                {
                    {
                        //删除旧的文件，创建新的文件
                        File.Delete(fileName);
                        // The file is rebuilt from the history as it stands now (deletions
                        // included) plus the devices used in this session.
                        xmlDoc.LoadXml(iniXml);
                        xmlDoc.Save(fileName);//建立配置文件框架
                        //然后开始写入节点数据
                        xmlDoc.Load(fileName);
                        XmlNode root = xmlDoc.DocumentElement;
                        // The copy leaves DevicesRecord unchanged. Where both dictionaries hold
                        // the same address, the history entry wins: history A→"P1" with session
                        // A→"P2" writes "P1".
                        Dictionary<string, string> all = new Dictionary<string, string>(DevicesRecord);
                        foreach (var item in CurrentRecord)
                            if (!all.ContainsKey(item.Key)) all.Add(item.Key, item.Value);
                        foreach (var item in all)
                        {
                            // Name is appended before Address so InitializeConfig can read the
                            // children back by index.
                            XmlElement gmgc01 = xmlDoc.CreateElement("Device");
                            XmlElement agent_no = xmlDoc.CreateElement("Name");
                            XmlElement inve_id = xmlDoc.CreateElement("Address");
                            agent_no.InnerText = item.Value;
                            inve_id.InnerText = item.Key;
                            gmgc01.AppendChild(agent_no);
                            gmgc01.AppendChild(inve_id);
                            root.AppendChild(gmgc01);
                        }
                        //保存新写入的节点数据
                        xmlDoc.Save(fileName);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 临时保存扫描到的设备到适当的容器。
        /// </summary>
        /// <param name="bluetoothName">蓝牙设备名字</param>
        /// <param name="bluetoothAdrress">蓝牙设备地址</param>
        public static void AddCurrentRecord(string bluetoothName, string bluetoothAdrress)
        {
            try
            {
                // The first sighting of an address wins, and later names for the same address are
                // ignored.
                if (CurrentRecord != null && !CurrentRecord.ContainsKey(bluetoothAdrress))
                {
                    CurrentRecord.Add(bluetoothAdrress, bluetoothName);
                }
            }
            catch
            {
            }
        }
    }

}
