/*
 * Tests the ISO15693 screen with a tag UID prepared as a device file. Screen shows the form and
 * waits for its load timer to stop. Each test then reads, repeats, saves or opens a dialog, and
 * checks the log box, the counters, the messages and the device files. Ui.OnDialog must be set
 * before the click that opens a dialog, since the action runs on that dialog.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WincePda.Chinese.ISO15693;
using Xunit;

namespace Tests
{
    public class Iso15693Tests
    {
        /// <summary>The HF_15693 module's screen, shown with its reader started, and a tag in the field.</summary>
        static FmIOS15693TestCard Screen(out string dev)
        {
            dev = Ui.Device();
            Ui.Put(dev, "15693/uid", "E004010012345678");
            var f = new FmIOS15693TestCard();
            f.Show();
            Ui.Wait(() => !Ui.Get<Timer>(f, "timer_Load").Enabled);
            return f;
        }

        static void Key(Form f, int key)
        {
            // Invokes the protected OnKeyDown through reflection, so the form's KeyDown handlers
            // see the raw key code; 13 is Enter.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs((Keys)key) });
        }

        static string Log(Form f) { return Ui.Get<TextBox>(f, "textBoxRes").Text; }

        [Fact]
        public void ReadsUidByPictureEnterOrScanKeyAndKeepsTheLogOnFailure()
        {
            string dev;
            using (var f = Screen(out dev))
            {
                Ui.Click(f, "pictureBox1");
                Key(f, 13);
                // With the uid file gone, the third read, by key code 238, fails but is still
                // counted: 3 tries and 2 successes.
                File.Delete(Path.Combine(dev, "15693/uid"));
                Key(f, 238);
                // Line breaks are replaced with | so the log, newest first, can be compared as one
                // string.
                Assert.Equal("Scan failed|E004010012345678|E004010012345678|", Log(f).Replace(Environment.NewLine, "|"));
                Assert.Equal("3", Ui.Get<Label>(f, "labelSum").Text);
                Assert.Equal("2", Ui.Get<Label>(f, "labelSuccess").Text);
            }
        }

        [Fact]
        public void ContinuousReadRepeatsUntilUnchecked()
        {
            string dev;
            using (var f = Screen(out dev))
            {
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 100;
                Ui.Click(f, "chbMul");
                Assert.True(Ui.Wait(() => int.Parse(Ui.Get<Label>(f, "labelSuccess").Text) >= 3));
                Ui.Click(f, "chbMul");
                string n = Ui.Get<Label>(f, "labelSum").Text;
                // The condition never holds, so Wait runs to its 300 limit; labelSum must not move
                // in that time, which shows the repeat has stopped.
                Ui.Wait(() => false, 300);
                Assert.Equal(n, Ui.Get<Label>(f, "labelSum").Text);
                Assert.Equal(new[] { "Start continuous scanning?" }, Ui.Messages);
            }
        }

        [Fact]
        public void SavesTheLogToTheDataRecordFolder()
        {
            string dev;
            using (var f = Screen(out dev))
            {
                Ui.Click(f, "pictureBox1");
                Ui.Get<MenuItem>(f, "menuSave").PerformClick();
                // The saved path follows the Saved to prefix in the first message, and is read
                // back with forward slashes.
                string path = Ui.Messages[0].Substring("Saved to ".Length);
                Assert.StartsWith(@"\Flash Disk\Data Record\15693\", path);
                Assert.Equal("E004010012345678" + Environment.NewLine, File.ReadAllText(path.Replace('\\', '/')));
            }
        }

        [Fact]
        public void HelpOpens()
        {
            string dev, title = null;
            using (var f = Screen(out dev))
            {
                // The handler records the dialog's title and closes it, so the click returns.
                Ui.OnDialog = d => { title = d.Text; d.Close(); };
                Ui.Click(f, "linkLabel_help");
                Assert.Equal("ISO15693 Help", title);
            }
        }

        [Fact]
        public void ReadWriteScreenWritesAndReadsBlocks()
        {
            string dev, read = null, result = null;
            using (var f = Screen(out dev))
            {
                // Block 3 is prepared before the dialog opens, and the last read starts from it.
                Ui.Put(dev, "15693/block3", "01020304");
                // A read before any scan is refused. After btn_scan finds the tag, the 16 hex
                // digits written from block 4 fill blocks 4 and 5 at 8 digits each. Reading 3
                // blocks from block 3 then gives 01020304, AABBCCDD and 11223344 joined.
                Ui.OnDialog = d =>
                {
                    Ui.Click(d, "btnRead");
                    result = Ui.Get<TextBox>(d, "txtResult").Text;
                    Ui.Click(d, "btn_scan");
                    result += "|" + Ui.Get<TextBox>(d, "txtResult").Text;
                    Ui.Get<NumericUpDown>(d, "numStart").Value = 4;
                    Ui.Get<TextBox>(d, "txtData").Text = "AABBCCDD11223344";
                    Ui.Click(d, "btnWrite");
                    result += "|" + Ui.Get<TextBox>(d, "txtResult").Text;
                    Ui.Get<NumericUpDown>(d, "numStart").Value = 3;
                    Ui.Get<NumericUpDown>(d, "numLeng").Value = 3;
                    Ui.Click(d, "btnRead");
                    read = Ui.Get<TextBox>(d, "txtData").Text;
                    d.Close();
                };
                Ui.Get<MenuItem>(f, "menuReadWrite").PerformClick();
                Assert.Equal("Scan a tag first|Tag found, UID=E004010012345678|Write succeeded", result);
                Assert.Equal("01020304AABBCCDD11223344", read);
                Assert.Equal("11223344", File.ReadAllText(Path.Combine(dev, "15693/block5")));
            }
        }
    }
}
