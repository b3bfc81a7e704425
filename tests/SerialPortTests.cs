/*
 * Clicks power buttons of the TurnOn form and checks the device's power files and the result
 * label. Each button maps to one line file: +5V on writes 1 to interface7, VTAT off writes 0 to
 * interface8, btn3On writes 1 to serial8 and buttonOff writes 0 to serial0.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class SerialPortTests
    {
        [Fact]
        public void ButtonsSwitchPowerLinesAndLabelShowsResult()
        {
            string dev = Ui.Device();
            using (var f = new SerialPort.TurnOn())
            {
                f.Show();
                Ui.Click(f, "btn5On_New");
                Assert.Equal("+5V on", Ui.Get<Label>(f, "label4").Text);
                Assert.Equal("1", File.ReadAllText(Path.Combine(dev, "power/interface7")));
                Ui.Click(f, "VTAToff");
                Assert.Equal("+VTAT off", Ui.Get<Label>(f, "label4").Text);
                Assert.Equal("0", File.ReadAllText(Path.Combine(dev, "power/interface8")));
                Ui.Click(f, "btn3On");
                Assert.Equal("1", File.ReadAllText(Path.Combine(dev, "power/serial8")));
                Ui.Click(f, "buttonOff");
                Assert.Equal("0", File.ReadAllText(Path.Combine(dev, "power/serial0")));
            }
        }
    }
}
