/*
 * Declares the native PSAM card functions of DeviceAPI.dll for direct use, with no managed checks
 * or state in between.
 */
namespace CeReader
{
    /// <summary>
    ///PSAM卡的底层调用接口
    /// </summary>
    public class PSAM
    {
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "Psam_init_Ex")]
        public static extern bool Psam_init_Ex();
        /// <summary>
        /// Psam_free_Ex takes no arguments and returns nothing, so a failed release cannot be seen
        /// from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "Psam_free_Ex")]

        
         public static extern void Psam_free_Ex();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="iSlot"></param>
        /// <param name="iPowerUp"></param>
        /// <param name="iBaudrate"></param>
        /// <param name="pszData"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "Psam_powerOn_Ex")]
        public static extern int Psam_powerOn_Ex(int iSlot, int iPowerUp, int iBaudrate, byte[] pszData);

        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "Psam_powerOff_Ex")]
        public static extern int Psam_powerOff_Ex();

        /// <summary>
        /// The length of the command in pszCOS is passed separately as iLenCOS, and the reply
        /// buffer pszData is allocated by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "Psam_command_Ex")]
        public static extern int Psam_command_Ex(byte[] pszCOS, int iLenCOS, byte[] pszData);
    }
}
