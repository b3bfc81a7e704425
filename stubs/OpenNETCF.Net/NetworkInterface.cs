/*
 * Stand-in for OpenNETCF.Net.NetworkInformation's network interfaces (not served). Not the device's
 * radio: the device has one WLAN adapter, JAGUARGSP1, with wireless zero config; its access points
 * are read from the tester's folder ($DEVICE_DIR, else ./device):
 *   wifi/preferred  the preferred (configured) networks, one name a line;
 *   wifi/nearby     the access points in range, "name,signal in dB" a line (e.g. "LabAP,-56").
 * RemovePreferredNetwork takes the name out of wifi/preferred. AddPreferredNetwork adds the name to
 * wifi/preferred and logs the network's settings to wifi/AddPreferredNetwork as the line
 * "name,infrastructure,key,key index,authentication,encryption"; ConnectToPreferredNetwork connects
 * to a preferred network that is in range and writes its name to wifi/connected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace OpenNETCF.Net.NetworkInformation
{
    public interface INetworkInterface
    {
        string Name { get; }
    }

    public class NetworkInterface : INetworkInterface
    {
        internal NetworkInterface(string name) { Name = name; }

        public string Name { get; private set; }

        public static INetworkInterface[] GetAllNetworkInterfaces()
        {
            // The stub always returns this one fixed wireless interface, whatever adapters the
            // machine has. The library instead lists the device's actual adapters.
            return new INetworkInterface[] { new WirelessZeroConfigNetworkInterface("JAGUARGSP1") };
        }
    }

    public class WirelessNetworkInterface : NetworkInterface
    {
        internal WirelessNetworkInterface(string name) : base(name) { }
    }

    public class WirelessZeroConfigNetworkInterface : WirelessNetworkInterface
    {
        internal WirelessZeroConfigNetworkInterface(string name) : base(name) { }

        internal static string File(string name)
        {
            string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
            return Path.Combine(Path.Combine(string.IsNullOrEmpty(dir) ? "device" : dir, "wifi"), name);
        }

        static string[] Lines(string name)
        {
            string f = File(name);
            return System.IO.File.Exists(f) ? System.IO.File.ReadAllLines(f) : new string[0];
        }

        public AccessPointCollection PreferredAccessPoints
        {
            get
            {
                AccessPointCollection c = new AccessPointCollection();
                foreach (string l in Lines("preferred"))
                    if (l.Trim().Length > 0) c.Add(new AccessPoint(l.Trim(), 0));
                return c;
            }
        }

        public AccessPointCollection NearbyAccessPoints
        {
            get
            {
                AccessPointCollection c = new AccessPointCollection();
                foreach (string l in Lines("nearby"))
                {
                    string[] p = l.Split(',');
                    if (p[0].Trim().Length > 0)
                        c.Add(new AccessPoint(p[0].Trim(), p.Length > 1 ? int.Parse(p[1].Trim()) : 0));
                }
                return c;
            }
        }

        public bool RemovePreferredNetwork(AccessPoint ap)
        {
            List<string> kept = new List<string>();
            foreach (string l in Lines("preferred"))
                if (ap == null || l.Trim() != ap.Name) kept.Add(l);
            if (kept.Count == Lines("preferred").Length) return false;
            System.IO.File.WriteAllLines(File("preferred"), kept.ToArray());
            return true;
        }

        public bool AddPreferredNetwork(AccessPoint ap)
        {
            return AddPreferredNetwork(ap.Name, true, null, 1, AuthenticationMode.Open, WEPStatus.Disabled, null);
        }

        /// <summary>
        /// eapParams is accepted but never used or logged, and no setting reaches a radio. The
        /// library applies these settings to the adapter's wireless configuration.
        /// </summary>
        public bool AddPreferredNetwork(string SSID, bool infrastructure, string networkKey, int keyIndex,
            AuthenticationMode authMode, WEPStatus privacyMode, EAPParameters eapParams)
        {
            if (string.IsNullOrEmpty(SSID)) return false;
            Directory.CreateDirectory(Path.GetDirectoryName(File("preferred")));
            if (Array.IndexOf(Lines("preferred"), SSID) < 0)
                System.IO.File.AppendAllText(File("preferred"), SSID + "\n");
            System.IO.File.AppendAllText(File("AddPreferredNetwork"), string.Join(",", new string[] {
                SSID, infrastructure ? "1" : "0", networkKey ?? "", keyIndex.ToString(), authMode.ToString(), privacyMode.ToString() }) + "\n");
            return true;
        }

        public bool ConnectToPreferredNetwork(string SSID)
        {
            if (PreferredAccessPoints.FindBySSID(SSID) == null || NearbyAccessPoints.FindBySSID(SSID) == null)
                return false;
            System.IO.File.WriteAllText(File("connected"), SSID);
            return true;
        }
    }

    public class AccessPoint
    {
        internal AccessPoint(string name, int decibels)
        {
            Name = name;
            SignalStrength = new OpenNETCF.Net.SignalStrength(decibels);
        }

        public string Name { get; private set; }
        public OpenNETCF.Net.SignalStrength SignalStrength { get; private set; }
    }

    public class AccessPointCollection : IEnumerable<AccessPoint>
    {
        List<AccessPoint> list = new List<AccessPoint>();

        internal void Add(AccessPoint ap) { list.Add(ap); }

        public int Count { get { return list.Count; } }

        public AccessPoint FindBySSID(string ssid)
        {
            return list.Find(delegate(AccessPoint ap) { return ap.Name == ssid; });
        }

        public IEnumerator<AccessPoint> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace OpenNETCF.Net
{
    public class SignalStrength
    {
        internal SignalStrength(int decibels) { Decibels = decibels; }

        public int Decibels { get; private set; }

        /// <summary>The signal's grade, from its level in dB.</summary>
        public StrengthType Strength
        {
            get
            {
                if (Decibels < -90) return StrengthType.NoSignal;
                if (Decibels < -81) return StrengthType.VeryLow;
                if (Decibels < -71) return StrengthType.Low;
                if (Decibels < -67) return StrengthType.Good;
                if (Decibels < -57) return StrengthType.VeryGood;
                return StrengthType.Excellent;
            }
        }
    }

    public enum StrengthType
    {
        NoSignal,
        VeryLow,
        Low,
        Good,
        VeryGood,
        Excellent
    }
}
