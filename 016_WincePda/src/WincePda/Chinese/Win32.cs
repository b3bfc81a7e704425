/*
 * Reads the WiFi MAC, the IMEI and the OS version string from the registry, writes the IMEI back,
 * and plays WAV files through coredll's native PlaySound. The static fields hold values that other
 * code sets and reads.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace WincePda.Chinese
{
    /// <summary>
    /// 本机信息：MAC、IMEI，自检结果是否上传
    /// </summary>
    public class Win32
    {
        /// <summary>
        /// 最近一次上传自检日志是否成功
        /// </summary>
        public static bool TestActivate = false;

        /// <summary>
        /// 测得的信号值（CSQ，以-相连）
        /// </summary>
        public static string csq = "";

        /// <summary>
        /// 模块版本（AT+CGMR）
        /// </summary>
        public static string ModePL = "";

        /// <summary>
        /// Native export; both managed overloads below end here, with no module handle.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern int PlaySound(string szSound, IntPtr hMod, int flags);

        /// <summary>
        /// WiFi网卡MAC
        /// </summary>
        public static string getMac()
        {
            // If the key is missing, OpenSubKey returns null and key.GetValue throws. If the value
            // is missing, ToString on null throws. Both cases land in the catch and give an empty
            // string.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("Comm\\WiFiMacAddress");
                string mac = key.GetValue("value").ToString();
                key.Close();
                return mac;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 本机IMEI（模块读出后保存在注册表）
        /// </summary>
        public static string getIMEI()
        {
            // Registry.GetValue returns the "" default when the value is absent, and null when the
            // key itself is absent; both become an empty string.
            object imei = Registry.GetValue("HKEY_LOCAL_MACHINE\\Ident", "IMEI", "");
            return imei == null ? string.Empty : imei.ToString();
        }

        /// <summary>
        /// 系统版本（含编译日期），注册表 SystemVersion\OSVersion
        /// </summary>
        public static string getOSstr()
        {
            object os = Registry.GetValue("HKEY_LOCAL_MACHINE\\ControlPanel\\SystemVersion", "OSVersion", "");
            return os == null ? string.Empty : os.ToString();
        }

        /// <summary>
        /// Overwrites the value that getIMEI reads back; Registry.SetValue creates the key if it
        /// does not exist.
        /// </summary>
        public static void setIMEI(string imei)
        {
            Registry.SetValue("HKEY_LOCAL_MACHINE\\Ident", "IMEI", imei);
        }

        public static void PlaySound()
        {
            PlaySound("\\Windows\\beep.wav");
        }

        /// <summary>
        /// Plays any WAV path given, with the fixed flag set.
        /// </summary>
        public static void PlaySound(string file)
        {
            PlaySound(file, IntPtr.Zero, 0x00020001);
        }
    }
}
