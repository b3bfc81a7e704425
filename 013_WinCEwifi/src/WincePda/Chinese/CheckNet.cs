/*
 * Decides whether the device is online from the prefixes of its local addresses resolved through
 * DNS, without testing whether any host can be reached. It also reports whether the system default
 * locale is Simplified Chinese, so callers can pick the language of their messages.
 */
using System;
using System.Net;
using Microsoft.Win32;
namespace WincePda.Chinese
{
    public class CheckNet
    {
        /// <summary>
        /// Holds the last result of checkNet.
        /// </summary>
        static bool isConnect = false;
        public static bool isNet()
        {
            string hostname = Dns.GetHostName();//获取本机名  
            IPHostEntry localhost = Dns.GetHostEntry(hostname);
            IPAddress[] IpAddList = localhost.AddressList;
            if (IpAddList.Length == 0)
                return false;
            int skipped = 0;

            // The first decisive address wins: loopback or a "162." prefix means false, "172.27"
            // or any 192.168 address other than the excluded one means true, and the excluded
            // address is counted and skipped.
            for (int i = 0; i < IpAddList.Length; i++)
            {
                if (IpAddList[i].ToString() == "127.0.0.1")
                {
                    return false;
                }
                else if (IpAddList[i].ToString().StartsWith("192.168."))
                {
                    if (IpAddList[i].ToString() != "192.168.55.101")
                        return true;
                    skipped++;
                    continue;
                }
                else if (IpAddList[i].ToString().StartsWith("172.27"))
                {
                    return true;
                }
                else if (IpAddList[i].ToString().StartsWith("162."))
                {
                    return false;
                }
            }

            // True when some address was not the skipped one: a lone 10.x address gives true,
            // while only the excluded 192.168 address gives false.
            return skipped < IpAddList.Length;
        }

        public static bool checkIsChs()
        {
            // Reads DefaultLCID under HKLM\nls with 0 as the fallback; 2052 is the Windows LCID
            // for Chinese (PRC).
            int n = (int)Registry.GetValue(
                     @"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0
                   );
            if (n == 2052)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool checkNet()
        {
            isConnect = isNet();
            return isConnect;
        }

        /// <summary>
        /// 获取无线AP的IP地址
        /// </summary>
        /// <returns></returns>
        public static string getSerAP_IP()
        {
            System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
            if (addressList.Length == 0)
            {
                return "";
            }
            else
            {
                for (int i = 0; i < addressList.Length; i++)
                {
                    if (addressList[i].ToString() == "127.0.0.1")
                    {
                        return "";
                    }
                    if (addressList[i].ToString().StartsWith("192.168") && !addressList[i].ToString().StartsWith("192.168.55.10"))
                    {
                        return addressList[i].ToString();
                    }
                }
            }
            return "";
        }
    }
}
