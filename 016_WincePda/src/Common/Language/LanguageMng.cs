/*
 * Language texts for LngCommon: group "fmX" is the language file of model m_fmX in the language
 * folder (LanguageCfg.xml Folder + language, e.g. Configs\Languages\ENG\ModelForUI.RFID_14443A.
 * m_fmCPUTest.txt), item codes are its Prop=Value keys.
 */
using System;
using System.IO;
using System.Text;

namespace Common.Language
{
    /// <summary>
    /// 语言管理
    /// </summary>
    public class LanguageMng
    {
        /// <summary>
        /// 取出语言 language 中组 groupName 的项目 itemCode，以 args 格式化；未取得时返回 ""
        /// </summary>
        public static string GetInfo(string language, string groupName, string itemCode, params string[] args)
        {
            try
            {
                string folder = PDA_Common.SystemHelper.getCurPath() + Common.DataCfg.XmlMng.Get("Folder") + language;
                string[] files = Directory.GetFiles(folder, "*.m_" + groupName + ".txt");
                if (files.Length == 0)
                    return "";
                foreach (string line in File.ReadAllLines(files[0], Encoding.UTF8))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && line.Substring(0, i).Trim() == itemCode)
                        return string.Format(line.Substring(i + 1), args);
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
