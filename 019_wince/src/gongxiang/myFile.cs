/*
 * Writes and reads whole text files in the system's default ANSI encoding, and plays two fixed
 * beep WAV files through the Windows CE PlaySound function. Add_New_Note and ReadFile are a
 * matched pair. Both use Encoding.Default, so text written by one reads back unchanged by the
 * other, and both report failure by a return value rather than an exception. The nested Sound
 * class makes the native calls. PlaySoundBeep and PlaySoundBeep1 only pick one of the two fixed
 * paths and hand it to Sound.Play.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using Microsoft.Win32;


namespace wince.gongxiang
{
    public class myFile
    {
        private const string filePath1 =@"\Windows\beep.wav";
      private const string filePath2=@"\Windows\beep1.wav";
        /// <summary>
        /// FileMode.Create replaces any existing file, so the whole file becomes the new content;
        /// any I/O error, such as a missing folder, yields false instead of an exception.
        /// </summary>
        public static bool Add_New_Note(string filePath, string conternStr)
        {

            try
            {
                using (FileStream newFileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                using (StreamWriter streamWriter = new StreamWriter(newFileStream, System.Text.Encoding.Default))//解决中文乱码问题;
                {
                    streamWriter.Write(conternStr);
                    streamWriter.Close();
                    newFileStream.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// Returns the whole file as one string, or an empty string when the file does not exist or
        /// reading fails, so callers cannot tell an empty file from a missing one.
        /// </summary>
        public static string ReadFile(string filepath)
        {
            try
            {
                
                if (!File.Exists(filepath))
                {
                    return string.Empty;
                }
                StreamReader sr = new StreamReader(filepath, Encoding.Default);
                string result = sr.ReadToEnd();
                sr.Close();
                return result;
                
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        public class Sound
        {
            [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
            private static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);
            [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
            private static extern int WCE_PlaySoundBytes(byte[] szSound, IntPtr hMod, int flags);

            private static GCHandle playHandle;

            /// <summary>
            /// Values follow the Windows PlaySound flag bits and are combined with bitwise OR
            /// before being passed as an int.
            /// </summary>
            private enum Flags
            {

                SND_SYNC = 0,
                SND_ASYNC = 1,
                SND_NODEFAULT = 2,
                SND_MEMORY = 4,
                SND_LOOP = 8,
                SND_NOSTOP = 16,
                SND_NOWAIT = 8192,
                SND_ALIAS = 65536,
                SND_ALIAS_ID = 1114112,
                SND_FILENAME = 131072,
                SND_RESOURCE = 262148,
            }
            /// <summary>
            /// 播放文件
            /// wce .net cf
            /// </summary>
            /// <param name="filePath"></param>
            public static bool Play(string filePath)
            {
                try
                {
                    if (!File.Exists(filePath))
                        return false;
                    // SND_FILENAME | SND_ASYNC is 131072 | 1 = 131073, meaning the string is a
                    // file path and the call returns at once while the sound plays; the native
                    // return value is not read, so true means only that the file existed.
                    WCE_PlaySound(filePath, IntPtr.Zero, (int)Flags.SND_FILENAME | (int)Flags.SND_ASYNC);
                    return true;
                }
                catch
                {
                    return false;
                }

            }

            /// <summary>
            /// 播放声音文件流
            /// </summary>
            /// <param name="stream"></param>
            public static void Play(Stream stream)
            {
                // The buffer is sized to the stream's whole length, and SND_MEMORY tells PlaySound
                // that the bytes are the WAV data itself rather than a path.
                byte[] buffer = new byte[(int)stream.Length];
                stream.Position = 0;
                int offset = 0;
                while (offset < buffer.Length)
                {
                    int read = stream.Read(buffer, offset, buffer.Length - offset);
                    if (read <= 0)
                        break;
                    offset += read;
                }
                GCHandle oldHandle = playHandle;
                playHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                WCE_PlaySoundBytes(buffer, IntPtr.Zero, (int)Flags.SND_MEMORY | (int)Flags.SND_ASYNC);
                if (oldHandle.IsAllocated)
                    oldHandle.Free();
            }

        }
        /// <summary>
        /// Summary description for PlaySound.
        /// </summary>
        public static bool PlaySoundBeep()
        {
            try
            {
                return Sound.Play(filePath1);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool PlaySoundBeep1()
        {
            try
            {
                return Sound.Play(filePath2);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
     }
}
