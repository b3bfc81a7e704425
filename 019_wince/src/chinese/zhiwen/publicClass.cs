/*
 * Wraps the native fingerprint library and the device's GPIO driver for a handheld scanner.
 * GetHANDLE opens the driver stream "GCL1:" and keeps the handle in the shared static g_hFile.
 * PowerON and PowerOff send DeviceIoControl requests on that handle, so GetHANDLE must succeed
 * before either is called. The EM functions are called directly in DeviceAPI.dll and return true
 * on success. GetSystemVersion reads the product type from the registry and caches it in
 * pdaDeviceType.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace wince.chinese.zhiwen
{
    class publicClass
    {
        public const uint GENERIC_READ = 0x80000000;

        public const int GENERIC_WRITE = 0x40000000;

        public const int OPEN_EXISTING = 3;

        public const int INVALID_HANDLE_VALUE = -1;

        /// <summary>
        /// Control codes passed as dwIoControlCode to DeviceIoControl; PowerON and PowerOff each
        /// send one of them.
        /// </summary>
        public const uint C3000_GPIO2_7_POWER_UP = 48; //Define the Power

        public const uint C3000_GPIO2_7_POWER_DOWN = 49; //Define the Power off

        /*
        ** EMFinger API
        */

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMFingerInit(int iPort, int iBaudRate);

        [DllImport("DeviceAPI.dll")]
        public static extern void EMFingerFree();

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMGetImage();

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMUpImage(byte mode, string iamePath, int[] TotalLen);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMGetRandomData(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMGenChar(byte GenID);

        /// <summary>
        /// Array parameters such as int[] are marshaled as pointers to the caller's array, so the
        /// caller allocates them and reads back whatever the native call writes into them.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool EMMatch(int[] MatchScore);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMSearch(byte buffID, int StartPage, int PageNum, int[] PageID, int[] MachDtore);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMRegModel();

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMStorChar(byte BuffID, int PageID);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMLoadChar(byte BuffID, int PageID);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMUpChar(byte BuffID, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMDownChar(byte BuffID, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMValidTempleteNum(int[] nValueModel);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMEmpty();

        /// <summary>
        /// 打开一个文件，返回文件句柄。
        /// </summary>
        /// <param name="lpFileName">传入的文件路径</param>
        /// <param name="dwDesiredAccess">对该文件进行的存取方式</param>
        /// <param name="dwShareMode">其它程序对该文件进行的存取方式</param>
        /// <param name="lpSecurityAttributes">指定安全的结构</param>
        /// <param name="dwCreationDisposition">打开现有文件还是创建文件</param>
        /// <param name="dwFlagsAndAttributes">说明文件特征</param>
        /// <param name="hTemplateFile">用于存取Window NT中文件扩展属性</param>
        /// <returns>返回文件的句柄，如果失败则返回-1</returns>
        [DllImport("coredll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int CreateFile(String lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

        /// <summary>
        /// 该函数允许打开的驱动程序循环控制代码以硬件设备iocode一个特定的句柄
        /// </summary>
        /// <param name="hDevice">设备句柄.</param>
        /// <param name="dwIoControlCode">操作代码.</param>
        /// <param name="lpInBuffer">lpInBuffer指向缓冲到设备驱动程序.这个参数可以是为空如果dwIoControlCode指定操作数据发送到驱动程序.</param>
        /// <param name="nInBufferSize">要发送到驱动程序的数据字节.</param>
        /// <param name="lpOutBuffer">lpOutBuffer指向缓冲设备驱动程序数据.这个参数可以是为空如果dwIoControlCode指定操作不要来自驱动程序的数据.</param>
        /// <param name="nOutBufferSize">从设备驱动程序返回的数据字节.</param>
        /// <param name="lpBytesReturned">一个指针变量，返回操作的实际字节</param>
        /// <param name="lpOverlapped">指定一个重叠结构（OVERLAPPED结构体）.这个参数可以是为空如果hDevice不是一个句柄打开打开CreateFile异步操作.</param>
        /// <returns>如果该函数成功返回TRUE, false表示失败</returns>
        [DllImport("coredll.dll")]
        public static extern bool DeviceIoControl(
              int hDevice,
              uint dwIoControlCode,
              ref int lpInBuffer,
              int nInBufferSize,
              int lpOutBuffer,
              int nOutBufferSize,
              int lpBytesReturned,
              int lpOverlapped
           );


        /// <summary>
        /// Unknown is the starting value of pdaDeviceType; GetSystemVersion never returns it,
        /// because its last branch maps every other product type to C5000.
        /// </summary>
        public enum PDADeviceType
        {
            C5000,
            C3000,
            C2000,
            Unknown
        }

        /// <summary>
        /// Shared by both power calls; it starts at 0 rather than INVALID_HANDLE_VALUE, so it only
        /// holds a real handle after GetHANDLE has run.
        /// </summary>
        public static int g_hFile = 0;

        public static PDADeviceType pdaDeviceType = PDADeviceType.Unknown;

        /// <summary>
        /// 该函数用于获取硬件句柄
        /// </summary>
        /// <returns>返回值为真则获取硬件句柄成功否则失败</returns>
        public static bool GetHANDLE()
        {
            // get device handle
            g_hFile = CreateFile("GCL1:", 0xC0000000, 0, 0, 3, 0, 0);
            // Access 0xC0000000 is GENERIC_READ | GENERIC_WRITE (0x80000000 | 0x40000000), and
            // disposition 3 is OPEN_EXISTING, so the call only opens the existing driver and never
            // creates a file; failure comes back as -1.
            if (g_hFile == INVALID_HANDLE_VALUE)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 该函数用于打开电源
        /// </summary>
        /// <returns>返回值为真则设置电源成功否则失败</returns>
        public static bool PowerON()
        {
            // The guard rejects only -1, the value CreateFile stores on failure; the request sends
            // control code 49 (C3000_GPIO2_7_POWER_DOWN) with iValue 8 by reference, an input size
            // of 0 and no output buffer.
            if (g_hFile != INVALID_HANDLE_VALUE)
            {
                // set Power
                int iValue = 0x8;
                return publicClass.DeviceIoControl(g_hFile, C3000_GPIO2_7_POWER_DOWN, ref iValue, 0, 0, 0, 0, 0);
                
            }
            return false;
        }
        /// <summary>
        /// 该函数用于关闭电源
        /// </summary>
        /// <returns>返回值为真则关闭电源成功否则失败</returns>
        public static bool PowerOff()
        {
            // Mirrors PowerON: it sends control code 48 (C3000_GPIO2_7_POWER_UP) with iValue 0 and
            // returns the driver's result, or false when the handle is -1.
            if (g_hFile != INVALID_HANDLE_VALUE)
            {
                // set Power
                int iValue = 0;
                return publicClass.DeviceIoControl(g_hFile, C3000_GPIO2_7_POWER_UP, ref iValue, 0, 0, 0, 0, 0);
            }
            return false;
        }
        /// <summary>
        /// 该函数用于获取当前设备的版本
        /// </summary>
        /// <returns>返回是何种类型的设备C5000, C3000 or C2000</returns>
        public static PDADeviceType GetSystemVersion()
        {


            string pdaMod;
            // The third argument is returned when the value is missing; when the key itself is
            // absent Registry.GetValue returns null, which falls through to the last branch.
            pdaMod = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");
            // Example: "C3" gives C3000 and "C2" gives C2000, while "C5", null or any other string
            // gives C5000; the comparison is case-sensitive.
            if (pdaMod == "C3")
                pdaDeviceType = PDADeviceType.C3000;
            else if (pdaMod == "C2")
                pdaDeviceType = PDADeviceType.C2000;
            else
                pdaDeviceType = PDADeviceType.C5000;

            // The result is also stored in the static pdaDeviceType, so other code can read it
            // without another registry lookup.
            return pdaDeviceType;
        }
    }
}
