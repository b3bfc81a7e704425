/*
 * Exposes the native reader calls in DeviceAPI.dll through static methods. The form calls Init on
 * load and Scan on a worker thread. It calls scan_stop from a second worker while a read is still
 * running, and Free on close after both threads stop. Both Scan overloads treat the native return
 * value as the number of bytes written into the buffer and decode that many bytes as trimmed text.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;

namespace WincePda
{
    class CLR_Barcode_1D
    {
        [DllImport("DeviceAPI.dll")]
        static extern bool Barcode1D_init();

        [DllImport("DeviceAPI.dll")]
        static extern int Barcode1D_scan(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern void Barcode1D_free();

        [DllImport("DeviceAPI.dll")]
        static extern void Barcode1D_scan_stop();

        public static void Init()
        {
            Barcode1D_init();
        }

        public static void Free()
        {
            Barcode1D_free();
        }

        public static void scan_stop()
        {
            Barcode1D_scan_stop();
        }

        /// <summary>
        /// Returns true only when the decoded text is non-empty after trimming, so a read of blanks
        /// yields false with the trimmed empty string in barcode.
        /// </summary>
        public static bool Scan(out string barcode)
        {
            byte[] recvMsg = new byte[64];
            int length = Barcode1D_scan(recvMsg);
            if (length > 0)
            {
                // Code page 0 selects the system default encoding, unlike the ASCII decoding in
                // the other overload.
                barcode = Encoding.GetEncoding(0).GetString(recvMsg, 0, length).Trim();
                if (barcode.Length > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                barcode = string.Empty;
                return false;
            }            
        }

        public static string Scan()
        {
            int n = 0;
            // The 2048-byte buffer is larger than the 64 bytes of the other overload; a zero or
            // negative return leaves barcode empty.
            byte[] recvMsg = new byte[2048];            
            string barcode = string.Empty;
            try
            {
                n = Barcode1D_scan(recvMsg);
                if (n > 0)
                {
                    barcode = Encoding.ASCII.GetString(recvMsg, 0, n).Trim();
                }
                return barcode;
            }
            catch (Exception)
            {            
                // Any exception from the native call or decoding is turned into an empty string,
                // which the form treats as a failed read.
                return string.Empty;
            }
        }

        /// <summary>
        /// Copies the first len bytes, dropping every 0x1D byte; for example {0x41, 0x1D, 0x42}
        /// becomes {0x41, 0x42}.
        /// </summary>
        private static byte[] transByte(byte[] datain, int len)
        {
            List<byte> res = new List<byte>();
            for (int i = 0; i < len; i++)
            {
                if (datain[i] != (byte)0x1D)
                    res.Add(datain[i]);
            }

            return res.ToArray();
        }

        /// <summary>
        /// StreamWriter on a path overwrites an existing file; any exception is caught and dropped,
        /// so the caller gets no result either way.
        /// </summary>
        public static void SaveFile(string filepath, string contentStr)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(filepath))
                {
                    sw.Write(contentStr);
                    sw.Close();
                }
            }
            catch (Exception)
            { }
        }
    }
}
