/*
 * Static helpers shared by the forms. It plays sounds through the CE PlaySound export and saves,
 * appends to, deletes and reads text files, with each file routine reporting failure as false
 * instead of throwing. It also moves the static Path into a File subfolder and sets the device
 * type from a registry value. Path and pdaDeviceType are shared mutable state: CreaterDirectory
 * rewrites Path and GetSystemVersion overwrites pdaDeviceType, so readers see whatever the last
 * call left.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;


namespace WincePda.Chinese.Barcode2D
{
    /// <summary>
    /// All members are static, so Path, pdaDeviceType and the pinned sound buffer are process-wide.
    /// Path starts as the folder of the running assembly. strCodeType is a 17 by 1 by 3 array
    /// holding a name, a numeric string and "0" at [i, 0, 0], [i, 0, 1] and [i, 0, 2].
    /// </summary>
    public class CommonClass
    {
        /// <summary>
        /// 应用程序路径
        /// </summary>
        public static string Path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// 提示声音存储路径
        /// </summary>
        private static string filePath = @"\windows\Barcodebeep.wav";// rooted, as CE resolves it (MONO_IOMAP maps only rooted paths)


        /// <summary>
        /// 拍照声音存储路径
        /// </summary>
        public static string filePhoto = @"\windows\Shutter.wav";

        /// <summary>
        /// PDA系统版本
        /// </summary>
        public enum PDADeviceType
        {
            C5000,// C5000系列
            C3000,// C3000系列
            C2000,// C2000系列
            /// <summary>
            /// Unknown is only the starting value of pdaDeviceType, because GetSystemVersion maps
            /// every registry result to one of the other three.
            /// </summary>
            Unknown,//无法识别PDA型号
        }

        /// <summary>
        /// PDA型号
        /// </summary>
        public static PDADeviceType pdaDeviceType = PDADeviceType .Unknown ;


        /// <summary>
        /// 枚举码制类型
        /// </summary>
        public static string[, ,] strCodeType = { { { "Code 93", "9", "0" } }, 
                                               { { "Code 11", "10", "0" } },
                                               { { "Chinese 2 of 5", "408", "0" } },
                                               { { "Codabar", "7", "0" } },
                                               { { "Composite CC-A/B", "342", "0" } },
                                               { { "Composite CC-C", "341", "0" } },
                                               { { "Composite TLC-39", "371", "0" } },
                                               { { "Code 128 Emulation", "123", "0" } },
                                               { { "Discrete 2 of 5", "5", "0" } },
                                               { { "ISSN EAN", "617", "0" } },
                                               { { "Korean 3 of 5", "581", "0" } },
                                               { { "MSI", "11", "0" } },
                                               { { "Matrix 2 of 5", "618", "0" } },
                                               { { "MicroPDF417", "227", "0" } },
                                               { { "UPC-E1", "12", "0" } },
                                               { { "USPS 4CB/One Code/Intelligent Mail", "592", "0" } },
                                               { { "UPU FICS Postal", "611", "0" } }                                               
                                               };

        /// <summary>
        /// 播放提示声音
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool PlaySound()
        {
            // Sound.Play already catches its own exceptions, so the result is true only when the
            // beep file exists and PlaySound returns non-zero.
            try
            {
                return Sound.Play();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 自定义Sound类
        /// </summary>
        public class Sound
        {
            /// <summary>
            /// 实现播放预定义声音功能
            /// </summary>
            /// <param name="szSound">声音文件路径或资源</param>
            /// <param name="hMod">应用程序实例的句柄，仅当 flags 参数包含 SND_RESOURCE 时才会用到此参数</param>
            /// <param name="flags">播放声音的方式的枚举类型。SND_RESOURCE和SND_ALIAS标记未在此声明。
            /// SND_FILENAME表示要播放的声音是由 pszSound 参数指定的文件名因为szSound是路径，所以赋值为131072要播放的声文件。</param>
            /// <returns>函数成功返回非零值，否则返回零值。</returns>
            [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
            static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);

            /// <summary>
            /// The same export, bound to a byte array so that a sound image held in memory can be
            /// passed instead of a path. Play(Stream) uses it with SND_MEMORY.
            /// </summary>
            [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
            static extern int WCE_PlaySoundBytes(byte[] szSound, IntPtr hMod, int flags);

            /// <summary>
            /// 播放拍照声音
            /// </summary>
            /// <returns>播放成功返回true，播放失败或者声音文件不存在返回false</returns>
            public static bool PlayPhoto()
            {
                try
                {
                    if (File.Exists(filePhoto))
                    {
                        // SND_ASYNC | SND_FILENAME is 0x00020001, so the call returns once
                        // playback starts, and true does not mean the sound has finished.
                        return WCE_PlaySound(filePhoto, IntPtr.Zero, (int)Flags.SND_ASYNC | (int)Flags.SND_FILENAME) != 0;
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
            /// 播放声音
            /// </summary>
            /// <returns>播放成功返回true，播放失败或者声音文件不存在返回false</returns>
            public static bool Play()
            {
                try
                {
                    if (File.Exists(filePath) )
                    {
                        // These are the same flags as PlayPhoto, applied to the rooted beep path.
                        return WCE_PlaySound(filePath, IntPtr.Zero, (int)Flags.SND_ASYNC | (int)Flags.SND_FILENAME ) != 0;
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
            /// Keeps the buffer from the latest Play(Stream) call pinned, so asynchronous playback
            /// can keep reading it after that method has returned.
            /// </summary>
            private static GCHandle soundHandle;

            public static void Play(Stream stream)
            {
                // The stream is read from its current position into a buffer sized by Length, so a
                // stream that cannot report Length throws here.
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, (int)stream.Length);
                GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                // Flag value 5 is SND_ASYNC (1) | SND_MEMORY (4). The sound is read from the
                // buffer while this method has already returned, which is why the buffer stays
                // pinned here.
                WCE_PlaySoundBytes(buffer, IntPtr.Zero, 5);
                // Only the previous pin is freed, so at most one buffer stays pinned at a time.
                if (soundHandle.IsAllocated)
                {
                    soundHandle.Free();
                }
                soundHandle = handle;
            }

            /// <summary>
            /// 标志
            /// </summary>
            private enum Flags
            {
                SND_SYNC = 0x0000,
                SND_ASYNC = 0x0001,
                SND_NODEFAULT = 0x0002,
                SND_MEMORY = 0x0004,
                SND_LOOP = 0x0008,
                SND_NOSTOP = 0x0010,
                SND_NOWAIT = 0x00002000,
                SND_ALIAS = 0x00010000,
                /// <summary>
                /// SND_ALIAS_ID and SND_RESOURCE share bits with SND_ALIAS and SND_MEMORY, so they
                /// are not independent single-bit flags.
                /// </summary>
                SND_ALIAS_ID = 0x00110000,
                SND_FILENAME = 0x00020000,
                SND_RESOURCE = 0x00040004,
            }
        }

        /// <summary>
        /// 设置存储路径
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public static bool CreaterDirectory(string directoryPath)
        {
            // Converts the application folder into its subfolder named File (在exe路径下), e.g.
            // \Program Files\App becomes \Program Files\App\File.
            try
            {
                // Convert path
                Path = Path.Replace("\\", "/");

                // Take "\Program Files\App": after Replace it is "/Program Files/App". Split gives
                // "", "Program Files" and "App", and the leading empty segment makes the loop
                // restore the rooted backslash, giving "\Program Files\App\".
                string[] DirPath = Path.Split('/');
                Path = "";
                for (int i = 0; i < DirPath.Length; i++)
                {
                    Path = Path + DirPath[i] + "\\";
                }
                // Path itself is overwritten, so any later call starts from the File folder and
                // nests another File below it.
                Path += "File";

                // A failed create falls to the catch and gives false, but Path has already been
                // changed by then.
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="contentStr"></param>
        /// <returns></returns>
        public static bool SaveFile(string filepath, List<string> contentStr)
        {
            try
            {
                // FileMode.Create overwrites an existing file, so it ends up holding exactly the
                // list's lines. An empty list leaves an empty file, and a null list throws inside
                // the try and gives false.
                using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    // Encoding.Default is the system's default encoding, and ReadFile uses the
                    // same one, so the text round-trips between the two methods.
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);

                    for (int i = 0; i < contentStr.Count; i++)
                    {
                        sw.WriteLine(contentStr[i]);
                    }
                    // Closing the writer flushes its buffered text into fs before the using block
                    // ends.
                    sw.Close();
                    fs.Close();
                }
                return true;
            }
            catch (Exception)
            {
 
                return false;
            }
        }

        /// <summary>
        /// 增加笔记
        /// </summary>
        /// <param name="filePath">笔记文件路径</param>
        /// <param name="conternStr">笔记新增内容</param>
        public static bool Add_New_Note(string filePath, string conternStr)
        {
            try
            {
                // Append creates the file when it is absent and writes after the existing bytes.
                // No newline is added, so the caller supplies any line breaks.
                using (FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);

                    sw.Write(conternStr);
                    sw.Close();
                    fs.Close();
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool deleteFile(string filepath)
        {
            try
            {

                // A missing file counts as success, so true means the file is absent afterwards,
                // not that anything was deleted.
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
        
        /// <summary>
        /// 读取txt文档
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="fileContent"></param>
        /// <returns></returns>
        public static bool ReadFile(string filepath, ref List<string> fileContent)
        {
            try
            {
                // When the file is missing, fileContent keeps whatever the caller passed in. It is
                // replaced by a new list only after this check.
                if (!File.Exists(filepath))
                {
                    return false;
                }
                fileContent = new List<string>();

                using (StreamReader sr = new StreamReader(filepath, Encoding.Default))
                {
                    // ReadLine strips each line ending, so lines written by SaveFile read back as
                    // the same strings, and the final newline adds no empty entry.
                    while (!sr.EndOfStream)
                    {
                        fileContent.Add( sr.ReadLine());
                    }
                    sr.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 判断PDA的系统版本
        /// </summary>
        /// <returns></returns>
        public static PDADeviceType  GetSystemVersion()
        {
            // The third argument is returned when ProductType is absent, so such devices fall into
            // the C5000 branch, as does any string other than C3 or C2.
            string systemType = (string)Registry.GetValue(
     @"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion",
     "ProductType",
     "C5");

            if (systemType == "C3")
                pdaDeviceType = PDADeviceType.C3000;
            else if (systemType == "C2")
                pdaDeviceType = PDADeviceType.C2000;
            else
                pdaDeviceType = PDADeviceType.C5000;

            return pdaDeviceType;
        }

    }
}
