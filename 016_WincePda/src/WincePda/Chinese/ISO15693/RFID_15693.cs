/*
 * Wraps the ISO15693 calls of DeviceAPI.dll as static methods, turning the native int result into
 * a bool where 0 means success. Inventory and block reads give the native call a fixed buffer
 * whose byte 0 holds the payload length and whose following bytes hold the payload; the wrappers
 * copy that payload into a new array. The UID got from ScanSingleTag is what ReadBlock and
 * WriteBlock take to address a tag.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.ISO5693
{
    /// <summary>
    /// ISO15693标签操作类
    /// </summary>
    public class RFID_15693
    {
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO15693_init")]
        private static extern bool RF_ISO15693_init();
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO15693_free")]
        private static extern bool RF_ISO15693_free();
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO15693_inventory")]
        private static extern int RF_ISO15693_inventory(byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO15693_read_sm")]
        private static extern int RF_ISO15693_read_sm(byte[] pszUID, int iBlock, int iNum, byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO15693_write_sm")]
        private static extern int RF_ISO15693_write_sm(byte[] pszUID, int iBlock, byte[] pszData, int iLenData);

        public static bool InitModule()
        {
            return RF_ISO15693_init();
        }

        public static bool freeMode()
        {
            return RF_ISO15693_free();
        }

        /// <summary>
        /// 扫描单个标签, 成功时UID为标签的UID (返回数据: 第0字节是长度, 其后是UID)
        /// </summary>
        public static bool ScanSingleTag(ref byte[] UID)
        {
            // Failure on either a nonzero code or a zero length byte leaves the caller's UID
            // unchanged, since it is only reassigned below.
            byte[] buf = new byte[32];
            if (RF_ISO15693_inventory(buf) != 0 || buf[0] == 0)
                return false;
            UID = new byte[buf[0]];
            Array.Copy(buf, 1, UID, 0, UID.Length);
            return true;
        }

        /// <summary>
        /// 读标签UID的数据块: 从iBlock开始读iNum块 (每块4个字节)
        /// </summary>
        public static bool ReadBlock(byte[] UID, int iBlock, int iNum, ref byte[] data)
        {
            byte[] buf = new byte[256];
            if (RF_ISO15693_read_sm(UID, iBlock, iNum, buf) != 0)
                return false;
            // Here a zero length byte still returns true, with an empty data array.
            data = new byte[buf[0]];
            Array.Copy(buf, 1, data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// 写标签UID的数据块: 从iBlock开始写data (4个字节一块)
        /// </summary>
        public static bool WriteBlock(byte[] UID, int iBlock, byte[] data)
        {
            // The whole data array and its length go to the native write, so the caller sizes data
            // to the blocks to be written.
            return RF_ISO15693_write_sm(UID, iBlock, data, data.Length) == 0;
        }
    }
}
