/*
 * The GPS reader the self-test GpsDemo (Chinese/auto/GPS) uses: power, serial port, NMEA
 * send/receive and parsing are CLR_AGPS's (AGPS_3G), whose GPS part it is.
 */
namespace WincePda.Chinese.GPS
{
    internal class CLR_GPS : WincePda.Chinese.AGPS_3G.CLR_AGPS
    {
    }
}
