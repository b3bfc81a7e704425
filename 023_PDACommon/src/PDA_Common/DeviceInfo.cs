/*
 * Reads device facts from the Windows CE registry and talks to a storage or EEPROM driver through
 * DeviceIoControl. Device type and UI language are looked up on first access and cached in static
 * fields, with Unknown meaning not yet read. The nested HardwareInfo class opens one driver handle
 * lazily and keeps it for the life of the process. Each of its methods asks isIMX515 which device
 * to open and which control codes and command layouts to send. ScreenResolution and BigScreen hold
 * real values only after GetAllDeviceInfo runs.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;

namespace PDA_Common
{
    /// <summary>
    /// 获取设备信息
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// GetDeviceID passes the caller's array and length straight to this native export.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        private static extern bool GetUUID(int type, byte[] uuid, int leng);

        /// <summary>
        /// By position in the native DeviceIoControl signature, a and b are the input buffer and
        /// its size. The array named lpInBuffer is the output buffer, the ref int receives the
        /// returned byte count, and the last int is the overlapped pointer. Callers pass 0 for the
        /// input.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool DeviceIoControl(int hDevice, int dwIoControlCode, int a, int b,
         byte[] lpInBuffer, int nInBufferSize, ref int lpOutBuffer, int nOutBufferSize);

        /// <summary>
        /// Same layout as the overload above, but with a real input array. On IMX515 it sends a
        /// command byte and reads the answer into the second array.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool DeviceIoControl(int hDevice, int dwIoControlCode,
          byte[] a, int b,
          byte[] lpInBuffer, int nInBufferSize, ref int lpOutBuffer, int nOutBufferSize);


        /// <summary>
        /// Here the array is the input buffer and the ref int sits in the output-buffer slot.
        /// Callers pass an output size of 0 and zeros for the last two pointers, so only writes use
        /// this overload.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool DeviceIoControl(int hDevice, int dwIoControlCode,
     byte[] lpInBuffer, int nInBufferSize, ref int lpOutBuffer, int nOutBufferSize, int lpBytesReturned, int lpOverlapped);

        /// <summary>
        /// Returns the handle as an int, and callers treat -1 as failure.
        /// </summary>
        [DllImport("coredll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode,
        int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern bool CloseHandle(int hObject);

        private const uint GENERIC_READ = 0x80000000;
        private const int GENERIC_WRITE = 0x40000000;
        private const int OPEN_EXISTING = 3;
        private const int IOCTL_DISK_BASE = 0x00000007;
        private const int FILE_DEVICE_DISK = 0x00000007;
        private const int IOCTL_DISK_USER_START = 2016;
        private const int METHOD_BUFFERED = 0;
        private const int FILE_ANY_ACCESS = 0;

        /// <summary>
        /// Worked value: 7 &lt;&lt; 16 = 458752, and (2016 + 21) &lt;&lt; 2 = 8148. METHOD_BUFFERED
        /// and FILE_ANY_ACCESS &lt;&lt; 14 add nothing, and &lt;&lt; binds tighter than |.
        /// </summary>
        private const int IOCTL_FMD_READ_CONFIG_INFO = FILE_DEVICE_DISK << 16 | (IOCTL_DISK_USER_START + 21) << 2 | METHOD_BUFFERED | FILE_ANY_ACCESS << 14;//读 466900
        private const int IOCTL_FMD_WRITE_CONFIG_INFO = FILE_DEVICE_DISK << 16 | (IOCTL_DISK_USER_START + 20) << 2 | METHOD_BUFFERED | FILE_ANY_ACCESS << 14;//写
        private const int IOCTL_FMD_READ_CONFIG_STATUS = FILE_DEVICE_DISK << 16 | (IOCTL_DISK_USER_START + 22) << 2 | METHOD_BUFFERED | FILE_ANY_ACCESS << 14;//读状态 466904

        /// <summary>
        /// Used only by WriteDeviceID, on a handle it opens itself.
        /// </summary>
        private const int IOCTL_FMD_WRITE_DEVICE_ID = FILE_DEVICE_DISK << 16 | (IOCTL_DISK_USER_START + 13) << 2 | METHOD_BUFFERED | FILE_ANY_ACCESS << 14;

        /// <summary>
        /// On IMX515 these small numbers are passed as the control code itself instead of a
        /// composed IOCTL value. SetHardwareInfo and SetSysFlag use 1 for writing.
        /// </summary>
        private const int EEPROM_READ_CONFIG_INFO = 2;
        private const int EEPROM_WRITER_CONFIG_INFO = 1;


        /// <summary>
        /// 硬件标识
        /// </summary>
        public class HardwareInfo
        {
            /// <summary>
            /// Driver handle shared by all HardwareInfo methods, where -1 means not opened. A
            /// failed open leaves it at -1 so the next call tries again, and once opened the handle
            /// is never closed.
            /// </summary>
            private static int deviceHand = -1;

            /// <summary>
            /// 是否已经进行了硬件标识
            /// </summary>
            /// <returns></returns>
            public static bool IsConfig()
            {
                // Returns false without any driver call when no handle can be opened.
                if (DeviceHand() == -1)
                    return false;
                byte[] buffer = new byte[1];
                int i = 0;
                bool flag = false;
                // Both paths read one status byte. Only a value of exactly 1 counts as configured,
                // and a failed call leaves the result false.
                if (isIMX515())
                {
                    // On IMX515, the single command byte 64 selects what control code 2 reads.
                    byte[] command = new byte[] { 64 };
                    if (DeviceIoControl(deviceHand, EEPROM_READ_CONFIG_INFO, command, 1, buffer, buffer.Length, ref i, 0))
                    {
                        if (buffer[0] == 1)
                            flag = true;
                    }
                }
                else
                {
                    if (DeviceIoControl(deviceHand, IOCTL_FMD_READ_CONFIG_STATUS, 0, 0, buffer, buffer.Length, ref i, 0))
                    {
                        if (buffer[0] == 1)
                            flag = true;
                    }
                }
                return flag;
            }

            /// <summary>
            /// 写入区域标识
            /// </summary>
            /// <param name="HardWareInfo"></param>
            /// <returns></returns>
            public static bool SetHardwareInfo(byte[] HardWareInfo)
            {
                if (DeviceHand() == -1)
                    return false;
                int i = 0;
                bool flag=false;
                if (isIMX515())
                {
                    // On IMX515 the data is copied behind a prepended 0 byte, so a 4-byte input
                    // becomes a 5-byte write.
                    byte[] buffer = new byte[HardWareInfo.Length + 1];
                    buffer[0] = 0;
                    HardWareInfo.CopyTo(buffer, 1);
                    flag = DeviceIoControl(deviceHand, 1, buffer, buffer.Length, ref i, 0, 0, 0);
                    if (flag)
                    {
                        // After a successful data write, the method sends {64, 1}: the same lead
                        // byte IsConfig sends and the value it checks for. This second call's
                        // result is not checked, so the return value reflects only the first
                        // write.
                        byte[] command = new byte[] { 64, 1 };
                        DeviceIoControl(deviceHand, 1, command, command.Length, ref i, 0, 0, 0);
                    }
                }
                else
                {
                    // Other CPUs send the data unchanged with the composed write code.
                    flag= DeviceIoControl(deviceHand, IOCTL_FMD_WRITE_CONFIG_INFO, HardWareInfo, HardWareInfo.Length, ref i, 0, 0, 0);
                }
                if (!flag)
                    return false;
                return true;
            }

            /// <summary>
            /// 获取区域
            /// </summary>
            /// <param name="info"></param>
            /// <returns></returns>
            public static bool GetHardwareInfo(ref byte[] info)
            {
                // The caller sizes info beforehand, and its length caps what the driver may
                // return. Nothing is read unless IsConfig reports the device as configured.
                if (DeviceHand() == -1)
                    return false;
                int i = 0;
                bool flag = false;
                if (IsConfig())
                {
                    if (isIMX515())
                    {
                        byte[] command;
                        // The command is a new one-byte array, so the byte sent is 0.
                        byte[] temp = new byte[1];
                        command = temp;
                        if (DeviceIoControl(deviceHand, EEPROM_READ_CONFIG_INFO, command, 1, info, info.Length, ref i, 0))
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        if (DeviceIoControl(deviceHand, IOCTL_FMD_READ_CONFIG_INFO, 0, 0, info, info.Length, ref i, 0))
                        {
                            flag = true;
                        }
                    }
                }
                return flag;
            }

            /// <summary>
            /// 读区键盘布局
            /// </summary>
            /// <returns></returns>
            public static int ReadKeyboar()
            {
                // Unlike the other methods, this one ignores the result of DeviceHand and uses the
                // same read code on either CPU.
                DeviceHand();
                int i = 0;
                // Five bytes are read but only the first is returned, as 0 to 255; -1 means the
                // call failed.
                byte[] buffer = new byte[5];
                if (DeviceIoControl(deviceHand, IOCTL_FMD_READ_CONFIG_INFO, 0, 0, buffer, buffer.Length, ref i, 0))
                {
                    return buffer[0];
                }
                return -1;
            }

            /// <summary>
            /// 写区域键盘布局
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static bool WriteKeyboar(byte type)
            {
                DeviceHand();
                int i = 0;
                byte[] command = new byte[1];
                command[0] = type;
                // Writes the single layout byte with the composed write code, whatever the CPU.
                return DeviceIoControl(deviceHand, IOCTL_FMD_WRITE_CONFIG_INFO, command, command.Length, ref i, 0, 0, 0);
            }

            /// <summary>
            /// 获取SYSFLAG
            /// </summary>
            /// <param name="info"></param>
            /// <returns></returns>
            public static bool GetSysFlag(ref byte[] info)
            {
                if (DeviceHand() == -1)
                    return false;
                int i = 0;
                bool flag = false;
                // Only IMX515 takes this path; other CPUs get false without any driver call.
                // Command byte 67 selects the flag, and the caller must size info.
                if (isIMX515())
                {
                    byte[] command = new byte[] { 67 };
                    flag = DeviceIoControl(deviceHand, EEPROM_READ_CONFIG_INFO, command, 1, info, info.Length, ref i, 0);
                }
                return flag;
            }

            /// <summary>
            /// 设置sysflag
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static bool SetSysFlag(byte type)
            {
                if (DeviceHand() == -1)
                    return false;
                int i = 0;
                bool flag = false;
                // Same IMX515-only rule; the pair {67, type} is written with control code 1.
                if (isIMX515())
                {
                    byte[] command = new byte[] { 67, type };
                    flag = DeviceIoControl(deviceHand, EEPROM_WRITER_CONFIG_INFO, command, command.Length, ref i, 0, 0, 0);
                }
                return flag;

            }

            /// <summary>
            /// 判断当前设备是否为IMX515，确定调用函数
            /// </summary>
            /// <returns></returns>
            public static bool isIMX515()
            {
                // Reads CpuName under the local-machine ControlPanel\SystemVersion key, with an
                // empty default when the value is absent. The comparison is case-sensitive, and
                // the registry is read again on every call.
                string str = Registry.GetValue(Registry.LocalMachine + "\\ControlPanel\\SystemVersion", "CpuName", "").ToString();
                if (str == "IMX515")
                    return true;
                return false;
            }

            /// <summary>
            /// 打开设备句柄
            /// </summary>
            /// <returns></returns>
            public static int DeviceHand()
            {
                // Opens EOM1: on IMX515 and DSK3: elsewhere, read/write, unshared and existing
                // only.
                if (deviceHand == -1)
                {
                    if (isIMX515())
                    {
                        deviceHand = DeviceInfo.CreateFile("EOM1:", GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
                    }
                    else
                    {
                        deviceHand = DeviceInfo.CreateFile("DSK3:", GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
                    }
                }
                return deviceHand;
            }

            /// <summary>
            /// 判断是否为 SLC 保存版本
            /// </summary>
            /// <returns></returns>
            public static bool isWriterFlash()
            {
                // C5000_3G counts as SLC without any registry check. Every other type first needs
                // FlashType to read exactly SLC.
                if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.C5000_3G)
                    return true;
                bool flag = false;
                string str = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\ControlPanel\\SystemVersion", "FlashType", "");
                if (str != "SLC")
                    return false;

                // Of the types that pass, only C2000, C5050 and C5000 can return true, and only
                // with SystemVersion 3.8 or higher. For example 3.9 gives true and 3.7 false,
                // while text that fails to parse is caught and gives false.
                if (DeviceInfo.CurrentDeviceType == DeviceType.C2000 || DeviceInfo.CurrentDeviceType == DeviceType.C5050 || DeviceInfo.CurrentDeviceType == DeviceType.C5000)
                {
                    try
                    {
                        float temp = float.Parse((string)Registry.GetValue("HKEY_LOCAL_MACHINE\\ControlPanel\\SystemVersion", "SystemVersion", "0.0"));
                        if (temp >= 3.8f)
                        {
                            flag = true;
                        }
                    }
                    catch (Exception) { }
                }
                return flag;
            }
        }

        private static DeviceType pdaDeviceType = DeviceType.Unknown;
        /// <summary>
        /// 获取设备类型
        /// </summary>
        /// <returns></returns>
        public static DeviceType CurrentDeviceType
        {
            get
            {
                // Unknown doubles as the not-read marker, so a ProductType of exactly Unknown is
                // looked up again on every access.
                if (pdaDeviceType == DeviceType.Unknown)
                {
                    GetDeviceType();

                }
                return pdaDeviceType;
            }
        }

        /// <summary>
        /// 获取机型
        /// </summary>
        /// <returns></returns>
        private static DeviceInfo.DeviceType GetDeviceType()
        {
            try
            {
                // A missing value defaults to C5. That matches none of the names below, so it
                // falls through to the CpuName check.
                string strName = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");
                // The three short codes compare case-insensitively, but Enum.IsDefined needs the
                // exact member name. So c55 gives C5050, while c5050 falls through to the CpuName
                // check.
                if (strName.ToUpper() == "C3")
                    pdaDeviceType = DeviceInfo.DeviceType.C3000;
                else if (strName.ToUpper() == "C2")
                    pdaDeviceType = DeviceInfo.DeviceType.C2000;
                else if (strName.ToUpper() == "C55")
                {
                    pdaDeviceType = DeviceInfo.DeviceType.C5050;
                }
                else if (Enum.IsDefined(typeof(DeviceInfo.DeviceType), strName))// 其他机型: ProductType 即机型名
                    pdaDeviceType = (DeviceInfo.DeviceType)Enum.Parse(typeof(DeviceInfo.DeviceType), strName);
                else
                {
                    // On the fallback path, IMX515 gives C5000_3G and any other CPU name gives
                    // C5000.
                    string strCpuName = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "CpuName", "");
                    if (strCpuName == "IMX515")
                        pdaDeviceType = DeviceInfo.DeviceType.C5000_3G;
                    else
                        pdaDeviceType = DeviceInfo.DeviceType.C5000;
                }

            }
            catch
            {
                // Any failure, such as a null or non-string value making the cast or ToUpper
                // throw, leaves the type as C5000.
                pdaDeviceType = DeviceInfo.DeviceType.C5000;
            }

            return pdaDeviceType;
        }

        private static LanguageType languaeType = LanguageType.Unknown;
        /// <summary>
        /// 返回设备操作语系类型
        /// </summary>
        /// <returns></returns>
        public static DeviceInfo.LanguageType CurrentLanguaeType
        {
            get
            {
                // An unmatched or unreadable LCID leaves Unknown, so the registry is read again on
                // each access.
                if (languaeType == LanguageType.Unknown)
                {
                    GetLanguageType();
                }
                return languaeType;
            }
        }

        /// <summary>
        /// 获取语系类型
        /// </summary>
        private static void GetLanguageType()
        {
            // If the value is missing its key or is not an int, the cast throws and the catch
            // leaves the cached field unchanged.
            try
            {
                //系统语系
                int iLcid = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0);//1031 德语

                // Maps the default LCID to a language code: 0x0407 (1031) gives DE01 and 0x0804
                // gives CN01. A missing value reads as 0 and ends as Unknown.
                if (iLcid == 0x0404)
                    languaeType = LanguageType.CN02;
                else if (iLcid == 0x0407)
                    languaeType = LanguageType.DE01;
                else if (iLcid == 0x0409)
                    languaeType = LanguageType.EN01;
                else if (iLcid == 0x040C)
                    languaeType = LanguageType.FR01;
                else if (iLcid == 0x0410)
                    languaeType = LanguageType.IT01;
                else if (iLcid == 0x0411)
                    languaeType = LanguageType.JP01;
                else if (iLcid == 0x0412)
                    languaeType = LanguageType.KR01;
                else if (iLcid == 0x0413)
                    languaeType = LanguageType.NL01;
                else if (iLcid == 0x0416)
                    languaeType = LanguageType.PT01;
                else if (iLcid == 0x0419)
                    languaeType = LanguageType.RU01;
                else if (iLcid == 0x041D)
                    languaeType = LanguageType.SE01;
                else if (iLcid == 0x0804)
                    languaeType = LanguageType.CN01;
                else if (iLcid == 0x0C0A)
                    languaeType = LanguageType.SP01;
                else
                    languaeType = LanguageType.Unknown;
            }
            catch { }
        }

        /// <summary>
        /// 获取设备的闪存类型 SLC 和 MLC
        /// </summary>
        /// <returns></returns>
        public static string GetFlashType()
        {
            try
            {
                // Reads SLCFlash, not the FlashType value that isWriterFlash checks.
                // Convert.ToString turns a missing value into an empty string, and a missing key
                // makes the call throw, which also returns empty.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("ControlPanel\\SystemVersion");
                string strType = Convert.ToString(rk.GetValue("SLCFlash"));
                rk.Close();
                return strType;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Member order fixes the numeric values, so C5000 is 0. Members after Unknown are reached
        /// only when ProductType names one of them exactly.
        /// </summary>
        public enum DeviceType
        {
            C5000,
            C3000,
            C2000,
            C5050,
            C5000_3G,
            Unknown,
            // 其他机型
            AI610, BSM, C6000, Cakcom_MT970, DA280, DORVATOR_C1_C66, DORVATOR_S2, Dorvator_PDA_R5000,
            GOSUNCE001, IData40E, JUNDA_D60_D66, MC9090T, MT22, NetCF_PDA, Optimus, PDA43, PDA43block,
            PDA_2100, PDA_2200, PDA_2300, PDA_2500, PTB50, PTMall, SYBT_23, SYBT_24, Smart6, T2M10,
            UHF01R, UHF115, WINCEPDA, WM2005, X6, X6C, Zebra_TC50, other, pda2, yaxon
        }

        /// <summary>
        /// The aliases at the end share CN01's value, so parsing any of those names yields CN01.
        /// </summary>
        public enum LanguageType
        {
            CN02,//"zh-TW"
            DE01,//"de-DE"
            EN01,//"en-US"
            FR01,//"fr-FR"
            IT01,//"it-IT"
            JP01,//"ja-JP"
            KR01,//"ko-KR"
            NL01,//"nl-NL"
            PT01,//"pt-BR"
            RU01,//"ru-RU"
            SE01,//"sv-SE"
            CN01,//"zh-CN"
            SP01,
            Unknown,
            // 简体中文的其他叫法
            CN = CN01, Chinese = CN01, Chinese_Simplified = CN01, CHINESE_SIMPLIFIED = CN01, ZH_CN = CN01,
        }

        /// <summary>
        /// 是否为大屏（480 * 640）
        /// </summary>
        public static bool BigScreen = false;
        /// <summary>
        /// 屏幕分辨率
        /// </summary>
        public static Size ScreenResolution;
        /// <summary>
        /// 获取设备基本信息
        /// </summary>
        public static void GetAllDeviceInfo()
        {
            // Must run before BigScreen or ScreenResolution are read; until then both keep their
            // defaults.
            ScreenResolution.Width = Screen.PrimaryScreen.Bounds.Width;
            ScreenResolution.Height = Screen.PrimaryScreen.Bounds.Height;
            // Only a width of exactly 480 sets BigScreen, and nothing sets it back to false.
            if (ScreenResolution.Width == 480)
            {
                BigScreen = true;
            }
        }

        /// <summary>
        /// 获取PDA机器码
        /// </summary>
        /// <param name="uuid"> PDA机器码</param>
        /// <param name="leng"> 长度</param>
        /// <param name="type">有两种类型 ：0 为机器码| 1 为工厂码 </param>
        /// <returns></returns>
        public static bool GetDeviceID(int type, ref byte[] uuid, int leng)
        {
            // uuid must already hold at least leng bytes, because the array is handed to the
            // native call as it is.
            return GetUUID(type, uuid, leng);
        }

        /// <summary>
        /// 写入PDA机器码 只有 C50 SLC 新版本可用
        /// </summary>
        /// <param name="id">机器码</param>
        /// <param name="idLength">长度 12</param>
        /// <returns></returns>
        public static bool WriteDeviceID(byte[] id, int idLength)
        {
            int devHand = -1;
            // Opens its own DSK3: handle whatever the CPU, separate from the cached HardwareInfo
            // handle, and closes it before returning.
            devHand = DeviceInfo.CreateFile("DSK3:", GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            if (devHand == -1)
            {
                return false;
            }
            int nBytesReturned = 0;
            bool written = DeviceInfo.DeviceIoControl(devHand, DeviceInfo.IOCTL_FMD_WRITE_DEVICE_ID, id, idLength, ref nBytesReturned, 0, 0, 0);
            CloseHandle(devHand);
            if (written)
            {
                // The success sound plays only when the write succeeds.
                SoundFile.PlaySound(SoundFile.SoundType.Sound_Success);
                return true;
            }
            return false;
        }
    }
}
