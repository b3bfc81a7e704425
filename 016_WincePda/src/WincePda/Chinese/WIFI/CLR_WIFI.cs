/*
 * Turns the wireless radio on and off by calling functions in DeviceAPI.dll, returning the native
 * result as a bool. Any exception from a call is caught and reported as false. PowerOn first asks
 * whether the driver is loaded and only then decides whether to switch on.
 */
namespace WincePda.Chinese.WIFI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    public class CLR_WIFI
    {
        [DllImport("DeviceAPI.dll")]
        private static extern bool WifiOn();
        [DllImport("DeviceAPI.dll")]
        private static extern bool WifiOff();
        [DllImport("DeviceAPI.dll")]
        private static extern bool WifiDriver_whether_loaded();
        [DllImport("DeviceAPI.dll")]
        private static extern int WifiGet_status();

        public static bool PowerOn()
        {
            try
            {
                // When the driver reports it is already loaded, true is returned at once, with no
                // switch-on call and no wait.
                if (!WifiDriver_whether_loaded())
                {
                    bool result = WifiOn();
                    // 0x3e8 is 1000 ms, so the caller gets the result one second after the
                    // switch-on call returns.
                    Thread.Sleep(0x3e8);
                    return result;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool PowerOff()
        {
            try
            {
                return WifiOff();
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
