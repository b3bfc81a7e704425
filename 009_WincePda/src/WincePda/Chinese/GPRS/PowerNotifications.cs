/*
 * Watches Windows CE power notifications and reports suspend and power-on transitions to
 * subscribers. Start creates a named message queue, registers it for notifications and launches a
 * background thread that runs DoWork. DoWork blocks on the queue, reads each message, decodes its
 * flags word, updates the suspended and backlight state, and calls the EventNotification handlers
 * on that worker thread, so UI work in a handler needs Control.Invoke. Stop aborts the thread and
 * releases both handles; while a message is being processed it only sets mStopped, and the loop
 * calls Stop itself afterwards.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace WincePda.Chinese.GPRS
{
    /// <summary>
    /// Notifications.
    /// </summary>
    public class PowerNotifications
    {
        /// <summary>
        /// Receives the power state after masking, which is only ever POWER_STATE_SUSPEND or
        /// POWER_STATE_ON.
        /// </summary>
        public delegate void NotificationHandler(uint PowerStatus);

        public event NotificationHandler EventNotification
        {
            add
            {
                mNotificationHandler += value;
            }
            remove
            {
                mNotificationHandler -= value;
            }
        }

        public event EventHandler PowerStatusChanged
        { 
            add
            {
                mPowerStatusChanged += value;
            }
            remove
            {
                mPowerStatusChanged -= value;
            }
        }

        public static PowerNotifications pNotifications = null;

        public static PowerNotifications Instance
        {
            get
            {
                // Lazily creates the one shared instance on first access.
                if (pNotifications == null)
                {
                    pNotifications = new PowerNotifications();
                }
                return pNotifications;
            }
        }

        NotificationHandler mNotificationHandler = null;
        EventHandler mPowerStatusChanged = null;

        /// <summary>
        /// The PBT_ values are notification message types; the POWER_STATE_ values are bits in a
        /// message's flags word.
        /// </summary>
        public const uint PBT_TRANSITION = 0x00000001u;
        public const uint PBT_RESUME = 0x00000002u;
        public const uint PBT_POWERSTATUSCHANGE = 0x00000004u;
        public const uint PBT_POWERINFOCHANGE = 0x00000008u;
        public const uint POWER_STATE_ON = 0x00010000u;
        public const uint POWER_STATE_OFF = 0x00020000u;
        public const uint POWER_STATE_CRITICA = 0x00040000u;
        public const uint POWER_STATE_BOOT = 0x00080000u;
        public const uint POWER_STATE_IDLE = 0x00100000u;
        public const uint POWER_STATE_SUSPEND = 0x00200000u;
        public const uint POWER_STATE_RESET = 0x00800000u;
        public const uint POWER_STATE_BACKLIGHTON = 0x02000000u;
        /// <summary>
        /// Covers the ON through RESET bits (16 to 21 and 23) but not BACKLIGHTON (bit 25), so a
        /// masked state can be compared directly to a single state.
        /// </summary>
        public const uint POWER_STATES_MASK = 0x00BF0000U;

        IntPtr mMsgQueueHandle = IntPtr.Zero;
        IntPtr mPowerNotificationHandle = IntPtr.Zero;
        Thread mMessageLoopThread = null;
        /// <summary>
        /// mBusy is true while a message is being handled. mStopped defers a Stop requested during
        /// that time, and mBacklightOn starts as true.
        /// </summary>
        bool mStarted = false;
        bool mStopped = false;
        bool mBusy = false;
        bool mSuspended = false;
        bool mBacklightOn = true;

        [DllImport("coredll.dll")]
        static extern IntPtr RequestPowerNotifications(IntPtr hMsgQ, uint Flags);
        [DllImport("coredll.dll")]
        static extern bool StopPowerNotifications(IntPtr h);
        [DllImport("coredll.dll")]
        static extern uint WaitForSingleObject(IntPtr hHandle, int wait);

        /// <summary>
        /// Matches the native queue options layout; dwSize must hold the marshalled size of the
        /// struct before CreateMsgQueue is called.
        /// </summary>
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
        static extern IntPtr CreateMsgQueue(string name, ref MsgQOptions options);
        [DllImport("coredll.dll")]
        static extern bool CloseMsgQueue(IntPtr hMsgQ);
        [DllImport("coredll.dll")]
        static extern bool ReadMsgQueue(IntPtr hMsgQ, byte[] lpBuffer, uint cbBufSize, ref uint lpNumRead, int dwTimeout, ref uint pdwFlags);

        //we need to create a dword, from the byte array passed back from readmsgqeue
        uint ConvertByteArray(byte[] array, int offset)
        {
            // Assembles four bytes little-endian. Example: bytes 00 00 20 00 give 0x20 * 65536 =
            // 0x00200000, which is POWER_STATE_SUSPEND.
            uint intValue = 0;
            intValue += array[offset];
            intValue += (uint)array[offset + 1] * 256;
            intValue += (uint)array[offset + 2] * 65536;
            intValue += (uint)array[offset + 3] * 16777216;
            return intValue;
        }

        public void Start()
        {
            mStopped = false;
            mSuspended = false;
            // A second Start while the thread runs only resets the flags and creates no second
            // queue.
            if (mMessageLoopThread == null)
            {
                MsgQOptions options = new MsgQOptions();
                options.dwFlags = 0;
                // Up to 20 queued messages of at most 50 bytes each, which matches the 50-byte
                // read buffer in DoWork.
                options.dwMaxMessages = 20;
                options.cbMaxMessage = 50;
                options.bReadAccess = true;
                options.dwSize = (uint)Marshal.SizeOf(options);
                //request power notifications
                mMsgQueueHandle = CreateMsgQueue("IxnenorPowerNotificationQueue", ref options);
                // Flags 3 = PBT_TRANSITION (1) | PBT_RESUME (2).
                mPowerNotificationHandle = RequestPowerNotifications(mMsgQueueHandle, 3);

                mMessageLoopThread = new Thread(new ThreadStart(DoWork));
                // A background thread does not keep the process alive on exit.
                mMessageLoopThread.IsBackground = true;
                mMessageLoopThread.Start();
            }
        }

        public void Stop()
        {
            try
            {
                // While a message is being handled, the stop is only flagged and DoWork finishes
                // it.
                if (!mBusy)
                {
                    if (mMessageLoopThread != null)
                    {
                        // Clears the loop condition before the abort, so the loop exits even if
                        // the abort is not delivered at once.
                        mStarted = false;
                        //kill the message loop
                        mMessageLoopThread.Abort();
                        // Waits at most one second for the thread to end before the handles are
                        // released.
                        mMessageLoopThread.Join(1000);
                        //dispose the power notifications
                        if (mPowerNotificationHandle != IntPtr.Zero)
                        {
                            StopPowerNotifications(mPowerNotificationHandle);
                            mPowerNotificationHandle = IntPtr.Zero;
                        }
                        //close the message queue
                        if (mMsgQueueHandle != IntPtr.Zero)
                        {
                            CloseMsgQueue(mMsgQueueHandle);
                            mMsgQueueHandle = IntPtr.Zero;
                        }
                        mMessageLoopThread = null;
                    }
                }
                else
                    mStopped = true;
            }
            catch
            {
                // If the stop itself throws, the same handle release runs here so neither handle
                // stays open.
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
                mMessageLoopThread = null;
            }
        }

        void DoWork()
        {
            // The loop flag is set on the worker thread itself.
            mStarted = true;
            byte[] messageBuffer = new byte[50];
            uint bytesRead = 0;
            uint dwFlags = 0;
            uint retval = 0;
            try
            {
                mBusy = false;
                Thread.CurrentThread.Priority = ThreadPriority.Highest;
                while (mStarted)
                {
                    // Waits without a timeout; a result of 0 means the queue was signalled with a
                    // message.
                    retval = WaitForSingleObject(mMsgQueueHandle, -1);
                    //if we got something from the message queue, read it
                    if (retval == 0)
                    {
                        mBusy = true;
                        //get the values of this structure
                        ReadMsgQueue(
                            mMsgQueueHandle, //HANDLE hMsgQ
                            messageBuffer, //LPVOID lpBuffer
                            (uint)messageBuffer.Length, // DWORD cbBufSize
                            ref bytesRead, // LPDWORD lpNumRead 
                            -1, // DWORD dwTimeout
                            ref dwFlags); // PDWORD pdwFlags

                        //new power state flag
                        uint flag = ConvertByteArray(messageBuffer, 4);
                        uint powerState = flag & PowerNotifications.POWER_STATES_MASK;
                        if (powerState == POWER_STATE_SUSPEND)
                        {
                            mSuspended = true;
                            mBacklightOn = false;
                        }
                        else if (powerState == POWER_STATE_ON)
                        {
                            mSuspended = false;
                            // On power-on, the backlight state comes from its own bit, which the
                            // mask above removes.
                            mBacklightOn = (flag & POWER_STATE_BACKLIGHTON) != 0;
                        }

                        //if we got something and someone is listening, fire the event
                        if (mNotificationHandler != null)
                        {
                            // Other masked states, such as idle or off, change no state and reach
                            // no handler.
                            if (powerState == POWER_STATE_SUSPEND || powerState == POWER_STATE_ON)
                            {
                                mNotificationHandler(powerState);
                            }
                        }                        
                    }
                    mBusy = false;
                    // A Stop requested while busy runs here, on the worker thread, once the
                    // message has been handled.
                    if (mStopped)
                        Stop();
                }
            }
            catch (Exception)
            {
            }
        }

        string EventName(uint Ev)
        {
            // Maps a PBT message type to a label; any other value, including combined bits, gives
            // "Unknown: ".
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

        /// <summary>
        /// true为唤醒或者通知模式
        /// </summary>
        public bool Suspended
        {
            // Becomes true on a suspend message and false again on the next power-on message.
            get { return mSuspended; }
        }

        public bool BacklightOn
        {
            // Forced to false on suspend and read from the flags word on power-on.
            get { return mBacklightOn; }
        }
    }
}
