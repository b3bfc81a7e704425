/*
 * Plays short WAV prompt sounds on a Windows CE device through the native PlaySound in CoreDll.
 * PlaySound(SoundType) maps each enum value to one of five WAV paths next to the running assembly,
 * and Play hands that path to the native call, which plays it asynchronously. PlaySound(Stream)
 * copies a stream into a byte array, pins it and plays it from memory. The pin is kept in a static
 * handle until the next stream call replaces it. A SoundPlayer-based overload checks the file's
 * existence the same way.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.Media;

namespace PDA_Common
{
    public class SoundFile
    {
        /// <summary>
        /// 指定要播放的声音
        /// </summary>
        public enum SoundType
        {
            /// <summary>
            /// 照相声音
            /// </summary>
            Sound_Photo,
            /// <summary>
            /// 成功声音
            /// </summary>
            Sound_Success,
            /// <summary>
            /// 失败声音
            /// </summary>
            Sound_Failure,
            /// <summary>
            /// 悦耳声音
            /// </summary>
            Sound_Finish,
            // 成功类提示音
            Success, success, Ok, Correct, IOSuccess, right, yes, Comfirm, NewCpd, Info, Message, 成功的声音短,
            // 扫描提示音
            Laser, ScanSuccess, ScanSucess,
            // 完成提示音
            done,
            // 失败类提示音
            Error, Fail, Warning, asterisk,
        }


#region DLL导入

        /// <summary>
        /// Bit values that are combined and cast to int for the native flags argument; this class
        /// only uses SND_FILENAME or SND_MEMORY, each with SND_ASYNC.
        /// </summary>
        [Flags]
        enum Flags
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004  /* name is resource name or atom */
        }

        /// <summary>
        /// Both imports bind the same native PlaySound, one marshalling the first argument as a
        /// path string and one as a raw byte buffer; a nonzero return means the call succeeded.
        /// </summary>
        [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        private extern static int WCE_PlaySound(String szSound, IntPtr hMod, int flags);

        [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        private extern static int WCE_PlaySoundBytes(Byte[] szSound, IntPtr hMod, int flags);


#endregion

        /// <summary>
        /// The sound files are looked up in the directory that holds the executing assembly.
        /// </summary>
        public static string getCurPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// These paths are built once, when the class is first used, and serve the Laser and
        /// scan-success prompts.
        /// </summary>
        private static string filePath = getCurPath() + "\\Barcodebeep.wav";

        // 照相声音
        private static string filePhoto = getCurPath() + "\\Shutter.wav";

        // 成功声音
        private static string fileSuccess = getCurPath() + "\\beep.wav";

        // 失败声音
        private static string fileFailure = getCurPath() + "\\beep1.wav";

        // 动态二维码成功声音
        private static string filePingfinish = getCurPath() + "\\pingfinish.wav";       


        /// <summary>
        /// Keeps the buffer from the most recent PlaySound(Stream) call pinned, so that the garbage
        /// collector cannot move or collect it while asynchronous playback still reads from it.
        /// </summary>
        private static GCHandle soundHandle;

        public static void PlaySound(Stream stream)
        {
            Byte[] tempBuffer = new byte[stream.Length];
            stream.Read(tempBuffer, 0, (int)stream.Length);
            // The previous pin is released only after the new sound starts, because the new call
            // replaces whatever was playing from the old buffer.
            GCHandle oldHandle = soundHandle;
            soundHandle = GCHandle.Alloc(tempBuffer, GCHandleType.Pinned);
            WCE_PlaySoundBytes(tempBuffer, IntPtr.Zero, (int)(Flags.SND_MEMORY | Flags.SND_ASYNC));
            // On the first call the handle is still its default value and is not allocated, so
            // nothing is freed.
            if (oldHandle.IsAllocated)
            {
                oldHandle.Free();
            }
        }


        #region SoundPlay

        /// <summary>
        /// 播放wav音频文件(可以使用相对路径和绝对路径，强制播放)
        /// </summary>
        /// <param name="filePath">要播放的wav音频文件路径，可以使用相对路径和绝对路径</param>
        /// <returns>是否播放成功</returns>
        private static bool Play(string filePath)
        {
            // Returns false when the file is missing or the call throws. Because of SND_ASYNC,
            // true only means that playback started.
            try
            {
                if (File.Exists(filePath))
                {
                    return WCE_PlaySound(filePath, System.IntPtr.Zero,
                                         (int)(Flags.SND_FILENAME | Flags.SND_ASYNC)) != 0;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 播放wav音频文件(强制播放)
        /// </summary>
        /// <param name="wavPath">要播放的提示音文件路径，必须是绝对路径</param>
        /// <returns>是否播放成功</returns>
        private static bool PlaySound(string wavPath)
        {
            try
            {
                if (File.Exists(wavPath))
                {
                    // SoundPlayer.Play plays on another thread, so true is returned as soon as
                    // playback starts.
                    SoundPlayer my = new SoundPlayer(wavPath);
                    my.Play();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 播放指定类型声音
        /// </summary>
        /// <param name="sounType">指定要播放的声音类型</param>
        /// <returns></returns>
        public static bool PlaySound(SoundType sounType)
        {
            // For example, Warning falls through to fileFailure (beep1.wav). Sound_Finish and done
            // both give pingfinish.wav. Success-type values such as Ok or Info have no case of
            // their own and reach default, which gives beep.wav.
            string soundFilePath = string.Empty;
            switch (sounType)
            {
                case SoundType.Sound_Failure:
                    soundFilePath = fileFailure;
                    break;
                case SoundType.Sound_Photo:
                    soundFilePath = filePhoto;
                    break;
                case SoundType.Sound_Success:
                    soundFilePath = fileSuccess;
                    break;
                case SoundType.Sound_Finish:
                case SoundType.done:
                    soundFilePath = filePingfinish;
                    break;
                case SoundType.Laser:
                case SoundType.ScanSuccess:
                case SoundType.ScanSucess:
                    soundFilePath = filePath;
                    break;
                case SoundType.Error:
                case SoundType.Fail:
                case SoundType.Warning:
                case SoundType.asterisk:
                    soundFilePath = fileFailure;
                    break;
                default:
                    soundFilePath = fileSuccess;
                    break;
            }
            return Play(soundFilePath);
        }

        #endregion
    }
}
