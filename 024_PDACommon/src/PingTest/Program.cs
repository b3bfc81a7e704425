/*
 * Starts the ping form only if no other copy of the program is running, using a named event as the
 * marker.
 */
using System;
using System.Windows.Forms;
using WincePda;
using System.Runtime.InteropServices;

namespace PingTest
{
    static class Program
    {
        [DllImport("coredll.dll")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)] bool bManualReset, [MarshalAs(UnmanagedType.Bool)] bool bInitialState, [MarshalAs(UnmanagedType.LPWStr)] string lpName);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // An auto-reset event that starts signaled. The first process's zero-timeout wait
            // returns 0 and consumes the signal, so a later process opening the same name finds it
            // unsignaled and gets a nonzero result.
            IntPtr evt = CreateEvent(IntPtr.Zero, false, true, "pingTest");
            if (WaitForSingleObject(evt, 0) != 0)
            {
                MessageBox.Show("Programs are running!");
                return;
            }
            UIInfo.GetLanguageType();
            Application.Run(new PingForm());
        }
    }
}
