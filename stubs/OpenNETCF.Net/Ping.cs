/*
 * Stand-in for OpenNETCF.Net.NetworkInformation's Ping (not served): hands each echo request on to
 * System.Net.NetworkInformation.Ping (under Mono: a raw ICMP socket as root, else the ping command)
 * and gives its reply back in OpenNETCF's shape.
 */
namespace OpenNETCF.Net.NetworkInformation
{
    public enum IPStatus
    {
        Unknown = -1,
        Success = 0,
        DestinationHostUnreachable = 11003,
        TimedOut = 11010
    }

    public class PingOptions
    {
        public PingOptions(int ttl, bool dontFragment)
        {
            Ttl = ttl;
            DontFragment = dontFragment;
        }

        public int Ttl { get; private set; }
        public bool DontFragment { get; private set; }
    }

    public class PingReply
    {
        internal PingReply(System.Net.NetworkInformation.PingReply r)
        {
            // Statuses are cast by number, and the three named here match System.Net's codes. Any
            // other status becomes an unnamed value of this enum, which has far fewer members than
            // the library's.
            Status = (IPStatus)(int)r.Status;
            Address = r.Address;
            Buffer = r.Buffer;
            RoundTripTime = r.RoundtripTime;
            if (r.Options != null) Options = new PingOptions(r.Options.Ttl, r.Options.DontFragment);
        }

        public IPStatus Status { get; private set; }
        public System.Net.IPAddress Address { get; private set; }
        public byte[] Buffer { get; private set; }
        public long RoundTripTime { get; private set; }
        public PingOptions Options { get; private set; }
    }

    public class Ping
    {
        System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();

        public PingReply Send(string hostNameOrAddress, int timeout)
        {
            return new PingReply(ping.Send(hostNameOrAddress, timeout));
        }

        public PingReply Send(string hostNameOrAddress, byte[] buffer, int timeout, PingOptions options)
        {
            return new PingReply(ping.Send(hostNameOrAddress, timeout, buffer,
                new System.Net.NetworkInformation.PingOptions(options.Ttl, options.DontFragment)));
        }
    }
}
