/*
 * Drives the native software decoder in DeviceAPI.dll through static P/Invoke wrappers. mode_init
 * starts the decoder and selects scan mode, each scan call reads one code into a shared buffer and
 * turns it into text, and mode_free shuts the decoder down. The expected order is mode_init, then
 * any number of scan calls, then mode_free. The buffer, byte count, last result and last string
 * are static fields shared by every call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.barcode_2D_soft
{
    public class Barcode_soft
    {
        [DllImport("DeviceAPI.dll")]
        private static extern bool SoftDecoding_Init();

        [DllImport("DeviceAPI.dll")]
        private static extern bool SoftDecoding_Deinit();

        [DllImport("DeviceAPI.dll")]
        private static extern bool SoftDecoding_Select_ScanMode();

        /// <summary>
        /// Timeout passed to the native scan by scan(int n); the two-argument overload uses its own
        /// Timeout instead.
        /// </summary>
        private static int iTimeout = 3000;
        [DllImport("DeviceAPI.dll")]
        private static extern bool SoftDecoding_Scan(int nTimeout, byte[] bacodeData, int bufSize, out int ReadDataSize);

        [DllImport("DeviceAPI.dll")]
        private static extern bool SoftDecoding_Select_SnapshotMode();

        [DllImport("DeviceAPI.dll")]
        private static extern bool SoftDecoding_Snapshot(int nTimeout);

        /// <summary>
        /// The native scan writes into this buffer, and its full length (4096) is passed as the
        /// buffer size.
        /// </summary>
        private static byte[] barcodeData = new byte[4096];
        private static int ReadDataSize = 0;
        private static string strArr = string.Empty;
        private static bool reslut = false;

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_BarcodeType_OnOff(byte[] parameter, int parameterSize);

        /// <summary>
        /// Inicializar modo
        /// </summary>
        /// <returns>resultado</returns>
        public static bool mode_init()
        {
            // The results of the native init and of the scan-mode selection are not checked, so
            // mode_init reports true whatever they return.
            SoftDecoding_Init();
            Select_ScanMode();
            return true;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <returns>resultado</returns>
        public static bool mode_free()
        {
            return SoftDecoding_Deinit();
        }     

        /// <summary>
        /// Inicializar modo
        /// </summary>
        /// <returns>resultado</returns>
        public static bool Select_ScanMode()
        {
            return SoftDecoding_Select_ScanMode();
        }

       /// <summary>
        /// Scan
        /// </summary>
        /// <returns>resultado</returns>
        public static string scan(int n)
        {
            ReadDataSize = 0;
            try
            {
                // On return, ReadDataSize holds the byte count reported by the decoder.
                reslut = SoftDecoding_Scan(iTimeout, barcodeData, barcodeData.Length, out ReadDataSize);
                strArr = string.Empty;                
                if (reslut == false)
                    return string.Empty;
                // The decoder's count includes the two prefix bytes before the text.
                ReadDataSize -= 2;
                // Text is read from offset 2, skipping the first two buffer bytes. n picks the
                // encoding: 0 is UTF-8, 1 is Windows-1252, 2 is GB2312, 3 is UTF-16 little-endian,
                // and any other value is UTF-8. For example, n=2 with a count of 12 decodes
                // bytes 2 to 11 as GB2312.
                if(n == 0)
                    strArr = Encoding.UTF8.GetString(barcodeData,2,ReadDataSize);
                else if(n == 1)
                    strArr = Encoding.GetEncoding("Windows-1252").GetString(barcodeData, 2, ReadDataSize);
                else if(n==2)
                    strArr = Encoding.GetEncoding("GB2312").GetString(barcodeData, 2, ReadDataSize);
                else if(n==3)
                    strArr = Encoding.Unicode.GetString(barcodeData, 2, ReadDataSize);
                else
                    strArr = Encoding.UTF8.GetString(barcodeData, 2, ReadDataSize);
                return strArr;
            }
            catch(Exception)
            {
                // Any exception, such as an unavailable encoding or a byte range past the buffer
                // end, gives the same empty string as a failed scan.
                return string.Empty;
            }
        }

        /// <summary>
        /// Scan
        /// </summary>
        /// <returns>resultado</returns>
        public static string scan(int n,int Timeout)
        {
            ReadDataSize = 0;
            try
            {
                // Same steps as scan(int n), but the caller's Timeout replaces iTimeout.
                reslut = SoftDecoding_Scan(Timeout, barcodeData, barcodeData.Length, out ReadDataSize);
                strArr = string.Empty;                
                if (reslut == false)
                    return string.Empty;
                ReadDataSize -= 2;
                if(n == 0)
                    strArr = Encoding.UTF8.GetString(barcodeData,2,ReadDataSize);
                else if(n == 1)
                    strArr = Encoding.GetEncoding("Windows-1252").GetString(barcodeData, 2, ReadDataSize);
                else if(n==2)
                    strArr = Encoding.GetEncoding("GB2312").GetString(barcodeData, 2, ReadDataSize);
                else if(n==3)
                    strArr = Encoding.Unicode.GetString(barcodeData, 2, ReadDataSize);
                else
                    strArr = Encoding.UTF8.GetString(barcodeData, 2, ReadDataSize);
                return strArr;
            }
            catch(Exception)
            {
                return string.Empty;
            }
        }
    }
}
