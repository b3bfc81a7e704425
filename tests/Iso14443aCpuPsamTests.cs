/*
 * Drives the ISO14443A CPU and PSAM screen through its buttons, using device files that Card
 * prepares with the reply each command should get. Each test resets the card, adds commands
 * through FrmAdd and sends them, then checks the reply text and any messages shown. A reset has to
 * come before a send, and SendWithoutResetOrWithNoCardIsRefused checks the refusal when it does
 * not.
 */
using System.IO;
using System.Windows.Forms;
using ISO14443A_CPU_PSAM;
using Xunit;

namespace Tests
{
    public class Iso14443aCpuPsamTests
    {
        static string Card()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "14443a/request", "0400");
            Ui.Put(dev, "14443a/ats", "0578");
            // The file is named by the exact command hex that Add later enters, so sending that
            // list item returns A1B2C3D4 followed by 9000.
            Ui.Put(dev, "14443a/0084000004", "A1B2C3D4 9000");
            Ui.Put(dev, "psam1/atr", "3B6A");
            Ui.Put(dev, "psam1/00A40000023F00", "6F00 9000");
            return dev;
        }

        static void Add(FrmMain f, string command)
        {
            // The handler fills in and confirms the dialog that btnAdd opens, so it has to be set
            // before the click.
            Ui.OnDialog = d => { Ui.Get<TextBox>(d, "txtInput").Text = command; Ui.Click(d, "btnOK"); };
            Ui.Click(f, "btnAdd");
        }

        [Fact]
        public void ResetThenSendToCpuCardAndPsam()
        {
            string dev = Card();
            using (var f = new FrmMain())
            {
                f.Show();
                Ui.Get<ComboBox>(f, "cbxPower").SelectedIndex = 1;
                Ui.Click(f, "btnReset");
                // The expected text holds the request bytes, then the ATS bytes, then the PSAM ATR
                // bytes, each followed by a dash.
                Assert.Equal("PSAMCPU04-00-05-78-3B-6A-", Ui.Get<TextBox>(f, "txtReturn").Text);
                Assert.Equal("1", File.ReadAllText(Path.Combine(dev, "psam1/power")));

                Add(f, "0084000004");
                Add(f, "00A40000023F00");
                ListBox cmds = Ui.Get<ListBox>(f, "lsbCmd");
                Assert.Equal(2, cmds.Items.Count);
                cmds.SelectedIndex = 0;
                Ui.Click(f, "btnSend");
                // The file reply A1B2C3D4 9000 comes back as single spaced bytes with a trailing
                // space.
                Assert.Equal("A1 B2 C3 D4 90 00 ", Ui.Get<TextBox>(f, "txtReturn").Text);

                // With rbnPSAM checked, the same Send is answered from the PSAM's file, 6F00 9000.
                Ui.Get<RadioButton>(f, "rbnPSAM").Checked = true;
                cmds.SelectedIndex = 1;
                Ui.Click(f, "btnSend");
                Assert.Equal("6F 00 90 00 ", Ui.Get<TextBox>(f, "txtReturn").Text);
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void AddRefusesEmptyOrOddEntry()
        {
            Ui.Device();
            using (var d = new FrmAdd(true))
            {
                d.Show();
                Ui.Click(d, "btnOK");
                Ui.Get<TextBox>(d, "txtInput").Text = "ABC";
                Ui.Click(d, "btnOK");
                // The empty entry is refused first, then ABC with its odd digit count; command
                // stays empty after both.
                Assert.Equal(new[] { "Please input the command!", "error input!\r\n(the instructions must be hex string)" }, Ui.Messages);
                Assert.Equal("", d.command);
            }
        }

        [Fact]
        public void SendWithoutResetOrWithNoCardIsRefused()
        {
            Ui.Device();
            using (var f = new FrmMain())
            {
                f.Show();
                Ui.Click(f, "btnReset");
                Ui.Click(f, "btnSend");
                // With no card files both resets fail, and Send then asks for a reset.
                Assert.Equal(new[] { "CPU card reset failed!", "PSAM card reset failure!", "Please reset first!" }, Ui.Messages);
            }
        }
    }
}
