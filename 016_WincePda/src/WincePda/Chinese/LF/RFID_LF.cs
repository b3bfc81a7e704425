/*
 * Exposes the 125K reader functions of DeviceAPI.dll as static methods. Most reads pass a fixed
 * buffer to the native call and go through GetData, which treats a nonzero result or a zero length
 * byte as failure and otherwise copies out the length-prefixed payload. Animal-tag reads then
 * split that payload into an animalCard, and EM4305 and Hitag S page reads turn it into a hex
 * string. Writes and protect calls compare the native result with 0, while the EM4305 login and
 * key-change wrappers hand back the raw code. Format_IDTag_hex is a process-wide display flag
 * shared with the forms.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.LF
{
    /// <summary>
    /// 125K低频标签操作类: ID卡, FDX/HDX动物标签, HiTag, EM4450, HID, EM4305
    /// </summary>
    public class RFID_LF
    {
        /// <summary>
        /// ID卡号按16进制显示(true)或10进制显示(false), 由ID显示设置界面修改
        /// </summary>
        public static bool Format_IDTag_hex = true;

        /// <summary>
        /// 动物标签
        /// </summary>
        public struct animalCard
        {
            public int CountryID;
            /// <summary>
            /// NationalID is a ulong because it takes 6 bytes (48 bits), more than an int holds;
            /// the other fields fit in an int.
            /// </summary>
            public ulong NationalID;
            public int Reserved;
            public int DataBlock;
        }

        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_init")]
        private static extern bool EM125k_init();
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_free")]
        private static extern bool EM125k_free();
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_read_ID")]
        private static extern int EM125k_read_ID(byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_read_FDX")]
        private static extern int EM125k_read_FDX(byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_read_HDX")]
        private static extern int EM125k_read_HDX(byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_read_HiTag")]
        private static extern int EM125k_read_HiTag(byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_read_EM4450")]
        private static extern int EM125k_read_EM4450(byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "HID_read_UID")]
        private static extern int HID_read_UID(uint[] uid, byte[] pacs);

        /// EM4305 (key为null时不带密码)
        [DllImport("DeviceAPI.dll", EntryPoint = "EM4305_login")]
        private static extern int EM4305_login(byte[] key);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM4305_change_key")]
        private static extern int EM4305_change_key(byte[] oldKey, byte[] newKey);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM4305_protect")]
        private static extern int EM4305_protect(byte[] key, int iOn);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM4305_read")]
        private static extern int EM4305_read(int iPage, byte[] key, byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "EM4305_write")]
        private static extern int EM4305_write(int iPage, byte[] key, byte[] pszData);

        /// Hitag S
        [DllImport("DeviceAPI.dll", EntryPoint = "HitagS_read")]
        private static extern int HitagS_read(int iPage, byte[] pszData);
        [DllImport("DeviceAPI.dll", EntryPoint = "HitagS_write")]
        private static extern int HitagS_write(int iPage, byte[] pszData);

        public static bool InitModule()
        {
            return EM125k_init();
        }

        public static bool freeMode()
        {
            return EM125k_free();
        }

        /// <summary>
        /// 返回数据: 第0字节是长度, 其后是数据
        /// </summary>
        private static bool GetData(int ret, byte[] buf, ref byte[] data)
        {
            // A ret of 0 means success from the native side. data is only reassigned after the
            // checks pass, so on failure the caller's array stays as it was. A length byte larger
            // than the rest of buf makes Array.Copy throw.
            if (ret != 0 || buf[0] == 0)
                return false;
            data = new byte[buf[0]];
            Array.Copy(buf, 1, data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// 读ID卡
        /// </summary>
        public static bool ReadIDCard(ref byte[] UID)
        {
            // 64 bytes leaves room for a length byte plus up to 63 payload bytes.
            byte[] buf = new byte[64];
            return GetData(EM125k_read_ID(buf), buf, ref UID);
        }

        /// <summary>
        /// ID卡的10进制卡号: 后4个字节
        /// </summary>
        public static uint IDTag_num(byte[] UID)
        {
            uint num = 0;
            // Starts at the last 4 bytes (or byte 0 for shorter UIDs) and shifts them in
            // big-endian. E.g. {01 00 12 34 56} uses 00 12 34 56 and gives 0x00123456 = 1193046;
            // an empty UID gives 0.
            for (int i = Math.Max(0, UID.Length - 4); i < UID.Length; i++)
                num = (num << 8) | UID[i];
            return num;
        }

        /// <summary>
        /// 动物标签: 国家码2字节, 国家ID 6字节, 保留2字节, 数据块标志1字节 (高字节在前)
        /// </summary>
        private static bool GetAnimal(int ret, byte[] buf, ref animalCard card)
        {
            byte[] d = null;
            // Fewer than 11 payload bytes fails; bytes past index 10 are ignored.
            if (!GetData(ret, buf, ref d) || d.Length < 11)
                return false;
            // E.g. d[0]=0x03, d[1]=0x84 gives CountryID 0x0384 = 900.
            card.CountryID = (d[0] << 8) | d[1];
            card.NationalID = 0;
            // Six shifts of 8 bits fill the low 48 bits; the top 16 stay zero because NationalID
            // was just set to 0.
            for (int i = 2; i < 8; i++)
                card.NationalID = (card.NationalID << 8) | d[i];
            card.Reserved = (d[8] << 8) | d[9];
            card.DataBlock = d[10];
            return true;
        }

        public static bool readAnimalTags_FDX(ref animalCard card)
        {
            byte[] buf = new byte[64];
            return GetAnimal(EM125k_read_FDX(buf), buf, ref card);
        }

        public static bool readAnimalTags_HDX(ref animalCard card)
        {
            byte[] buf = new byte[64];
            return GetAnimal(EM125k_read_HDX(buf), buf, ref card);
        }

        public static bool ReadHiTag(ref byte[] UID)
        {
            byte[] buf = new byte[64];
            return GetData(EM125k_read_HiTag(buf), buf, ref UID);
        }

        public static bool ReadEM4450UID(ref byte[] UID)
        {
            byte[] buf = new byte[64];
            return GetData(EM125k_read_EM4450(buf), buf, ref UID);
        }

        /// <summary>
        /// HID卡: uid[0]卡号, pacs 5个字节
        /// </summary>
        public static bool HID_ReadUID(uint[] uid, byte[] pacs)
        {
            // The results land in the caller's uid and pacs arrays; only the success flag is
            // returned.
            return HID_read_UID(uid, pacs) == 0;
        }

        /// <summary>
        /// 验证EM4305密码, 成功返回0
        /// </summary>
        public static int EM125k_EM4305_KEYAUTH(byte[] key)
        {
            // Returns the native code as is, unlike the bool wrappers, so callers compare it with
            // 0 themselves.
            return EM4305_login(key);
        }

        /// <summary>
        /// 修改EM4305密码, 成功返回0
        /// </summary>
        public static int EM125k_EM4305_KEYCHANGE(byte[] oldKey, byte[] newKey)
        {
            return EM4305_change_key(oldKey, newKey);
        }

        /// <summary>
        /// 开启密码保护
        /// </summary>
        public static bool EM125k_EM4305_KEYENABLE(byte[] key)
        {
            // The second argument 1 turns protection on; KEYDISABLE below passes 0.
            return EM4305_protect(key, 1) == 0;
        }

        /// <summary>
        /// 关闭密码保护
        /// </summary>
        public static bool EM125k_EM4305_KEYDISABLE(byte[] key)
        {
            return EM4305_protect(key, 0) == 0;
        }

        /// <summary>
        /// 读EM4305一页(不带密码), data为8位16进制字符
        /// </summary>
        public static bool EM125k_ReadEM4305(int page, ref string data)
        {
            // Delegates to the keyed overload with a null key.
            return EM125k_ReadEM4305(null, page, ref data);
        }

        /// <summary>
        /// 读EM4305一页(带密码)
        /// </summary>
        public static bool EM125k_ReadEM4305(byte[] key, int page, ref string data)
        {
            // Room for a length byte plus up to 15 payload bytes.
            byte[] buf = new byte[16];
            byte[] d = null;
            if (!GetData(EM4305_read(page, key, buf), buf, ref d))
                return false;
            // BitConverter yields dash-separated pairs, which are then removed: 12 AB 00 7F
            // becomes "12-AB-00-7F", then "12AB007F".
            data = BitConverter.ToString(d, 0, d.Length).Replace("-", "");
            return true;
        }

        /// <summary>
        /// 写EM4305一页(不带密码), data为4个字节
        /// </summary>
        public static bool EM125k_WriteM4305(int page, byte[] data)
        {
            // Passes null straight to the native write as the key instead of delegating to
            // EM125k_Write4305.
            return EM4305_write(page, null, data) == 0;
        }

        /// <summary>
        /// 写EM4305一页(带密码)
        /// </summary>
        public static bool EM125k_Write4305(byte[] key, int page, byte[] data)
        {
            return EM4305_write(page, key, data) == 0;
        }

        /// <summary>
        /// 读Hitag S一页, data为8位16进制字符
        /// </summary>
        public static bool ReadHitagS(int page, ref string data)
        {
            byte[] buf = new byte[16];
            byte[] d = null;
            // Same length-prefixed decoding and hex formatting as the EM4305 page read.
            if (!GetData(HitagS_read(page, buf), buf, ref d))
                return false;
            data = BitConverter.ToString(d, 0, d.Length).Replace("-", "");
            return true;
        }

        /// <summary>
        /// 写Hitag S一页, data为4个字节
        /// </summary>
        public static bool WriteHitagS(int page, byte[] data)
        {
            // The array goes to the native call with no length argument; Hitags passes exactly 4
            // bytes.
            return HitagS_write(page, data) == 0;
        }
    }
}
