/*
 * Turns numbered serial ports on and off by calling the native SerialPortControl_Ex with 1 or 0.
 * SerialPortSwitch_Ex is exposed unchanged.
 */
namespace CeReader
{
    /// <summary>
    /// Common 的摘要说明。
    /// </summary>
    public class Common
    {
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "SerialPortControl_Ex")]
        private static extern int SerialPortControl_Ex(byte port, byte s);
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "SerialPortSwitch_Ex")]
        public static extern void SerialPortSwitch_Ex(int iPort);
        #region  打开串口
        public static bool PortOn(byte nPort)
        {
            // The native return value is ignored, so both methods always report true.
            SerialPortControl_Ex(nPort, 1);
            return true;
        }
        #endregion
        #region  关闭 串口
        public static bool PortOff(byte nPort)
        {
            SerialPortControl_Ex(nPort, 0);
            return true;
        }
        #endregion
    }
}
