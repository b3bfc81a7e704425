/*
 * Wraps a Windows CE modem and its dial-up connections behind static and instance helpers: native
 * DeviceAPI.dll calls power the modem and open, read and write its serial link, and coredll.dll
 * RAS calls dial, enumerate, rename and hang up phonebook entries. The dial, status and hang-up
 * methods all go through EnumerateConnections, which fills an array of _RASCONN records, and they
 * match entries by the name it reads back. myRasDial builds the dial parameter block by hand in a
 * byte buffer before calling RasDial. Shared static fields (serialState, languaeType, gprs_Status,
 * Curr_list) carry serial, language and status state between callers. Entry names are found in the
 * registry under Comm\RasBook, and the UI language comes from the default LCID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Resources;


namespace WincePda.Chinese.GPRS
{
    class CLR_GPRS
    {
        #region Com
        public enum LanguageType
        {
            CN,
            EN,
            Unknown
        }
        /// <summary>
        /// True only after OpenSerialortPort succeeds; CloseSerialortPort sets it back to false.
        /// </summary>
        public static bool serialState = false;
        /// <summary>
        /// Stays Unknown until GetLanguageType reads a LCID from the registry.
        /// </summary>
        public static LanguageType languaeType = LanguageType.Unknown;

        /// <summary>
        /// Shared status for callers to read and set; it starts at the first check step,
        /// CheckSIMCard.
        /// </summary>
        public static GPRSStatus gprs_Status = GPRSStatus.CheckSIMCard;
        /// <summary>
        /// 当前拨号模式（GPRSTOOL_auto 按 AppConfig.xml 的 Model 设置: CDMA/GPRS/WCDMA/CDMA2000）
        /// </summary>
        public static List<string> Curr_list = new List<string>();

        #endregion

   
        #region Api Operation
        [DllImport("coredll.dll")]
        private static extern uint RasDial(
               IntPtr dialExtensions,
               IntPtr phoneBookPath,
               IntPtr rasDialParam,
               uint NotifierType,
               IntPtr notifier,
               ref IntPtr pRasConn
               );
        [DllImport("coredll.dll")]
        private static extern uint RasHangUp(
        IntPtr pRasConn
        );
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        internal static extern uint RasEnumConnections(
        [In, Out] _RASCONN[] lprasconn,
        ref uint lpcb,
        ref uint lpcConnections
        );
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
        /// Managed copy of the RAS connection record; m_size must hold the struct's marshalled size
        /// before it is passed to RasEnumConnections, which CreateStruct ensures.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct _RASCONN
        {
            private uint m_size;
            private IntPtr m_hrasconn;
            /// <summary>
            /// Holds RAS_MaxEntryName + 1 = 21 chars, leaving room for a terminating NUL after a
            /// 20-char name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RAS_MaxEntryName + 1)]
            public char[] m_entryName;

            public IntPtr ConnectionHandle
            {
                get
                {
                    return m_hrasconn;
                }
            }
            public string EntryName
            {
                get
                {
                    // The fixed array is NUL-padded after the name, so the trim leaves only the
                    // name itself, e.g. "GPRS" and 17 NULs become "GPRS".
                    string s = new string(m_entryName);
                    return s.TrimEnd(new char[] { '\0' });
                }
            }
            public static _RASCONN CreateStruct()
            {
                return new _RASCONN()
                {
                    m_size = (uint)(Marshal.SizeOf(typeof(_RASCONN))),
                    m_hrasconn = IntPtr.Zero,
                    m_entryName = new char[RAS_MaxEntryName + 1]
                };
            }
        }

        //远程访问 API  
        private const int RAS_MaxEntryName = 20;
        #endregion
         #region HardWare API Operation
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
     
        public static bool OpenSerialortPort()
        {
            try
            {
                int dr = 0;
                // The native call returns zero to signal failure; any other value counts as
                // success.
                dr = GPRS_open_serial();
                if (dr == 0)
                {
                    MessageBox.Show("Open the serial failure!");
                    return false;
                }
                // Set only on the success path, so a failure leaves the previous value.
                serialState = true;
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
                // Cleared before the native close, so the flag reads false even if the close call
                // throws.
                serialState = false;
                GPRS_close_serial();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 写串口
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Int</returns>
        public static int WriteSyncPort(Byte[] data)
        {
            // The whole array length is passed as the count, so the caller sizes the array to
            // exactly what should be sent.
            return GPRS_send_data(data, data.Length);

        }
        /// <summary>
        ///  读串口
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Int</returns>
        public static int ReadSyncPort(Byte[] data)
        {
            // The buffer length caps the read; the native return value is handed back unchanged.
            return GPRS_receive_data(data, data.Length);

        }
        /// <summary>
        /// 初始化modem状态
        /// </summary>
        /// <returns></returns>
        public bool initMode()
        {
            // Powers on only when the modem reports off; if it is already on, true is returned
            // without a power call.
            if (GPRS_judge_modem_status() == false)
                return GPRSPowerOn();
            else
                return true;

        }
        /// <summary>
        /// 关闭modem
        /// </summary>
        /// <returns></returns>
        public bool freeMode()
        {
            // False both when the modem was already off and when power-off failed, so callers
            // cannot tell these apart.
            bool nRes = false;

            if (GPRS_judge_modem_status() == true)
                nRes= GPRSPowerOff();
            return nRes;

        }
        /// <summary>
        /// 强迫重新初始化Modem设置
        /// </summary>
        /// <returns></returns>
        public bool resetMode()
        {
            // Returns true without calling into the modem.
            return true;

        }


        #endregion
 
        #region Rasdial 操作

        //实现拨号，挂断，枚举连接列表功能  
        /// <summary>  
        /// 修改连接名称  
        /// </summary>  
        /// <param name="lpszPhonebook">电话簿</param>  
        /// <param name="lpszOldEntry">旧的名称</param>  
        /// <param name="lpszNewEntry">新名称</param>  
        /// <returns></returns>  
        [DllImport("coredll.dll")]
        public static extern uint RasRenameEntry(string lpszPhonebook,
                     string lpszOldEntry, string lpszNewEntry);

        /// <summary>  
        /// 改变连接名称  
        /// </summary>  
        /// <param name="oldName">原来的名称</param>  
        /// <param name="NewName">新的名称</param>  
        /// <returns>True:成功Fase:失败</returns>  
        public static bool changeName(string oldName, string NewName)
        {
            // An empty string is passed as the phonebook, and a zero return from RasRenameEntry
            // means success.
            if (RasRenameEntry("", oldName, NewName) == 0)
            {
                return true;
            }
            return false;

        }
        /// <summary>  
        /// 枚举连接列表  
        /// </summary>  
        /// <returns></returns>  
        private static _RASCONN[] EnumerateConnections()
        {
            // The first call offers room for one record; if RAS reports a failure, cb comes back
            // as the byte count it needs.
            _RASCONN[] cons = new _RASCONN[1];
            uint cb = 0;
            uint numConnections = 0;
            cons[0] = _RASCONN.CreateStruct();
            cb = System.Convert.ToUInt32(Marshal.SizeOf(cons[0]));
            if (RasEnumConnections(cons, ref cb, ref numConnections) != 0)
            {
                // Sizes the retry from cb, e.g. cb equal to three record sizes gives three
                // records; only the first gets its size field set, as the native call reads that
                // one.
                cons = new _RASCONN[(cb / Marshal.SizeOf(typeof(_RASCONN)))];
                cons[0] = _RASCONN.CreateStruct();
                cb = System.Convert.ToUInt32(Marshal.SizeOf(cons[0]) * cons.Length);
                if (RasEnumConnections(cons, ref cb, ref numConnections) != 0)
                {
                    // A second failure returns an empty array.
                    cons = new _RASCONN[0];

                }

            }
            // Trims to the count RAS reported, e.g. a successful first call with no connections
            // turns the one-slot array into an empty one.
            if (numConnections < cons.Length)
                Array.Resize(ref cons, (int)numConnections);
            return cons;




        }

        /// <summary> 
        /// 返回所有EntryName，可用于网络连接列表中
        /// </summary> 
        /// <returns>ListView  所有EntryName</returns>
        public static List<String> AllNames()
        {
            List<String> userNames = new List<string>();
            // OpenSubKey gives null when the key is missing, and an empty list is returned then.
            RegistryKey hklm = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook");
            if (hklm == null)
                return userNames;
            string[] tops = hklm.GetSubKeyNames();
            for (int i = 0; i < tops.Length; i++)
            {
                RegistryKey top = hklm.OpenSubKey(tops[i]);
                // Adds a subkey only when its name is "GPRS" in any case and it holds at least two
                // values, so the list has at most one entry.
                if (top.ValueCount >= 2 && string.Compare(tops[i], "GPRS", true) == 0)
                {
                    userNames.Add(tops[i]);
                }
                // Each subkey is closed inside the loop so no handle stays open across iterations.
                top.Close();
            }
            hklm.Close();
            return userNames;
        }
        /// <summary>  
        /// 返回所有EntryName，可用于网络连接列表中  
        /// </summary>  
        /// <param name="name">名称过滤条件</param>  
        /// <returns>ListView  所有EntryName</returns>  
        public static List<string> AllNames(string name)
        {
            List<string> userNames = new List<string>();
            RegistryKey hklm = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook");
            if (hklm == null)
                return userNames;
            string[] tops = hklm.GetSubKeyNames();
            for (int i = 0; i < tops.Length; i++)
            {
                RegistryKey top = hklm.OpenSubKey(tops[i]);
                // Registry key names match whatever their case (Mono keeps them in lower case), so
                // the result holds at most one entry.
                if (string.Compare(tops[i], name, true) == 0)
                {
                    userNames.Add(tops[i]);

                }
                top.Close();
            }
            hklm.Close();
            return userNames;
        }
         
        /// <summary>
        /// 根据给定的名称创建参数
        /// </summary>
        /// <param name="EntryName">拨号名称</param>
        /// <param name="UserName">拨号的用户名</param>
        /// <param name="Password">拨号的密码</param>
        /// <param name="RasConn">指向RAS连接的指针</param>
        /// <returns>返回UInt</returns>
        private static uint myRasDial(string EntryName,string UserName,string Password,out IntPtr RasConn)
        {
            uint nRes = 0;

            // Set before anything else so the out parameter has a defined value even if RasDial
            // never writes it.
            RasConn = IntPtr.Zero;

            //Unicode:168+1296:1464
            byte[] lpRasDialParam =new byte[1464];

           
            // The buffer is pinned so its address stays fixed while bytes are written and while
            // RasDial reads it.
            unsafe
            {
                fixed(byte * pbRasDialParam= lpRasDialParam)
                { 
                    byte * p = pbRasDialParam;

                    //WriteDWORD
                    Marshal.WriteInt32((IntPtr)p,lpRasDialParam.Length );
                    p += sizeof(UInt32);

                    //parameter,CHAR[Unicode] entryName                    
                    byte b;
               

                    // Writes the UTF-16 bytes of the entry name from offset 4 onward, e.g. "GPRS"
                    // fills bytes 4 to 11.
                    byte[] asByte = System.Text.Encoding.Unicode.GetBytes(EntryName);
                    for (int i = 0; i < asByte.Length; ++i)
                    {
                        b = asByte[i];
                        Marshal.WriteByte((IntPtr)p, b);
                        p++;
                    }

                    //parameter,CHAR[Unicode] userName
                    p = pbRasDialParam + 402;

                    asByte = System.Text.Encoding.Unicode.GetBytes(UserName);

                    for (int i = 0; i < asByte.Length; ++i)
                    {
                        b= asByte[i];
                        Marshal.WriteByte((IntPtr)p, b);
                        p++;
                    }

                    //parameter,CHAR[Unicode] password
                    p = pbRasDialParam +( 916);
                    asByte = System.Text.Encoding.Unicode.GetBytes(Password);

                    for (int i = 0; i < asByte.Length; ++i)
                    {
                        b = asByte[i];
                        Marshal.WriteByte((IntPtr)p, b);
                        p++;

                    }

                    //开始远程连接
                    nRes = RasDial(IntPtr.Zero, IntPtr.Zero,(IntPtr)pbRasDialParam,0,IntPtr.Zero,ref RasConn);



                }//fixed Pbyte..

            }//end unsafe

            return nRes;
        }

        /// <summary>  
        /// 断开所有连接  
        /// </summary>  
        public void DicConnectAll()
        {
             
            // Hangs up every enumerated connection whatever its name; the results of RasHangUp are
            // not checked.
            _RASCONN[] cons = EnumerateConnections();
            for (int i = 0; i < cons.Length; i++)
            {
                RasHangUp(cons[i].ConnectionHandle);
            }

        }
        /// <summary>  
        /// 指定断开某一个连接  
        /// </summary>  
        /// <param name="mEntryName">连接名称</param>  
        /// <returns>true断开成功，false断开失败</returns>  
        public bool disConnect(string mEntryName)
        {
            _RASCONN[] cons = EnumerateConnections();
            for (int i = 0; i < cons.Length; i++)
            {

                // Matching is exact and case-sensitive against the trimmed entry name, and only
                // the first match is hung up.
                if (cons[i].EntryName == mEntryName)
                {
                    // RasHangUp returns zero on success, which becomes true here.
                    if (RasHangUp(cons[i].ConnectionHandle) == 0)
                        return true;
                    return false;
                }
            }
            return false;
        }

        /// <summary>  
        /// 检查指定连接状态  
        /// </summary>  
        /// <param name="mEntryName">连接名称</param>  
        /// <returns>true已经建立，false未连接</returns>  
        public bool GPRSIsCon(string mEntryName)
        {
            _RASCONN[] cons = EnumerateConnections();
            for (int i = 0; i < cons.Length; i++)
            {

                // A name counts as connected as soon as RAS lists it; the connection's state is
                // not queried further.
                if (cons[i].EntryName == mEntryName)
                {
                    return true;

                }
            }
            return false;
        }

        /// <summary>  
        /// 列出所有连接列表  
        /// </summary>  
        /// <returns></returns>  
        public List<string> allConnect()
        {
            List<String> lst = new List<String>();
            // Names appear in the order RAS enumerates them, and the list is empty when there are
            // no connections.
            _RASCONN[] cons = EnumerateConnections();
            for (int i = 0; i < cons.Length; i++)
            {
                lst.Add(cons[i].EntryName);
            }
            return lst;
        }

        
        /// <summary>  
        /// 连接已经存在的拨号项  
        /// </summary>  
        /// <param name="mEntryName">拨号名称</param>  
        /// <returns>true 成功，false失败</returns>  
        public bool GPRSConnectNet(string mEntryName)
        {
            IntPtr ptr = IntPtr.Zero;
            
            // Empty user name and password are written as all-zero fields in the dial block.
            uint nRes = myRasDial(mEntryName,"", "", out ptr);
            // A failed RasDial can still return a handle, so it is hung up to avoid leaving it
            // open.
            if (nRes != 0 && ptr != IntPtr.Zero)
                RasHangUp(ptr);

            if (nRes == 0)
            {
                return true;
            }
            else
            {               
                return false;
            }
        }
   
        #endregion

        #region SystemVar
        public static void GetLanguageType()
        {
            try
            {
                // 2052 is the LCID for Chinese (PRC); any other value, including the default 0
                // when the value is missing, selects English.
                int temp = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0);

                if (temp == 2052)
                    languaeType = LanguageType.CN;
                else
                    languaeType = LanguageType.EN;
            }
            catch
            {
            }
        }
        #endregion
        #region GPRS Status for MainPage
       /// <summary>
       /// Groups the SIM check, network registration and connection phases, each with its
       /// in-progress, success and failure values, plus an IMEI step.
       /// </summary>
       public enum GPRSStatus
        {
            CheckSIMCard,
            CheckSIMCard_OK,
            CheckSIMCard_Failed,

            Registering,
            Registration_OK,
            Registration_Failed,

            Disconnected,
            Connecting,
            Connected,

            getIMEI
        }
          
        #endregion

}
}
