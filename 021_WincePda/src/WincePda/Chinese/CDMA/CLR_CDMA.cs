/*
 * Wraps the modem power and serial calls of DeviceAPI.dll, the RAS dial, hang-up, enumerate and
 * rename calls of coredll.dll, and registry lookups of dial-up entries under Comm\RasBook.
 * EnumerateConnections fills an array of _RASCONN records, which DicConnectAll, disConnect,
 * CDMAIsCon and allConnect then match by entry name. CDMAConnectNet builds a raw parameter block
 * in myRasDial and dials it. The static languaeType starts as Unknown and is set by
 * GetLanguageType. Power and reset methods are instance members, while the serial and registry
 * helpers are static.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
namespace WincePda.Chinese.CDMA
{
    class CLR_CDMA
    {
        public enum LanguageType
        {
            CN = 0,
            EN = 1,
            Unknown = 2
        }
        //当前手机华语言系统
        public static LanguageType languaeType = LanguageType.Unknown;
        public enum CDMAStatus
        {
            CheckSIMCard = 0,
            CheckSIMCard_OK = 1,
            CheckSIMCard_Failed = 2,
            Registering = 3,
            Registration_OK = 4,
            Registration_Failed = 5,
            Disconnected = 6,
            Connecting = 7,
            Connected = 8
        }
        public static CDMAStatus cdma_Status = CDMAStatus.CheckSIMCard;

        #region 断开连接
        /// <summary>
        /// 对有效的连接进行断开操作。
        /// </summary>
        /// <param name="pRasConn">有效的连接句柄。</param>
        [DllImport("coredll.dll", EntryPoint = "RasHangUp")]
        private static extern uint RasHangUp(IntPtr pRasConn);
        #endregion
        #region 连接CDMA网络
        /// <summary>
        /// 连接设置的网络。
        /// </summary>
        /// <param name="dialExtensions">设置为空即可。</param>
        /// <param name="phoneBookPath">设置为空即可。</param>
        /// <param name="rasDialParam">预置的连接属性结构体。</param>
        /// <param name="NotifierType">建立连接的窗口类型。目前设置为0。</param>
        /// <param name="notifier">操作状态的回调指针，设置为IntPtr.Zero。</param>
        /// <param name="pRasConn">建立好了的连接对象指针。</param>
        /// <returns>返回0表示成功。</returns>
        [DllImport("coredll.dll", EntryPoint = "RasDial")]
        private static extern uint RasDial(IntPtr dialExtensions, IntPtr phoneBookPath, IntPtr rasDialParam, UInt32 NotifierType,
        IntPtr notifier, ref IntPtr pRasConn);
        #endregion
        #region 枚举所有连接
        /// <summary>
        /// Entry names hold 20 characters plus a terminator, hence the 21-element array in
        /// _RASCONN.
        /// </summary>
        private const int RAS_MaxEntryName = 20;
        //枚举所有连接的数据结构
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct _RASCONN
        {
            /// <summary>
            /// RAS reads this as the record size, so CreateStruct sets it to the marshaled size
            /// instead of leaving it zero.
            /// </summary>
            private UInt32 m_size;
            private IntPtr m_hrasconn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RAS_MaxEntryName + 1)]
            public char[] m_entryName;
            public IntPtr ConnectionHandle
            {
                get { return m_hrasconn; }
            }
            public string EntryName
            {
                // Builds the string from all 21 characters and trims trailing nulls, since new
                // char[1] holds a single '\0'.
                get { return (new string(m_entryName)).TrimEnd(new char[1]); }
            }
            /// <summary>
            /// Every record passed to RasEnumConnections needs m_size set and a name array of
            /// exactly the marshaled length, which this factory provides.
            /// </summary>
            public static _RASCONN CreateStruct()
            {
                return new _RASCONN()
                {
                    m_size = Convert.ToUInt32(Marshal.SizeOf(typeof(_RASCONN))),
                    m_hrasconn = IntPtr.Zero,
                    m_entryName = new char[RAS_MaxEntryName + 1]
                };
            }
        }
     
        /// <summary>
        /// 枚举获取所有有效的连接。
        /// </summary>
        /// <param name="lprasconn">用于接收结果数据的结构体数组，每个元素均为一条连接。</param>
        /// <param name="lpcb">输入时，进行连接的最大值。</param>
        /// <param name="lpcConnections">输出时，实际连接数。</param>
        /// <returns>返回0表示成功。</returns>
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        internal static extern UInt32 RasEnumConnections(
        [In, Out]_RASCONN[] lprasconn,
        ref UInt32 lpcb,
        ref UInt32 lpcConnections
        );

        /// <summary>
        /// 枚举获取所有有效的连接。
        /// </summary>
        /// <returns>连接数组，失败时为null。</returns>
        private static _RASCONN[] EnumerateConnections()
        {
            // Starts with a one-element array so that the first call can report how much room is
            // needed.
            _RASCONN[] Connections = { _RASCONN.CreateStruct() }; ;

            UInt32 bufSize = 0, numConns = 0;   // bufSize的单位是Byte。

            // RAS function的签名必须精确，尤其要据实传递参数的长度
            _RASCONN firstConnection = _RASCONN.CreateStruct();
            // bufSize is counted in bytes and here covers one record.
            bufSize = Convert.ToUInt32(Marshal.SizeOf(firstConnection));    // 记录下参数长度

            // 进行RAS API的第一次调用，它会直接出问题返回，并回传需要的内存大小给bufSize。
            if (RasEnumConnections(Connections, ref bufSize, ref numConns) != 0)
            {
                // 用bufSize除以典型connection size，便可得到本经典的正确长度
                Connections = new _RASCONN[bufSize / Marshal.SizeOf(typeof(_RASCONN))];
                // 定义有效的特例，为首元素赋值
                Connections[0] = _RASCONN.CreateStruct();
                // After resizing, bufSize becomes the record size times the element count. For
                // example, if the first call asked for three records of S bytes, the array has 3
                // entries and bufSize is 3S. Only element 0 is made with CreateStruct; the others
                // stay default.
                bufSize = Convert.ToUInt32(Marshal.SizeOf(firstConnection) * Connections.Length);   // 由于拿到了准备好的传递参数，给bufSize赋值。
                //再调用一次
                if (RasEnumConnections(Connections, ref bufSize, ref numConns) != 0)
                {
                    // A second failure makes the method return null, which every caller has to
                    // handle.
                    Connections = null;
                }
            }

            // Trims the array to the numConns entries actually filled. A successful call that
            // found no connections yields an empty array, not null.
            if (Connections != null && numConns < Connections.Length)
            {
                _RASCONN[] used = new _RASCONN[numConns];
                Array.Copy(Connections, used, (int)numConns);
                Connections = used;
            }

            return Connections;
        }
        #endregion
        
        #region 修改新建连接名字
        //重命名连接
        [DllImport("coredll.dll")]
        public static extern uint RasRenameEntry(string lpszPhonebook, string lpszOldEntry, string lpszNewEntry);
        /// <summary>
        /// Maps a zero result from RasRenameEntry to true and any other code to false.
        /// </summary>
        public static bool changeName(string oldName, string NewName)
        {
            if (RasRenameEntry("", oldName, NewName) == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region CDMA卡API
        //cdma上电
        [DllImport("DeviceAPI.dll")]
        private static extern bool CDMA_power_on();
        //cdma下电
        [DllImport("DeviceAPI.dll")]
        private static extern bool CDMA_power_off();
        //cdma复位
        [DllImport("DeviceAPI.dll")]
        private static extern bool CDMA_reset();
        //cdma SIM_INST PIN引脚的值
        [DllImport("DeviceAPI.dll")]
        private static extern bool CDMA_judge_modem_status();
        //cdma 检测modem应答状态
        [DllImport("DeviceAPI.dll")]
        public static extern bool CDMA_online_data_to_command_status();
        #endregion
        #region gprs
        //打开串口
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_open_serial();
        //关闭串口
        [DllImport("DeviceAPI.dll")]
        private static extern Boolean GPRS_close_serial();
        //同步发送数据
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_send_data(byte[] data, int dwLength);
        //同步读数据
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_receive_data(byte[] data, int dwLength);
        #endregion
        #region 同步方式读写串口
        /// <summary>
        /// 打开串口
        /// </summary>
        public static bool OpenSerialortPort()
        {
            // A zero from GPRS_open_serial counts as failure. Both that and an exception show a
            // message box and return false.
            try
            {
                int ret = 0;
                ret = GPRS_open_serial();
                if (ret == 0)
                {
                    MessageBox.Show("Open the serial failure!");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Open the serial failure:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public static void CloseSerialortPort()
        {
            try
            {
                // The close result is ignored; only an exception is reported, by a message box.
                GPRS_close_serial();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// 同步写数据
        /// </summary>
        public static int WriteSyncPort(byte[] data)
        {
            // Sends the whole array and passes the native result through unchanged.
            return GPRS_send_data(data, data.Length);
        }
        /// <summary>
        /// 同步读取数据
        /// </summary>
        public static int ReadSyncPort(byte[] data)
        {
            // Asks for up to data.Length bytes into data and returns the native result unchanged.
            return GPRS_receive_data(data, data.Length);
        }
        #endregion
        #region cdma对应方法
        /// <summary>
        /// 初始化cdma卡
        /// </summary>
        public bool initMode()
        {
            // Powers the modem on. freeMode and resetMode likewise return the native call's result
            // directly.
            return CDMA_power_on();
        }
        /// <summary>
        /// 关闭cdma卡
        /// </summary>
        public bool freeMode()
        {
            bool flag = false;
            flag = CDMA_power_off();
            return flag;
        }
        /// <summary>
        /// 重启cdma卡
        /// </summary>
        public bool resetMode()
        {
            return CDMA_reset();
        }
        /// <summary>
        /// 断开全部连接
        /// </summary>
        public void DicConnectAll()
        {
            // Hangs up every enumerated connection and ignores each RasHangUp result. A null
            // enumeration ends the loop at once.
            _RASCONN[] rasconn = EnumerateConnections();
            for (int i = 0; rasconn != null && i < rasconn.Length; i++)
            {
                RasHangUp(rasconn[i].ConnectionHandle);
            }
        }
        /// <summary>
        /// Hangs up only the first connection whose entry name matches exactly, and returns true
        /// only if RasHangUp returns 0. There is no null check, so a null enumeration throws inside
        /// the try and ends as false.
        /// </summary>
        public bool disConnect(string mEntryName)
        {
            try
            {
                _RASCONN[] rasconn = EnumerateConnections();
                for (int i = 0; i < rasconn.Length; i++)
                {
                    if (rasconn[i].EntryName == mEntryName)
                    {
                        if (RasHangUp(rasconn[i].ConnectionHandle) == 0)
                            return true;
                        else
                            return false;
                    }
                }  
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs on every path, including a successful hang-up or an exception, and its
                // result is ignored.
                CDMA_online_data_to_command_status();
            }
        }
        /// <summary>
        /// 检查是否已经连接
        /// </summary>
        public bool CDMAIsCon(string mEntryName)
        {
            // Matching is exact and case-sensitive against the entry name with trailing nulls
            // trimmed.
            _RASCONN[] rasconn = EnumerateConnections();
            for (int i = 0; rasconn != null && i < rasconn.Length; i++)
            {
                if (rasconn[i].EntryName == mEntryName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="EntryName">连接名称。</param>
        /// <param name="UserName">用户名。</param>
        /// <param name="Password">密码。</param>
        /// <param name="RasConn">建立好了的连接对象指针。</param>
        /// <returns>返回0表示成功。</returns>
        private static UInt32 myRasDial(string EntryName, string UserName, string Password, out IntPtr RasConn)
        {
            // Builds the dial parameters as a raw 1464-byte block: a size word, then UTF-16
            // strings written at fixed byte offsets. The buffer starts zeroed, so a string shorter
            // than its field stays null-terminated.
            uint ret = 0;
            RasConn = IntPtr.Zero;
            byte[] RasDialParams = new byte[1464];
            unsafe
            {
                fixed (byte* rd = RasDialParams)
                {
                    byte* pos = rd;
                    //将相关的数据写进数据结构体
                    Marshal.WriteInt32((IntPtr)pos, RasDialParams.Length);
                    pos += 4;
                    byte b;
                    byte[] temp = Encoding.Unicode.GetBytes(EntryName);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        b = temp[i];
                        Marshal.WriteByte((IntPtr)pos, b);
                        pos++;
                    }
                    // The user name starts after the 4-byte size and three fields of 21, 129 and
                    // 49 UTF-16 characters: 4 + 42 + 258 + 98 = 402 bytes.
                    pos = rd + 4 + 21 * 2 + 129 * 2 + 49 * 2;
                    temp = Encoding.Unicode.GetBytes(UserName);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        b = temp[i];
                        Marshal.WriteByte((IntPtr)pos, b);
                        pos++;
                    }
                    // The password follows a further 257-character field: 402 + 514 = 916 bytes.
                    pos = rd + 4 + 21 * 2 + 129 * 2 + 49 * 2 + 257 * 2;
                    temp = Encoding.Unicode.GetBytes(Password);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        b = temp[i];
                        Marshal.WriteByte((IntPtr)pos, b);
                        pos++;
                    }
                    // With no notifier, RasDial does not return until the dial finishes. The fixed
                    // block keeps the buffer in place while the native call reads it, and RasConn
                    // receives the connection handle.
                    ret = RasDial(IntPtr.Zero, IntPtr.Zero, (IntPtr)rd, 0, IntPtr.Zero,
                    ref RasConn);
                }
            }
            return ret;
        }
        public bool CDMAConnectNet(string mEntryName)
        {
            IntPtr PRasConn = new IntPtr();
            // Dials the given entry with a fixed user name and password. The returned connection
            // handle is not kept, so later hang-ups find the connection through
            // EnumerateConnections.
            uint ans = myRasDial(mEntryName, "ctnet@mycdma.cn", "vnet.mobi", out PRasConn);
            if (ans == 0)
                return true;
            else
                return false;

        }
        /// <summary>
        /// 返回所有的连接
        /// </summary>
        public List<string> allConnect()
        {
            // Returns an empty list, not null, when enumeration fails.
            List<string> li = new List<string>();
            _RASCONN[] rasconn = EnumerateConnections();
            for (int i = 0; rasconn != null && i < rasconn.Length; i++)
            {
                li.Add(rasconn[i].EntryName);
            }
            return li;
        }
        #endregion
        #region IDMA操作
        #region 添加全部
        /// <summary>
        /// 返回所有的构建连接
        /// </summary>
        public static List<string> AllNames()
        {
            List<string> li = new List<string>();
            // Reads Comm\RasBook under HKEY_CURRENT_USER and returns an empty list if the key is
            // absent.
            RegistryKey rasKey = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook");
            if (rasKey == null)
                return li;
            string[] keys = rasKey.GetSubKeyNames();
            for (int i = 0; i < keys.Length; i++)
            {
                RegistryKey reg = rasKey.OpenSubKey(keys[i]);
                // Keeps only a subkey named CDMA, compared case-insensitively, that holds at least
                // two values, so the list has at most one item.
                if (reg.ValueCount >= 2 && string.Compare(keys[i], "CDMA", true) == 0)
                {
                    li.Add(keys[i]);
                }
                reg.Close();
            }
            rasKey.Close();
            return li;
        }
        /// <summary>
        /// 返回所有的构建连接
        /// </summary>
        public static List<string> AllNames(string name)
        {
            List<string> li = new List<string>();
            RegistryKey rasKey = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook");
            if (rasKey == null)
                return li;
            string[] keys = rasKey.GetSubKeyNames();
            for (int i = 0; i < keys.Length; i++)
            {
                RegistryKey reg = rasKey.OpenSubKey(keys[i]);
                // Same scan, but it matches the given name case-insensitively and does not check
                // the value count. Each opened subkey is closed whether or not it matches.
                if (string.Compare(keys[i], name, true) == 0)
                {
                    li.Add(keys[i]);
                }
                reg.Close();
            }
            rasKey.Close();
            return li;
        }
        #endregion
        /// <summary>
        /// 检测给定的新建名字是否存在
        /// </summary>
        /// <param name="name"></param>
        public static bool IsNames(string name)
        {
            // Compares with ==, which is case-sensitive, against what AllNames() returns. The
            // result can be true only for the CDMA entry written with its exact stored casing.
            List<string> li = AllNames();
            for (int i = 0; i < li.Count; i++)
            {
                if (li[i] == name)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取语言
        /// </summary>
        public static void GetLanguageType()
        {
            // Only LCID 2052 selects CN; every other value, including the default 0 for a missing
            // value, selects EN. Any exception is swallowed and leaves languaeType unchanged, for
            // example a missing nls key giving null and failing the int cast.
            try
            {
                // 简:2052 繁:1028 英:1033 俄:1049
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0) == 2052)
                    languaeType = LanguageType.CN;
                else
                    languaeType = LanguageType.EN;
            }
            catch
            { }
        }
        #endregion 
       
    }
}
