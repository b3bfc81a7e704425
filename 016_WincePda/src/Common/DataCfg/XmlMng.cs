/*
 * Reads the language settings (LanguageCfg.xml beside the program: AppSettings/Language and
 * AppSettings/Folder, the file the ModelForUI texts use too) for LngCommon.
 */
using System;
using System.Xml;

namespace Common.DataCfg
{
    /// <summary>
    /// 配置文件读取
    /// </summary>
    public class XmlMng
    {
        /// <summary>
        /// 读取 LanguageCfg.xml 中 AppSettings 下的节点值，读不到时返回 ""
        /// </summary>
        public static string Get(string nodeName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(PDA_Common.SystemHelper.getCurPath() + "\\LanguageCfg.xml");
                XmlNode node = xmlDoc.SelectSingleNode("AppSettings/" + nodeName);
                return node == null ? "" : node.InnerText;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 读取配置信息到 cfg；读不到语言时 info 为出错提示
        /// </summary>
        public static void ReadCfgInfo(ref SettingCfgData cfg, ref string info)
        {
            cfg.Language = Get("Language");
            if (cfg.Language == "")
            {
                info = "读取语言配置失败";
            }
        }
    }
}
