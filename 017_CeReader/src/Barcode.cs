/*
 * Wraps the DeviceAPI 1D scanner. InitModule should succeed before Scan, and FreeModule releases
 * the module. Scan reads into a fixed buffer and returns the ASCII text, trimmed.
 */
using System.Runtime.InteropServices;

namespace CeReader
{
    /// <summary>
    /// 一维条码扫描头
    /// </summary>
    public class Barcode
    {
        [DllImport("DeviceAPI.dll")]
        static extern bool Barcode1D_init();

        [DllImport("DeviceAPI.dll")]
        static extern int Barcode1D_scan(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern void Barcode1D_free();

        public static bool InitModule()
        {
            return Barcode1D_init();
        }

        public static void FreeModule()
        {
            Barcode1D_free();
        }

        /// <summary>
        /// 扫描一次，没有条码时返回空串
        /// </summary>
        public static string Scan()
        {
            // The native call fills this 2048-byte buffer and returns the byte count.
            byte[] data = new byte[2048];
            int len = Barcode1D_scan(data);
            // A zero or negative count is reported as an empty string.
            if (len <= 0)
            {
                return string.Empty;
            }
            return System.Text.Encoding.ASCII.GetString(data, 0, len).Trim();
        }
    }
}
