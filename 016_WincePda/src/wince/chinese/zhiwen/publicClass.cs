/*
 * Declares the fingerprint module functions exported by DeviceAPI.dll, and Windows CE calls for
 * opening a driver and sending it control codes. It also works out the terminal model from the
 * registry. Everything is static. GetHANDLE opens the driver into the shared g_hFile, which is the
 * handle DeviceIoControl takes as its first argument. GetSystemVersion stores its answer in
 * pdaDeviceType so later code can read it without going back to the registry.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace wince.chinese.zhiwen
{
    partial class publicClass
    {
        /// <summary>
        /// 指纹模版文件目录, 指纹图像文件
        /// </summary>
        public static string zwRecorPath = "\\Flash Disk\\zwRecors";
        public static string imgpath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "tempImae.bmp");

        /// <summary>
        /// Terminal models GetSystemVersion can report; Unknown only holds until that method first
        /// runs, since it never returns Unknown itself.
        /// </summary>
        public enum PDADeviceType
        {
            C5000,
            C3000,
            C2000,
            Unknown
        }

        //电源定义
        public const UInt32 C3000_GPIO2_7_POWER_UP = 48;
        public const UInt32 C3000_GPIO2_7_POWER_DOWN = 49;

        /// <summary>
        /// Standard Win32 CreateFile values; OPEN_EXISTING makes the open fail instead of creating
        /// anything when the device name is absent.
        /// </summary>
        public const UInt32 GENERIC_READ = 0x80000000;
        public const Int32 GENERIC_WRITE = 0x40000000;
        public const Int32 INVALID_HANDLE_VALUE = -1;
        public const Int32 OPEN_EXISTING = 3;

        ////////////////////////////////////指纹相关的函数例程/////////////////////////////
        [DllImport("DeviceAPI.dll")]
        public static extern bool EMFingerInit(int iPort, int iBaudRate);
              
        /// <summary>
        /// Each EM import returns a native BOOL marshalled to bool, true meaning the module call
        /// succeeded.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern void EMFingerFree();

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMGetImage();

        /// <summary>
        /// Blittable arrays are pinned and passed as pointers, so values the native side writes
        /// into TotalLen are visible to the caller after the call.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool EMUpImage(byte mode, string iamePath, int[] TotalLen);

        /// <summary>
        /// No length is passed with the buffer, so the caller must allocate at least as many bytes
        /// as the native side writes.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool EMReadSysPara(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMGetRandomData(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMGenChar(byte GenID);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMMatch(int[] MatchScore);

        /// <summary>
        /// PageID and MachDtore are output arrays read after the call returns; buffID, StartPage
        /// and PageNum are passed through by value.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool  EMSearch(byte buffID,int StartPage,int PageNum,int[] PageID, int[] MachDtore);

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
        public static extern bool EMSetReg(int RegID, int nValue);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMEmpty();

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMSetPSW(byte[] PassWord);

        [DllImport("DeviceAPI.dll")]
        public static extern bool EMVfyPSW(byte[] PassWord);

        ///////////////////////////////////////////////////////////////////////////////////////


        #region IO
        /*Handle*/
        [DllImport("coredll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int CreateFile(string lpFileName, UInt32 dwDesiredAccess, Int32 dwShareMode, Int32 lpSecurityAttributes, Int32 dwCreationDisposition, Int32 dwFlagsAndAttributes, Int32 hTemplateFile);


        /// <summary>
        /// Output, byte-count and overlapped arguments are raw Int32 addresses, so 0 can be given
        /// where none is needed; with SetLastError false, Marshal.GetLastWin32Error does not
        /// reflect this call.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = false)]
        public static extern bool DeviceIoControl(              
                int hDevice,                      //设备的handle（由CreateDile()返回）
                UInt32 dwIoControlCode,           //IO控制码
                ref Int32 lpInBuffer,             //输入数据的缓冲区地址值
                Int32 nInBufferSize,              //输入数据的缓冲区大小
                Int32 lpOutBuffer,                //输出数据的缓冲区的地址值
                Int32 nOutBufferSize,             //输出数据缓冲区大小
                Int32 lpBytesReturned,            //存放输出数据大小的地址值
                Int32 lpOverlapped);              //如果是重叠I/O， 用OVERLAPPED的地址值
        #endregion

        /// <summary>
        /// Shared driver handle: 0 before GetHANDLE runs, -1 after a failed open, otherwise the
        /// handle DeviceIoControl should receive.
        /// </summary>
        public static int g_hFile = 0;



        /// <summary>
        /// Returns whether the open succeeded; share mode 0 asks for exclusive access, so a second
        /// open of the same device while one is held fails.
        /// </summary>
        public static bool GetHANDLE()
        {
            // The access mask is 0x80000000 | 0x40000000 = 0xC0000000, read and write together.
            g_hFile = CreateFile("GCL1:", GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            // CreateFile returns -1 on failure, and the bad value stays in g_hFile.
            if (g_hFile == INVALID_HANDLE_VALUE)
            {
                return false;
            }
            return true;
        }




        /// <summary>
        /// Last result of GetSystemVersion.
        /// </summary>
        public static PDADeviceType pdaDeviceType = PDADeviceType.Unknown;
        public static PDADeviceType GetSystemVersion()
        {
            // A missing ProductType value yields the default "C5".
            string strProductType = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");

            // Only "C3" and "C2" are recognised; "C5", the default, or any other text maps to
            // C5000. For example "C4" gives C5000.
            if (strProductType == "C3")
                pdaDeviceType = PDADeviceType.C3000;
            else if (strProductType == "C2")
                pdaDeviceType = PDADeviceType.C2000;
            else
                pdaDeviceType = PDADeviceType.C5000;

            return pdaDeviceType;
        }
    }
}
