/*
 * Stand-in for 32feet's BluetoothClient and BluetoothDeviceInfo. Not the radio: discovery lists
 * the devices of bluetooth/devices in the tester's folder, and a connection to a device's serial
 * service is a TCP connection to the loopback port given in bluetooth/peers/<address> (see
 * Radio.cs). A device with no such port cannot be connected to.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(BluetoothAddress address, string name)
        {
            DeviceAddress = address;
            DeviceName = name;
        }

        public BluetoothAddress DeviceAddress { get; private set; }
        public string DeviceName { get; private set; }
    }

    public class BluetoothClient : IDisposable
    {
        private Socket socket;

        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>();
            foreach (KeyValuePair<BluetoothAddress, string> d in Radio.Devices())
                found.Add(new BluetoothDeviceInfo(d.Key, d.Value));
            return found.ToArray();
        }

        public void Connect(BluetoothEndPoint remoteEP)
        {
            int port = Radio.PeerPort(remoteEP.Address);
            if (port < 0)
                throw new SocketException((int)SocketError.HostDown);
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            s.Connect(new IPEndPoint(IPAddress.Loopback, port));
            socket = s;
        }

        public bool Connected
        {
            get { return socket != null && socket.Connected; }
        }

        public Socket Client
        {
            get { return socket; }
        }

        public NetworkStream GetStream()
        {
            if (!Connected) throw new InvalidOperationException("The client is not connected.");
            return new NetworkStream(socket);
        }

        public void Close()
        {
            if (socket != null) socket.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
