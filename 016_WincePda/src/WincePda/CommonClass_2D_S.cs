/*
 * 2D软解码公共类: the soft decoder's DeviceAPI calls as the 016 screens (Barcode2D_S, PhotoForm)
 * name them, on top of 005's WincePda.Chinese.Barcode2D.CommonClass, whose members (Path,
 * strCodeType, CreaterDirectory, SaveFile, ReadFile) it shares, so that CodeTypeForm reads the same
 * code-type file. A code-type switch is the 6-byte parameter of Barcode_soft
 * .SoftDecoding_BarcodeType_OnOff: the ID as a little-endian int, 1, and the value.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda
{
    public class CommonClass_2D_S : WincePda.Chinese.Barcode2D.CommonClass
    {
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Init();

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Deinit();

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Select_ScanMode();

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Select_SnapshotMode();

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Snapshot(int nTimeout, string fileName);

        /// <summary>
        /// 扫描: ReadDataSize[0] gets the byte count written to bacodeData
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Scan(uint nTimeout, byte[] bacodeData, uint bufSize, uint[] ReadDataSize);

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Scan_Stop();

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Set_Timeout(uint nTimeout);

        /// <summary>
        /// 解码库版本: 1 新解码库(2014), 0 旧解码库(2012)
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern int SoftDecoding_vesion();

        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_set_vesion(int ver);

        /// <summary>
        /// 解码器默认开启的码制 (名称, ID)
        /// </summary>
        public static string[,] defaulEnableCodeType = { { "Code 39", "0" }, { "UPC-A", "1" }, { "UPC-E", "2" },
                                                          { "EAN-13", "3" }, { "EAN-8", "4" }, { "Interleaved 2 of 5", "6" },
                                                          { "Code 128", "8" }, { "PDF417", "15" }, { "Data Matrix", "292" },
                                                          { "QR Code", "293" } };

        /// <summary>
        /// 设置码制参数: ID, 值
        /// </summary>
        public static bool SetCodeType(int codeType, int value)
        {
            byte[] buf = new byte[6];
            BitConverter.GetBytes(codeType).CopyTo(buf, 0);
            buf[4] = 1;
            buf[5] = (byte)value;
            return WincePda.Chinese.barcode_2D_soft.Barcode_soft.SoftDecoding_BarcodeType_OnOff(buf, buf.Length);
        }

        /// <summary>
        /// 开启码制
        /// </summary>
        public static bool EnableCodeType(int codeType)
        {
            return SetCodeType(codeType, 1);
        }

        /// <summary>
        /// 关闭码制
        /// </summary>
        public static bool DisableCodeType(int codeType)
        {
            return SetCodeType(codeType, 0);
        }
    }
}
