/*
 * Checks the GPS demo screen against NMEA sentences put in the device folder. One test reads a fix
 * through the app centre menu and one starts and stops reading. The third enables AGPS with a
 * Servers object whose lookup URL and port replace the screen's own. Results are read from the
 * screen's text boxes and from files the screen writes in the device folder.
 */
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using WincePda.Chinese.GPS;
using Xunit;

namespace Tests
{
    public class GpsTests
    {
        /// <summary>
        /// The RMC sentence supplies date 230324 and time 123519, and the GGA sentence supplies 08
        /// satellites. The GSV sentence supplies per-satellite signals.
        /// </summary>
        const string Nmea =
            "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230324,003.1,W*6A\r\n" +
            "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r\n" +
            "$GPGSV,2,1,08,01,40,083,46,02,17,308,41,12,07,344,39,14,22,228,45*75\r\n";

        static string Dev(string dev, string file)
        {
            string p = Path.Combine(dev, file);
            // Returns null when the screen never wrote the file, so "never written" differs from
            // empty.
            return File.Exists(p) ? File.ReadAllText(p) : null;
        }

        static string Text(Form f, string box) { return Ui.Get<TextBox>(f, box).Text; }

        [Fact]
        public void GetShowsTheFixAndItsSatellites()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "gps/nmea", Nmea);
            InfraredWifiTests.FromMenu("GPS", f =>
            {
                Assert.Equal("1", Dev(dev, "gps/power"));
                Ui.Click(f, "btnGet");
                // Waits until textBoxSpend has text before reading the other boxes.
                Assert.True(Ui.Wait(() => Text(f, "textBoxSpend") != ""));
                // 230324 is ddmmyy, so day 23, month 03 and year 2024; likewise 123519 becomes
                // 12:35:19.
                Assert.Equal("2024-03-23", Text(f, "textBoxDate"));
                Assert.Equal("12:35:19", Text(f, "textBoxTime"));
                // Positions are in ddmm.mmm form: 48 + 7.038/60 = 48.1173, and 11 + 31.000/60 =
                // 11.51667 for the longitude.
                Assert.Equal("48.1173", Text(f, "textBoxLa"));
                Assert.Equal("11.51667", Text(f, "textBoxLo"));
                Assert.Equal("08", Text(f, "textBoxAll"));
                Assert.Equal("08", Text(f, "textBoxsatellite"));
                Assert.Equal("1", Text(f, "textBoxSpend"));
                // Each GSV group is number, elevation, azimuth and signal, so satellite 01 shows
                // 46 and satellite 14 shows 45.
                Assert.StartsWith("Satellite No.: 01  Signal: 46\r\n", Text(f, "textBox1"));
                Assert.Contains("Satellite No.: 14  Signal: 45", Text(f, "textBox1"));
            });
        }

        [Fact]
        public void StopEndsReadingAndTheCrossPowersOff()
        {
            string dev = Ui.Device();
            using (var f = new GpsDemo_3G_AGPS())
            {
                f.Show();
                Ui.Click(f, "btnGet");
                Assert.Equal("open", Dev(dev, "gps/serial"));
                Ui.Click(f, "btnStop");
                Assert.Equal("closed", Dev(dev, "gps/serial"));
                Assert.True(Ui.Get<Button>(f, "btnGet").Enabled);
                Assert.False(Ui.Get<Timer>(f, "timerShowData").Enabled);
                // button1 writes the GPS power as 0 and hides the form.
                Ui.Click(f, "button1");
                Assert.Equal("0", Dev(dev, "gps/power"));
                Assert.False(f.Visible);
            }
        }
        [Fact]
        public void EnablingAgpsRegistersAsksTheServerAndPassesItsReplyToTheGps()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "gps/nmea", Nmea);
            Registry.SetValue(@"HKEY_CURRENT_USER\Comm\RasBook\GPRS", "Entry", new byte[] { 1 });
            Registry.SetValue(@"HKEY_CURRENT_USER\Comm\RasBook\GPRS", "DevCfg", new byte[] { 1 });
            // the modem's cell: LAC 24B0 (9392), cell id 0CC7C1A (13401114)
            Ui.Put(dev, "modem/sim", "READY");
            Ui.Put(dev, "modem/creg", "1");
            Ui.Put(dev, "modem/cell", "24B0,0CC7C1A");
            using (var s = new Servers())
            using (var f = new GpsDemo_3G_AGPS("GPRS"))
            {
                // The lookup key uses the LAC and cell id in decimal, as given above. A match
                // therefore needs the modem's hex values converted.
                Ui.Put(s.Data, "cells.txt", "460,1,9392,13401114=22.54,114.06\n");
                GPS_AGPS.GMM.Url = s.Url("/glm/mmap.ashx");
                // The private port field is set by reflection so that AGPS data is requested from
                // the Servers object.
                typeof(GpsDemo_3G_AGPS).GetField("port", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, s.AgpsPort);
                f.Show();
                Ui.Answer = DialogResult.Yes;
                Ui.Get<RadioButton>(f, "radioButton1").Checked = true;
                // Ticking radioButton1 starts the AGPS work, and the Yes answer confirms its
                // prompt. Up to 30000 is allowed for btnStop to become enabled.
                Assert.True(Ui.Wait(() => Ui.Get<Button>(f, "btnStop").Enabled, 30000));
                Assert.Equal("", Ui.Get<Label>(f, "label1").Text);
                // The stored request carries the position looked up for the modem's cell.
                Assert.Contains("lat=22.54;lon=114.06;", (string)s.Stored("agps").Rows[0]["request"]);
                byte[] sent = File.ReadAllBytes(Path.Combine(dev, "gps/sent"));
                // What reached the GPS includes the server reply's ubx content type.
                Assert.Contains("Content-Type: application/ubx", System.Text.Encoding.ASCII.GetString(sent));
            }
        }
    }
}
