/*
 * Reports connectivity as true at the first interface that is up and not loopback, without
 * checking for an address or reachability, and gives false when there are no interfaces or only
 * loopback.
 */
using System.Net.NetworkInformation;

namespace DorvaTor.Utility
{
    /// <summary>
    /// 网络状态
    /// </summary>
    public static class NetUtility
    {
        /// <summary>
        /// 是否有可用的网络连接（除本机回环外有已连通的网卡）
        /// </summary>
        public static bool HasNet()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    return true;
            }
            return false;
        }
    }
}
