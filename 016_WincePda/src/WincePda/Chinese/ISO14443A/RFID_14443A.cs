/*
 * Wraps DeviceAPI.dll entry points for ISO 14443A cards. It starts the reader, reads a card's UID
 * and classifies the card type from the request response, authenticates a sector with a hex key,
 * and reads or writes 16-byte blocks addressed by sector plus block offset. Separate helpers read
 * and write 4-byte blocks and turn hex strings into byte arrays. All state is static: UID_tran is
 * shared by GetID and GetTagID and decides whether the UID comes back reversed. No method enforces
 * a call order. Each forwards to its native function, and every int result is treated as success
 * only when it equals 0.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.ISO14443A
{
    public class RFID_14443A
    {
        /// <summary>
        /// The value passed to RF_ModeSwitch by InitModule.
        /// </summary>
        private const int ISO14443A = 0;
        /// <summary>
        /// Static and shared by every caller: when true, GetID and GetTagID return the UID in
        /// reverse byte order via tran_dataArray.
        /// </summary>
        public static bool UID_tran = false;
        /// <summary>
        /// 人员卡(PersonManagement)各扇区的密码A:默认的12个F
        /// </summary>
        public static string Key = "FFFFFFFFFFFF";
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_init")]
        private static extern bool RF_ISO14443A_init();
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_free")]
        private static extern bool RF_ISO14443A_free();
        /// <summary>
        /// GetID and GetTagID read this response buffer the same way. Byte 3 is the UID length, and
        /// the UID bytes start at index 4. GetTagID also reads the byte after the UID, compares
        /// bytes 1 and 2 against fixed pairs, and uses byte 0 as an index.
        /// </summary>
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_request_Ex")]
        private static extern int RF_ISO14443A_request_Ex(int iMode, byte[] pszData);

        /// ISO14443A标准相关函数
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_authentication")]
        private static extern int RF_ISO14443A_authentication(int iMode, int iBlock, byte[] pszKey, int iLenKey);
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_authentication_Ex")]
        private static extern int RF_ISO14443A_authentication_Ex(int iMode, int iSector, int iBlock, byte[] pszKey, int iLenKey);

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_read")]
        private static extern int RF_ISO14443A_read(int iBlock, byte[] pszData);

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_write")]
        private static extern int RF_ISO14443A_write(int iBlock, byte[] pszData, int iLenData);

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_initval")]
        private static extern int RF_ISO14443A_initval(int iBlock, int iValue);

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_increment")]
        private static extern int RF_ISO14443A_increment(int iBlockValue, int iBlockResult, int iValue);

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_decrement")]
        private static extern int RF_ISO14443A_decrement(int iBlockValue, int iBlockResult, int iValue);

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_readval")]
        private static extern int RF_ISO14443A_readval(int iBlock, byte[] pszValue);
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ModeSwitch")]
        private static extern int RF_ModeSwitch(int iMode);
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_halt")]
        private static extern int RF_ISO14443A_halt();
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_ul_write")]
        private static extern int RF_ISO14443A_ul_write(int iBlock, byte[] pszData, int iLenData);

        /// ISO14443A Mifare Ultralight
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_ul_anticoll")]
        public static extern int RF_ISO14443A_ul_anticoll(byte[] pszData);

        /// <summary>
        /// The return value of RF_ModeSwitch is ignored, so the result reflects only
        /// RF_ISO14443A_init, and the mode switch runs even if init fails.
        /// </summary>
        public static bool InitModule()
        {
            bool retStatus = RF_ISO14443A_init();
            RF_ModeSwitch(ISO14443A);
            return retStatus;
        }

        public static bool freeMode()
        {
            return RF_ISO14443A_free();
        }

        /// <summary>
        /// 将字符串转换为字节数组
        /// string -> Byte[]
        /// </summary>
        /// <param name="dataToWrite">字符串数据</param>
        /// <param name="data">字节数据数组</param>
        /// <returns>true-成功；false-失败</returns>
        public static bool M1_GetBlockData(string dataToWrite, out byte[] data)
        {
            // Turns a hex string into exactly 16 bytes. A longer input keeps its last 32
            // characters, and a shorter one is left-padded with '0'. For example, "1A2B" becomes
            // 28 zeros followed by "1A2B", giving bytes 0 to 13 as 0x00, byte 14 as 0x1A and byte
            // 15 as 0x2B.
            try
            {
                data = new byte[16];
                string[] c = { "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00" };
                int len = dataToWrite.Length;

                // len still holds the original length after truncation. The padding check below is
                // therefore false for any input over 32 characters, so the two branches never both
                // run.
                if (len > 32)  //保留后32位
                {
                    dataToWrite = dataToWrite.Substring(len - 32, 32);
                }
                if (len < 32)  //空位补零
                {
                    for (int i = len; i < 32; i++)
                    {
                        dataToWrite = "0" + dataToWrite;
                    }
                }


                for (int i = 0; i < 16; i++)
                {
                    c[i] = dataToWrite.Substring(2 * i, 2);
                    // A non-hex pair makes Convert.ToByte throw, and a null input throws at
                    // Length. Both are caught below, which then returns false with data set to a
                    // 4-byte zero array, not a 16-byte one.
                    data[i] = Convert.ToByte(c[i], 16);
                }

                return true;
            }
            catch (Exception)
            {
                data = new byte[4];
                return false;
            }

        }
        /// <summary>
        /// 获取卡号
        /// </summary>
        /// <param name="UID">UID号,8个字符</param>
        /// <returns></returns>
        public static bool GetID(ref byte[] UID)
        {
            // The UID length comes from byte 3 and its bytes are copied from index 4 on. Within
            // this 20-byte buffer, that leaves room for at most 16 UID bytes.
            byte[] m_TagInfo = new byte[20];
            int result = RF_ISO14443A_request_Ex(1, m_TagInfo);
            if (result == 0)
            {
                UID = new byte[m_TagInfo[3]];
                for (int i = 0; i < UID.Length; i++)
                {
                    UID[i] = m_TagInfo[i + 4];
                }
                if (UID_tran)
                {
                    UID = tran_dataArray(UID);
                }
                return true;
            }
            else
            {
                // On a failed request, UID is replaced with a 1-byte array, so callers must check
                // the return value before using it.
                UID = new byte[1];
                return false;

            }

        }
        /// <summary>
        /// Name:   tran_dataArray
        /// Func:   转换字节数组的顺序
        /// Param:  datain [in] byte[] 待转换的数组
        /// Ret:    -- byte[]   转换后的数组
        /// </summary>
        /// <returns></returns>
        public static byte[] tran_dataArray(byte[] datain)
        {
            // Returns a new reversed array: {0x11,0x22,0x33,0x44} becomes {0x44,0x33,0x22,0x11}.
            // An empty input gives a new empty array. A null input throws at Length.
            if (datain.Length > 0)
            {
                byte[] dataout = new byte[datain.Length];
                for (int i = 0; i < datain.Length; i++)
                {
                    dataout[i] = datain[datain.Length - 1 - i];
                }
                return dataout;
            }
            else
            {
                return new byte[0];
            }

        }

        public enum tagType { Ultralight = 0, S50 = 1, S70 = 2, Mifare_DESFire = 3, Mifare_Pro = 4, Mifare_ProX = 5, Mifare_plus = 6, Unknow = 7 };
        public static bool GetTagID(ref byte[] UID, ref tagType type)
        {
            bool retStatus = false;
            byte[] m_TagInfo = new byte[20];
            byte nType; //1字节,可能包含4个bit，所以要一位一位的取。  

            int bit3, bit2, bit1, bit0, bit7, bit6, bit5, bit4;



            // Sends the same request as GetID and copies the UID the same way. On failure, both
            // UID and type are left exactly as the caller passed them.
            int result = RF_ISO14443A_request_Ex(1, m_TagInfo);
            if (result == 0)
            {
                // type_2 is set only in the 0x44/0x00 branch and, when it is not Unknow, takes
                // priority at the end. Every other branch writes type_1.
                tagType type_2 = tagType.Unknow;
                tagType type_1 = tagType.Unknow;

                UID = new byte[m_TagInfo[3]];
                for (int i = 0; i < UID.Length; i++)
                {
                    UID[i] = m_TagInfo[i + 4];
                }
                if (UID_tran)
                {
                    UID = tran_dataArray(UID);
                }


                // The type byte sits right after the UID. With a 4-byte UID, it is read from index
                // 8, and the bits are split out below for the checks.
                nType = m_TagInfo[4 + UID.Length];        //记录卡类型字符串，如果当前卡为TypeA卡 
                bit0 = nType & 0x01;
                bit1 = (nType >> 1) & 0x01;
                bit2 = (nType >> 2) & 0x01;
                bit3 = (nType >> 3) & 0x01;
                bit4 = (nType >> 4) & 0x01;
                bit5 = (nType >> 5) & 0x01;
                bit6 = (nType >> 6) & 0x01;
                bit7 = (nType >> 7) & 0x01;

                /*
                   bit0  Intel 兼容校验位
                   bit1  1 78字节，0 77字节
                   bit2  1 ISO14444-4   传输协议
                   bit3  1 ISO14443-3  A
                   bit4  1 ISO14443-3  B
                   bit5  1 Mifare PLUS
                   bit6  1 数据长度为partial byte（预留为0）
                   bit7  1 Mifare DESFire
                  */
                if ((m_TagInfo[1] == 0x44) && (m_TagInfo[2] == 0x00))  //超轻量卡
                {
                    // Reads the byte at the index held in byte 0. A zero there selects Ultralight,
                    // and any other value selects Mifare_plus.
                    byte dataValu = m_TagInfo[m_TagInfo[0]];
                    if (dataValu == 0x00)
                        type_2 = tagType.Ultralight;
                    else
                        type_2 = tagType.Mifare_plus;
                }
                else
                    if ((m_TagInfo[1] == 0x04) && (m_TagInfo[2] == 0x00))   //s50
                    {
                        // S50 needs bit3 set or a zero type byte. For example, nType 0x08 gives
                        // S50, while nType 0x10 leaves type_1 as Unknow.
                        if ((bit3 == 1) || nType == 0x00)
                            type_1 = tagType.S50;
                    }
                    else
                        if ((m_TagInfo[1] == 0x02) && (m_TagInfo[2] == 0x00))   //s70
                        {
                            // S70 needs bits 3 and 4 both set, as in 0x18, or a zero type byte. A
                            // value of 0x08 alone leaves Unknow.
                            if ((bit3 == 1 && bit4 == 1) || nType == 0x00)     //MF S70 标签4
                                type_1 = tagType.S70;
                        }
                        else
                            if ((m_TagInfo[1] == 0x44) && (m_TagInfo[2] == 0x03))   //mifare desfire标签(标签类型判断)
                            {
                                // The middle test is already covered by bit5 == 1, so this passes
                                // for any type byte with bit5 set (for example 0x20) or for 0x00.
                                if ((bit5 == 1) || ((bit5 == 1) && (bit2 == 1)) || nType == 0x00)//卡类型为M1 DESfire
                                {
                                    type_1 = tagType.Mifare_DESFire;
                                }
                            }
                            else
                                if ((m_TagInfo[1] == 0x08) && (m_TagInfo[2] == 0x00))   //CPX Mifare pro 卡
                                {
                                    // Mifare_Pro and Mifare_ProX are chosen from bytes 1 and 2
                                    // alone, without checking the type byte.
                                    type_1 = tagType.Mifare_Pro;
                                }
                                else
                                    if ((m_TagInfo[1] == 0x04) && (m_TagInfo[2] == 0x03))   //CPX Mifare proX 卡
                                    {
                                        type_1 = tagType.Mifare_ProX;
                                    }
                                    else
                                    {
                                        type_1 = tagType.Unknow;
                                    }
                // type is written only on a successful request. When type_2 stays Unknow, the
                // result is type_1, which may itself be Unknow.
                if (type_2 != tagType.Unknow)
                    type = type_2;
                else
                    type = type_1;

                retStatus = true;
            }
            else
            {
                retStatus = false;
            }
            return retStatus;
        }
        public enum KeyType { TypeA = 0, TypeB = 1 };
        /// <summary>
        /// Parses up to 12 hex characters into a 6-byte key. A shorter key stops early and leaves
        /// the remaining bytes zero, so "FFFF" gives FF FF 00 00 00 00. Characters beyond 12 are
        /// ignored. A non-hex or null key returns false before any native call.
        /// </summary>
        public static bool VerifySector(int sector, string key, KeyType keyType, int Block)
        {
            byte[] keyData = new byte[6];
            int i = 0;
            try
            {
                for (i = 0; i < keyData.Length; i++)
                {
                    if ((i * 2 + 2) > key.Length)
                        break;
                    keyData[i] = Convert.ToByte(key.Substring(i * 2, 2), 16);
                }

            }
            catch (Exception)
            {
                return false;
            }
            // keyType is passed as 0 or 1. Sector and Block go to the native call as given,
            // without the sector-to-block conversion used by M1_ReadData and M1_WriteData.
            int result = RF_ISO14443A_authentication_Ex((int)keyType, sector, Block, keyData, keyData.Length);
            if (0 == result)
                return true;
            return false;
        }

        /// <summary>
        /// Name:   M1_WriteData
        /// Func:   写入数据块
        /// Param:  sector [in] Integer. 扇区地址
        ///         block  [in] Integer. 块地址
        ///         dataW  [in] Byte????
        /// Ret:    -- bool   执行成功
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="block"></param>
        /// <param name="dataW"></param>
        /// <returns></returns>
        public static bool M1_WriteData(int sector, int block, byte[] dataW)
        {
            // Accepts sectors 0 to 39. The block offset is not range-checked and is added to the
            // sector's first block.
            if (sector < 0 || sector > 39)          //块地址校验
            {
                return false;
            }



            //块地址转换
            int nBlock = 0;

            // The written block is always 16 bytes. A 4-byte dataW is copied in and followed by 12
            // zero bytes, and bytes past 16 are dropped. A null dataW throws at Length.
            int nLength = (dataW.Length > 16) ? 16 : dataW.Length;
            byte[] data = new byte[16];
            for (int i = 0; i < 16; i++)
                data[i] = 0x00;

            for (int i = 0; i < nLength; i++)
                data[i] = dataW[i];

            // Sectors 32 to 39 are 16 blocks each, starting at block 128. For example, sector 33
            // starts at 128 + 16 = 144. Other sectors are 4 blocks each, so sector 5 starts at
            // block 20.
            if (sector > 31 && sector < 40)
            {
                nBlock = 128 + (sector - 32) * 16;

            }
            else
            {
                nBlock = sector * 4;
            }

            // The absolute block is the sector start plus block. For example, sector 5 with block
            // 2 writes block 22.
            int result = RF_ISO14443A_write(nBlock + block, data, data.Length);
            if (0 != result)
                return false;
            return true;
        }
        /// <summary>
        /// Uses the same sector check and block mapping as M1_WriteData. For example, sector 34
        /// with block 2 reads absolute block 128 + 32 + 2 = 162.
        /// </summary>
        public static bool M1_ReadData(int sector, int block, ref byte[] dataInBlock)
        {
            if (sector < 0 || sector > 39)
            {
                return false;
            }


            int nBlock = 0;
            if (sector > 31 && sector < 40)
            {
                nBlock = 128 + (sector - 32) * 16;

            }
            else
            {
                nBlock = sector * 4;
            }



            byte[] m_TagInfo = new byte[20];

            int result = RF_ISO14443A_read(nBlock + block, m_TagInfo);

            if (result == 0)
            {
                // The data length comes from byte 0 of the response, and the data starts at index
                // 1.
                dataInBlock = new byte[m_TagInfo[0]];
                for (int i = 0; i < dataInBlock.Length; i++)
                {
                    dataInBlock[i] = m_TagInfo[i + 1];
                }

                return true;

            }
            else
            {
                // On failure, dataInBlock becomes a 1-byte array and false is returned.
                dataInBlock = new byte[1];
                return false;

            }
        }
        /// <summary>
        /// 读块
        /// data数据块
        /// </summary>
        /// <param name="nBlock"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool readUltData(int nBlock, ref byte[] data)
        {
            // Reads an absolute block number directly and always returns bytes 1 to 4 of the
            // response, whatever byte 0 holds. If an exception is caught, data is left as the
            // caller passed it.
            try
            {
                byte[] m_TagInfo = new byte[20];
                int result = RF_ISO14443A_read(nBlock, m_TagInfo);
                if (0 == result)
                {
                    data = new byte[4];
                    for (int j = 0; j < data.Length; j++)
                        data[j] = m_TagInfo[j + 1];

                    return true;
                }
                else
                {
                    data = new byte[1];
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }


        }
        /// <summary>
        /// Works like M1_GetBlockData but for 8 hex characters and 4 bytes. For example, "ABC" is
        /// padded to "00000ABC" and gives 00 00 0A BC. On a parse error, data is four zero bytes
        /// and the result is false.
        /// </summary>
        public static bool getUltData(string dataToWrite, out byte[] data)
        {
            try
            {
                data = new byte[4];
                string[] c = { "00", "00", "00", "00" };
                int len = dataToWrite.Length;

                if (len > 8)  //保留后8位
                {
                    dataToWrite = dataToWrite.Substring(len - 8, 8);
                }
                if (len < 8)  //空位补零
                {
                    for (int i = len; i < 8; i++)
                    {
                        dataToWrite = "0" + dataToWrite;
                    }
                }


                for (int i = 0; i < 4; i++)
                {
                    c[i] = dataToWrite.Substring(2 * i, 2);
                    data[i] = Convert.ToByte(c[i], 16);
                }

                return true;
            }
            catch (Exception)
            {
                data = new byte[4];
                return false;
            }

        }
        /// <summary>
        /// Always writes 4 bytes: a 2-byte input {0x01,0x02} is sent as 01 02 00 00, and bytes past
        /// the fourth are ignored. A null data array throws at Length.
        /// </summary>
        public static bool data_ul_write(int nBlock, byte[] data)
        {
            byte[] dataToWrite = new byte[4];
            int nLength = (4 > data.Length) ? data.Length : 4;
            for (int i = 0; i < nLength; i++)
                dataToWrite[i] = data[i];

            int result = RF_ISO14443A_ul_write(nBlock, dataToWrite, dataToWrite.Length);
            if (0 == result) return true;
            else return false;
        }
    }



}
