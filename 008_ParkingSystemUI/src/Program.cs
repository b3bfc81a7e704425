/*
 * Entry point. It hides the task bar, then runs the main form until it closes. Any exception that
 * escapes is logged. The finally block shows the task bar again whether the form closed normally
 * or failed.
 */
using System;
using System.Windows.Forms;
using DorvaTor.Utility;
using DorvaTor.ControlLib.Win32;

namespace ParkingSystemUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            try
            {
                WinCE.VisibleTastBar(false);
                Application.Run(new FrmMain());
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Abnormal", ex);
            }
            catch
            {
                LogManager.Instance.WriteRemarkLog("Unknown abnormal!");
            }
            finally
            {
                WinCE.VisibleTastBar(true);
            }
        }
    }
}
