/*
 * Runs the handheld app as a single instance: a named event shows whether a copy already runs, and
 * that case gets a language-matched notice; otherwise the menu form runs, with startup errors
 * logged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CE_APP;
using PDA_Common;

namespace C5000W_Test_DotNet
{
    static class Program
    {
        [DllImport("coredll.dll")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)] bool bManualReset, [MarshalAs(UnmanagedType.Bool)] bool bInitialState, [MarshalAs(UnmanagedType.LPWStr)] string lpName);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);

        [MTAThread]
        static void Main()
        {
            // Auto-reset and created signaled, so the first instance's zero-timeout wait consumes
            // the signal and later instances opening this named event find it unsignaled.
            IntPtr ptr = CreateEvent(System.IntPtr.Zero, false, true, "Fm_Main");
            // 0 means the signal was obtained; any other result means another copy holds it.
            int num = WaitForSingleObject(ptr, 0);
            if (num != 0)
            {
                if (DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.Chinese)
                {
                    MessageBox.Show("程序已启动!");
                }
                else
                {
                    MessageBox.Show("Programs are running!");
                }
            }
            else
            {
                try
                {
                    PDA_Controls.LoadingForm.ShowLoading();
                    Application.Run(new FmMenu());
                }
                catch (Exception ex)
                {
                    FileManage.WriterPdaLog(ex.Message);
                    Application.Exit();
                }
            }
        }
    }
}
