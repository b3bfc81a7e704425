/*
 * Drives the ping form on a simulated device: a counted run against loopback and its summary, a
 * GPRS-mode run stopped early, refusal of bad counts, and the F9 access-point display. Runs go on
 * in the background, so the tests poll with Ui.Wait until the ping button is enabled again or
 * enough reply lines have appeared.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class PingTestTests
    {
        static string Data(Form f) { return Ui.Get<TextBox>(f, "txtData").Text; }

        [Fact]
        public void PingsTheCountAndSummarises()
        {
            Ui.Device();
            using (var f = new PingTest.PingForm())
            {
                f.Show();
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(f, "txtIP").Text);
                Ui.Get<TextBox>(f, "txtTotal").Text = "3";
                Ui.Click(f, "btnPing");
                // The button is disabled while pinging, and its re-enabling marks the end of the
                // run, with up to 10 seconds allowed.
                Assert.True(Ui.Wait(() => Ui.Get<Button>(f, "btnPing").Enabled, 10000));
                // The summary comes first: 3 requests with no loss give Success 3 and Loss 0%,
                // then a dashed line, then one reply line per request.
                Assert.Matches(@"^Total:3\r\nSuccess:3\r\nFailed:0\r\nLoss:0%\r\nMaximum:\d+\r\nMinimum:\d+\r\nAverage:\d+\r\n-+\r\n", Data(f));
                Assert.Equal(3, Regex.Matches(Data(f), @" Bytes:64 Time:\d+ TTL:\d+\r\n").Count);
            }
        }

        [Fact]
        public void StopEndsTheExternalRunWithItsSummary()
        {
            Ui.Device();
            using (var f = new PingTest.PingForm())
            {
                f.Show();
                // GPRS mode keeps the loopback address and a count of 200, so Stop comes long
                // before the count is reached.
                Ui.Click(f, "radioGPRS");
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(f, "txtIP").Text);
                Assert.Equal("200", Ui.Get<TextBox>(f, "txtTotal").Text);
                Ui.Click(f, "btnPing");
                Assert.True(Ui.Wait(() => Regex.Matches(Data(f), "Bytes:").Count >= 2, 10000));
                Ui.Click(f, "btnStop");
                // The back-reference \1 requires Success to equal Total, and Total must be below
                // 200 to show that the run ended early.
                Match m = Regex.Match(Data(f), @"^Total:(\d+)\r\nSuccess:\1\r\nFailed:0\r\n");
                Assert.True(m.Success && int.Parse(m.Groups[1].Value) < 200, Data(f));
                Assert.True(Ui.Get<Button>(f, "btnPing").Enabled);
            }
        }

        [Fact]
        public void CountThatIsNoNumberIsRefused()
        {
            Ui.Device();
            using (var f = new PingTest.PingForm())
            {
                f.Show();
                // Zero and an eleven-digit number are both refused with the same message and leave
                // the output empty.
                Ui.Get<TextBox>(f, "txtTotal").Text = "0";
                Ui.Click(f, "btnPing");
                Assert.Equal(new[] { "Frequency must be number" }, Ui.Messages);
                Assert.Equal("", Data(f));
                Ui.Get<TextBox>(f, "txtTotal").Text = "99999999999";
                Ui.Click(f, "btnPing");
                Assert.Equal(new[] { "Frequency must be number", "Frequency must be number" }, Ui.Messages);
                Assert.Equal("", Data(f));
            }
        }

        [Fact]
        public void F9ShowsTheAccessPointAndItsSignal()
        {
            string dev = Ui.Device();
            // The preferred network is LabAP, listed nearby at -56 after another network at -80;
            // F9 must show LabAP and its own signal.
            Ui.Put(dev, "wifi/preferred", "LabAP\n");
            Ui.Put(dev, "wifi/nearby", "Other,-80\nLabAP,-56\n");
            using (var f = new PingTest.PingForm())
            {
                f.Show();
                // OnKeyDown is protected, so it is called by reflection to deliver F9 to the form.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(Keys.F9) });
                Assert.True(Ui.Get<TextBox>(f, "txtAP").Visible);
                Assert.Equal("LabAP", Ui.Get<TextBox>(f, "txtAP").Text);
                Assert.Equal("(-56dB)", Ui.Get<TextBox>(f, "txtAPvalue").Text);
            }
        }
    }
}
