/*
 * Sets the Windows CE local clock through the native SetLocalTime call and plays a sound file
 * once. setTime writes the requested date and time into one shared static SystemTime record,
 * passes it by reference, and returns the native result unchanged. PlaySound loads, starts and
 * disposes a player in a single call.
 */
using System.Web.Services;
using System.Runtime.InteropServices;
namespace CE_APP
{
    public class SetTimeClass
    {
        /// <summary>
        /// Reused by every setTime call. wDayOfWeek and wMilliseconds are never assigned, so they
        /// are always sent as zero.
        /// </summary>
        static SystemTime systNew = new SystemTime();

        // CE系统的API设置函数. 
        [StructLayout(LayoutKind.Sequential)]
        public struct SystemTime
        {
            /// <summary>
            /// The field order and 16-bit size must match the native SYSTEMTIME layout that
            /// SetLocalTime reads.
            /// </summary>
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }
        //设置CE系统时间
        [DllImport("coredll.dll", EntryPoint = "SetLocalTime", SetLastError = true)]
        public extern static int SetLocalTime(ref SystemTime lpSystemTime);

        /// <summary>
        /// 设置CE 系统时间。 
        /// </summary>
        /// <param name="year">Year (1753 - 9999)</param>
        /// <param name="day">Date (1 - 31)</param>
        /// <param name="hour">System time, hour (0 - 23)</param>
        /// <returns>The result of SetLocalTime; nonzero if it succeeds.</returns>
        public static int setTime(int year, int month, int day, int hour, int Minute, int Second)
        {
            systNew.wDay = (short)day;
            systNew.wMonth = (short)month;
            systNew.wYear = (short)year;
            systNew.wHour = (short)hour;
            systNew.wMinute = (short)Minute;
            systNew.wSecond = (short)Second;
            return SetLocalTime(ref systNew);
        }
        /// <summary>
        /// 播放单次声音
        /// </summary>
        /// <param name="filePath"></param>
        public static void PlaySound(string filePath)
        {
            System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(filePath);
            soundPlayer.Load();
            soundPlayer.Play();
            soundPlayer.Dispose();
        }
    }
}
