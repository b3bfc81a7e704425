/*
 * Wraps DeviceAPI.dll power-control exports and reads the system locale from the registry.
 * SetInterfacePower and isEnglish turn any exception into a fixed result. powerOn and poerOff let
 * exceptions propagate and ignore the native return value.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda
{
    class CommonClass
    {
        [DllImport("DeviceAPI.dll")]
        public static extern int SerialPortControl_Ex(byte port, byte s);

        [DllImport("DeviceAPI.dll")]
        public static extern bool extended_interface_power_control(byte PinInterface,byte InterfaceControl);

        /// <summary>
        /// Returns false both when the native call reports failure and when it throws, for example
        /// DllNotFoundException.
        /// </summary>
        public static bool SetInterfacePower(byte PinInterface, byte InterfaceControl)
        {
            try
            {
                return extended_interface_power_control(PinInterface,InterfaceControl);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void powerOn(byte port)
        {
            SerialPortControl_Ex(port, 1);
        }

        public static void poerOff(byte port)
        {
            SerialPortControl_Ex(port, 0);
        }

        public static bool isEnglish()
        {
            try
            {
                // GetValue returns the default 0 when the value is absent but null when the key is
                // absent; casting null throws, and the catch then returns true.
                int lcid = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0);
                // Only this one LCID counts as non-English; 0 and every other value give true.
                if (lcid == 0x0804)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
