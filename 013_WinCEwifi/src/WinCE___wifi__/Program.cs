/*
 * Console entry point that brings the device online over Wi-Fi using up to three SSID/key pairs
 * stored in wifiConfig.ini beside the executable. Main returns at once if CheckNet already reports
 * a network. Otherwise it writes 0 to the Ethman Popup registry value, powers the Wi-Fi module if
 * its driver is not loaded, and seeds the INI on first run. It then either auto-connects to the
 * slot named by the first command-line argument or shows an interactive menu. Both paths connect
 * through ConWifi and write 1 back to Popup on success. Retries use recursion: autoConnectAP calls
 * itself once more using the shared attempt counter and then falls back to the menu, and the menu
 * calls itself after each failure or invalid entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using WincePda.Chinese;
using System.IO;

using OpenNETCF.Net.NetworkInformation;

namespace WinCE品质部wifi工具
{
    class Program
    {
        //输入默认值，不改变wifiConfig.ini
        static bool defaultKeyInput = false;

        /// <summary>
        /// The INI path is built from the directory of the running assembly, so the config travels
        /// with the executable.
        /// </summary>
        private static string wifiConfig = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString()) + "\\wifiConfig.ini"; //获取wificonfig文件路径

        /// <summary>
        /// removessid only clears preferred networks on an interface whose name equals this string
        /// exactly.
        /// </summary>
        static string wifiName = "JAGUARGSP1";
        //开机自运行调第几个wifi
        static string hotKeyStr = "";
        /// <summary>
        /// Counts autoConnectAP attempts for the life of the process and is never reset.
        /// </summary>
        static int number = 0;

        static void Main(string[] args)
        {

            // Any argument switches to automatic mode; autoConnectAP reads the argument's value to
            // pick the slot.
            if (args.Length > 0)
            {
                defaultKeyInput = true;
                hotKeyStr = args[0];
            }
            try
            {
                if (CheckNet.checkNet())
                {
                    Console.WriteLine("WiFi已连接成功！");
                    Thread.Sleep(1000);
                    return;
                }

                // Popup is set to 0 only once the device is known to be offline, and it goes back
                // to 1 only after a successful connect or menu choice 4.
                SysWifi(0);

                if (!ConnectWifi.WifiDriver_whether_loaded())
                {
                    Console.WriteLine("WIFI启动中...");
                    ConnectWifi.DorvatorOpenWIFIMoudle();
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Seeds the INI only when the file is absent, with placeholder values. Because PutINI
            // inserts new keys straight after the header, the resulting [SSID] section lists
            // nSSID3, nSSID2, nSSID1 in that order.
            if (File.Exists(wifiConfig))
            {
            }
            else
            {
                //wifiConfig.ini赋值
                ConnectWifi.PutINI("SSID", "nSSID1", "AA", wifiConfig);
                ConnectWifi.PutINI("SSID", "nSSID2", "AA", wifiConfig);
                ConnectWifi.PutINI("SSID", "nSSID3", "AA", wifiConfig);
                ConnectWifi.PutINI("WEPkeys/PSKS", "WepKey1", "12341234", wifiConfig);
                ConnectWifi.PutINI("WEPkeys/PSKS", "WepKey2", "22335566", wifiConfig);
                ConnectWifi.PutINI("WEPkeys/PSKS", "WepKey3", "22336699", wifiConfig);
            }
            if (defaultKeyInput)
            {
                autoConnectAP();
            }
            else
            {
                Console.WriteLine("请输入要连接的AP所对应的序号：");
                info();
            }
        }

        private static void autoConnectAP()
        {
            string ssid = null;
            string key = null;

            // "2" and "3" pick those slots; any other argument, including "1" or unrecognised
            // text, falls to slot 1.
            if (hotKeyStr == "2")
            {
                ssid = ConnectWifi.GetINI("SSID", "nSSID2", "", wifiConfig);
                key = ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey2", "", wifiConfig);

            }
            else if (hotKeyStr == "3")
            {
                ssid = ConnectWifi.GetINI("SSID", "nSSID3", "", wifiConfig);
                key = ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey3", "", wifiConfig);
            }
            else
            {
                ssid = ConnectWifi.GetINI("SSID", "nSSID1", "", wifiConfig);
                key = ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey1", "", wifiConfig);
            }
            Console.WriteLine("正在连接到" + ssid + "，请稍候......");

            // Clears the interface's preferred-network list before each attempt.
            removessid();
            // Incremented before connecting, so with the check number < 2 automatic mode makes at
            // most two attempts before showing the menu.
            number++;

            bool flag = ConWifi(ssid, key);

            // Waits 8 seconds after a reported success or 3 after a failure; the retry decision
            // below rests on CheckNet, not on flag.
            if (flag == true)
            {
                Thread.Sleep(8000);
            }
            else
            {
                Thread.Sleep(3000);
            }

            if (CheckNet.checkNet())
            {
                SysWifi(1);
            }
            else
            {
                if (number < 2)
                {
                    autoConnectAP();
                }
                else
                {
                    Console.WriteLine("连接失败，请输入AP序号：");
                    info();
                }
            }
        }


        /// <summary>
        /// 读取config
        /// </summary>
        private static void info()
        {
            // Lists the stored SSIDs; reading a missing key through GetINI adds it to the file
            // with an empty value.
            Console.WriteLine("1." + ConnectWifi.GetINI("SSID", "nSSID1", "", wifiConfig));
            Console.WriteLine("2." + ConnectWifi.GetINI("SSID", "nSSID2", "", wifiConfig));
            Console.WriteLine("3." + ConnectWifi.GetINI("SSID", "nSSID3", "", wifiConfig));
            Console.WriteLine("4.exit");
            Console.WriteLine("please input number！");
            string value = Console.ReadLine();
            string ssid = null;
            string key = null;
            switch (value)
            {
                case "1":
                    // Checks the network before and again after reading the credentials; ConWifi
                    // runs only if both checks report offline.
                    if (CheckNet.checkNet())
                    {
                        Console.WriteLine(CheckNet.checkIsChs() ? "WiFi已连接成功！" : "WiFi on line.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Console.WriteLine(CheckNet.checkIsChs() ? "正在连接，请稍候......" : "linking...");
                        ssid = ConnectWifi.GetINI("SSID", "nSSID1", "", wifiConfig);
                        key = ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey1", "", wifiConfig);
                        if (CheckNet.checkNet())
                        {
                            Console.WriteLine(CheckNet.checkIsChs() ? "WiFi已连接成功！" : "WiFi on line.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            bool a = ConWifi(ssid, key);
                            if (!a)
                            {
                                // On failure the SSID and key are written to the console, and the
                                // menu recurses, adding one stack frame per failed try.
                                Console.WriteLine(CheckNet.checkIsChs() ? ssid + "," + key + "连接失败，请输入Wifi密码序号：" : ssid + "," + key + " failure,please input number:");

                                info();
                            }
                            else
                            {
                                SysWifi(1);
                            }
                        }
                    }
                    break;
                case "2":
                    if (CheckNet.checkNet())
                    {
                        Console.WriteLine(CheckNet.checkIsChs() ? "WiFi已连接成功！" : "WiFi on line.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Console.WriteLine(CheckNet.checkIsChs() ? "正在连接，请稍候......" : "linking...");
                        ssid = ConnectWifi.GetINI("SSID", "nSSID2", "", wifiConfig);
                        key = ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey2", "", wifiConfig);
                        if (CheckNet.checkNet())
                        {
                            Console.WriteLine(CheckNet.checkIsChs() ? "WiFi已连接成功！" : "WiFi on line.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            bool b = ConWifi(ssid, key);
                            if (!b)
                            {
                                Console.WriteLine(CheckNet.checkIsChs() ? "连接失败，请输入Wifi密码序号：" : "failure，please input number:");

                                info();
                            }
                            else
                            {
                                SysWifi(1);
                            }
                        }
                    }
                    break;
                case "3":
                    if (CheckNet.checkNet())
                    {
                        Console.WriteLine(CheckNet.checkIsChs() ? "WiFi已连接成功！" : "WiFi on line.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Console.WriteLine(CheckNet.checkIsChs() ? "正在连接，请稍候......" : "linking...");
                        ssid = ConnectWifi.GetINI("SSID", "nSSID3", "", wifiConfig);
                        key = ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey3", "", wifiConfig);
                        if (CheckNet.checkNet())
                        {
                            Console.WriteLine(CheckNet.checkIsChs() ? "WiFi已连接成功！" : "WiFi on line.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            bool b = ConWifi(ssid, key);
                            if (!b)
                            {
                                Console.WriteLine(CheckNet.checkIsChs() ? "连接失败，请输入Wifi密码序号：" : "failure，please input number:");

                                info();
                            }
                            else
                            {

                                SysWifi(1);
                            }
                        }
                    }
                    break;
                case "4":
                    // Option 4 restores Popup and leaves without connecting.
                    SysWifi(1);
                    return;
                // Any other input, including null at end of input, prints an error and shows the
                // menu again.
                default:
                    Console.WriteLine(CheckNet.checkIsChs() ? "序号错误，请输入Wifi密码序号：" : "Number of errors,please input number:");

                    info();
                    break;
            }
        }


        /// <summary>
        /// 覆盖修改
        /// </summary>
        private static void removessid()
        {
            // Every exception is swallowed, so if no interface matches wifiName, the null
            // dereference below is caught and nothing is removed.
            try
            {
                WirelessZeroConfigNetworkInterface wnic = null;
                if (wnic == null)
                {
                    foreach (var item in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (item.Name.Equals(wifiName))
                        {
                            // The as-cast yields null when the named interface is not a Wireless
                            // Zero Config interface.
                            wnic = item as WirelessZeroConfigNetworkInterface;
                            break;
                        }
                    }
                }

                // Runs at least two passes and keeps going while any preferred access point
                // remains, sleeping one second after each removal.
                for (int i = 0; wnic.PreferredAccessPoints.Count > 0 || i < 2; i++)
                {
                    foreach (var item in wnic.PreferredAccessPoints)
                    {
                        wnic.RemovePreferredNetwork(item);
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 连接wifi
        /// </summary>
        /// <returns></returns>
        private static bool ConWifi(string ssid, string key)
        {
            // Makes one call plus up to two retries while the result is not 1; each call blocks
            // for at least 12 seconds, so the worst case is about 38 seconds.
            int flagConnect = ConnectWifi.DorvatorConnectWifi(ssid, key);
            for (int i = 0; flagConnect != 1 && i < 2; i++)
            {
                flagConnect = ConnectWifi.DorvatorConnectWifi(ssid, key);
                // Inside a retry, true is returned as soon as the signal reading is not 1,
                // whatever that retry's connect result was.
                if (ConnectWifi.DorvatorGetWifiStrength() != 1)
                {
                    return true;
                }
            }
            Thread.Sleep(2000);
            // After the retries and a 2-second pause, success needs both a connect result of 1 and
            // a signal reading other than 1.
            if (flagConnect == 1 && ConnectWifi.DorvatorGetWifiStrength() != 1)
            {
                return true;
            }
            return false;
        }

        #region 系统管理代码修改
        /// <summary>
        /// Called with 0 before connecting and 1 afterwards; the key is opened writable, and if it
        /// is missing the null key throws out of the caller.
        /// </summary>
        static void SysWifi(int flag)
        {
            /*
             * WIFI      位置：HKEY_LOCAL_MACHINE Drivers/BuiltIn/Ethman/Popup Popup值为0禁用1开启
             * */
            var rk = Registry.LocalMachine.OpenSubKey("Drivers\\BuiltIn\\Ethman\\Popup", true);
            rk.SetValue("Popup", flag, RegistryValueKind.DWord);
            rk.Close();
        }
        #endregion

        /// <summary>
        /// Takes the first wireless interface; if it is not a Wireless Zero Config one, wnic stays
        /// null and nothing is removed. The first preferred SSID equal to name is removed, using
        /// the AccessPoint found by SSID in NearbyAccessPoints. The method always sleeps for 3
        /// seconds at the end.
        /// </summary>
        private static void RemovePreferredNetwor(string name)
        {
            WirelessZeroConfigNetworkInterface wnic = null;
            foreach (var item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item is WirelessNetworkInterface)
                {
                    if (item is WirelessZeroConfigNetworkInterface)
                        wnic = item as WirelessZeroConfigNetworkInterface;
                    break;
                }
            }
            //读取PreferredAccessPoints存储中的所有SSID WifiName
            List<string> list = new List<string>();
            if (wnic != null)
            {
                foreach (AccessPoint i in wnic.PreferredAccessPoints)
                {
                    list.Add(i.Name);
                }
            }
            //如果存储中的ssid有数据 就把name这个参数对比
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    //如果有对应的SSID相同说明已连接过
                    if (list[i] == name)
                    {
                        //连接过就把原连接的ssid删除
                        wnic.RemovePreferredNetwork(wnic.NearbyAccessPoints.FindBySSID(list[i]));
                        break;
                    }
                }
            }
            Thread.Sleep(3000);
        }
    }
}
