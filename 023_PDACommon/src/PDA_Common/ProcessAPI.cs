/*
 * Lists and ends Windows CE processes through the toolhelp snapshot API. GetProcesses takes a
 * snapshot and walks it with Process32First and Process32Next, reusing one byte buffer for every
 * entry. It decodes each entry with the nested PROCESSENTRY32 class and returns ProcessAPI objects
 * holding the process ID, name, thread count and base address. Kill(string) searches that list by
 * executable name and ends the first match with OpenProcess and TerminateProcess.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace PDA_Common
{
    /// <summary>
    /// 进程管理
    /// </summary>
    public class ProcessAPI
    {
        /// <summary>
        /// Decodes the fixed 564-byte process entry by byte offsets through BitConverter, instead
        /// of marshalling a struct.
        /// </summary>
        private class PROCESSENTRY32
        {
            private const int SizeOffset = 0;
            private const int UsageOffset = 4;
            private const int ProcessIDOffset = 8;
            private const int DefaultHeapIDOffset = 12;
            private const int ModuleIDOffset = 16;
            private const int ThreadsOffset = 20;
            private const int ParentProcessIDOffset = 24;
            private const int PriClassBaseOffset = 28;
            private const int dwFlagsOffset = 32;
            /// <summary>
            /// The name is 260 UTF-16 characters, or 520 bytes, running from offset 36 to 556,
            /// where the memory base begins.
            /// </summary>
            private const int ExeFileOffset = 36;
            private const int MemoryBaseOffset = 556;
            private const int AccessKeyOffset = 560;
            private const int Size = 564;
            private const int MAX_PATH = 260;

            public UInt32 dwSize;
            public UInt32 cntUsage;
            public UInt32 th32ProcessID;
            public UInt32 th32DefaultHeapID;
            public UInt32 th32ModuleID;
            public UInt32 cntThreads;
            public UInt32 th32ParentProcessID;
            public Int64 pcPriClassBase;
            public UInt32 dwFlags;
            public String szExeFile;
            public UInt32 th32MemoryBase;
            public UInt32 th32AccessKey;

            public PROCESSENTRY32()
            {
            }

            public PROCESSENTRY32(byte[] aData)
            {
                dwSize = GetUInt(aData, SizeOffset);
                cntUsage = GetUInt(aData, UsageOffset);
                th32ProcessID = GetUInt(aData, ProcessIDOffset);
                th32DefaultHeapID = GetUInt(aData, DefaultHeapIDOffset);
                th32ModuleID = GetUInt(aData, ModuleIDOffset);
                cntThreads = GetUInt(aData, ThreadsOffset);
                th32ParentProcessID = GetUInt(aData, ParentProcessIDOffset);
                // Only 4 bytes are read into this 64-bit field.
                pcPriClassBase = GetUInt(aData, PriClassBaseOffset);
                dwFlags = GetUInt(aData, dwFlagsOffset);
                szExeFile = GetString(aData, ExeFileOffset, MAX_PATH * 2);
                th32MemoryBase = GetUInt(aData, MemoryBaseOffset);
                th32AccessKey = GetUInt(aData, AccessKeyOffset);
            }

            private static uint GetUInt(byte[] aData, int Offset)
            {
                return BitConverter.ToUInt32(aData, Offset);
            }

            private static void SetUInt(byte[] aData, int Offset, int Value)
            {
                byte[] Buffer = BitConverter.GetBytes(Value);
                Buffer.CopyTo(aData, Offset);
            }

            private static ushort GetUShort(byte[] aData, int Offset)
            {
                return BitConverter.ToUInt16(aData, Offset);
            }

            private static void SetUShort(byte[] aData, int Offset, int Value)
            {
                byte[] Buffer = BitConverter.GetBytes((Int16)Value);
                Buffer.CopyTo(aData, Offset);
            }

            private static string GetString(byte[] aData, int Offset, int Length)
            {
                String s = Encoding.Unicode.GetString(aData, Offset, Length);
                return s;
            }

            private static void SetString(byte[] aData, int Offset, string Value)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(Value);
                bytes.CopyTo(aData, Offset);
            }

            public byte[] ToByteArray()
            {
                // A zeroed buffer with only the size field set to 564. Process32First needs that
                // size, and GetProcesses reuses the same buffer for every entry.
                byte[] Buffer = new byte[Size];
                SetUInt(Buffer, SizeOffset, Size);
                return Buffer;
            }

            public string Name
            {
                // Cuts the name at its first null character. A name that fills all 260 characters
                // has none, so IndexOf returns -1 and Substring throws.
                get { return szExeFile.Substring(0, szExeFile.IndexOf('\0')); }
            }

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

        private const int TH32CS_SNAPPROCESS = 0x00000002;
        private const int PROCESS_TERMINATE = 0x0001;
        private const int INVALID_HANDLE_VALUE = -1;

        [DllImport("toolhelp.dll")]
        public static extern IntPtr CreateToolhelp32Snapshot(UInt32 flags, UInt32 processid);

        [DllImport("toolhelp.dll")]
        public static extern int CloseToolhelp32Snapshot(IntPtr handle);

        [DllImport("toolhelp.dll")]
        public static extern int Process32First(IntPtr handle, byte[] pe);

        [DllImport("toolhelp.dll")]
        public static extern int Process32Next(IntPtr handle, byte[] pe);

        [DllImport("coredll.dll")]
        private static extern IntPtr OpenProcess(int flags, bool fInherit, int PID);

        [DllImport("coredll.dll")]
        private static extern bool TerminateProcess(IntPtr hProcess, UInt32 ExitCode);

        [DllImport("coredll.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        private string processName;
        /// <summary>
        /// Holds the process ID wrapped in an IntPtr, not an OS handle; Kill passes it back to
        /// OpenProcess as the ID.
        /// </summary>
        private IntPtr handle;
        private int threadCount;
        private int baseAddress;

        public ProcessAPI()
        {
        }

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
        /// Get the Memory used by this process
        /// </summary>
        public int BaseAddess
        {
            // Returns the same base-address field as BaseAddress.
            get { return baseAddress; }
        }

        /// <summary>
        /// Terminate a process
        /// </summary>
        /// <param name="strProcessName">process enter with out .exe</param>
        public static void Kill(string strProcessName)
        {
            // Takes a fresh snapshot on each call, and a failed snapshot throws from GetProcesses.
            ProcessAPI[] p = ProcessAPI.GetProcesses();
            // Matching is case-insensitive on the name plus .exe, so Notes matches NOTES.EXE. Only
            // the first match is ended, and no match does nothing.
            StringBuilder strbProcessName = new StringBuilder(strProcessName.ToLower());
            strbProcessName.Append(".exe");
            for (int i = 0; i < p.Length; i++)
            {
                String strName = p[i].ProcessName.ToLower();
                if (strName.Equals(strbProcessName.ToString()))
                {
                    p[i].Kill();
                    return;
                }
            }
        }

        /// <summary>
        /// Terminate a process
        /// </summary>
        public void Kill()
        {
            // open a process handle
            IntPtr hprocess = OpenProcess(PROCESS_TERMINATE, false, (int)handle);
            // A zero or -1 result means the process could not be opened, and then nothing is done.
            // The result of TerminateProcess is not reported to the caller.
            if (hprocess != IntPtr.Zero && hprocess != (IntPtr)INVALID_HANDLE_VALUE)
            {
                // terminate the process
                TerminateProcess(hprocess, 0);

                // close the process handle
                CloseHandle(hprocess);
            }
        }

        /// <summary>
        /// Lists the processes that are currently running
        /// </summary>
        /// <returns>Array containing the running processes</returns>
        public static ProcessAPI[] GetProcesses()
        {
            ArrayList list = new ArrayList();
            IntPtr handle = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS, 0);
            // The snapshot handle counts as valid only when it is positive as an int.
            if ((int)handle > 0)
            {
                try
                {
                    PROCESSENTRY32 pe32;
                    PROCESSENTRY32 entryStart = new PROCESSENTRY32();
                    byte[] buffer = entryStart.ToByteArray();
                    int nextProcess = Process32First(handle, buffer);
                    // Keeps walking while the native calls return 1; any other value ends the
                    // list.
                    while (nextProcess == 1)
                    {
                        // Each entry is decoded from the shared buffer before the next call
                        // overwrites it.
                        pe32 = new PROCESSENTRY32(buffer);
                        ProcessAPI p = new ProcessAPI(new IntPtr((Int32)pe32.PID), pe32.Name, (int)pe32.ThreadCount, (int)pe32.BaseAddress);
                        list.Add(p);
                        nextProcess = Process32Next(handle, buffer);
                    }
                }
                catch (Exception e)
                {
                    // Any decoding error is rethrown as a plain Exception carrying only the
                    // message, and the finally block still closes the snapshot.
                    throw new Exception("Exception: " + e.Message);
                }
                finally
                {
                    CloseToolhelp32Snapshot(handle);
                }

                return (ProcessAPI[])list.ToArray(typeof(ProcessAPI));
            }
            else
            {
                throw new Exception("Unable to create snapshot");
            }
        }
    }
}
