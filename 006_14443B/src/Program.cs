/*
 * Starts the Windows Forms application with Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace _14443B
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks here until Form1 closes.
            Application.Run(new Form1());
        }
    }
}
