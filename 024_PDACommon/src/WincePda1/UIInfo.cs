/*
 * Sets a public two-way UI language flag from the registry's default locale ID, and callers must
 * call GetLanguageType before reading it. The texts of a screen are read by GetControlName from
 * the language's text file of its module (UIInfo\EN\<module>.txt or UIInfo\CN\<module>.txt beside
 * the program: [form] sections of key=value lines) and looked up through ControlName[key, form].
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.Win32;

namespace WincePda
{
    public class UIInfo
    {
        public enum LanguageType
        {
            CN,
            EN,
            Unknown
        }

        public enum PDADeviceType
        {
            C5000,
            C3000,
            C2000,
            C5050,
            Unknown
        }

        /// <summary>
        /// Stays Unknown until GetLanguageType succeeds.
        /// </summary>
        public static LanguageType languaeType = LanguageType.Unknown;

        /// <summary>
        /// Stays Unknown until GetDeviceType is called.
        /// </summary>
        public static PDADeviceType pdaDeviceType = PDADeviceType.Unknown;

        public static void GetLanguageType()
        {
            try
            {
                int i = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0);
                // Only 2052 gives CN. Any other ID, including the missing-value default 0, gives
                // EN.
                if (i == 2052) languaeType = LanguageType.CN;
                else
                    languaeType = LanguageType.EN;
            }
            catch { };
        }

        public static void GetDeviceType()
        {
            pdaDeviceType = GetPDADeviceType();
        }

        /// <summary>
        /// 机型：注册表 ProductType
        /// </summary>
        public static PDADeviceType GetPDADeviceType()
        {
            string name = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");
            switch ((name ?? "C5").ToUpper())
            {
                case "C3": return PDADeviceType.C3000;
                case "C2": return PDADeviceType.C2000;
                case "C55": return PDADeviceType.C5050;
                default: return PDADeviceType.C5000;
            }
        }

        private static Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// 读取模块中窗体的控件文本
        /// </summary>
        public static void GetControlName(string module, string form)
        {
            if (languaeType == LanguageType.Unknown)
                GetLanguageType();
            string file = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\UIInfo\\"
                + (languaeType == LanguageType.CN ? "CN" : "EN") + "\\" + module + ".txt";
            if (!File.Exists(file))
                return;
            string section = string.Empty;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string l = line.Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    section = l.Substring(1, l.Length - 2);
                else if (section == form && l.IndexOf('=') > 0)
                    texts[form + "/" + l.Substring(0, l.IndexOf('='))] = l.Substring(l.IndexOf('=') + 1).Replace("\\r\\n", "\r\n");
            }
        }

        /// <summary>
        /// 控件文本：controlName[key, form]
        /// </summary>
        public class ControlName
        {
            public string this[string key, string form]
            {
                get
                {
                    string text;
                    return texts.TryGetValue(form + "/" + key, out text) ? text : key;
                }
            }
        }
    }
}
