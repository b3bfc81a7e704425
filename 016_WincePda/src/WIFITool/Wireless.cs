/*
 * Wraps the device's Wireless Zero Config adapter from OpenNETCF and the native power API in
 * coredll.dll. The constructor finds the adapter once and caches it in mWzc; scanning and both
 * ConnectAP overloads use that cached object and return null or false when none was found. Power
 * on and off look up a registry value name that contains a fixed GUID under the power state key,
 * cache it once found, and pass it to DevicePowerNotify and SetDevicePower. Errors are swallowed
 * and show up only as null, false or an error string.
 */
using System;

using OpenNETCF.Net.NetworkInformation;
using System.Data;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace WIFITool
{
    /// <summary>
    /// 无线类
    /// </summary>
    public class Wireless
    {
        /// <summary>
        /// 构造
        /// </summary>
        public Wireless()
        {
            // The adapter lookup happens only here, so an adapter that appears later is not picked
            // up by this instance.
            mWzc = this.GetAdapter();
            
        }

        /// <summary>
        /// 附近的AP
        /// </summary>
        public AccessPointCollection NearAccessPoints
        {
            get
            {
                // Each read runs a fresh query through GetNearAccessPoints instead of returning a
                // stored list.
                return this.GetNearAccessPoints();
            }
        }

        public WirelessZeroConfigNetworkInterface Adapter
        {
            get
            {
                return mWzc;
            }
        }

        /// <summary>
        /// Returns the first value name that contains the GUID, or null when none matches or the
        /// key can't be read. A missing key makes OpenSubKey return null, GetValueNames then
        /// throws, and the empty catch absorbs the error.
        /// </summary>
        private  string GetWIFIPowerName()
        {
            //HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Power\State
            //字段中没有{98C5250D-C29A-4985-AE5F-AFE5367E5006} 就不是正确的。
            string strKey = "{98C5250D-C29A-4985-AE5F-AFE5367E5006}";
            RegistryKey key = null;
            string strName = null;
            string strPath = @"System\CurrentControlSet\Control\POWER\State";

            try
            {
                key = Registry.LocalMachine.OpenSubKey(strPath);
                string[] key_names = key.GetValueNames();
                foreach (string strValue in key_names)
                {
                    if (strValue.IndexOf(strKey) >= 0)
                    {
                        strName = strValue;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if(key != null)
                    key.Close();
            }
            return strName;
        }

        /// <summary>
        /// 打开wifi电源
        /// </summary>
        public bool WIFI_PowerOn()
        {
            bool mbr = false;

            // The lookup repeats on each call until it finds a name; after that the cached name is
            // reused.
            if (string.IsNullOrEmpty(mstrWIFIPowerName))
            {
                mstrWIFIPowerName = GetWIFIPowerName();
            }

            // True means only that a name was found; the return values of the two native calls are
            // not checked.
            if (!string.IsNullOrEmpty(mstrWIFIPowerName))
            {
                DevicePowerNotify(mstrWIFIPowerName, DevicePowerState.FullOn, 0x1);
                SetDevicePower(mstrWIFIPowerName, 0x1, DevicePowerState.FullOn);
                mbr = true;
            }

            return mbr;
        }

        /// <summary>
        /// 关闭wifi电源
        /// </summary>
        public bool WIFI_PowerOff()
        {
            bool mbr = false;

            if (string.IsNullOrEmpty(mstrWIFIPowerName))
            {
                mstrWIFIPowerName = GetWIFIPowerName();
            }
            // Same lookup and cache as WIFI_PowerOn, with Off in place of FullOn.
            if (!string.IsNullOrEmpty(mstrWIFIPowerName))
            {
                DevicePowerNotify(mstrWIFIPowerName, DevicePowerState.Off, 0x1);
                SetDevicePower(mstrWIFIPowerName, 0x1, DevicePowerState.Off);
                mbr = true;
            }

            return mbr;
        }

        //注册表。如果Options值不为0，将其改为0。关闭WIFI的气球图标。
        public bool WIFI_DisableNotity()
        {
            bool mbr = true;//默认为成功
            string strRKey = @"HKEY_CURRENT_USER\ControlPanel\Notifications\{DDBD3B44-80B0-4b24-9DC4-839FEA6E559E}";
            try
            {
                // The default 9 applies when the value is missing, and because it is not "0" the
                // DWORD 0 gets written. If the key itself is missing, GetValue returns null,
                // ToString throws and the method returns false.
                string strValue = Registry.GetValue(strRKey, "Options", 9).ToString();
                if (strValue != "0")
                    Registry.SetValue(strRKey, "Options", 0, RegistryValueKind.DWord);
            }
            catch (Exception)
            {
                mbr =  false;
            }

            return mbr;
        }


        #region private func
        //Gets the nearby wireless hotspots.
        private AccessPointCollection GetNearAccessPoints()
        {
            // Null comes back both when no adapter was found and when the query throws.
            AccessPointCollection apc = null;

            try
            {
                mAp_Connected = null;
                if (mWzc != null)
                {
                    apc = mWzc.NearbyAccessPoints;
                }
            }
            catch (Exception)
            {

            }

            return apc;
        }

        //Gets the network adapter.获取无线适配器
        private WirelessZeroConfigNetworkInterface GetAdapter()
        {
            INetworkInterface[] nis;
            WirelessZeroConfigNetworkInterface wzc = null;
            try
            {
                nis = NetworkInterface.GetAllNetworkInterfaces();

                if (nis != null)
                {
                    foreach (INetworkInterface interfaceCard in nis)
                    {
                        // If several wireless interfaces exist, the last one in the list is kept.
                        if (interfaceCard is WirelessZeroConfigNetworkInterface)
                        {
                            wzc = interfaceCard as WirelessZeroConfigNetworkInterface;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return wzc;
        }
        #endregion

        #region public func


        #region 连接AP热点
        //连接选定的AP热点
        public bool ConnectAP(AccessPoint ap)
        {
            bool mbr = false;

            try
            {
                // A connection is attempted only after AddPreferredNetwork succeeds, and it uses
                // the access point's Name.
                if (mWzc != null)
                {
                    if (mWzc.AddPreferredNetwork(ap))
                        mbr = mWzc.ConnectToPreferredNetwork(ap.Name);
                }
            }
            catch(Exception)
            {
            }

            return mbr;
        }

        /// <summary>
        /// 根据条件连接AP热点
        /// </summary>
        /// <param name="strSSID">SSID</param>
        /// <param name="strPwd">密码</param>
        /// <param name="am">认证模式</param>
        /// <param name="weps">加密类型</param>
        /// <param name="strErr">错误</param>
        public bool ConnectAP(string strSSID, string strPwd, AuthenticationMode am, WEPStatus weps, out string strErr)
        {
            bool mbr = false;
            strErr = "";
            try
            {
                if (mWzc != null)
                {
                    // strErr is set only when the adapter is missing, the add fails or an
                    // exception occurs; a failed connect returns false and leaves strErr empty.
                    if (mWzc.AddPreferredNetwork(strSSID, true, strPwd, 1, am, weps, null))
                        mbr = mWzc.ConnectToPreferredNetwork(strSSID);
                    else
                        strErr = "add ap err";
                }
                else
                {
                    strErr = "adapter is null";
                }
            }
            catch (Exception ex)
            {
                strErr = ex.Message;
            }

            return mbr;
        }
        #endregion

        #endregion

        #region private field
        [DllImport("coredll.dll")]
        private static extern Int32 GetDevicePower(string pvDevice, int Flags, ref DevicePowerState state);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern Int32 SetDevicePower(string pvDevice,
        Int32 dwDeviceFlags, DevicePowerState DeviceState);

        [DllImport("coredll.dll")]
        private static extern int DevicePowerNotify(string device,
        DevicePowerState state, int flags);

        /// <summary>
        /// Cached power-state value name, which stays null until GetWIFIPowerName finds a match.
        /// </summary>
        private string mstrWIFIPowerName;

        /// <summary>
        /// Set once by the constructor; null when no wireless interface was found.
        /// </summary>
        private WirelessZeroConfigNetworkInterface mWzc;
        private OpenNETCF.Net.NetworkInformation.AccessPoint mAp_Connected;

        #endregion
    }
}
