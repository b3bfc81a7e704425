/*
 * Manages a dial-up mobile data link through Windows CE RAS calls and a native device library.
 * Every lookup of active connections goes through EnumerateConnections, while GPRSConnectNet dials
 * through myRasDial, which builds the raw dial-parameter block by hand. isThereConnect joins the
 * two sides: the host's address check decides whether the entry named by the shared nameC field is
 * kept or hung up. A separate group powers the modem and opens, writes, reads and closes its
 * serial channel. Other helpers read language and reconnect settings from the registry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Net;
using System.Windows.Forms;


namespace WincePda.WCDMA
{
    class CLR_WCDMA
    {
        #region Variable
        /// <summary>
        /// Entry name that isThereConnect checks and hangs up; it must be assigned before that
        /// method is called.
        /// </summary>
        public static string nameC = string.Empty;
        public static LanguageType languaeType = LanguageType.Unknown;
        public static WCDMAStatus wcdma_Status = WCDMAStatus.CheckSIMCard;
        /// <summary>
        /// Not written by GetReconnectionTime, whose local variable of the same name shadows this
        /// field.
        /// </summary>
        public static int reconnectionTime = 0;

        #region Enum
        public enum LanguageType
        {
            CN,
            EN,
            Unknown
        }
        public enum WCDMAStatus
        {
            ///<summary>Check SIM Card</summary> 
            CheckSIMCard,
            /// <summary>Check SIM Card OK</summary> 
            CheckSIMCard_OK,
            /// <summary>Check SIM Card Failed</summary> 
            CheckSIMCard_Failed,
            /// <summary>registering</summary> 
            Registering,
            /// <summary>Registration OK</summary>
            Registration_OK,
            /// <summary>Registration Failed</summary> 
            Registration_Failed,
            /// <summary>Connection has been disconnected</summary> 
            Disconnected,
            /// <summary>connecting</summary> 
            Connecting,
            /// <summary>connected</summary> 
            Connected
        }
        #endregion
        #endregion
        #region Gprs
        
        /// <summary>
        /// Managed mirror of the RAS connection record: a size field, the connection handle and a
        /// fixed 21-character Unicode entry name. The sequential layout keeps the field order the
        /// native call expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Unicode)]
        internal struct _RASCONN
        {
            private UInt32 m_size;
            private IntPtr m_hrasconn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RAS_MaxEntryName + 1)]
            public char[] m_entryName;
            public IntPtr ConnectionHandle { get { return this.m_hrasconn; } }
            public string EntryName { get { return new string(m_entryName).TrimEnd(new char[] { '\0' }); } }
            /// <summary>
            /// RasEnumConnections reads the size field to learn the record layout, so every buffer
            /// passed to it needs a first element built here and not a default struct.
            /// </summary>
            public static _RASCONN CreateStruct()
            {
                _RASCONN c = new _RASCONN();
                c.m_size = (UInt32)Marshal.SizeOf(typeof(_RASCONN));
                c.m_hrasconn = IntPtr.Zero;
                c.m_entryName = new char[RAS_MaxEntryName + 1];
                return c;
            }
        }
        /// <summary>
        /// Twenty characters plus the terminator gives the 21-element name array in the record.
        /// </summary>
        const int RAS_MaxEntryName = 20;

        [DllImport("coredll.dll")]
        static extern UInt32 RasDial(IntPtr dialExtensions, IntPtr phoneBookPath, IntPtr rasDialParam, UInt32 NotifierType, IntPtr notifier, ref IntPtr pRasConn);
        [DllImport("coredll.dll")]
        static extern UInt32 RasHangUp(IntPtr pRasConn);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        internal static extern UInt32 RasEnumConnections([In, Out] _RASCONN[] lprasconn, ref UInt32 lpcb, ref UInt32 lpcConnections);
        #endregion
        #region C3000
        /// <summary>
        /// Powers the modem first only on the C3000 model, then opens the serial channel. Failures
        /// are shown in a message box and reported as false, not thrown.
        /// </summary>
        public static bool OpenSerialortPort()
        {
            
            try
            {
                int errcode;

                if (UIInfo.pdaDeviceType == UIInfo.PDADeviceType.C3000)
                    GPRSPowerOn();

                errcode = 0;


                // A return of zero from the native open means failure.
                errcode = GPRS_open_serial();
                if (errcode == 0)
                {
                    MessageBox.Show("Open the serial failure!");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Open the serial failure:" + ex.Message);
                return false;
            }
        }

 
        public static void CloseSerialortPort()
        {
            try
            {
                GPRS_close_serial();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Always sends the whole array, so its length must equal the number of bytes to send; the
        /// native result is returned as is.
        /// </summary>
        public static int WriteSyncPort(byte[] data)
        {
            return GPRS_send_data(data, data.Length);
        }

        /// <summary>
        /// The array is the receive buffer and its full length is the amount requested.
        /// </summary>
        public static int ReadSyncPort(byte[] data)
        {
            return GPRS_receive_data(data, data.Length);
        }
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSPowerOn();
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSPowerOff();
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSReset();
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRS_judge_modem_status();
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_open_serial();
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRS_close_serial();
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_send_data(byte[] data, int dwLength);
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_receive_data(byte[] data, int dwLength);

        /// <summary>
        /// 初始化MODE
        /// </summary>
        /// <returns></returns>
        public bool initMode()
        {
            // Power is applied only when the modem status check returns false; otherwise true is
            // returned without touching power.
            if (!GPRS_judge_modem_status())
                return GPRSPowerOn();
            else
                return true;
        }
        /// <summary>
        /// 关闭MODE
        /// </summary>
        /// <returns></returns>
        public bool freeMode()
        {
            return GPRSPowerOff();
        }
        /// <summary>
        /// 重置MODE
        /// </summary>
        /// <returns></returns>
        public bool resetMode()
        {
            // Returns true without calling the native reset.
            return true;
        }
        #endregion
        #region 自己的API
        #region 修改名字,连接或者断开
        /// <summary>
        /// 修改你名字
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="NewName"></param>
        /// <returns></returns>
        [DllImport("coredll.dll")]
        public static extern UInt32 RasRenameEntry(
        string lpszPhonebook,
        string lpszOldEntry,
        string lpszNewEntry);
        /// <summary>
        /// An empty phonebook string is passed; RAS returns zero on success, so any other code
        /// becomes false.
        /// </summary>
        public static bool changeName(string oldName, string NewName)
        {
            if (RasRenameEntry("", oldName, NewName) == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region 获取与注册
        /// <summary>
        /// Uses the two-call RAS pattern. It first asks with room for one record; if that call
        /// fails, the updated size tells how many bytes are needed. Returns an empty array when the
        /// second attempt also fails.
        /// </summary>
        private static _RASCONN[] EnumerateConnections()
        {
            UInt32 nSize = 0;
            UInt32 nConnections = 0;
            _RASCONN[] RASConnArray = new _RASCONN[1];
            RASConnArray[0] = _RASCONN.CreateStruct();
            nSize = Convert.ToUInt32(Marshal.SizeOf(RASConnArray[0]));
            if (RasEnumConnections(RASConnArray, ref nSize, ref nConnections) != 0)
            {
                // nSize now holds the needed byte count; for example, three records' worth gives a
                // three-element array. Only the first element gets its size field set, which is
                // the one RAS checks.
                RASConnArray = new _RASCONN[nSize / Marshal.SizeOf(typeof(_RASCONN))];
                RASConnArray[0] = _RASCONN.CreateStruct();
                nSize = Convert.ToUInt32(Marshal.SizeOf(RASConnArray[0]) * RASConnArray.Length);
                if (RasEnumConnections(RASConnArray, ref nSize, ref nConnections) != 0)
                {
                    RASConnArray = new _RASCONN[0];
                }
            }
            if (nConnections < RASConnArray.Length)
            {
                _RASCONN[] trimmed = new _RASCONN[nConnections];
                Array.Copy(RASConnArray, trimmed, (int)nConnections);
                RASConnArray = trimmed;
            }
            return RASConnArray;
        }
        //判断是否注册
        public static bool IsRegist(string name)
        {
            bool isR = false;
            // Dial-up entries are subkeys of this key, so an entry counts as registered when a
            // subkey has the given name, whatever its case (Mono keeps key names in lower case).
            RegistryKey Rasbook = Registry.CurrentUser.OpenSubKey("Comm\\RasBook");
            if (Rasbook == null)
                return false;
            string[] rasbook = Rasbook.GetSubKeyNames();
            for (int i = 0; i < rasbook.Length; i++)
            {
                RegistryKey rb1 = Rasbook.OpenSubKey(rasbook[i]);
                if (string.Compare(rasbook[i], name, true) == 0)
                {
                    isR = true;
                }
                rb1.Close();
            }
            Rasbook.Close();
            return isR;
        }
        /*
         * 连接GPRS
         * 
         */
        /// <summary>
        /// 我自己写的拨号程序
        /// </summary>
        /// <param name="EntryName"></param>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="RasConn"></param>
        /// <returns></returns>
        private unsafe static UInt32 myRasDial(string EntryName, string UserName, string Password, out System.IntPtr RasConn)
        {
            UInt32 success = 0;
            RasConn = IntPtr.Zero;       //HANDLE - 指向新创建RAS连接的指针
            // Byte size of the dial-parameter record laid out by hand. It holds a 4-byte size,
            // then Unicode fields of 21 (entry name), 129, 49, 257 (user name), 257 (password) and
            // 16 characters, plus 2 bytes, for a total of 1464.
            int size = 4 + 21 * 2 + 129 * 2 + 49 * 2 + 257 * 2 * 2 + 16 * 2 + 2;
            byte[] RasDialParam = new byte[size]; //byte array - 指向Ras连接参数的指针
            // Pinning keeps the buffer in place while raw pointers and RasDial use its address.
            // The array starts zeroed, so each copied string stays terminated as long as it fits
            // its field; entry names must stay within 20 characters.
            fixed (byte* pByte = RasDialParam)
            {
                byte* p = pByte;
                Marshal.WriteInt32((IntPtr)p, RasDialParam.Length);
                p += 4;
                byte tempByte;
                byte[] b = Encoding.Unicode.GetBytes(EntryName);
                for (int i = 0; i < b.Length; i++)
                {
                    tempByte = b[i];
                    Marshal.WriteByte((IntPtr)p, tempByte);
                    p += 1;
                }
                // The user name starts after the size and the first three fields: 4 + 42 + 258 +
                // 98 = byte 402.
                p = pByte + 4 + 21 * 2 + 129 * 2 + 49 * 2;
                b = Encoding.Unicode.GetBytes(UserName);
                for (int i = 0; i < b.Length; i++)
                {
                    tempByte = b[i];
                    Marshal.WriteByte((IntPtr)p, tempByte);
                    p += 1;
                }
                // The password starts one 257-character field later, at byte 916.
                p = pByte + 4 + 21 * 2 + 129 * 2 + 49 * 2 + 257 * 2;
                b = Encoding.Unicode.GetBytes(Password);
                for (int i = 0; i < b.Length; i++)
                {
                    tempByte = b[i];
                    Marshal.WriteByte((IntPtr)p, tempByte);
                    p += 1;
                }
                // With a null notifier, RasDial runs synchronously and returns zero on success,
                // writing the new connection handle through RasConn.
                success = RasDial(IntPtr.Zero, IntPtr.Zero, (IntPtr)pByte, 0, IntPtr.Zero, ref RasConn);
            }
            return success;
        }
        #endregion
        #region 断开全部连接
        /// <summary>
        /// 断开连接全部GPRS
        /// </summary>
        public void DicConnectAll()
        {
            _RASCONN[] ar_RasConn;
            ar_RasConn = EnumerateConnections();
            for (int i = 0; i < ar_RasConn.Length; i++)
            {
                RasHangUp(ar_RasConn[i].ConnectionHandle);
            }
        }
        #endregion
        #region 断开指定名称的连接

       /// <summary>
       /// 断开指定名称的连接
       /// </summary>
       /// <param name="mEntryName"></param>
       /// <returns></returns>
        public bool disConnect(string mEntryName)
        {
            _RASCONN[] ar_RasConn;
            ar_RasConn = EnumerateConnections();
            for (int i = 0; i < ar_RasConn.Length; i++)
            {
                // Only the first connection with this exact name is hung up; false covers both no
                // match and a failed hang-up.
                if (ar_RasConn[i].EntryName == mEntryName)
                {
                    if (RasHangUp(ar_RasConn[i].ConnectionHandle) == 0)
                        return true;
                    else
                        return false;

                }
            }
            return false;
        }

        #endregion
        #region 是否建立了WCDMA连接
        /// <summary>
        /// 判断是否连接上指定连接
        /// </summary>
        /// <param name="mEntryName">连接名称</param>
        /// <returns></returns>
        public static bool GPRSIsCon(string mEntryName)
        {
            _RASCONN[] ar_RasConn;
            ar_RasConn = EnumerateConnections();
            for (int i = 0; i < ar_RasConn.Length; i++)
            {
                if (ar_RasConn[i].EntryName == mEntryName)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// 枚举所有连接返回List<string>()
        /// </summary>
        /// <returns></returns>
        public List<string> allConnect()
        {
            List<string> list = new List<string>();
            _RASCONN[] ar_RasConn;
            ar_RasConn = EnumerateConnections();
            for (int i = 0; i < ar_RasConn.Length; i++)
            {
                list.Add(ar_RasConn[i].EntryName);
            }
            return list;
        }

        #endregion
        #region 连接WCDMA网络
        /// <summary>
        /// 连接WCDMA网络
        /// </summary>
        /// <param name="mEntryName">连接名称</param>
        /// <returns></returns>
        public bool GPRSConnectNet(string mEntryName)
        {
            IntPtr lpPtr = new IntPtr();
            uint nerr;

            // The entry named CDMA2000 dials with fixed credentials, and every other entry dials
            // with an empty user name and password. The returned handle is not kept, because later
            // hang-ups find connections by name.
            if (mEntryName == "CDMA2000")
                nerr = myRasDial(mEntryName, "card", "card", out lpPtr);
            else
            nerr = myRasDial(mEntryName, "", "",out lpPtr);
            if (nerr == 0)
                return true;
            else
                return false;
        }
        #endregion
       
        /// <summary>
        /// 检查当前的语言
        /// </summary>
        public static void GetLanguageType()
        {
            try
            {
                // 0x0804 is the Chinese (PRC) locale ID. Any other value selects English, and so
                // does a missing value, which is read as 0. If the key itself is absent, casting
                // the null result throws and the catch leaves the field at its previous value.
                if ((Int32)Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", @"DefaultLCID", 0) == 0x0804)
                    languaeType = LanguageType.CN;
                else
                    languaeType = LanguageType.EN;
            }
            catch
            {
            }
        }
        #region 读取重连接时间
        public static int GetReconnectionTime()
        {
            
            int  reconnectionTime = 0;
            try
            {
                // Example: with no ReconnectionTime_3G key, GetValue yields null, the cast throws
                // and the catch sets -1; a key without the value yields the default -1. In either
                // case the key is created holding 8000, and 8000 is returned.
                reconnectionTime = (Int32)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Comm\ReconnectionTime_3G", "ReconnectionTime", -1);
            }
            catch
            {
                reconnectionTime = -1;
            }
            if (reconnectionTime == -1)
            {
                RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Comm\ReconnectionTime_3G");
                key.SetValue("ReconnectionTime", 8000, RegistryValueKind.DWord);
                key.Close();
                reconnectionTime = 8000;
            }
            return reconnectionTime;
        }
        #endregion
        #region 尝试连接
        /// <summary>
        /// 尝试连接
        /// </summary>
        /// <returns></returns>
        public bool isThereConnect()
        {
            
                    //如果GPRS网可正常使用，检查指定连接是否存在
                    if (isGPRSNet())
                    {
                        // With a public address present, the result is simply whether the named
                        // entry is currently active.
                        bool t=GPRSIsCon(nameC);

                        return t;
                    }
                    else
                    {
                        //判断是否建立起合法的连接
                        bool Connect = false;
                        // Without a public address, an active entry is hung up, and false is
                        // returned either way.
                        Connect = GPRSIsCon(nameC);
                        
                        //如果建立了，就挂断它
                        if (Connect)
                        {
                            disConnect(nameC);
                        }
                        
                        return false;
                    }

           
        }
        #endregion
        #region 同IsGPRSNet一样
        public bool isGPRSNet()
        {
            //检查本机IP
            string hostName = Dns.GetHostName();//获取当前主机名称
            IPHostEntry ipHostEntry = Dns.GetHostEntry(hostName);
            IPAddress[] ips = ipHostEntry.AddressList;
            if (ips.Length == 0)
            {
                return false;
            }

            //检查是否为本地回环地址
            if (ips[0].ToString() == "127.0.0.1")
            {
                return false;
            }
            else
            {
                //循环检查是否为局域网IP
                int falseAddNum = 0;
                for (int i = 0; i < ips.Length; i++)
                {
                    if (ips[i].ToString().StartsWith("192.168"))
                    {
                        falseAddNum = falseAddNum + 1;

                    }
                }

                //如果循环检查后都为局域网IP，所有没有连接公网
                if (falseAddNum == ips.Length)  //ip的数量=计数器的和，说明是局域网ip
                {
                    return false;
                }
                //如果不全为局域网IP,就有连接公网
                else
                {
                    return true;
                }
            }
        }
        #endregion
        #endregion
    }
}
