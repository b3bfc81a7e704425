using System;
using System.Net;
using Microsoft.Win32;
namespace WincePda.Chinese
{
    class CheckNet
    {
        static bool isConnect = false;
        public static bool isNet()
        {
            string hostname = Dns.GetHostName();//获取本机名  
            IPHostEntry localhost = Dns.GetHostEntry(hostname);
            IPAddress[] IpAddList = localhost.AddressList;
            if (IpAddList.Length == 0)
                return false;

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

            return true;
        }

        public static bool checkIsChs()
        {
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
    }
}
