/*
 * Shows or hides a top-level window through the coredll FindWindow and ShowWindow imports. The
 * window is looked up by the string "HHTaskBar", and a zero handle means it was not found, so
 * nothing happens then.
 */
using System.Runtime.InteropServices;

namespace DorvaTor.ControlLib.Win32
{
    public static class WinCE
    {
        [DllImport("coredll.dll")]
        internal static extern int FindWindow(string lpWindowName, string lpClassName);

        [DllImport("coredll.dll")]
        internal static extern int ShowWindow(int hwnd, int nCmdShow);

        const int SW_SHOW = 5;
        const int SW_HIDE = 0;

        public static void VisibleTastBar(bool visible)
        {
            int hwndSys = FindWindow("HHTaskBar", null);
            if (hwndSys != 0)
            {
                ShowWindow(hwndSys, visible ? SW_SHOW : SW_HIDE);
            }
        }
    }
}
