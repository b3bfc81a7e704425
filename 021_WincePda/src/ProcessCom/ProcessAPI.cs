/*
 * Lists running processes through a Toolhelp snapshot and kills or looks them up by executable
 * name. GetProcesses creates the snapshot and walks it with Process32First and Process32Next,
 * reusing one 564-byte buffer. It unpacks each record through the nested PROCESSENTRY32 class and
 * wraps the ID, name, thread count and memory base in a ProcessAPI object. The static Kill and
 * SelectProcess take a fresh list on every call and compare names case-insensitively. The instance
 * Kill opens the process by the ID stored in Handle and terminates it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
namespace ProcessCom
{
    public class ProcessAPI
    {
        /// <summary>
        /// Mirrors the native process entry as a flat byte layout. Each offset constant is a byte
        /// position in the 564-byte record, and the byte constructor copies the fields out of a
        /// buffer filled by the native enumeration calls.
        /// </summary>
        private class PROCESSENTRY32
        {
            const int SizeOffset = 0;
            const int UsageOffset = 4;
            const int ProcessIDOffset = 8;
            const int DefaultHeapIDOffset = 12;
            const int ModuleIDOffset = 16;
            const int ThreadsOffset = 20;
            const int ParentProcessIDOffset = 24;
            const int PriClassBaseOffset = 28;
            const int dwFlagsOffset = 32;
            const int ExeFileOffset = 36;
            /// <summary>
            /// The name field is MAX_PATH UTF-16 characters, 260 * 2 = 520 bytes, so it spans bytes
            /// 36 to 555 and the memory base follows at 36 + 520 = 556.
            /// </summary>
            const int MemoryBaseOffset = 556;
            const int AccessKeyOffset = 560;
            const int Size = 564;
            const int MAX_PATH = 260;
            public uint dwSize;
            public uint cntUsage;
            public uint th32ProcessID;
            public uint th32DefaultHeapID;
            public uint th32ModuleID;
            public uint cntThreads;
            public uint th32ParentProcessID;
            public long pcPriClassBase;
            public uint dwFlags;
            public string szExeFile;
            public uint th32MemoryBase;
            public uint th32AccessKey;
            public PROCESSENTRY32()
            {
            }
            /// <summary>
            /// Reads each field with BitConverter in the machine's byte order. aData must hold at
            /// least 564 bytes, or the last reads throw.
            /// </summary>
            public PROCESSENTRY32(byte[] aData)
            {
                //Conversion "byte[] to Struct"   
                dwSize = GetUInt(aData, SizeOffset);
                cntUsage = GetUInt(aData, UsageOffset);
                th32ProcessID = GetUInt(aData, ProcessIDOffset);
                th32DefaultHeapID = GetUInt(aData, DefaultHeapIDOffset);
                th32ModuleID = GetUInt(aData, ModuleIDOffset);
                cntThreads = GetUInt(aData, ThreadsOffset);
                th32ParentProcessID = GetUInt(aData, ParentProcessIDOffset);
                pcPriClassBase = GetUInt(aData, PriClassBaseOffset);
                dwFlags = GetUInt(aData, dwFlagsOffset);
                szExeFile = GetString(aData, ExeFileOffset, MAX_PATH * 2);
                th32MemoryBase = GetUInt(aData, MemoryBaseOffset);
                th32AccessKey = GetUInt(aData, AccessKeyOffset);
            }

            //Helper function to extract an unsigned int from the bytearray
            private static uint GetUInt(byte[] aData, int Offset)
            {
                return BitConverter.ToUInt32(aData, Offset);
            }
            private static void SetUInt(byte[] aData, int Offset, int Value)
            {
                // set an unsigned int value inside a bytearray
                Byte[] b = BitConverter.GetBytes(Value);
                Buffer.BlockCopy(b, 0, aData, Offset, b.Length);
            }
            //Helper function to extract an unsigned short from the bytearray
            private static ushort GetUShort(byte[] aData, int Offset)
            {
                return BitConverter.ToUInt16(aData, Offset);
            }
            private static void SetUShort(byte[] aData, int Offset, int Value)
            {
                // set an unsigned short value inside a bytearray
                Byte[] b = BitConverter.GetBytes((Int16)Value);
                Buffer.BlockCopy(b, 0, aData, Offset, b.Length);
            }
            //Helper function to extract a unicode from the bytearray
            private static string GetString(byte[] aData, int Offset, int Length)
            {
                //Convert the String part of the bytearray to a unicode string   
                string sTemp = Encoding.Unicode.GetString(aData, Offset, Length);
                return sTemp;
            }
            //Helper function to write an ASCII string into the bytearray
            private static void SetString(byte[] aData, int Offset, string Value)
            {
                byte[] b = Encoding.ASCII.GetBytes(Value);
                Buffer.BlockCopy(b, 0, aData, Offset, b.Length);
            }
            /// <summary>   
            /// Convert PROCESSENTRY32 to byte[] array.   
            /// </summary>   
            /// <returns>byte[] array.</returns>   
            public byte[] ToByteArray()
            {
                //Creating the memory for the structure Data   
                byte[] lRet = new byte[Size];
                //Setting the size.   
                SetUInt(lRet, 0, Size);
                // Only the size field at offset 0 is set, to 564, and the rest stays zero. The
                // enumeration calls need that size before they write an entry. Because they
                // overwrite this buffer in place, GetProcesses reuses the same array for every
                // entry.
                return lRet;
            }

            public string Name
            {
                // Cuts the fixed 520-byte field at its first null character, dropping the zero
                // padding after the name.
                get { return szExeFile.Substring(0, szExeFile.IndexOf('\0')); }
            }

            /// <summary>
            /// Widens the 32-bit ID to UInt64; GetProcesses narrows it back to int.
            /// </summary>
            public UInt64 PID
            {
                get { return th32ProcessID; }
            }

            public UInt64 BaseAddress
            {
                get { return th32MemoryBase; }
            }

            public UInt64 ThreadCount
            {
                get { return cntThreads; }
            }
        }

        const int TH32CS_SNAPPROCESS = 0x2;
        const int PROCESS_TERMINATE = 0x0001;
        const int INVALID_HANDLE_VALUE = -1;
        [DllImport("toolhelp.dll")]
        public static extern IntPtr CreateToolhelp32Snapshot(uint flags, uint processid);
        [DllImport("toolhelp.dll")]
        public static extern int CloseToolhelp32Snapshot(IntPtr handle);
        [DllImport("toolhelp.dll")]
        public static extern int Process32First(IntPtr handle, byte[] pe);
        [DllImport("toolhelp.dll")]
        public static extern int Process32Next(IntPtr handle, byte[] pe);
        [DllImport("coredll.dll")]
        static extern IntPtr OpenProcess(int flags, bool fInherit, int PID);
        [DllImport("coredll.dll")]
        static extern bool TerminateProcess(IntPtr hProcess, uint ExitCode);
        [DllImport("coredll.dll")]
        static extern bool CloseHandle(IntPtr handle);

        private string processName;
        /// <summary>
        /// Holds the process ID taken from the snapshot, not an OS handle; Kill casts it back to
        /// int to open the process.
        /// </summary>
        private IntPtr handle;
        private int threadCount;
        private int baseAddress;

        public ProcessAPI()
        {

        }

        // Used when getting a list of the processes.
        private ProcessAPI(IntPtr id, string procname, int threadcount, int baseaddress)
        {
            handle = id;
            processName = procname;
            threadCount = threadcount;
            baseAddress = baseaddress;
        }

        public override string ToString()
        {
            return processName;
        }

        public int BaseAddress
        {
            get { return baseAddress; }
        }

        public int ThreadCount
        {
            get { return threadCount; }
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        public string ProcessName
        {
            get { return processName; }
        }


        /// <summary>
        /// Returns the same field as BaseAddress.
        /// </summary>
        public int BaseAddess
        {
            get { return baseAddress; }
        }

        /// <summary>
        /// Takes a new snapshot, lowercases both names and kills only the first process whose
        /// executable name matches; later matches keep running. It throws if the snapshot cannot be
        /// created.
        /// </summary>
        public static void Kill(string strProcessName)
        {
            ProcessAPI[] ps = ProcessAPI.GetProcesses();
            string szProName = strProcessName.ToLower();
            for (int i = 0; i < ps.Length; ++i)
            {
                string szPsName = ps[i].ProcessName.ToLower();

                if (szPsName.Equals(szProName))
                {
                    ps[i].Kill();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the process with terminate rights only, using the ID held in handle. If
        /// OpenProcess returns zero, nothing happens. Otherwise the process ends with exit code 0
        /// and the opened handle is closed.
        /// </summary>
        public void Kill()
        {
            IntPtr hProc = ProcessAPI.OpenProcess(PROCESS_TERMINATE, false, (int)handle);

            if (hProc != IntPtr.Zero)
            {
                TerminateProcess(hProc, 0);
                ProcessAPI.CloseHandle(hProc);
            }
        }

        /// <summary>
        /// Gets a list of the currently running processes.
        /// </summary>
        /// <returns>
        /// An array of the currently running processes.
        /// </returns>
        public static ProcessAPI[] GetProcesses()
        {
            // Collects entries in an untyped ArrayList, which is converted to a typed array at the
            // end.
            ArrayList alWindows = new ArrayList();
            // Get a handle to the current environment.   
            IntPtr hShot = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS, 0);
            // Only a positive handle value counts as a valid snapshot. Anything else, including
            // -1, goes to the else branch and throws.
            if ((int)hShot > 0)
            {
                try
                {
                    // Initialize the Process Entry Struct.   
                    PROCESSENTRY32 pe32 = new PROCESSENTRY32();

                    // Creating the memory for the structure Data   
                    byte[] lData = pe32.ToByteArray();

                    // Grab the first process
                    int iRetval = Process32First(hShot, lData);
                    // Both enumeration calls return 1 while an entry was copied into lData, and
                    // any other value ends the walk, so an empty snapshot yields an empty array.
                    while (iRetval == 1)
                    {
                        // Get Data.
                        pe32 = new PROCESSENTRY32(lData);
                        // Create the process.
                        ProcessAPI pi = new ProcessAPI(new IntPtr((int)pe32.PID), pe32.Name, (int)pe32.ThreadCount, (int)pe32.BaseAddress);
                        // Add the process to the array list.
                        alWindows.Add(pi);
                        // Grab next process.
                        iRetval = Process32Next(hShot, lData);
                    }
                }
                catch (Exception VarE)
                {
                    // A failure during the walk is rethrown as a plain Exception that carries only
                    // the original message. The finally block still closes the snapshot.
                    throw new Exception("Exception: " + VarE.Message);
                }
                finally
                {
                    CloseToolhelp32Snapshot(hShot);
                }
                return (ProcessAPI[])alWindows.ToArray(typeof(ProcessAPI));
            }
            else throw (new Exception("Unable to create snapshot"));
        }

        /// <summary>
        /// Uses the same case-insensitive comparison as the static Kill, but only reports whether
        /// any running process has that name.
        /// </summary>
        public static bool SelectProcess(string strProcessName)
        {
            ProcessAPI[] ps = ProcessAPI.GetProcesses();
            string szProName = strProcessName.ToLower();
            for (int i = 0; i < ps.Length; ++i)
            {
                string szPsName = ps[i].ProcessName.ToLower();

                if (szPsName.Equals(szProName))
                {
                    return true;
                }
            }

            return false;
        }
    }

}
