/*
 * 019's half of publicClass (the rest is 016's wince/chinese/zhiwen/publicClass.cs): PowerON and
 * PowerOff send DeviceIoControl requests on the driver handle g_hFile, so GetHANDLE must succeed
 * before either is called.
 */
namespace wince.chinese.zhiwen
{
    partial class publicClass
    {
        /// <summary>
        /// 该函数用于打开电源
        /// </summary>
        /// <returns>返回值为真则设置电源成功否则失败</returns>
        public static bool PowerON()
        {
            // The guard rejects only -1, the value CreateFile stores on failure; the request sends
            // control code 48 (C3000_GPIO2_7_POWER_UP) with iValue 8 by reference, an input size
            // of 0 and no output buffer.
            if (g_hFile != INVALID_HANDLE_VALUE)
            {
                // set Power
                int iValue = 0x8;
                return publicClass.DeviceIoControl(g_hFile, C3000_GPIO2_7_POWER_UP, ref iValue, 0, 0, 0, 0, 0);
                
            }
            return false;
        }
        /// <summary>
        /// 该函数用于关闭电源
        /// </summary>
        /// <returns>返回值为真则关闭电源成功否则失败</returns>
        public static bool PowerOff()
        {
            // Mirrors PowerON: it sends control code 49 (C3000_GPIO2_7_POWER_DOWN) with iValue 0 and
            // returns the driver's result, or false when the handle is -1.
            if (g_hFile != INVALID_HANDLE_VALUE)
            {
                // set Power
                int iValue = 0;
                return publicClass.DeviceIoControl(g_hFile, C3000_GPIO2_7_POWER_DOWN, ref iValue, 0, 0, 0, 0, 0);
            }
            return false;
        }
    }
}
