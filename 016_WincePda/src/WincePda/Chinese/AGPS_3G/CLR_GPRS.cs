/*
 * The data link that the A-GPS screen uses: the modem's power and serial port (DeviceAPI GPRS_*
 * calls, as the dial tool's CLR_GPRS), the phone-book entries of HKCU\Comm\RasBook, and a RAS
 * dial of one of them on a background thread whose progress is kept in gprs_Status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AGPS_GPRS
{
    /// <summary>
    /// An instance holds the entry names. GPRSAllNames must run before isThereConnect, disConnect
    /// or StartDialThread, because all three match against that list; while it is empty they find
    /// no connection, hang up nothing and dial nothing.
    /// </summary>
    public class CLR_GPRS
    {
        /// <summary>
        /// 通讯类型（GPRS、CDMA、WCDMA、CDMA2000），拨号时优先用同名的拨号项
        /// </summary>
        public static string _3GType;
        /// <summary>
        /// true：开始时没有连接（结束后断开并关闭modem）；false：开始时已有连接（结束后重新拨号）
        /// </summary>
        public bool flag = false;
        /// <summary>
        /// The status is static and shared by every instance. The dial thread writes it, so other
        /// code has to poll it to see the outcome.
        /// </summary>
        public static GPRSStatus gprs_Status = GPRSStatus.Disconnected;

        /// <summary>
        /// GPRSAllNames 找到的拨号项
        /// </summary>
        private List<string> names = new List<string>();

        [DllImport("coredll.dll")]
        private static extern uint RasDial(IntPtr dialExtensions, IntPtr phoneBookPath, IntPtr rasDialParam, uint NotifierType, IntPtr notifier, ref IntPtr pRasConn);
        [DllImport("coredll.dll")]
        private static extern uint RasHangUp(IntPtr pRasConn);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        private static extern uint RasEnumConnections([In, Out] _RASCONN[] lprasconn, ref uint lpcb, ref uint lpcConnections);
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSPowerOn();
        [DllImport("DeviceAPI.dll")]
        private static extern bool GPRSPowerOff();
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

        private const int RAS_MaxEntryName = 20;

        /// <summary>
        /// m_size must hold the struct's own size before the call; EnumerateConnections sets it on
        /// every element.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct _RASCONN
        {
            public uint m_size;
            public IntPtr m_hrasconn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RAS_MaxEntryName + 1)]
            public char[] m_entryName;

            public string EntryName
            {
                // The nulls padding the fixed array are trimmed, so the name compares equal to the
                // registry key names held in names.
                get { return new string(m_entryName).TrimEnd('\0'); }
            }
        }

        /// <summary>
        /// 打开modem串口
        /// </summary>
        public static bool OpenSerialortPort()
        {
            try
            {
                // A result of zero counts as failure and any other value as success; each failure
                // is shown in a message box and also returns false.
                if (GPRS_open_serial() == 0)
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

        /// <summary>
        /// 关闭modem串口
        /// </summary>
        public static void CloseSerialortPort()
        {
            GPRS_close_serial();
        }

        public static int WriteSyncPort(byte[] data)
        {
            // The whole array is sent, and the DeviceAPI result is returned unchanged.
            return GPRS_send_data(data, data.Length);
        }

        public static int ReadSyncPort(byte[] data)
        {
            // Up to data.Length bytes are received into the caller's buffer; the return value
            // comes straight from GPRS_receive_data.
            return GPRS_receive_data(data, data.Length);
        }

        /// <summary>
        /// modem 没有上电时上电
        /// </summary>
        public bool initMode()
        {
            // The modem is powered on only when the status check reports it off; if it is already
            // on, this returns true without calling GPRSPowerOn.
            if (!GPRS_judge_modem_status())
                return GPRSPowerOn();
            return true;
        }

        /// <summary>
        /// 关闭modem
        /// </summary>
        public bool freeMode()
        {
            if (GPRS_judge_modem_status())
                return GPRSPowerOff();
            // False here means the modem was already off, so a false result does not by itself
            // mean that powering off failed.
            return false;
        }

        /// <summary>
        /// 读出拨号项（HKCU\Comm\RasBook 下至少有两个值的项）
        /// </summary>
        public void GPRSAllNames()
        {
            // The list is cleared first, so calling this again gives a fresh list without
            // duplicates.
            names.Clear();
            RegistryKey book = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook");
            // Without the RasBook key the list stays empty, and later dials find no entry.
            if (book == null)
                return;
            foreach (string name in book.GetSubKeyNames())
            {
                RegistryKey entry = book.OpenSubKey(name);
                if (entry.ValueCount >= 2)
                    names.Add(name);
                entry.Close();
            }
            book.Close();
        }

        private static _RASCONN[] EnumerateConnections()
        {
            // There is room for eight connections. Any nonzero result from RasEnumConnections,
            // such as a buffer too small for more than eight, is treated as no connections.
            _RASCONN[] cons = new _RASCONN[8];
            for (int i = 0; i < cons.Length; i++)
            {
                // The char array must be allocated at its exact ByValArray size before marshaling,
                // and every element needs m_size set.
                cons[i].m_size = (uint)Marshal.SizeOf(typeof(_RASCONN));
                cons[i].m_entryName = new char[RAS_MaxEntryName + 1];
            }
            uint cb = (uint)(Marshal.SizeOf(typeof(_RASCONN)) * cons.Length);
            uint count = 0;
            if (RasEnumConnections(cons, ref cb, ref count) != 0)
                count = 0;
            _RASCONN[] found = new _RASCONN[count];
            // Only the first count elements are filled by RAS, so only those are returned.
            Array.Copy(cons, found, (int)count);
            return found;
        }

        /// <summary>
        /// 是否有拨号项已经连接
        /// </summary>
        public bool isThereConnect()
        {
            foreach (_RASCONN con in EnumerateConnections())
            {
                if (names.Contains(con.EntryName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 断开拨号项的连接
        /// </summary>
        public bool disConnect()
        {
            bool done = false;
            foreach (_RASCONN con in EnumerateConnections())
            {
                // Every matching connection is hung up. done becomes true if at least one hang-up
                // succeeds, and the status is reset only in that case.
                if (names.Contains(con.EntryName) && RasHangUp(con.m_hrasconn) == 0)
                    done = true;
            }
            if (done)
                gprs_Status = GPRSStatus.Disconnected;
            return done;
        }

        /// <summary>
        /// 在后台线程拨号：gprs_Status 先为 Connecting，拨通后为 Connected，失败为 Disconnected
        /// </summary>
        public void StartDialThread()
        {
            // The status is set before the thread starts, so a caller that polls right after this
            // call sees Connecting rather than the old value.
            gprs_Status = GPRSStatus.Connecting;
            // The entry named like _3GType wins, otherwise the first name found, otherwise null.
            // For example, with names {"GPRS","CDMA"} and _3GType "WCDMA", "GPRS" is dialed; with
            // no names the thread sets Disconnected without dialing.
            string entry = names.Contains(_3GType) ? _3GType : (names.Count > 0 ? names[0] : null);
            Thread dial = new Thread(delegate()
            {
                gprs_Status = entry != null && Dial(entry) ? GPRSStatus.Connected : GPRSStatus.Disconnected;
            });
            // A background thread does not keep the process alive if the UI exits while a dial is
            // still pending.
            dial.IsBackground = true;
            dial.Start();
        }

        /// <summary>
        /// RasDial with RASDIALPARAMS (Unicode): dwSize, then szEntryName at 4; user name and password
        /// left empty so the entry's own are used.
        /// </summary>
        private static bool Dial(string entry)
        {
            byte[] param = new byte[1464];
            // dwSize takes the full buffer length; the rest of the buffer stays zero, which leaves
            // every field after the entry name empty.
            BitConverter.GetBytes(param.Length).CopyTo(param, 0);
            // The entry name is written as UTF-16 straight after the 4-byte size field.
            Encoding.Unicode.GetBytes(entry).CopyTo(param, 4);
            IntPtr conn = IntPtr.Zero;
            // The buffer is pinned so its address stays fixed while RasDial reads it. With
            // NotifierType 0 and no notifier, RasDial runs synchronously, so the handle can be
            // freed once it returns.
            GCHandle h = GCHandle.Alloc(param, GCHandleType.Pinned);
            try
            {
                uint r = RasDial(IntPtr.Zero, IntPtr.Zero, h.AddrOfPinnedObject(), 0, IntPtr.Zero, ref conn);
                // A failed dial can still hand back a connection handle, which is hung up here so
                // it does not stay open.
                if (r != 0 && conn != IntPtr.Zero)
                    RasHangUp(conn);
                return r == 0;
            }
            finally
            {
                // The handle is freed in finally, so the buffer is unpinned even if RasDial
                // throws.
                h.Free();
            }
        }

        public enum GPRSStatus
        {
            Disconnected,
            Connecting,
            Connected
        }
    }
}
