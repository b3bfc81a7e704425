/*
 * Tests the torch screen FormLight and the UHF read/write screen fmRWData against device files.
 * The torch tests check what the check boxes and sleep radio buttons write to the light files, and
 * the failure messages shown when a fault file is present. For the UHF tests, Tag prepares the
 * four memory banks. The tests then read the EPC, read and write words with a password, and check
 * the refusals for bad entries.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Light;
using UHFReader;
using Xunit;

namespace Tests
{
    public class LightUhfTests
    {
        static string Read(string dev, string file) { return File.ReadAllText(Path.Combine(dev, file)); }

        static void Key(Form f, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(k) });
        }

        [Fact]
        public void TorchOnOffAndSleepModes()
        {
            string dev = Ui.Device();
            using (var f = new FormLight())
            {
                f.Show();
                Ui.Click(f, "chbOpen");
                // chbOpen writes 1 to the light file; the two sleep choices write on and off to
                // light.sleep.
                Assert.Equal("1", Read(dev, "light"));
                Ui.Get<RadioButton>(f, "rdoSuspendNotClose").Checked = true;
                Assert.Equal("on", Read(dev, "light.sleep"));
                Ui.Get<RadioButton>(f, "rdoSuspendClose").Checked = true;
                Assert.Equal("off", Read(dev, "light.sleep"));
                Ui.Click(f, "chkClose");
                // chkClose turns the torch off and clears chbOpen as well.
                Assert.Equal("0", Read(dev, "light"));
                Assert.False(Ui.Get<CheckBox>(f, "chbOpen").Checked);
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void TorchFailureShowsMessage()
        {
            string dev = Ui.Device();
            // With light.fault present, both the switch and the sleep choice fail, and the failed
            // radio button is left unchecked.
            Ui.Put(dev, "light.fault", "");
            using (var f = new FormLight())
            {
                f.Show();
                Ui.Click(f, "chbOpen");
                Ui.Get<RadioButton>(f, "rdoSuspendClose").Checked = true;
                Assert.Equal(new[] { "Operation failed", "Operation failed" }, Ui.Messages);
                Assert.False(Ui.Get<RadioButton>(f, "rdoSuspendClose").Checked);
            }
        }

        static string Tag()
        {
            string dev = Ui.Device();
            // Banks are space-separated words of four hex digits; RESERVED ends in 1234 5678, the
            // password typed in the read and write tests.
            Ui.Put(dev, "uhf/RESERVED", "0000 0000 1234 5678");
            // The screen shows the EPC without its first two words, ABCD and 3000.
            Ui.Put(dev, "uhf/EPC", "ABCD 3000 E20034120123456789ABCDEF");
            Ui.Put(dev, "uhf/TID", "E200 3412 0001 0002");
            Ui.Put(dev, "uhf/USER", "0000 0000 0000 0000");
            return dev;
        }

        [Fact]
        public void ReadEpcByButtonEnterAndScanKey()
        {
            string dev = Tag();
            using (var f = new fmRWData())
            {
                f.Show();
                Ui.Click(f, "btnReadEpc");
                Assert.Equal("E20034120123456789ABCDEF", Ui.Get<TextBox>(f, "txtReadData").Text);
                // A successful read leaves uhf.state at stopped.
                Assert.Equal("stopped", Read(dev, "uhf.state"));
                Ui.Get<TextBox>(f, "txtReadData").Text = "";
                // Enter and key code 238 each read the EPC again; the box is cleared first so that
                // each read can be seen.
                Key(f, Keys.Enter);
                Assert.Equal("E20034120123456789ABCDEF", Ui.Get<TextBox>(f, "txtReadData").Text);
                Ui.Get<TextBox>(f, "txtReadData").Text = "";
                Key(f, (Keys)238);
                Assert.Equal("E20034120123456789ABCDEF", Ui.Get<TextBox>(f, "txtReadData").Text);
                Assert.Equal("EPC read", Ui.Get<Control>(f, "labwritemsg").Text);
            }
        }

        [Fact]
        public void AllZeroEpcIsAFailureAndStopsInventory()
        {
            string dev = Tag();
            // An EPC of all zeros reads as a failure and leaves the box empty.
            Ui.Put(dev, "uhf/EPC", "ABCD 3000 000000000000000000000000");
            using (var f = new fmRWData())
            {
                f.Show();
                Ui.Click(f, "btnReadEpc");
                Assert.Equal("", Ui.Get<TextBox>(f, "txtReadData").Text);
                Assert.Equal("Reading the EPC failed", Ui.Get<Control>(f, "labwritemsg").Text);
                Assert.Equal("stopped", Read(dev, "uhf.state"));
            }
        }

        [Fact]
        public void ReadBankWithPassword()
        {
            Tag();
            using (var f = new fmRWData())
            {
                f.Show();
                // Index 2 reads the TID bank: 2 words from word 1 of E200 3412 0001 0002 give
                // 34120001.
                Ui.Get<ComboBox>(f, "cbBankMemory").SelectedIndex = 2;
                Ui.Get<TextBox>(f, "txtAddr").Text = "1";
                Ui.Get<TextBox>(f, "txtLength").Text = "2";
                Ui.Get<TextBox>(f, "txtpwd").Text = "12345678";
                Ui.Click(f, "btReadData");
                Assert.Equal("34120001", Ui.Get<TextBox>(f, "txtWriteData").Text);
                Assert.Equal("Data read", Ui.Get<Control>(f, "labwritemsg").Text);

                Ui.Get<TextBox>(f, "txtpwd").Text = "00000000";
                // A password other than the one in RESERVED gives an empty result and an error
                // code.
                Ui.Click(f, "btReadData");
                Assert.Equal("", Ui.Get<TextBox>(f, "txtWriteData").Text);
                Assert.Equal("Error 0x16", Ui.Get<Control>(f, "labwritemsg").Text);

                // an address that is no number, kept by closing the settings with Enter, is told
                Ui.Get<TextBox>(f, "txtAddr").Text = "x";
                Ui.Click(f, "btReadData");
                Assert.Contains("FormatException", Assert.Single(Ui.Messages));
            }
        }

        [Fact]
        public void WriteWordsToBank()
        {
            string dev = Tag();
            using (var f = new fmRWData())
            {
                f.Show();
                // Index 3 writes to USER: 11223344 replaces words 1 and 2, and the file comes back
                // without spaces.
                Ui.Get<ComboBox>(f, "cbBankMemory").SelectedIndex = 3;
                Ui.Get<TextBox>(f, "txtAddr").Text = "1";
                Ui.Get<TextBox>(f, "txtLength").Text = "2";
                Ui.Get<TextBox>(f, "txtpwd").Text = "12345678";
                Ui.Get<TextBox>(f, "txtWriteData").Text = "11223344";
                Ui.Click(f, "btWriteData");
                Assert.Equal("Written: 11223344", Ui.Get<Control>(f, "labwritemsg").Text);
                Assert.Equal("0000112233440000", Read(dev, "uhf/USER"));
            }
        }

        [Fact]
        public void WrongLengthNonHexAndShortPasswordRefused()
        {
            string dev = Tag();
            using (var f = new fmRWData())
            {
                f.Show();
                TextBox data = Ui.Get<TextBox>(f, "txtWriteData");
                Control msg = Ui.Get<Control>(f, "labwritemsg");
                // A length of 2 words needs 8 hex characters, so 1122 is refused before the hex
                // check; neither refusal writes USER, which keeps its spaced form.
                Ui.Get<TextBox>(f, "txtLength").Text = "2";
                data.Text = "1122";
                Ui.Click(f, "btWriteData");
                Assert.Equal("Please enter 8 hex characters", msg.Text);
                data.Text = "11XY3344";
                Ui.Click(f, "btWriteData");
                Assert.Equal("Please enter hex characters", msg.Text);
                Assert.Equal("0000 0000 0000 0000", Read(dev, "uhf/USER"));

                // btnSetting shows plSetting; btnHide checks the password and keeps the panel open
                // when it is refused, first for length and then for a non-hex digit.
                Ui.Click(f, "btnSetting");
                Ui.Get<TextBox>(f, "txtpwd").Text = "1234";
                Ui.Click(f, "btnHide");
                Assert.Equal(new[] { "The password must be 8 hex digits" }, Ui.Messages);
                Assert.True(Ui.Get<Panel>(f, "plSetting").Visible);
                Ui.Get<TextBox>(f, "txtpwd").Text = "1234567Z";
                Ui.Click(f, "btnHide");
                Assert.Equal(new[] { "The password must be 8 hex digits", "The password is not valid" }, Ui.Messages);
                Assert.True(Ui.Get<Panel>(f, "plSetting").Visible);
            }
        }
    }
}
