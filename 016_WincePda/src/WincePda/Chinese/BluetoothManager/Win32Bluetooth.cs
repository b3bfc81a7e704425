/*
 * A static facade over the Windows CE Bluetooth stack. It reads the local radio address, sets the
 * radio to connectable or off, and runs device discovery through the 32feet.NET BluetoothClient.
 * ExistBluetooth builds on GetDeviceAddress, while Open and Close set the radio mode through
 * BthUtil.dll. Native return codes are never checked, so success is judged only by exceptions or
 * by the address that is read back.
 */
namespace WincePda.Chinese.BluetoothManager
{
    using InTheHand.Net.Sockets;
    using System.Runtime.InteropServices;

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
            BthSetMode(RadioMode.BTH_POWER_OFF);
        }

        public static bool ExistBluetooth()
        {
            string address = GetDeviceAddress();
            if ((string.IsNullOrEmpty(address) || (address == "00:00:00:00:00:00")))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prints byte 5 first and byte 0 last, reversing the buffer order and putting colons
        /// between bytes. If the native call fails without throwing, the buffer stays zero and
        /// ExistBluetooth treats the result as no radio. If it throws, an empty string is returned.
        /// </summary>
        public static string GetDeviceAddress()
        {
            byte[] addressBytes = new byte[6];
            string address = string.Empty;
            try
            {
                BthReadLocalAddr(addressBytes);
                for (int num2 = 5; num2 > 0; num2--)
                {
                    address = address + addressBytes[num2].ToString("X2") + ":";
                }
                address += addressBytes[0].ToString("X2");
                return address;
            }
            catch
            {
                address = string.Empty;
                return address;
            }
        }

        public static bool Open()
        {
            try
            {
                // If BthGetMode fails without throwing, mode keeps POWER_OFF, so the radio is
                // switched to connectable anyway.
                RadioMode mode = RadioMode.BTH_POWER_OFF;
                BthGetMode(out mode);
                if ((mode != RadioMode.BTH_CONNECTABLE))
                {
                    BthSetMode(RadioMode.BTH_CONNECTABLE);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The client is closed in finally, so it is released even when discovery throws.
        /// </summary>
        public static BluetoothDeviceInfo[] SearchBluetooth()
        {
            BluetoothClient client = new BluetoothClient();
            try
            {
                return client.DiscoverDevices();
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// These values are passed to BthSetMode and read back from BthGetMode as raw integers, so
        /// they must stay 0, 1 and 2.
        /// </summary>
        public enum RadioMode
        {
            BTH_CONNECTABLE = 1,
            BTH_DISCOVERABLE = 2,
            BTH_POWER_OFF = 0
        }
    }
}
