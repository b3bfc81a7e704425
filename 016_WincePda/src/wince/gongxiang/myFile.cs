/*
 * Writes and reads whole text files in the system default encoding and plays short wave files. The
 * file helpers turn any failure into false or an empty string instead of throwing. The two beep
 * helpers pass fixed paths to the nested Sound class. Sound checks the file exists and hands it to
 * the Windows CE PlaySound call without waiting for playback. A second Sound.Play overload copies
 * a stream into memory and plays it from there.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace wince.gongxiang
{
    public class myFile
    {
        private const string filePath1 = "\\Windows\\beep.wav";
        private const string filePath2 = "\\Windows\\beep1.wav";

        /// <summary>
        /// FileMode.Create truncates an existing file, so earlier content is replaced rather than
        /// appended; any I/O error, such as a missing directory, returns false.
        /// </summary>
        public static bool Add_New_Note(string filePath, string conternStr)
        {
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                // ReadFile decodes with the same Encoding.Default, so text saved here reads back
                // with the matching code page.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.Default))
                {
                    sw.Write( conternStr );
                }
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the whole file as one string; a missing file, a read error and an empty file all
        /// give string.Empty.
        /// </summary>
        public static string ReadFile(string filepath)
        {
            try
            {
                if (!System.IO.File.Exists(filepath)) return string.Empty;

                System.IO.StreamReader sr = new System.IO.StreamReader( filepath, System.Text.Encoding.Default);
                string context = sr.ReadToEnd();
                sr.Close();
                return context;
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Plays the first fixed beep file and returns without waiting for it to finish.
        /// </summary>
        public static bool PlaySoundBeep()
        {
            try
            {
                return Sound.Play(filePath1);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Same as PlaySoundBeep but with the second beep file; the path is the only difference.
        /// </summary>
        public static bool PlaySoundBeep1()
        {
            try
            {
                return Sound.Play(filePath2);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public class Sound //声音播放类
        {
            //声音播放标识
            private enum Flags
            {
                /// <summary>
                /// PlaySound flag bits meant to be OR-ed together; this class only uses SND_ASYNC,
                /// SND_FILENAME and SND_MEMORY.
                /// </summary>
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
            /// Both imports bind the same PlaySound entry point: one passes a file name, the other
            /// the sound bytes, selected by SND_FILENAME or SND_MEMORY.
            /// </summary>
            [DllImport( "CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true )]
            private static extern int WCE_PlaySound( string szSound, IntPtr hMod, int flags );
            [DllImport( "CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true )]
            private static extern int WCE_PlaySoundBytes( byte[] szSound, IntPtr hMod, int flags );

            // Keeps the array of the sound being played fixed in memory until the next one starts.
            private static GCHandle bufferHandle;

            public static bool Play( string filePath )
            {
                try
                {
                    // A missing file returns false without calling native code; the PlaySound
                    // result is not checked, so true only means the call was made.
                    if (File.Exists( filePath ))
                    {
                        // Flags: 0x0001 | 0x00020000 = 0x00020001, a file name played
                        // asynchronously.
                        WCE_PlaySound( filePath, IntPtr.Zero, (int)(Flags.SND_ASYNC | Flags.SND_FILENAME) );
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    return false;
                }

            }

            /// <summary>
            /// The stream must support Length and seeking; it is read from the start.
            /// </summary>
            public static void Play( Stream stream )
            {
                byte[] buffer = new Byte[stream.Length];
                stream.Position = 0;
                int offset = 0;
                while (offset < buffer.Length)
                {
                    int read = stream.Read( buffer, offset, buffer.Length - offset );
                    if (read <= 0)
                        break;
                    offset += read;
                }
                GCHandle previous = bufferHandle;
                bufferHandle = GCHandle.Alloc( buffer, GCHandleType.Pinned );
                // SND_MEMORY makes PlaySound treat the array as a whole wave file image instead of
                // a name.
                WCE_PlaySoundBytes( buffer, IntPtr.Zero, (int)(Flags.SND_MEMORY | Flags.SND_ASYNC) );
                if (previous.IsAllocated) previous.Free();
            }
        }
    }
}
