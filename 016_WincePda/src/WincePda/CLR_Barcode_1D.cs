/*
 * Wraps a native one-dimensional barcode scanner library through P/Invoke and turns the raw bytes
 * it returns into trimmed strings. The native calls are exposed as static methods and no managed
 * state is kept between them. Each scan allocates its own buffer, passes it to Barcode1D_scan, and
 * decodes only the byte count that call returns. A helper that strips separator bytes and a plain
 * text-file writer sit alongside.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda {

    /// <summary>
    /// 一维扫描CLR
    /// </summary>
    class CLR_Barcode_1D {

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        [DllImport("DeviceAPI.dll")]
        static extern bool Barcode1D_init();


        /// <summary>
        /// Fills the given buffer and returns how many bytes it wrote; both Scan overloads treat
        /// zero or less as no barcode.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        static extern int Barcode1D_scan(byte[] pszData);


        [DllImport("DeviceAPI.dll")]
        static extern void Barcode1D_free();[DllImport("DeviceAPI.dll")]
static extern void Barcode1D_scan_stop();


        /// <summary>
        /// 打开
        /// </summary>
        public static void Init() {
            Barcode1D_init();
        }
        

        /// <summary>
        /// 关闭
        /// </summary>
        public static void Free() {
            Barcode1D_free();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public static void scan_stop() { Barcode1D_scan_stop(); }


        /// <summary>
        /// Returns true only when the scan gave bytes and their trimmed text is non-empty. For
        /// example, a read of three spaces gives len 3 but an empty barcode, so the result is
        /// false. Decoding uses GetEncoding(0), not the ASCII used by the other overload.
        /// </summary>
        public static bool Scan(out string barcode)
        {
            byte[] data = new byte[64];

            int len = Barcode1D_scan(data);
            if (len > 0)
            {
                barcode = System.Text.Encoding.GetEncoding(0).GetString(data, 0, len).Trim();
                if (barcode.Length > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                barcode = string.Empty;
                return false;
            }
        }


        /// <summary>
        /// 单次扫描Demo
        /// </summary>
        public static string Scan()
        {
            //1.定义变量长度
            int len = 0;
            //2.定义2048字节空位
            byte[] data = new byte[2048];

            //3.定义结果
            string str = string.Empty;
            // Any exception, including one from the native call, yields an empty string, the same
            // result as a failed scan.
            try
            {
                //托管调用，C#调用C语言函数
                //4.扫描调用：返回值是条码长度
                len = Barcode1D_scan(data);

                //（1）如果扫描成功，条码内容返回data；（2）条码长度返回为len
                if (len > 0)
                {
                    //第三个参数：不反回条码个数， 反回条码内容。
                    // 这一级关键步骤******。CE只会用GetString 转换
                    //托管代码里面用ASCII或Uicode 或GB2312把byte[]转换成string
                    str = System.Text.Encoding.ASCII.GetString(data, 0, len).Trim();

                }
                return str;
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// 去掉分隔符(29)
        /// </summary>
        /// <param name="datain"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static byte[] transByte(byte[] datain, int len)
        {
            System.Collections.Generic.List<byte> list = new System.Collections.Generic.List<byte>();
            // Copies only the first len bytes and drops each byte equal to 29; for example, {65,
            // 29, 66} with len 3 gives {65, 66}.
            for (int i = 0; i < len; i++)
            {
                if (datain[i] != 29)
                {
                    list.Add(datain[i]);
                }
            }

            return list.ToArray();
        }


        public static void SaveFile(string filepath, string contentStr)
        {
            try
            {
                // The writer replaces any existing file, and every exception is swallowed, so the
                // caller gets no signal when the write fails.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filepath))
                {
                    writer.Write(contentStr);
                }
            }
            catch (System.Exception ex)
            { }
        }



    }

}
