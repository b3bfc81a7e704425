/*
 * Plays short sound files from the device's Windows folder through the coredll PlaySound call,
 * with each public method naming one file.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda
{
    /// <summary>
    /// 提示音: 扫描成功音(同 WincePda.Chinese.Barcode2D.CommonClass.PlaySound)和两种提示音
    /// (同 wince.gongxiang.myFile.PlaySoundBeep/PlaySoundBeep1), 由 coredll PlaySound 异步播放
    /// </summary>
    public class CommonClass
    {
        [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);

        const int SND_ASYNC = 0x0001;
        const int SND_FILENAME = 0x00020000;

        public static bool PlaySound()
        {
            return Play("\\Windows\\Barcodebeep.wav");
        }

        public static bool PlaySoundBeep()
        {
            return Play("\\Windows\\beep.wav");
        }

        public static bool PlaySoundBeep1()
        {
            return Play("\\Windows\\beep1.wav");
        }

        static bool Play(string file)
        {
            try
            {
                // SND_FILENAME makes the string a file path and SND_ASYNC returns without waiting
                // for playback. A nonzero result means the sound started, and an exception from
                // the native call returns false instead.
                return WCE_PlaySound(file, IntPtr.Zero, SND_ASYNC | SND_FILENAME) != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
