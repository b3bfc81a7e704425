/*
 * Wraps a device-specific native library and the Windows CE RAS API in one class. Static methods
 * open, close, write to and read from the modem's serial port, while instance methods power the
 * modem on, off or reset it. The dial-up methods enumerate active RAS connections into _RASCONN
 * buffers, which the hang-up, status and listing methods then scan by entry name. Entry names are
 * read from registry subkeys under Comm\RasBook, and dialing fills a RASDIALPARAMS byte buffer by
 * hand. Read and write go straight to the native library, so the serial port is expected to be
 * opened first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WincePda.Chinese.auto.GPRS
{
    class CLR_GPRS
    {
        /// <summary>
        /// GPRS的状态枚举
        /// </summary>
        public enum GPRSStatus : int
        {
            CheckSIMCard = 0,//正在检测SIM卡

            CheckSIMCard_OK,//检测SIM卡完毕

            CheckSIMCard_Failed,//检测SIM卡失败

            Registering,//正在注册GPRS网络中

            Registration_OK,//注册GPRS网络完毕

            Registration_Failed,//注册GPRS网络失败

            Disconnected,//正在断开GPRS链接

            Connecting,//正在打开GPRS链接

            Connected//GPRS链接已打开

        }

        #region Api函数声明及参数定义
        [DllImport("coredll.dll")]
        private static extern uint RasDial(IntPtr dialExtensions, IntPtr phoneBookPath, IntPtr rasDialParam, uint NotifierType, IntPtr notifier, ref IntPtr pRasConn);

        //挂断
        [DllImport("coredll.dll")]
        private static extern uint RasHangUp(IntPtr pRasConn);

        /// <summary>
        /// Sequential Unicode layout so the array passed to RasEnumConnections matches the native
        /// record; m_size has to hold the struct's marshalled size before the call, which
        /// CreateStruct sets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct _RASCONN
        {
            private uint m_size;
            private IntPtr m_hrasconn;

            /// <summary>
            /// Inlines RAS_MaxEntryName + 1 = 21 chars in the struct rather than a pointer, leaving
            /// room for a 20-char name plus its terminating NUL.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (RAS_MaxEntryName + 1))]
            public char[] m_entryName;

            // Helper function for creating an empty structure.
            public static _RASCONN CreateStruct()
            {
                _RASCONN rc = new _RASCONN();
                // The size is taken from the marshalled layout, not a managed sizeof, so it
                // matches what the native side expects.
                rc.m_size = Convert.ToUInt32(Marshal.SizeOf(typeof(_RASCONN)));
                rc.m_hrasconn = IntPtr.Zero;
                rc.m_entryName = new char[RAS_MaxEntryName + 1];
                return rc;
            }

            //要挂断链接必须的
            public IntPtr ConnectionHandle
            {
                get
                {
                    return m_hrasconn;
                }
            }

            //返回链接名称的必须的

            public string EntryName
            {
                get
                {
                    string s = new string(m_entryName);
                    // Unused slots of the fixed array are NULs; for example "GPRS" followed by 17
                    // '\0' chars comes back as "GPRS".
                    return s.TrimEnd('\0');
                }
            }

        }

        //枚所有链接
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        internal static extern uint RasEnumConnections([In, Out] _RASCONN[] lprasconn, ref uint lpcb, ref uint lpcConnections);


        ////GPRS电源开
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSPowerOn();

        ////GPRS电源关
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSPowerOff();

        ////GPRS复位
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSReset();

        ////判断modem状态
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRS_judge_modem_status();

        //打开串口
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_open_serial();

        //关闭串口
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRS_close_serial();

        ////发送数据
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_send_data(byte[] data, int dwLength);

        //接收数据
        [DllImport("DeviceAPI.dll")]
        private static extern int GPRS_receive_data(byte[] data, int dwLength);
        #endregion

        /// <summary>
        /// 当前GPRS的工作状态
        /// </summary>
        public static GPRSStatus gprs_Status = GPRSStatus.CheckSIMCard;

        //打开串口
        public static bool OpenSerialortPort()
        {
            try
            {
                int res = 0;
                res = GPRS_open_serial();
                // The native call reports failure as 0; the error is shown in a message box as
                // well as returned as false.
                if (res == 0)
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

        //关闭串口
        public static void CloseSerialortPort()
        {
            try
            {
                GPRS_close_serial();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //发送数据
        public static int WriteSyncPort(byte[] data)
        {
            // The whole buffer is sent; the return value is whatever count or code the native call
            // reports.
            return GPRS_send_data(data, data.Length);
        }

        //接收数据
        public static int ReadSyncPort(byte[] data)
        {
            // The buffer's full length is offered as the read limit, so the caller sizes the array
            // to the largest read it accepts.
            return GPRS_receive_data(data, data.Length);
        }

        ////////模块的电源封装
        ///GPRS模组是否打开的判断
        public bool initMode()
        {
            //判断模组是否已开，如果开就不用再打开
            if (!GPRS_judge_modem_status())
                return GPRSPowerOn();
            else
                return true;
        }

        //exit 退出前置卡,放掉所有资源
        public bool freeMode()
        {
            bool res = false;
            // Power-off is only attempted while the modem reports on, so calling this on an
            // already-off modem returns false.
            if (GPRS_judge_modem_status())
                res = GPRSPowerOff();
            return res;
        }

        //复位
        public bool resetMode()
        {
            return GPRSReset();
        }

        #region cmwap

        [DllImport("coredll.dll", EntryPoint = "RasRenameEntry")]
        public static extern uint RasRenameEntry(string lpszPhonebook, string lpszOldEntry, string lpszNewEntry);

        public static bool changeName(string oldName, string NewName)
        {
            // An empty phonebook path is passed; RAS returns 0 on success, and any other code
            // becomes false.
            if (RasRenameEntry("", oldName, NewName) == 0)
                return true;
            else
                return false;
        }

        #region 有关GPRS连接

        private const int RAS_MaxEntryName = 20;

        //枚所有链接
        private static _RASCONN[] EnumerateConnections()
        {
            // The first call uses a one-element buffer; if more room is needed, RAS writes the
            // required byte count back into cb.
            _RASCONN[] conn = new _RASCONN[1];
            conn[0] = _RASCONN.CreateStruct();

            //Initialize the variables passed to RasEnumConnections
            uint cb = Convert.ToUInt32(Marshal.SizeOf(conn[0]));
            uint cConnections = 0;

            // 如果有多于一个的链接，用第一次调用此函数返回的大小缓冲区的大小来分配所有的链接
            if (RasEnumConnections(conn, ref cb, ref cConnections) != 0)
            {
                // The required byte count divided by the struct size gives the element count; for
                // example, a cb of three struct sizes yields an array of 3. Only element 0 gets
                // m_size set, as RAS reads the version size from the first entry.
                conn = new _RASCONN[cb / Marshal.SizeOf(typeof(_RASCONN))];
                conn[0] = _RASCONN.CreateStruct();
                cb = Convert.ToUInt32(Marshal.SizeOf(conn[0]) * conn.Length);
                if (RasEnumConnections(conn, ref cb, ref cConnections) != 0)
                {
                    // A second failure returns an empty array instead of a partial array.
                    conn = new _RASCONN[0];
                }
            }
            // Only the entries RAS reports as filled are handed to callers.
            if (cConnections < conn.Length)
            {
                _RASCONN[] used = new _RASCONN[cConnections];
                Array.Copy(conn, used, (int)cConnections);
                conn = used;
            }
            return conn;
        }

        /// <summary>
        /// 返回所有名称
        /// </summary>
        /// <returns>连接名称</returns>
        public static List<string> AllNames()
        {

            List<string> All_name = new List<string>();
            // Each subkey of Comm\RasBook is treated as a phonebook entry name.
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Comm\RasBook");
            if (rk == null)
                return All_name;
            string[] rvInfo = rk.GetSubKeyNames();
            for (int i = 0; i < rvInfo.Length; i++)
            {
                Microsoft.Win32.RegistryKey sbk = rk.OpenSubKey(rvInfo[i]);
                // Only subkeys holding exactly three values are listed; others are skipped but
                // still closed.
                if (sbk.ValueCount == 3)
                {
                    All_name.Add(rvInfo[i]);
                }
                sbk.Close();
            }
            rk.Close();
            return All_name;
        }

        //连接
        private static uint myRasDial(string EntryName, string UserName, string Password, out IntPtr RasConn)
        {
            uint Riserr = 0;
            RasConn = IntPtr.Zero;

            // The array starts zeroed, so each name copied below is followed by zero bytes that
            // end the string; the first four bytes receive the buffer length as the size field.
            byte[] lpRasDialParams = new byte[1464]; //RASDIALPARAMS
            unsafe
            {
                fixed (byte* p = lpRasDialParams)
                {
                    byte* pb = p;
                    Marshal.WriteInt32((IntPtr)pb, lpRasDialParams.Length);

                    // The entry name's UTF-16 bytes are copied starting right after the 4-byte
                    // size field.
                    pb += 4;
                    byte b;
                    byte[] PBName = Encoding.Unicode.GetBytes(EntryName);

                    for (int i = 0; i < PBName.Length; ++i)
                    {
                        b = PBName[i];
                        Marshal.WriteByte((IntPtr)pb, b);
                        ++pb;
                    }

                    // The user name is written at byte offset 402 and the password, below, at
                    // offset 916, each as UTF-16 bytes.
                    pb = p + 402;
                    PBName = Encoding.Unicode.GetBytes(UserName);

                    for (int i = 0; i < PBName.Length; ++i)
                    {
                        b = PBName[i];
                        Marshal.WriteByte((IntPtr)pb, b);
                        ++pb;
                    }

                    pb = p + 916;
                    PBName = Encoding.Unicode.GetBytes(Password);

                    for (int i = 0; i < PBName.Length; ++i)
                    {
                        b = PBName[i];
                        Marshal.WriteByte((IntPtr)pb, b);
                        ++pb;
                    }
                    // With no notifier the dial runs synchronously and returns 0 on success; the
                    // new connection handle is written to RasConn.
                    Riserr = RasDial(IntPtr.Zero, IntPtr.Zero, (IntPtr)p, 0, IntPtr.Zero, ref RasConn);
                }
            }
            return Riserr;

        }

        public void DicConnectAll()
        {
            _RASCONN[] rasCons = EnumerateConnections();
            int i = 0;
            while (rasCons.Length > i)
            {
                RasHangUp(rasCons[i++].ConnectionHandle);
            }
        }

        /// <summary>
        /// 断开链接
        /// </summary>
        /// <param name="mEntryName">需要断开的链接</param>
        /// <returns>返回是否成功</returns>
        public bool disConnect(string mEntryName)
        {
            _RASCONN[] rasCons = EnumerateConnections();
            int i = 0;

            while (rasCons.Length > i)
            {
                // Only the first connection with a matching entry name is hung up, and the result
                // of that hang-up is returned.
                if (rasCons[i].EntryName == mEntryName)
                {
                    if (RasHangUp(rasCons[i].ConnectionHandle) == 0)
                        return true;
                    else { return false; }
                }

                i++;
            }
            return false;
        }

        /// <summary>
        /// 判断该链接状态
        /// </summary>
        /// <param name="mEntryName">需要判断的链接</param>
        /// <returns>返回是否链接</returns>
        public bool GPRSIsCon(string mEntryName)
        {
            _RASCONN[] rasCons = EnumerateConnections();
            int i = 0;
            while (rasCons.Length > i)
            {
                // A match only means RAS lists the entry; the enumeration does not separate
                // finished links from ones still dialing.
                if (rasCons[i].EntryName == mEntryName)
                {
                    return true;//已连接或正在连接
                }
                i++;
            }
            return false;
        }

        public List<string> allConnect()
        {
            List<string> connects = new List<string>();
            _RASCONN[] rasCons = EnumerateConnections();
            int i = 0;
            while (rasCons.Length > i)
            {
                connects.Add(rasCons[i].EntryName);
                i++;
            }
            return connects;
        }

        /// <summary>
        /// 连接网络
        /// </summary>
        /// <param name="mEntryName">链接的连接名称</param>
        /// <returns>返回连接是否连接</returns>
        public bool GPRSConnectNet(string mEntryName)
        {
            IntPtr RasConn;
            // Dials with an empty user name and password, so any credentials come from the stored
            // entry; the returned handle is not kept, so disConnect later finds it by name.
            uint R = myRasDial(mEntryName, "", "", out RasConn);
            if (R == 0)
                return true;
            else
            {
                if (RasConn != IntPtr.Zero)
                    RasHangUp(RasConn);
                return false;
            }
        }

        #region 判断系统是否连接网络
        /// <summary>
        /// 判断是否有连接
        /// </summary>
        /// <returns></returns>
        public bool isThereConnect()
        {
            if (isGPRSNet())//是否是GPRS
            {
                return true;
            }

            return false;
        }

        //是否GPRS网络
        private bool isGPRSNet()
        {
            // Resolves the device's own host name to get its local addresses.
            string host = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry ipHostEntiy = System.Net.Dns.GetHostEntry(host);
            System.Net.IPAddress[] ipAddress = ipHostEntiy.AddressList;
            if (ipAddress.Length == 0)
            {
                return false;
            }
            // Only the first address is compared with the loopback address.
            if (ipAddress[0].ToString() == "127.0.0.1")
            {
                return false;
            }
            int i = 0;
            for (int j = 0; j < ipAddress.Length; j++)
                if (ipAddress[j].ToString().StartsWith("192.168"))
                {
                    i++;
                }
            if (i == ipAddress.Length)
            {
                return false;
            }
            return true;
        }
        #endregion

        #endregion
        #endregion
    }
}
