/*
 * Small Windows CE device helpers: a scan beep played through the coredll PlaySound export, and
 * version and MAC strings read from the OS version or from values under HKEY_LOCAL_MACHINE. The
 * registry readers return an empty string when the key or the value is absent.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DorvaTor.Utility
{
    /// <summary>
    /// 设备信息与提示音
    /// </summary>
    public static class DeviceUtility
    {
        [DllImport("coredll.dll")]
        private static extern int PlaySound(string szSound, IntPtr hMod, int flags);

        /// <summary>
        /// SND_ASYNC lets PlaySound return before the sound ends, so a scan is not held up by the
        /// beep. SND_FILENAME makes the first argument a file path.
        /// </summary>
        private const int SND_ASYNC = 0x0001;
        private const int SND_FILENAME = 0x00020000;

        /// <summary>
        /// 扫描成功提示音
        /// </summary>
        public static void PlayBarcodeSound()
        {
            PlaySound(@"\Windows\Barcodebeep.wav", IntPtr.Zero, SND_FILENAME | SND_ASYNC);
        }

        /// <summary>
        /// 操作系统版本
        /// </summary>
        public static string GetWinCeVersion()
        {
            return Environment.OSVersion.Version.ToString();
        }

        /// <summary>
        /// 硬件版本（注册表 ControlPanel\SystemVersion 的 HardwareVersion）
        /// </summary>
        public static string GetHardwareVersion()
        {
            return ReadRegistry("ControlPanel\\SystemVersion", "HardwareVersion");
        }

        /// <summary>
        /// 无线网卡 MAC（注册表 Comm\WiFiMacAddress 的 value）
        /// </summary>
        public static string GetMac()
        {
            return ReadRegistry("Comm\\WiFiMacAddress", "value");
        }

        private static string ReadRegistry(string path, string name)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(path);
            if (key == null)
            {
                return string.Empty;
            }
            object value = key.GetValue(name);
            // The key is closed before the value is converted. A missing value name gives null,
            // which becomes an empty string.
            key.Close();
            return value == null ? string.Empty : value.ToString();
        }
    }
}
