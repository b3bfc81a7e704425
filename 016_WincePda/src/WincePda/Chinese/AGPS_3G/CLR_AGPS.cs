/*
 * Parses batches of NMEA 0183 text from a GPS receiver into a gpsItem and a list of visible
 * satellites. It also wraps native DeviceAPI.dll calls that power the receiver and move bytes over
 * its serial port. AnalysisGPSData splits a batch on '$' and hands each GPRMC, GPGGA and GPGSV
 * sentence to its parser, which writes into the caller's gpsItem by reference. GPGSV entries
 * collect in a private scratch list that is rebuilt for every batch. The list is then copied,
 * under a lock on _object, into the public SatelliteInfoList so that another thread reads a
 * complete set. Except for Gps_OpenSerial, which shows a message box on failure, the native
 * wrappers return their results unchanged.
 */
namespace WincePda.Chinese.AGPS_3G
{
    using PDA_Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using WincePda.Chinese;

    public class CLR_AGPS
    {
        [DllImport("DeviceAPI.dll")]
        private static extern bool BDS_free();

        [DllImport("DeviceAPI.dll")]
        private static extern bool BDS_init();

        /// <summary>
        /// Reads a GGA sentence whose '$' has already been removed, so index 0 holds "GPGGA" and
        /// the indexes follow NMEA field order: 7 is satellites in use and 9 is altitude. More than
        /// 10 fields are required, and a shorter sentence leaves nItem untouched. The satellite
        /// count is kept only if CheckData.IsNumber accepts it, while altitude is stored as any
        /// non-empty text.
        /// </summary>
        private void AnalysisGPGGA(string scr, ref gpsItem nItem)
        {
            string item;
            string[] strArray = scr.Split(new char[] { ',' });
            if (strArray.Length > 10)
            {
                item = strArray[7].Trim();
                if ((item.Length > 0) && CheckData.IsNumber(item))
                {
                    nItem.useSatellite = item;
                }
                if (strArray[9].Trim().Length > 0)
                {
                    nItem.altitude = strArray[9].Trim();
                }
            }
        }

        /// <summary>
        /// Reads a GSV sentence. Index 3 is the total number of satellites in view. After that,
        /// each satellite takes four fields starting at index 4: its number first and its signal
        /// strength fourth.
        /// </summary>
        private void AnalysisGPGSV(string scr, ref gpsItem nItem)
        {
            string[] fields;
            string item;
            SatelliteInfo info;
            fields = scr.Split(new char[] { ',' });
            if (fields.Length > 4)
            {
                item = fields[3].Trim();
                if ((item.Length > 0) && CheckData.IsNumber(item))
                {
                    nItem.allSatellite = fields[3];
                }
                // Splits again after dropping everything from '*' onward, so a last field such as
                // "42*7A" becomes "42". For example, with "GPGSV,3,1,11,07,79,048,42", index 4
                // gives number "07" and index 7 gives signal "42".
                fields = scr.Split(new char[] { '*' })[0].Split(new char[] { ',' });
                for (int num1 = 4; num1 < fields.Length; num1 += 4)
                {
                    // Removes an earlier entry with the same satellite number, so each number
                    // appears once and the latest GSV sentence in the batch wins.
                    for (int num2 = 0; num2 < this.SatelliteInfoList2.Count; num2++)
                    {
                        if (((SatelliteInfo) this.SatelliteInfoList2[num2]).number == fields[num1])
                        {
                            this.SatelliteInfoList2.RemoveAt(num2);
                        }
                    }
                    info = new SatelliteInfo();
                    info.number = fields[num1];
                    // A trailing group shorter than four fields still adds the satellite, but
                    // Signal stays null.
                    if ((fields.Length > (num1 + 3)))
                    {
                        info.Signal = fields[num1 + 3];
                    }
                    this.SatelliteInfoList2.Add(info);
                }
            }
        }

