/*
 * Hides the Windows CE taskbar, runs the TestUI form until it closes, then shows the taskbar
 * again.
 */
using System;
using System.Windows.Forms;
using DorvaTor.Utility;
using DorvaTor.ControlLib.Win32;

namespace DorvaTor.ControlLib.Test
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
			WinCE.VisibleTastBar(false);
            Application.Run(new TestUI());
			WinCE.VisibleTastBar(true);
        }
    }
}
