using System;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.RFID_UHF_Reader
{
    /// <summary>
    /// UHF(EPC Gen2)读写模块, DeviceAPI.dll 中的函数。返回 true 为成功。
    /// 密码4字节; 区域: 0 RESERVED, 1 EPC, 2 TID, 3 USER; 地址和长度以字(2字节)计。
    /// </summary>
    public class UHF
    {
        /// 单次盘存: uii 得到 PC+EPC, len[0] 为其字节数
        [DllImport("DeviceAPI.dll", EntryPoint = "UHFInventorySingle")]
        public static extern bool UHFInventorySingle(int[] len, byte[] uii);

        /// 停止盘存
        [DllImport("DeviceAPI.dll", EntryPoint = "UHFStopGet")]
        public static extern bool UHFStopGet();

        /// 读标签数据: data 得到 cnt 个字; uii/uiiLen 为标签的 PC+EPC; 失败时 errorCode[0] 为错误码
        [DllImport("DeviceAPI.dll", EntryPoint = "UHFReadDataSingle")]
        public static extern bool UHFReadDataSingle(byte[] pwd, byte bank, int ptr, int cnt, byte[] data, byte[] uii, int[] uiiLen, byte[] errorCode);

        /// 写标签数据: 写入 data 中 cnt 个字; uii/uiiLen[0] 为标签的 PC+EPC; 失败时 errorCode[0] 为错误码
        [DllImport("DeviceAPI.dll", EntryPoint = "UHFWriteDataSingle")]
        public static extern bool UHFWriteDataSingle(byte[] pwd, byte bank, int ptr, int cnt, byte[] data, byte[] uii, byte[] uiiLen, byte[] errorCode);
    }
}
