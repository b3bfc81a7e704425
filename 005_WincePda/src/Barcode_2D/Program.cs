/*
 * Shows the main form only when this is the first running copy, found through a named auto-reset
 * event that starts out signaled. Any later launch shows a message in the current language and
 * returns without opening the form.
 */
using System;
using System.Windows.Forms;
using WincePda;
using WincePda.Chinese.barcode_2D_soft;

namespace Barcode_2D
{
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "CreateEvent")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] bool bManualReset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] bool bInitialState, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpName);

        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "WaitForSingleObject", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // A second CreateEvent on an existing name returns the existing event and ignores the
            // initial state. The first process's zero-timeout wait below consumes the signal and
            // returns 0. Later launches find the event unsignaled, get the timeout result and are
            // refused.
            IntPtr hWn = Program.CreateEvent(IntPtr.Zero, false, true, "Barcode2D_softDemo");
            bool bRun = WaitForSingleObject(hWn, 0) == 0;
            if (!bRun)
            {
                UIInfo.GetLanguageType();
                string msgState = "";

                // The language setting is read only on this refusal path, just before the message
                // text is chosen.
                if (UIInfo.languaeType == UIInfo.LanguageType.EN)
                {
                    msgState = "Programs are running!";
                }
                else
                {
                    msgState = "Being opened repeatedly!";
                }

                MessageBox .Show (msgState);
                return; 
            }            
            Application.Run(new Barcode2D_softDemo());
        }
    }
}
