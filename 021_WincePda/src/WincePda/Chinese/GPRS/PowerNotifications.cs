/*
 * Listens for Windows CE power notifications on a background thread and passes suspend and on
 * states to EventNotification subscribers. Start creates a message queue, registers it for resume
 * and transition notices, and starts DoWork. DoWork blocks on the queue, decodes the power-state
 * bits of each message and raises the event. Stop ends the thread, then the registration, then the
 * queue. If Stop is called while a message is being handled, it only sets mStopped, and DoWork
 * calls Stop once it has finished. Instance gives one shared object.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace WincePda.Chinese.GPRS
{
    class PowerNotifications
    {
        public delegate void NotificationHandler(uint PowerStatus);
        public event NotificationHandler EventNotification = null;

        IntPtr mMsgQueueHandle = IntPtr.Zero;
        IntPtr mPowerNotificationHandle = IntPtr.Zero;

        Thread mMessageLoopThread = null;

        bool mStarted = false;
        bool mStopped = false;
        bool mBusy = false;
        bool mSuspended = false;
        bool mBacklightOn = true;
        public static PowerNotifications pNotifications = null; 
        public const uint PBT_TRANSITION = ((uint)0x00000001);
        public const uint PBT_RESUME = ((uint)0x00000002);
        public const uint PBT_POWERSTATUSCHANGE = ((uint)0x00000004);
        public const uint PBT_POWERINFOCHANGE = ((uint)0x00000008);

        public const uint POWER_STATE_ON = ((uint)0x00010000);
        public const uint POWER_STATE_OFF = ((uint)0x00020000);
        public const uint POWER_STATE_CRITICA = ((uint)0x00040000);
        public const uint POWER_STATE_BOOT = ((uint)0x00080000);
        public const uint POWER_STATE_IDLE = ((uint)0x00100000);
        public const uint POWER_STATE_SUSPEND = ((uint)0x00200000);
        public const uint POWER_STATE_RESET = ((uint)0x00800000);
        public const uint POWER_STATE_BACKLIGHTON = ((uint)0x02000000);
        /// <summary>
        /// Covers the ON through SUSPEND bits and RESET but not BACKLIGHTON, so a message with ON
        /// and BACKLIGHTON masks to plain ON.
        /// </summary>
        public const uint POWER_STATES_MASK = ((uint)0x00BF0000);

        [StructLayout(LayoutKind.Sequential)]
        public struct MsgQOptions
        {
            public uint dwSize;
            public uint dwFlags;
            public uint dwMaxMessages;
            public uint cbMaxMessage;
            public bool bReadAccess;
        }

        [DllImport("coredll.dll")]
        static extern IntPtr RequestPowerNotifications(IntPtr hMsgQ, uint Flags);

        [DllImport("coredll.dll")]
        static extern bool StopPowerNotifications(IntPtr h);

        [DllImport("coredll.dll")]
        static extern uint WaitForSingleObject(IntPtr hHandle, int wait);

        [DllImport("coredll.dll")]
        static extern IntPtr CreateMsgQueue(string name, ref MsgQOptions options);

        [DllImport("coredll.dll")]
        static extern bool CloseMsgQueue(IntPtr hMsgQ);
        
        [DllImport("coredll.dll")]
        static extern bool ReadMsgQueue(IntPtr hMsgQ,
          byte[] lpBuffer, uint cbBufSize,
          ref uint lpNumRead, int dwTimeout, ref uint pdwFlags);
     


        /// <summary>
        /// Assembles a little-endian 32-bit value from four bytes; the third byte is scaled by
        /// POWER_STATE_ON because its value is 0x10000. For example, bytes 00 00 20 00 give
        /// 0x200000, which equals POWER_STATE_SUSPEND.
        /// </summary>
        private uint ConvertByteArray(byte[] array, int offset)
        {
            // this crossover from ints to uints is messy but straight forward...
            uint result = 0;
            result += (uint)array[offset];
            result += (uint)array[offset + 1] * 256;
            result += (uint)array[offset + 2] * POWER_STATE_ON;
            result += (uint)array[offset + 3] * 0x1000000;
            return result;
        }

        public void Start()
        {
            // Clears any earlier stop request so a restarted listener keeps running.
            mStopped = false;
            mSuspended = false;
            
            // If the thread already exists, Start only clears the flags and creates no second
            // queue.
            if (this.mMessageLoopThread == null)
            {
                MsgQOptions options = new MsgQOptions();
                options.dwFlags = 0;
                // The queue holds up to 20 messages of at most 50 bytes each, matching the 50-byte
                // read buffer in DoWork.
                options.dwMaxMessages = 20;
                options.cbMaxMessage = 50;
                options.bReadAccess = true;
                // CreateMsgQueue expects dwSize to hold the marshaled size of the options
                // structure.
                options.dwSize = (uint)(Marshal.SizeOf(options));
                mMsgQueueHandle = CreateMsgQueue("IxnenorPowerNotificationQueue", ref options);

                // The flags are PBT_RESUME | PBT_TRANSITION, so status and info change notices are
                // not requested.
                mPowerNotificationHandle = RequestPowerNotifications(mMsgQueueHandle,
                    ((uint)(0x00000002 | 0x00000001)));

                this.mMessageLoopThread = new Thread(new ThreadStart(DoWork));
                // Runs as a background thread, so the listener does not keep the process alive.
                this.mMessageLoopThread.IsBackground = true;
                this.mMessageLoopThread.Start();
            }
        }

        public void Stop()
        {
            try
            {
                // While DoWork is handling a message, Stop only sets mStopped; the worker then
                // calls Stop itself once mBusy is cleared.
                if (!mBusy)
                {
                    if (this.mMessageLoopThread != null)
                    {
                        // Clearing mStarted ends the loop at its next check. Abort is used because
                        // the worker can be blocked in an infinite wait, and Join waits up to one
                        // second before the handles are released.
                        this.mStarted = false;
                        this.mMessageLoopThread.Abort();
                        this.mMessageLoopThread.Join(1000);

                        if (mPowerNotificationHandle != IntPtr.Zero)
                        {
                            StopPowerNotifications(mPowerNotificationHandle);
                            mPowerNotificationHandle = IntPtr.Zero;
                        }

                        if (mMsgQueueHandle != IntPtr.Zero)
                        {
                            CloseMsgQueue(mMsgQueueHandle);
                            mMsgQueueHandle = IntPtr.Zero;
                        }
                        this.mMessageLoopThread = null;
                    }
                }
                else
                    mStopped = true;
            }
            catch
            {
                // If the normal path throws, the same handles are released here and the thread
                // reference is cleared, so a later Start builds everything anew.
                if (mPowerNotificationHandle != IntPtr.Zero)
                {
                    StopPowerNotifications(mPowerNotificationHandle);
                    mPowerNotificationHandle = IntPtr.Zero;
                }
                if (mMsgQueueHandle != IntPtr.Zero)
                {
                    CloseMsgQueue(mMsgQueueHandle);
                    mMsgQueueHandle = IntPtr.Zero;
                }
                this.mMessageLoopThread = null;
            }
        }

        private void DoWork()
        {
            mStarted = true;
            byte[] bytes = new byte[50];
            uint bytesRead = 0;
            uint flags = 0;
            uint numInQueue = 0;

            try
            {
                this.mBusy = false;
                Thread.CurrentThread.Priority = ThreadPriority.Highest;

                while (mStarted)
                {
                    // Blocks with no timeout; a result of 0 means the queue is signaled and a
                    // message is waiting.
                    numInQueue = WaitForSingleObject(mMsgQueueHandle, (int)(-1));
                    if (numInQueue == 0)
                    {
                        mBusy = true;
                        // Reads one message into the 50-byte buffer, also with no timeout.
                        ReadMsgQueue(mMsgQueueHandle, bytes, (uint)bytes.Length, ref bytesRead, (int)(-1), ref flags);

                        // The 32-bit word at byte offset 4 carries the flags, and masking keeps
                        // only the power-state bits.
                        uint e = ConvertByteArray(bytes, 4);
                        uint estate = e & POWER_STATES_MASK;
                        if (this.EventNotification != null)
                        {
                            // Only an exact SUSPEND or ON state reaches subscribers; a combined
                            // state such as ON plus IDLE is dropped.
                            if (estate == POWER_STATE_SUSPEND || estate == POWER_STATE_ON)
                            {
                                this.EventNotification(estate);
                            }
                        }

                    }
                    mBusy = false;

                    // Carries out a Stop that was requested while this iteration was busy.
                    if (mStopped)
                        this.Stop();
                }
            }
            catch (System.Exception)
            {

            }

        }

        /// <summary>
        /// Maps a single PBT_ flag to a label; combined flags or any other value give "Unknown: ".
        /// </summary>
        private string EventName(uint Ev)
        {
            switch (Ev)
            {
                case PBT_TRANSITION:
                    return "Transition: ";
                case PBT_RESUME:
                    return "Resume: ";
                case PBT_POWERSTATUSCHANGE:
                    return "Power State: ";
                case PBT_POWERINFOCHANGE:
                    return "Power Info: ";
            }
            return "Unknown: ";
        }

        public event EventHandler PowerStatusChanged;

        public bool Suspended
        {
            get { return mSuspended; }
        }

        public bool BacklightOn
        {
            get { return mBacklightOn; }
        }

        /// <summary>
        /// Creates the shared object on first access. Start still has to be called before any
        /// events arrive.
        /// </summary>
        public static PowerNotifications Instance
        {
            get
            {
                if (pNotifications == null)
                {
                    pNotifications = new PowerNotifications();
                }
                return pNotifications;
            }
        }
    }
}
