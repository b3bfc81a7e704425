/*
 * Stand-in for 32feet's BluetoothSerialPort: on the device it binds a virtual COM port to a
 * paired device's serial service. Not the device: a device that is in range (bluetooth/devices in
 * the tester's folder) and has a serial service (bluetooth/peers/<address>) gets the next port
 * name, COM6 upwards, or the name asked for; no serial device of that name exists on this
 * machine, so opening the named port fails as it does on a device whose port did not come up.
 */
using System;
using System.Net.Sockets;

namespace InTheHand.Net.Ports
{
    public class BluetoothSerialPort : IDisposable
    {
        private static int next = 6;
        private readonly int number;

        private BluetoothSerialPort(string portName, int number)
        {
            PortName = portName;
            this.number = number;
        }

        public static BluetoothSerialPort CreateClient(BluetoothEndPoint endPoint)
        {
            return CreateClient(null, endPoint);
        }

        public static BluetoothSerialPort CreateClient(string portName, BluetoothEndPoint endPoint)
        {
            if (!Radio.InRange(endPoint.Address) || Radio.PeerPort(endPoint.Address) < 0)
                throw new SocketException((int)SocketError.HostDown);
            int n = next++;
            return new BluetoothSerialPort(portName ?? "COM" + n, n);
        }

        public string PortName { get; private set; }

        public IntPtr Handle
        {
            get { return new IntPtr(number); }
        }

        public void Close() { }

        public void Dispose() { }
    }
}
