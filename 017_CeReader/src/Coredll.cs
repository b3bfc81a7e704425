/*
 * Exposes the Windows CE coredll.dll calls that power off the system and start touch-screen
 * calibration, with no wrapping logic.
 */
namespace CeReader
{
    /// <summary>
    /// Coredll 的摘要说明。
    /// </summary>
    public class Coredll
    {
        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "GwesPowerOffSystem")]
        public static extern void GwesPowerOffSystem();
        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "TouchCalibrate")]
        public static extern void TouchCalibrate();
     
    }
}
