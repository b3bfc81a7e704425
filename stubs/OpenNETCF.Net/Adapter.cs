/*
 * Stand-in for OpenNETCF.Net's older adapter API (Networking.GetAdapters, Adapter,
 * AccessPoint; not served): one adapter per wireless interface of NetworkInterface.cs, its access
 * points in range as that interface reads them from the tester's folder (wifi/nearby).
 * These types are internal, seen by the WincePda library only (its WifiConn names them in full):
 * PingForm imports both OpenNETCF.Net and OpenNETCF.Net.NetworkInformation and names AccessPoint
 * alone, which must stay the NetworkInformation one.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OpenNETCF.Net.NetworkInformation;

[assembly: InternalsVisibleTo("WincePda")]

namespace OpenNETCF.Net
{
    internal static class Networking
    {
        public static Adapter[] GetAdapters()
        {
            List<Adapter> adapters = new List<Adapter>();
            foreach (INetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                if (ni is WirelessZeroConfigNetworkInterface)
                    adapters.Add(new Adapter((WirelessZeroConfigNetworkInterface)ni));
            return adapters.ToArray();
        }
    }

    internal class Adapter
    {
        readonly WirelessZeroConfigNetworkInterface wzc;

        internal Adapter(WirelessZeroConfigNetworkInterface wzc) { this.wzc = wzc; }

        public string Name { get { return wzc.Name; } }

        public List<AccessPoint> NearbyAccessPoints
        {
            get
            {
                List<AccessPoint> aps = new List<AccessPoint>();
                foreach (NetworkInformation.AccessPoint ap in wzc.NearbyAccessPoints)
                    aps.Add(new AccessPoint(ap.Name, ap.SignalStrength));
                return aps;
            }
        }
    }

    internal class AccessPoint
    {
        internal AccessPoint(string name, SignalStrength signal)
        {
            Name = name;
            SignalStrength = signal;
        }

        public string Name { get; private set; }
        public SignalStrength SignalStrength { get; private set; }
    }
}
