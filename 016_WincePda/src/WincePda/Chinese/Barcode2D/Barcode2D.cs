/*
 * Static wrappers over the DeviceAPI.dll 2D scan engine. InitModule opens it, scan_data reads one
 * barcode into a buffer the caller supplies, scan_stop halts a scan and FreeModule closes the
 * engine. No state is kept here, so the call order is left to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.Barcode2D
{
    /// <summary>
    /// 二维扫描CLR (硬解码扫描头)
    /// </summary>
    public class Barcode2D
    {
        [DllImport("DeviceAPI.dll")]
        static extern bool Barcode2D_init();

        [DllImport("DeviceAPI.dll")]
        static extern int Barcode2D_scan(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern void Barcode2D_free();

        [DllImport("DeviceAPI.dll")]
        static extern void Barcode2D_scan_stop();

        /// <summary>
        /// 打开
        /// </summary>
        public static bool InitModule()
        {
            return Barcode2D_init();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public static void FreeModule()
        {
            Barcode2D_free();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public static void scan_stop()
        {
            Barcode2D_scan_stop();
        }

        /// <summary>
        /// 扫描: 条码内容返回data, 返回值是条码长度 (没有条码返回0)
        /// </summary>
        public static int scan_data(ref byte[] data)
        {
            try
            {
                // The caller's array is passed as is and is never replaced, so it must already be
                // allocated and large enough for the longest barcode expected.
                return Barcode2D_scan(data);
            }
            catch (System.Exception ex)
            {
                // Any exception, including a missing DLL, is reported as 0, the same as no
                // barcode.
                return 0;
            }
        }
    }
}
