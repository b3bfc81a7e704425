using System.IO;
using System.Windows.Forms;
using WincePda.Chinese.GPS;
using Xunit;

namespace Tests
{
    public class GpsTests
    {
        const string Nmea =
            "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230324,003.1,W*6A\r\n" +
            "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r\n" +
            "$GPGSV,2,1,08,01,40,083,46,02,17,308,41,12,07,344,39,14,22,228,45*75\r\n";

        static string Dev(string dev, string file)
        {
            string p = Path.Combine(dev, file);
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
                Assert.True(Ui.Wait(() => Text(f, "textBoxSpend") != ""));
                Assert.Equal("2024-03-23", Text(f, "textBoxDate"));
                Assert.Equal("12:35:19", Text(f, "textBoxTime"));
                Assert.Equal("48.1173", Text(f, "textBoxLa"));
                Assert.Equal("11.51667", Text(f, "textBoxLo"));
                Assert.Equal("08", Text(f, "textBoxAll"));
                Assert.Equal("08", Text(f, "textBoxsatellite"));
                Assert.Equal("1", Text(f, "textBoxSpend"));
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
                Ui.Click(f, "button1");
                Assert.Equal("0", Dev(dev, "gps/power"));
                Assert.False(f.Visible);
            }
        }
    }
}
