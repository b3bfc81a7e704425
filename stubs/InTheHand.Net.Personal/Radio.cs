/*
 * Stand-in for 32feet's Bluetooth address, end point and service classes, and the radio that the
 * stand-in's clients use. Not the device's radio: what it would find is read from the tester's
 * folder ($DEVICE_DIR, else ./device):
 *   bluetooth/devices         the devices in range, "address name" a line (e.g. "00158300A1B2 Printer");
 *   bluetooth/peers/<address> the loopback TCP port where that device's serial service listens;
 *   bluetooth/obex/<address>/ the files pushed to that device over OBEX are written here.
 * Addresses are 12 hex digits, most significant first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        private readonly ulong address;

        /// <summary>The 6 address bytes, least significant first.</summary>
        public BluetoothAddress(byte[] address)
        {
            for (int i = Math.Min(address.Length, 6) - 1; i >= 0; i--)
                this.address = (this.address << 8) | address[i];
        }

        internal BluetoothAddress(ulong address) { this.address = address; }

        /// <summary>The 12 hex digits, e.g. "00158300A1B2".</summary>
        public override string ToString()
        {
            return address.ToString("X12");
        }

        public override bool Equals(object obj)
        {
            BluetoothAddress other = obj as BluetoothAddress;
            return other != null && other.address == address;
        }

        public override int GetHashCode() { return address.GetHashCode(); }
    }

    public class BluetoothEndPoint : EndPoint
    {
        public BluetoothEndPoint(BluetoothAddress address, Guid service)
        {
            Address = address;
            Service = service;
        }

        public BluetoothAddress Address { get; private set; }
        public Guid Service { get; private set; }
    }

    /// <summary>The tester's folder that stands for the radio's surroundings.</summary>
    internal static class Radio
    {
        internal static string File(string name)
        {
            string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
            return Path.Combine(Path.Combine(string.IsNullOrEmpty(dir) ? "device" : dir, "bluetooth"), name);
        }

        /// <summary>The devices in range: address and name.</summary>
        internal static List<KeyValuePair<BluetoothAddress, string>> Devices()
        {
            List<KeyValuePair<BluetoothAddress, string>> list = new List<KeyValuePair<BluetoothAddress, string>>();
            string f = File("devices");
            if (System.IO.File.Exists(f))
                foreach (string line in System.IO.File.ReadAllLines(f))
                {
                    string l = line.Trim();
                    if (l.Length == 0) continue;
                    int sp = l.IndexOf(' ');
                    string addr = sp < 0 ? l : l.Substring(0, sp);
                    list.Add(new KeyValuePair<BluetoothAddress, string>(
                        new BluetoothAddress(Convert.ToUInt64(addr, 16)), sp < 0 ? addr : l.Substring(sp + 1).Trim()));
                }
            return list;
        }

        internal static bool InRange(BluetoothAddress address)
        {
            foreach (KeyValuePair<BluetoothAddress, string> d in Devices())
                if (d.Key.Equals(address)) return true;
            return false;
        }

        /// <summary>The loopback port of the device's serial service; -1 when it has none.</summary>
        internal static int PeerPort(BluetoothAddress address)
        {
            string f = File(Path.Combine("peers", address.ToString()));
            int port;
            return System.IO.File.Exists(f) && int.TryParse(System.IO.File.ReadAllText(f).Trim(), out port) ? port : -1;
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }
}
