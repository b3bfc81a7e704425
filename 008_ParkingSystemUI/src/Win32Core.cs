/*
 * Device helpers for a Windows CE platform. GetBattery asks coredll's GetSystemPowerStatusEx2 to
 * fill a sequential-layout class and returns the battery percentage. PlayBarcodeScanSound plays a
 * wave file from the windows folder when that file exists.
 */
using System;
using System.Runtime.InteropServices;

namespace ParkingSystemUI
{
    public static class Win32Core
    {
        #region Prop

        #region Power state flags
        const UInt32 POWER_STATE_ON = 0x00010000; // On
        const UInt32 POWER_STATE_OFF = 0x00020000; // Screen off
        const UInt32 POWER_STATE_CRITICAL = 0x00040000; // Critical off
        const UInt32 POWER_STATE_BOOT = 0x00080000; // Boot
        const UInt32 POWER_STATE_IDLE = 0x00100000; // Idle
        const UInt32 POWER_STATE_SUSPEND = 0x00200000; // Suspend
        const UInt32 POWER_STATE_RESET = 0x00800000; // Reset
        const uint POWER_FORCE = 4096;
        #endregion

        #endregion

        #region Methods
        /// <summary>
        ///Retrieve the remaining batttery capacity(windows mobile only)
        /// </summary>
        /// <returns></returns>
        public static byte GetBattery()
        {
            SYSTEM_POWER_STATUS_EX2 sps = new SYSTEM_POWER_STATUS_EX2();
            // Because the argument is a class, it is marshalled by reference and the native call
            // writes into its fields. The size from Marshal.SizeOf tells the function how long the
            // structure is, and true asks for a fresh reading instead of cached values.
            uint result = Win32Core.GetSystemPowerStatusEx2(sps, (uint)Marshal.SizeOf(typeof(SYSTEM_POWER_STATUS_EX2)), true);
            if (result != 0U)
            {
                return sps.BatteryLifePercent;
            }
            // A failed call also returns 0, so callers cannot tell a failure apart from an empty
            // battery.
            return 0;
        }

        /// <summary>
        ///Play a sound to indicate the barcode scanning
        /// </summary>
        /// <returns></returns>
        public static bool PlayBarcodeScanSound()
        {
            const string filePath = @"\windows\Barcodebeep.wav";
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.Media.SoundPlayer wPlayer = new System.Media.SoundPlayer(filePath);
                    wPlayer.Play();
                }
                // This returns true even when the file is missing, so true only means that no
                // exception was thrown. SoundPlayer.Play starts playback without waiting for the
                // sound to finish.
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        #endregion

        #region External
        [DllImport("coredll.dll")]
        private static extern UInt32 GetSystemPowerStatusEx2(SYSTEM_POWER_STATUS_EX2 pSystemPowerStatusEx2, UInt32 dwLen, [MarshalAs(UnmanagedType.Bool)]bool fUpdate); 

        //http://msdn.microsoft.com/en-gb/library/aa446806.aspx
        [StructLayout(LayoutKind.Sequential)]
        class SYSTEM_POWER_STATUS_EX2
        {
            public byte ACLineStatus;
            public byte BatteryFlag;
            public byte BatteryLifePercent;
            public byte Reserved1;
            public UInt32 BatteryLifeTime;
            public UInt32 BatteryFullLifeTime;
            public byte Reserved2;
            public byte BackupBatteryFlag;
            public byte BackupBatteryLifePercent;
            public byte Reserved3;
            public UInt32 BackupBatteryLifeTime;
            public UInt32 BackupBatteryFullLifeTime;
            public UInt32 BatteryVoltage;
            public UInt32 BatteryCurrent;
            public UInt32 BatteryAverageCurrent;
            public UInt32 BatteryAverageInterval;
            public UInt32 BatterymAHourConsumed;
            public UInt32 BatteryTemperature;
            public UInt32 BackupBatteryVoltage;
            public byte BatteryChemistry;
        }
        #endregion
    }
}