        /// <summary>
        /// Parses an RMC sentence into time, status, position and date. The value 400 lies outside
        /// every valid degree or minute value and marks a part that was not parsed. The method
        /// returns false when there are fewer than 12 fields or when no numeric field matched.
        /// </summary>
        private bool AnalysisGPRMC(string scr, ref gpsItem nitem)
        {
            int latDegrees = 400;
            int lonDegrees = 400;
            float latMinutes = 400;
            float lonMinutes = 400;
            float speedKmh = 0;
            float longitude = 400;
            float course = 0;
            float latitude = 400;
            bool parsed = false;
            string[] fields = scr.Split(new char[] { ',' });
            if (fields.GetLength(0) < 12)
            {
                return false;
            }
            string[] timeParts = fields[1].Trim().Split(new char[] { '.' });
            // Cloning leaves CurrentCulture itself unchanged while the copy's currency decimal
            // separator is set to '.' for the parses below.
            CultureInfo culture = (CultureInfo) CultureInfo.CurrentCulture.Clone();
            culture.NumberFormat.CurrencyDecimalSeparator = ".";
            // Keeps only the hhmmss part before the fractional seconds, and only when it is
            // exactly six characters long.
            if (timeParts[0].Trim().Length == 6)
            {
                nitem.UTC_time = timeParts[0].Trim();
            }
            // mode is set whatever the status letter is; the branch below only sets the same
            // "A" again.
            nitem.mode = fields[2];
            if (fields[2] == "A")
            {
                nitem.mode = fields[2];
            }
            if (fields[3].Length > 5)
            {
                // The regex match must equal the whole field, so only digits with at most one '.'
                // pass, and anything else leaves the 400 sentinel. Latitude is ddmm.mmmm: the
                // first two characters are degrees and the rest are minutes.
                if (Regex.Match(fields[3], "^[0-9]+[.]?([\\d]+)?").Value == fields[3])
                {
                    latDegrees = Convert.ToInt32(fields[3].Substring(0, 2), 10);
                    latMinutes = float.Parse(fields[3].Substring(2, fields[3].Length - 2), NumberStyles.Any, culture);
                    parsed = true;
                }
            }
            // At this point negating only flips the sentinel to -400. The real sign is applied
            // again after degrees and minutes are combined below.
            if (fields[4].Length == 1)
            {
                if (string.Equals(fields[4], "S", StringComparison.CurrentCultureIgnoreCase))
                {
                    latitude = -latitude;
                }
            }
            if (fields[5].Length > 5)
            {
                if (Regex.Match(fields[5], "^[0-9]+[.]?([\\d]+)?").Value == fields[5])
                {
                    // Longitude is dddmm.mmmm, so the degrees take three characters instead of
                    // two.
                    lonDegrees = Convert.ToInt32(fields[5].Substring(0, 3), 10);
                    lonMinutes = float.Parse(fields[5].Substring(3, fields[5].Length - 3), NumberStyles.Any, culture);
                    parsed = true;
                }
            }
            if (fields[6].Length == 1)
            {
                if (string.Equals(fields[6], "W", StringComparison.CurrentCultureIgnoreCase))
                {
                    longitude = -longitude;
                }
            }
            // The field must be longer than two characters, so a short value such as "5" is
            // ignored. RMC speed is in knots, and multiplying by 1.852 gives km/h: 10 knots
            // becomes 18.52.
            if (fields[7].Length > 2)
            {
                if (Regex.Match(fields[7], "^[0-9]+[.]?([\\d]+)?").Value == fields[7])
                {
                    speedKmh = float.Parse(fields[7], NumberStyles.Any, culture) * float.Parse("1.852", NumberStyles.Any, culture);
                    parsed = true;
                }
            }
            // speedKmh and course stay local to this method, but matching either one still sets
            // parsed.
            if (fields[8].Length > 2)
            {
                if (Regex.Match(fields[8], "^[0-9]+[.]?([\\d]+)?").Value == fields[8])
                {
                    course = float.Parse(fields[8], NumberStyles.Any, culture);
                    parsed = true;
                }
            }
            // The date arrives as ddmmyy and is stored as 20yy-mm-dd only when the field is
            // exactly six characters.
            if (fields[9].Trim().Length == 6)
            {
                nitem.currDate = this.trandforDate(fields[9].Trim());
            }
            // Combines degrees and minutes into decimal degrees. For example, "3723.2475" gives 37
            // + 23.2475 / 60 ≈ 37.3875, which is negated for "S".
            if ((latDegrees != 400) && (latMinutes != 400))
            {
                latitude = (float) (latDegrees + (float.Parse(latMinutes.ToString(), NumberStyles.Any, culture) / float.Parse("60.0", NumberStyles.Any, culture)));
                if (string.Equals(fields[4], "S", StringComparison.CurrentCultureIgnoreCase))
                {
                    latitude = -latitude;
                }
            }
            if ((lonDegrees != 400) && (lonMinutes != 400))
            {
                // For example, "12158.3416" gives 121 + 58.3416 / 60 ≈ 121.9724, which is negated
                // for "W".
                longitude = (float) (lonDegrees + (float.Parse(lonMinutes.ToString(), NumberStyles.Any, culture) / float.Parse("60.0", NumberStyles.Any, culture)));
                if (string.Equals(fields[6], "W", StringComparison.CurrentCultureIgnoreCase))
                {
                    longitude = -longitude;
                }
            }
            // parsed can be set by latitude, longitude, speed or course alone. As a result, lati
            // or longi can still receive 400 or -400 when only some of the fields were valid.
            if (parsed)
            {
                nitem.lati = latitude;
                nitem.longi = longitude;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expects one or more NMEA sentences separated by '$'. Only sentences starting with GPRMC,
        /// GPGGA or GPGSV are parsed, while GPVTG, GPGLL and every other prefix are passed over.
        /// Later sentences overwrite fields set by earlier ones. The method returns the same
        /// gpsItem it updated through ref.
        /// </summary>
        public gpsItem AnalysisGPSData(string sGpsData, ref gpsItem nitem)
        {
            string[] strArray = sGpsData.Trim().Split(new char[] { '$' });
            // Clearing first limits the scratch list to this batch, so satellites from earlier
            // calls do not carry over.
            this.SatelliteInfoList2.Clear();
            for (int num1 = 0; num1 < strArray.Length; num1++)
            {
                if (strArray[num1].StartsWith("GPRMC"))
                {
                    this.AnalysisGPRMC(strArray[num1], ref nitem);
                    continue;
                }
                if (strArray[num1].StartsWith("GPVTG"))
                {
                    continue;
                }
                if (strArray[num1].StartsWith("GPGGA"))
                {
                    this.AnalysisGPGGA(strArray[num1], ref nitem);
                    continue;
                }
                if (strArray[num1].StartsWith("GPGSV"))
                {
                    this.AnalysisGPGSV(strArray[num1], ref nitem);
                    continue;
                }
                if (strArray[num1].StartsWith("GPGLL"))
                {
                    continue;
                }
            }
            // When the batch had no GSV data, the public list is left as it was and keeps the
            // previous satellites instead of being emptied.
            if (this.SatelliteInfoList2.Count > 0)
            {
                // Readers of SatelliteInfoList must also lock _object, or they can see the list
                // while it is empty or only partly refilled.
                Monitor.Enter(this._object);
                try
                {
                    this.SatelliteInfoList.Clear();
                    for (int num2 = 0; num2 < this.SatelliteInfoList2.Count; num2++)
                    {
                        this.SatelliteInfoList.Add((SatelliteInfo) this.SatelliteInfoList2[num2]);
                    }
                }
                finally
                {
                    Monitor.Exit(this._object);
                }
            }
            return nitem;
        }

        [DllImport("DeviceAPI.dll")]
        private static extern bool Gps_close_serial();

        public bool Gps_CloseSerial()
        {
            return Gps_close_serial();
        }

        [DllImport("DeviceAPI.dll")]
        private static extern bool Gps_free();

        /// <summary>
        /// A native result of 0 counts as failure and any other value as success. A thrown
        /// exception is treated as failure too, and both failure paths show a message box before
        /// returning false.
        /// </summary>
        public bool Gps_OpenSerial()
        {
            try
            {
                int result = 0;
                result = Gps_open_serial();
                if ((result == 0))
                {
                    MessageBox.Show("Open the serial failure!");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Open the serial failure:" + ex.Message);
                return false;
            }
        }

        [DllImport("DeviceAPI.dll")]
        private static extern int Gps_open_serial();

        [DllImport("DeviceAPI.dll")]
        private static extern int Gps_receive_data(byte[] data, int length);
        /// <summary>
        /// Passes the caller's buffer and length straight to the native call and returns its int
        /// result unchanged.
        /// </summary>
        public int Gps_ReceiveData(byte[] data, int length)
        {
            return Gps_receive_data(data, length);
        }

        [DllImport("DeviceAPI.dll")]
        private static extern int Gps_send_data(byte[] data, int length);
        public int Gps_SendData(byte[] data, int length)
        {
            return Gps_send_data(data, length);
        }

        [DllImport("DeviceAPI.dll")]
        private static extern bool Gps_init();

        [DllImport("DeviceAPI.dll")]
        private static extern bool SerialPortSwitch_Ex(int iPort);
        /// <summary>
        /// PowerOff and PowerOn map to the native Gps_free and Gps_init and return their results as
        /// given.
        /// </summary>
        public bool PowerOff()
        {
            return Gps_free();
        }

        public bool PowerOn()
        {
            return Gps_init();
        }

        /// <summary>
        /// Rearranges ddmmyy into 20yy-mm-dd by slicing fixed positions, so it needs at least six
        /// characters. The caller only ever passes exactly six.
        /// </summary>
        private string trandforDate(string date)
        {
            return (((("20" + date.Substring(4, 2)) + "-") + date.Substring(2, 2)) + "-" + date.Substring(0, 2));
        }

        /// <summary>
        /// This is the public result list. AnalysisGPSData rebuilds it only while holding _object,
        /// which is public so that readers can take the same lock.
        /// </summary>
        public List<SatelliteInfo> SatelliteInfoList = new List<SatelliteInfo>();
        /// <summary>
        /// Scratch list written during parsing without the lock. It is read only inside
        /// AnalysisGPSData.
        /// </summary>
        private ArrayList SatelliteInfoList2 = new ArrayList();
        public object _object = new object();

        /// <summary>
        /// lati and longi are signed decimal degrees, with south and west negative, or the 400
        /// sentinel. The string fields set by the parsers hold raw sentence text.
        /// </summary>
        public struct gpsItem
        {
            public float lati;
            public float longi;
            public string allSatellite_BD;
            public string allSatellite_GPS;
            public string allSatellite;
            public string useSatellite;
            public string altitude;
            public string UTC_time;
            public string currDate;
            public string mode;
        }

        /// <summary>
        /// Holds the satellite number and signal strength as raw GSV text. Signal is null when its
        /// group was cut short.
        /// </summary>
        public struct SatelliteInfo
        {
            public string number;
            public string Signal;
        }
    }
}
