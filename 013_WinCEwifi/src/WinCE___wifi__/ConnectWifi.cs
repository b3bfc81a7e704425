/*
 * Wraps native calls from DeviceAPI.dll and WIFIDll.dll for a Windows CE handheld: backlight
 * stepping, Wi-Fi power and signal, 1D barcode scanner start and stop, touch-screen enable and
 * disable, and joining an access point. The connect methods pass the SSID and key to the native
 * AddConnSSID, wait a fixed 12 seconds, and then judge success by counting the local host
 * addresses returned by DNS. A small INI reader and writer reads and rewrites the whole file on
 * each call. It backs the config-driven connect and the rest of the program's storage of SSIDs and
 * keys. Reading a missing section or key writes the default into the file as a side effect. One
 * static flag holds the scanner state and is shared by start and stop.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Text.RegularExpressions;

namespace WinCE品质部wifi工具
{
    public class ConnectWifi
    {
        [DllImport("DeviceAPI.dll")]
        private static extern int GetBackLightLevel();
        [DllImport("DeviceAPI.dll")]
        private static extern bool SetBackLightLevel(int iLevel);
        [DllImport("WIFIDll.dll")]
        private static extern void AddConnSSID(string ssid, bool badhoc, int nsidMode, int ulprivacy, string key);
        /// <summary>
        /// Set only from the result of Barcode1D_init in DorvatorScanerStart and cleared in
        /// DorvatorScanerStop, so native init runs again only after a stop.
        /// </summary>
        private static bool IsOrNoOpen = false;

        //wifi开启
        [DllImport("DeviceAPI.dll", EntryPoint = "WifiOn")]
        public static extern bool DorvatorOpenWIFIMoudle();

        /// <summary>
        /// Program checks this before calling DorvatorOpenWIFIMoudle, so the module is powered on
        /// only when the driver is not already loaded.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool WifiDriver_whether_loaded();

        //wifi关闭
        [DllImport("DeviceAPI.dll", EntryPoint = "WifiOff")]
        public static extern bool DorvatorCloseWIFIMoudle();

        //wifi强度获取
        [DllImport("DeviceAPI.dll", EntryPoint = "WifiGet_signal")]
        public static extern int DorvatorGetWifiStrength();

        //扫描模块初始化
        [DllImport("DeviceAPI.dll")]
        private static extern bool Barcode1D_init();
        //扫描
        [DllImport("DeviceAPI.dll")]
        private static extern int Barcode1D_scan(byte[] pszData);

        //扫描模块回收
        [DllImport("DeviceAPI.dll")]
        private static extern bool Barcode1D_free();

        //屏幕解锁
        [DllImport("DeviceAPI.dll")]
        private static extern bool touch_screen_enable();
        //屏幕锁定
        [DllImport("DeviceAPI.dll")]
        private static extern bool touch_screen_disable();
        /// <summary>
        /// Steps up only from levels 1 to 9, so the result never passes 10: 9 becomes 10, while 10,
        /// 0 or a negative level is left unchanged. The result of SetBackLightLevel is ignored.
        /// </summary>
        public static void DorvatorAddBacklight()
        {
            int i = GetBackLightLevel();
            if (i >= 1 && i < 10)
            {
                i++;
                SetBackLightLevel(i);
            }
        }

        /// <summary>
        /// Steps down only from levels 2 to 10, so the result never drops below 1: 2 becomes 1, and
        /// 1 stays 1.
        /// </summary>
        public static void DorvatorSubBacklight()
        {
            int i = GetBackLightLevel();
            if (i > 1 && i <= 10)
            {
                i--;
                SetBackLightLevel(i);
            }
        }

        /// <summary>
        /// Reads nSSID and WepKey through GetINI, which writes those keys with empty values if they
        /// are absent, so the first call on a fresh file creates the entries and returns -1.
        /// Returns 1 for connected and -1 for every other case.
        /// </summary>
        public static int DorvatorConnectWifiByConfig(string INIPath)
        {
            try
            {
                string ssid = GetINI("SSID", "nSSID", "", INIPath);
                string key = GetINI("WEPkeys/PSKS", "WepKey", "", INIPath);
                if (string.IsNullOrEmpty(ssid) || string.IsNullOrEmpty(key))
                {
                    return -1;
                }

                // The integer arguments are passed through unchanged; this path uses 3 where
                // DorvatorConnectWifi uses 4.
                AddConnSSID(ssid, false, 3, 7, key);
                // AddConnSSID returns nothing, so a fixed wait gives association and address
                // assignment time before the check; the calling thread is blocked for the whole 12
                // seconds.
                Thread.Sleep(12000);

                string hostname = System.Net.Dns.GetHostName();                    //Dns.GetHostName()方法用于返回本地计算机的主机名 
                System.Net.IPHostEntry localhost = System.Net.Dns.GetHostEntry(hostname);     //Dns.GetHostEntry()方法用于查询DNS以获取指定主机地址的有关信息 
                System.Net.IPAddress[] ip = localhost.AddressList;                 //IPHostEntry.AddressList属性用于获取或设置与主机关联的IP地址  
                // Success is inferred only from the count of addresses: zero or one address means
                // not connected, two or more means connected, whatever the addresses are.
                if (ip.Length <= 1)
                {
                    return -1;
                }
                return 1;
            }
            catch
            {
                // Any exception, including a failed DNS lookup, is reported as -1.
                return -1;
            }
        }
        //连接WiFi
        public static int DorvatorConnectWifi(string ssid, string key)
        {
            // Same flow as the config variant, but with credentials from the caller; each call
            // blocks for at least 12 seconds, and Program.ConWifi may call it up to three times in
            // a row.
            try
            {
                if (string.IsNullOrEmpty(ssid) || string.IsNullOrEmpty(key))
                {
                    return -1;
                }

                AddConnSSID(ssid, false, 4, 7, key);
                Thread.Sleep(12000);

                string hostname = System.Net.Dns.GetHostName();                    //Dns.GetHostName()方法用于返回本地计算机的主机名 
                System.Net.IPHostEntry localhost = System.Net.Dns.GetHostEntry(hostname);     //Dns.GetHostEntry()方法用于查询DNS以获取指定主机地址的有关信息 
                System.Net.IPAddress[] ip = localhost.AddressList;                 //IPHostEntry.AddressList属性用于获取或设置与主机关联的IP地址  
                if (ip.Length <= 1)
                {
                    return -1;
                }
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        //扫描模块初始化
        public static bool DorvatorScanerStart()
        {
            // When the scanner is already open, this returns false without calling native init, so
            // false does not always mean init failed.
            if (!IsOrNoOpen)
            {
                IsOrNoOpen = Barcode1D_init();
                return IsOrNoOpen;
            }
            return false;
        }

        //扫描模块回收
        public static bool DorvatorScanerStop()
        {
            // The result of Barcode1D_free is ignored, and the flag is cleared whatever it
            // returns, so the method always returns true.
            Barcode1D_free();
            IsOrNoOpen = false;
            return true;
        }



        /// <summary>
        /// Read mode of INICommon; it can still change the file by adding a missing section or key,
        /// or by filling an empty value with strDefault.
        /// </summary>
        public static string GetINI(string strSection, string strKey, string strDefault, string strFilePath)
        {
            return INICommon(true, strSection, strKey, strDefault, strFilePath);
        }

        #region PutINI

        /// <summary>
        /// 写入段落
        /// </summary>
        /// <param name="strSection">段落名，如"Server"</param>
        /// <param name="strKey">项名，如"IP\Port"</param>
        /// <param name="strValue">项值，如"10.10.5.156\8888"</param>
        /// <param name="strFilePath">INI文件路径</param>
        public static void PutINI(string strSection, string strKey, string strValue, string strFilePath)
        {
            // The value travels as INICommon's Default argument, which write mode puts in place of
            // an existing value or adds as a new key.
            INICommon(false, strSection, strKey, strValue, strFilePath);
        }
        #endregion

        #region 基础函数
        /// <summary>
        /// 基础函数
        /// </summary>
        /// <param name="input"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        private static string[] Split(string input, string pattern)
        {
            // With the pattern "\r?\n" both CRLF and LF endings split; an empty file gives a
            // one-element array holding an empty string.
            string[] strInfo = Regex.Split(input, pattern);
            return strInfo;
        }

        /// <summary>
        /// 基础函数
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strContent"></param>
        private static void AppendToFile(string strPath, string strContent)
        {
            // FileMode.Append creates the file if it is missing; WriteLine adds a line terminator
            // after the content, and Encoding.Default is the device's ANSI code page.
            FileStream filse = new FileStream(strPath, FileMode.Append);
            StreamWriter m_sw = new StreamWriter(filse, Encoding.Default);
            m_sw.BaseStream.Seek(0, SeekOrigin.End);
            m_sw.WriteLine(strContent);
            m_sw.Flush();
            m_sw.Close();
            filse.Close();
        }

        /// <summary>
        /// 基础函数
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strContent"></param>
        private static void WriteArray(string strPath, string[] strContent)
        {
            // FileMode.Create truncates the file. Each line is trimmed and blank lines are
            // dropped, so every rewrite strips indentation and the blank lines between sections.
            // An element holding an embedded "\r\n" is written as several lines.
            using (FileStream filse = new FileStream(strPath, FileMode.Create))
            {
                StreamWriter m_sw = new StreamWriter(filse, Encoding.Default);
                m_sw.BaseStream.Seek(0, SeekOrigin.Begin);
                for (int line = 0; line < strContent.Length; ++line)
                {
                    if (strContent[line].Trim().Length == 0)
                    {
                        continue;
                    }
                    m_sw.WriteLine(strContent[line].Trim());
                }
                m_sw.Flush();
                m_sw.Close();
                filse.Close();
            }
        }

        /// <summary>
        /// 基础函数
        /// </summary>
        /// <param name="isRead"></param>
        /// <param name="ApplicationName"></param>
        /// <param name="KeyName"></param>
        /// <param name="Default"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private static string INICommon(bool isRead, string ApplicationName, string KeyName, string Default, string FileName)
        {
            //读取文件
            string szTotalFileContent = null;
            //构造断落头部标签字符
            string szApplicationName = "[" + ApplicationName + "]";
            // A missing file is first created empty; any I/O exception returns Default without
            // writing anything.
            try
            {
                //判断文件是否存在
                if (!File.Exists(FileName))
                {
                    //文件不存在，创建并打开文件
                    FileStream filse = File.Create(FileName);
                    filse.Close();
                }

                //读取当前文件
                using (StreamReader m_sr = new StreamReader(FileName, Encoding.Default))
                {
                    szTotalFileContent = m_sr.ReadToEnd();
                    m_sr.Close();
                }
            }
            catch (Exception)
            {
                return Default;
            }

            string[] szFileContent = Split(szTotalFileContent, "\r?\n");
            int nLine;
            // Looks for the section header by exact, case-sensitive match on the trimmed line,
            // skipping blank lines and ';' comments; after the loop nLine is the header's index,
            // or the array length if no header was found.
            for (nLine = 0; nLine < szFileContent.Length; ++nLine)
            {
                string szLine = szFileContent[nLine].Trim();
                if (0 == szLine.Length)
                {
                    continue;
                }
                if (';' == szLine[0])
                {
                    //注释
                    continue;
                }
                //查找断落
                if (szApplicationName == szLine)
                {
                    break;
                }
            }

            //判断有没查找到断落
            if (nLine >= szFileContent.Length)
            {
                //没有断落// 添加断落KeyName
                AppendToFile(FileName, "\r\n" + szApplicationName + "\r\n" + KeyName + "=" + Default);
                // Missing section: the header and KeyName=Default are appended in both read and
                // write mode. For example, GetINI("SSID","nSSID1","",path) on an empty file
                // appends "[SSID]" and "nSSID1=".
                return Default;
            }

            // index is the first line after the header, so index - 1 points at the header line
            // itself, which the tail handling uses.
            ++nLine;
            int index = nLine;

            for (; nLine < szFileContent.Length; ++nLine)
            {
                string szLine = szFileContent[nLine].Trim();
                if (0 == szLine.Length)
                {
                    continue;
                }
                if (';' == szLine[0])
                {
                    //注释
                    continue;
                }

                //判断是否到达段落尾,如果没有则给段落添加KeyName
                if ('[' == szLine[0])
                {
                    // A line starting with '[' ends the section, so keys of later sections are
                    // never matched.
                    break;
                }
                //解析段落项
                string[] szValueItem = szLine.Split(new char[] { '=' }, 2);
                if (szValueItem == null || szValueItem.Length != 2)
                {
                    continue;
                }

                //寻找指定项
                if (szValueItem[0].Trim() == KeyName)
                {
                    // Read mode returns a non-empty trimmed value without touching the file; an
                    // empty value is replaced by Default and the file is rewritten.
                    if (isRead)
                    {
                        //读取
                        if (0 == szValueItem[1].Trim().Length)
                        {
                            //没有值，添加默认值
                            szFileContent[nLine] = szValueItem[0].Trim() + "=" + Default;
                            //写入文件
                            WriteArray(FileName, szFileContent);
                            return Default;
                        }
                        return szValueItem[1].Trim();

                    }

                    //置 添加默认值
                    szFileContent[nLine] = szValueItem[0].Trim() + "=" + Default;
                    //写入文件
                    WriteArray(FileName, szFileContent);
                    return Default;
                }
            }

            //处理尾巴
            szFileContent[index - 1] = szFileContent[index - 1] + "\r\n" + KeyName + "=" + Default;
            WriteArray(FileName, szFileContent);
            return Default;
        }
        #endregion
        /// <summary>
        /// 获取本机MAC地址
        /// </summary>
        /// <returns></returns>
        public static String DorvatorGetDeviceID()
        {
            try
            {
                // Reads the "value" entry under HKLM\Comm\WiFiMacAddress and removes hyphens:
                // "00-11-22-33-44-55" becomes "001122334455". A missing key or value throws and is
                // returned as an empty string.
                Microsoft.Win32.RegistryKey wifiRk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Comm\\WiFiMacAddress");
                string deviceID = wifiRk.GetValue("value").ToString().Replace("-", "");
                wifiRk.Close();
                return deviceID;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Blocks for timenum seconds before disabling touch input, so 5 waits 5000 ms; 0 is
        /// rejected at once with false.
        /// </summary>
        public static bool DorvatorStartScreenLock(uint timenum)
        {
            if (timenum == 0)
            {
                return false;
            }

            Thread.Sleep((int)timenum * 1000);
            if (touch_screen_disable())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whatever touch_screen_enable reports.
        /// </summary>
        public static bool DorvatorSTopScreenLock()
        {
            if (touch_screen_enable())
            {
                return true;
            }
            return false;
        }
    }
}
