namespace WincePda.Chinese.BluetoothManager
{
    using InTheHand.Net.Sockets;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Thin wrappers over the Windows CE Bluetooth radio functions.
    /// </summary>
    public static class Win32Bluetooth
    {
        [DllImport("Btdrt.dll", SetLastError=true)]
        public static extern int BthReadLocalAddr(byte[] PBa);
        [DllImport("BthUtil.dll", SetLastError=true)]
        public static extern int BthGetMode(out RadioMode dwMode);
        [DllImport("BthUtil.dll", SetLastError=true)]
        public static extern int BthSetMode(RadioMode dwMode);
        public static void Close()
        {
            // The native result is ignored; callers get no indication of failure.
            int num1 = BthSetMode(RadioMode.BTH_POWER_OFF);
        }

        /// <summary>
        /// An empty address or all-zero address is taken to mean no radio is present.
        /// </summary>
        public static bool ExistBluetooth()
        {
            string text1 = GetDeviceAddress();
            if ((string.IsNullOrEmpty(text1) || (text1 == "00:00:00:00:00:00")))
            {
                return false;
            }
            return true;
        }

        public static string GetDeviceAddress()
        {
            byte[] buffer1 = new byte[6];
            string text1 = string.Empty;
            try
            {
                int num1 = BthReadLocalAddr(buffer1);
                // Bytes are written from index 5 down to 0, so the highest byte comes first in the
                // text, e.g. "00:11:22:33:44:55".
                for (int num2 = 5; num2 > 0; num2--)
                {
                    text1 = text1 + buffer1[num2].ToString("X2") + ":";
                }
                text1 += buffer1[0].ToString("X2");
                return text1;
            }
            catch
            {
                text1 = string.Empty;
                return text1;
            }
        }

        /// <summary>
        /// Returns true whenever no exception occurs; the native result codes are not checked.
        /// </summary>
        public static bool Open()
        {
            bool flag1 = false;
            try
            {
                RadioMode mode1 = RadioMode.BTH_POWER_OFF;
                int num1 = 0;
                num1 = BthGetMode(out mode1);
                // Only switches the mode when it is not already connectable, so a connectable
                // radio is left as is.
                if ((mode1 != RadioMode.BTH_CONNECTABLE))
                {
                    BthSetMode(RadioMode.BTH_CONNECTABLE);
                }
                flag1 = true;
                return flag1;
            }
            catch
            {
                flag1 = false;
                return flag1;
            }
        }

        /// <summary>
        /// Blocks until discovery ends; a new client is made on each call.
        /// </summary>
        public static BluetoothDeviceInfo[] SearchBluetooth()
        {
            BluetoothClient client1 = new BluetoothClient();
            try
            {
                BluetoothDeviceInfo[] infoArray1 = client1.DiscoverDevices();
                return infoArray1;
            }
            finally
            {
                client1.Close();
            }
        }

        public enum RadioMode
        {
            BTH_CONNECTABLE = 1,
            BTH_DISCOVERABLE = 2,
            BTH_POWER_OFF = 0
        }
    }
}
