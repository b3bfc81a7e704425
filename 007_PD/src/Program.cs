/*
 * Starts the application on a Windows CE device. A named event from coredll.dll lets only one
 * instance run. The config file, native libraries and database are then put in place if missing
 * before the main form FMain runs. Each missing file is restored from a copy beside the executable
 * or from an embedded resource, so later code can assume they exist.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace PD
{
    static class Program
    {
        #region 进程启动判断
        [DllImport("coredll.dll")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)] bool bManualReset, [MarshalAs(UnmanagedType.Bool)] bool bInitialState, [MarshalAs(UnmanagedType.LPWStr)] string lpName);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);
        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            #region 进程启动判断
            // The event is auto-reset and created signaled. The first instance's zero-timeout wait
            // returns 0 and consumes the signal. A later instance gets the same named event, now
            // unsignaled, so its wait returns nonzero and it exits.
            IntPtr hevent = CreateEvent(IntPtr.Zero, false, true, "Fm_Main");
            if (WaitForSingleObject(hevent, 0) != 0)
            {
                MessageBox.Show("Program is running!");
                return;
            }
            #endregion
            String fun_configDataFile = "\\Flash Disk\\fun_config.ini";
            // The copy beside the executable is the source, and an existing file on Flash Disk is
            // never replaced because the copy runs only when it is absent.
            if (!File.Exists(fun_configDataFile))
            {
                File.Copy(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\fun_config.ini", fun_configDataFile, true);
            }

            string file = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DeviceAPI.dll";
            // Written from the embedded resource only when absent, so CreateNew does not fail on
            // an existing file. The same pattern follows for the SQLite interop library and the
            // database.
            if (!File.Exists(file))
            {
                FileStream fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write);
                byte[] b = Properties.Resources.DeviceAPI;
                fs.Write(b, 0, b.Length);
                fs.Close();
            }

            file = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\SQLite.Interop.DLL";
            if (!File.Exists(file))
            {
                FileStream fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write);
                byte[] b = Properties.Resources.SQLite_Interop;
                fs.Write(b, 0, b.Length);
                fs.Close();
            }

            file = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DataBase.db";
            if (!File.Exists(file))
            {
                FileStream fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write);
                byte[] b = Properties.Resources.Database;
                fs.Write(b, 0, b.Length);
                fs.Close();
            }

            Application.Run(new FMain());
        }
    }
}
