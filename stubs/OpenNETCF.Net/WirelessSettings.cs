/*
 * Stand-in for OpenNETCF.Net.NetworkInformation's wireless settings (not served): the
 * authentication and encryption of a network added with AddPreferredNetwork (the NDIS 802.11
 * values), and the EAP settings type that it takes (no member is called).
 */
namespace OpenNETCF.Net.NetworkInformation
{
    public enum AuthenticationMode
    {
        Open = 0,
        Shared = 1,
        AutoSwitch = 2,
        WPA = 3,
        WPA_PSK = 4,
        WPA_NONE = 5,
        WPA2 = 6,
        WPA2_PSK = 7
    }

    public enum WEPStatus
    {
        Invalid = -1,
        Encrypt1Enabled = 0,
        Disabled = 1,
        Encrypt1KeyAbsent = 2,
        NotSupported = 3,
        Encrypt2Enabled = 4,
        Encrypt2KeyAbsent = 5,
        Encrypt3Enabled = 6,
        Encrypt3KeyAbsent = 7
    }

    public class EAPParameters
    {
    }
}
