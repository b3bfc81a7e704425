/*
 * Simulates key presses on the device by calling keybd_event from coredll. SendKey and
 * SendCapsLock send a press followed at once by a release. Shift_Key_Down, Shift_Key_Up and SendUp
 * each send only one half, so callers must pair them to avoid leaving a key held down.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WincePda
{
    #region 键盘事件 2012-04-05
    public class Keyboard
    {
        #region 导入Dll

        /// <summary>
        /// Parameters in order: virtual-key code, scan code, flags, extra info; only the flag tells
        /// a press from a release.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Coredll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        #endregion

        /// <summary>
        /// 按下VK键
        /// </summary>
        /// <param name="key"></param>
        public static void SendKey(VK key)
        {
            byte v = ((byte)key);
            // Scan code 1 here differs from the 0 used by the Shift and Caps Lock helpers; both
            // halves of one press use the same value.
            keybd_event(v, 1, KEYEVENTF_KEYDOWN, 0);
            keybd_event(v, 1, KEYEVENTF_KEYUP, 0);
        }
        /// <summary>
        /// 按byte型按键
        /// </summary>
        /// <param name="byt_key"></param>
        public static void SendKey(byte byt_key)
        {
            keybd_event(byt_key, 1, KEYEVENTF_KEYDOWN, 0);
            keybd_event(byt_key, 1, KEYEVENTF_KEYUP, 0);
        }

        private const int KEYEVENTF_KEYDOWN = 0x0000; // Key down flag 
        private const int KEYEVENTF_KEYUP = 0x0002; // Key up flag 
        //模拟shift键按下
        public static void Shift_Key_Down()
        {
            keybd_event((byte)VK.Vk_Shift, 0, KEYEVENTF_KEYDOWN, 0);
        }
        //模拟shift键起
        public static void Shift_Key_Up()
        {
            keybd_event((byte)VK.Vk_Shift, 0, KEYEVENTF_KEYUP, 0);
        }
        /// <summary>
        /// 模拟按下和起动CAPSLOCK键
        /// </summary>
        public static void SendCapsLock()
        {
            keybd_event((byte)VK.Vk_CapsLock, 0, KEYEVENTF_KEYDOWN, 0);
            keybd_event((byte)VK.Vk_CapsLock, 0, KEYEVENTF_KEYUP, 0);
        }
        /// <summary>
        /// 模拟按键松起
        /// </summary>
        /// <param name="key"></param>
        public static void SendUp(VK key)
        {
            byte v = ((byte)key);
            keybd_event(v, 1, KEYEVENTF_KEYUP, 0);
        }

    }
    #endregion
}
