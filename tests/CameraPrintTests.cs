/*
 * Drives the camera and printer screens through their real forms and checks what reaches a
 * per-test device folder: the camera's command log, the bytes sent to the printer as hex, and the
 * files left behind. Each test gets a fresh folder from Ui.Device, acts through named controls,
 * then polls with Ui.Wait until the expected output appears. FromIcon reaches a screen through the
 * app centre's list, while the other tests construct the form directly. Print tests run inside
 * WithSettings because the print screen writes its parameters back to the shipped
 * PrintParameters.xml.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CE_APP;
using Microsoft.Win32;
using PDA_Common;
using Print;
using WincePda.Chinese.Camera;
using Xunit;

namespace Tests
{
    public class CameraPrintTests
    {
        /// <summary>
        /// The print screen's parameter file sits beside the PrintForm assembly; WithSettings
        /// snapshots and restores this path.
        /// </summary>
        static readonly string Settings = Path.Combine(Path.GetDirectoryName(typeof(PrintForm).Assembly.Location), "PrintParameters.xml");

        /// <summary>Opens a module's screen from the app centre's icon and runs the check on it.</summary>
        static void FromIcon(string key, Action<Form> check)
        {
            // A config for "chinese" is created holding one node for the key, and the list FmMenu
            // builds must then carry exactly one item tagged with that key; the finally block
            // deletes the file so later tests start without it.
            clsXMl.CreateXmlConfigFile("chinese");
            clsXMl.AddXmlNode(key, key, 0);
            try
            {
                using (var menu = new FmMenu())
                {
                    menu.Show();
                    ListView list = Ui.Get<ListView>(menu, "listView1");
                    // Single throws unless exactly one item has the key as its Tag, so a missing
                    // or duplicated entry fails the test here.
                    list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == key).Selected = true;
                    // The handler gets the screen the activation opens, runs the check on it, then
                    // closes it; it is set before the activation so that screen is caught.
                    Ui.OnDialog = d => { check(d); d.Close(); };
                    // OnItemActivate is protected, so reflection raises the activation that a tap
                    // on the selected item would.
                    typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                }
            }
            finally { File.Delete(clsXMl.fileName); }
        }

        /// <summary>
        /// Returns an empty string until the camera writes its log, so the Contains and EndsWith
        /// polls stay false instead of throwing.
        /// </summary>
        static string Log(string dev) { string f = Path.Combine(dev, "camera/log"); return File.Exists(f) ? File.ReadAllText(f) : ""; }

        /// <summary>
        /// The printed bytes as uppercase hex with BitConverter's dashes removed, e.g. bytes 1B 64
        /// 07 become "1B6407"; empty when nothing has been printed yet.
        /// </summary>
        static string Printed(string dev)
        {
            string f = Path.Combine(dev, "printer/printed");
            return File.Exists(f) ? BitConverter.ToString(File.ReadAllBytes(f)).Replace("-", "") : "";
        }

        /// <summary>
        /// Expected bytes in the same form: Hex("ABC", "ASCII") gives "414243". Under ASCII,
        /// characters outside its range encode as '?', which the English print case relies on.
        /// </summary>
        static string Hex(string text, string encoding) { return BitConverter.ToString(Encoding.GetEncoding(encoding).GetBytes(text)).Replace("-", ""); }

        /// <summary>
        /// The shipped contents are restored even when the test throws, because saving and
        /// resetting on the print screen rewrite this file.
        /// </summary>
        static void WithSettings(Action test)
        {
            string shipped = File.ReadAllText(Settings);
            try { test(); } finally { File.WriteAllText(Settings, shipped); }
        }

        [Fact]
        public void IconOpensCameraWhichSwitchesTheDriverOnAndCloseFreesIt()
        {
            string dev = Ui.Device();
            // The camera driver's Flags starts at 4. Once the screen closes, the test expects it
            // at 0, the CAM key at 4, and a log of exactly one init followed by one free.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CameraDriver", "Flags", 4);
            FromIcon("Camera", d => { Assert.IsType<FrmCamera>(d); Assert.True(Ui.Wait(() => Log(dev).Contains("init"))); });
            Assert.Contains("The camera has been switched on", Ui.Messages);
            Assert.Equal(0, Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CameraDriver", "Flags", -1));
            Assert.Equal(4, Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CAM", "Flags", -1));
            Assert.Equal("init\nfree\n", Log(dev));
        }

        [Fact]
        public void PreviewRunsAtEachResolution()
        {
            string dev = Ui.Device();
            string[] items = { "menuItem1", "menuItem2", "menuItem3", "menuItem4" };
            foreach (string item in items)
                using (var f = new FrmCamera())
                {
                    f.Show();
                    // After the previous form's free the log ends in "free\n", so this wait only
                    // passes once the current form has written its own init.
                    Assert.True(Ui.Wait(() => Log(dev).EndsWith("init\n")));
                    Ui.Get<MenuItem>(f, item).PerformClick();
                    Ui.Click(f, "btnPreview");
                    Assert.True(Ui.Get<Control>(f, "btnPhotos").Visible);
                    f.Close();
                }
            // The four menu items must map, in order, to 320x240, 640x480, 1024x768 and 2048x1536
            // preview lines.
            string[] previews = Log(dev).Split('\n').Where(l => l.StartsWith("preview")).ToArray();
            Assert.Equal(new[] { "preview 320x240", "preview 640x480", "preview 1024x768", "preview 2048x1536" }, previews);
        }

        [Fact]
        public void PictureWithFlashAndFocusIsSavedAndOpensInHistory()
        {
            string dev = Ui.Device();
            Ui.Model("UHF115");                                                // a model with flash and focus
            // photo stays null until the file name is known, so the finally block deletes only a
            // file that was made and always returns the model to C5 for later tests.
            string photo = null;
            try
            {
                using (var f = new FrmCamera())
                {
                    f.Show();
                    Assert.True(Ui.Wait(() => Log(dev).Contains("init")));
                    Ui.Click(f, "btnPreview");
                    Ui.Get<MenuItem>(f, "menuLight").PerformClick();
                    Ui.Get<MenuItem>(f, "menuFocus").PerformClick();
                    Ui.Click(f, "btnPhotos");
                    Assert.True(Ui.Wait(() => Ui.Get<Label>(f, "txtpath").Text != ""));
                    photo = @"/Flash Disk/Photos/" + Ui.Get<Label>(f, "txtpath").Text;
                    // A saved picture must begin with the JPEG start-of-image marker FF D8.
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(photo).Take(2));
                    // The log must hold focus, led on, the picture line with the full path, then
                    // led off, in exactly that order.
                    Assert.Contains("focus\nled on\npicture " + photo + "\nled off\n", Log(dev));

                    Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                    Ui.OnDialog = d => BluetoothTests.PickFile(d, Ui.Get<Label>(f, "txtpath").Text);   // in the folder it opens at
                    Ui.Click(f, "btnOpen");
                    // The picture chosen from the history tab is expected to load at 64 by 48.
                    Assert.Equal(new Size(64, 48), Ui.Get<PictureBox>(f, "picPhotos").Image.Size);
                    f.Close();
                }
            }
            finally
            {
                Ui.Model("C5");
                if (photo != null) File.Delete(photo);
            }
        }

        [Fact]
        public void IconOpensPrinterWhichPrintsTextInGb2312OrAscii()
        {
            string dev = Ui.Device();
            // With LCID 2052 the text goes out GB2312-encoded. Each printed text is followed by
            // 1B6407, so waiting for that ending shows the job has finished.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 2052);
            WithSettings(() =>
            {
                FromIcon("Print", d =>
                {
                    Ui.Get<TextBox>(d, "txt_Data").Text = "打印测试";
                    Ui.Click(d, "btnPrint");
                    Assert.True(Ui.Wait(() => Printed(dev).EndsWith(Hex("打印测试", "GB2312") + "1B6407")));
                });
                // By this point FromIcon has closed the screen. The print log must begin with the
                // setup sequence, and the power file must read "0".
                Assert.StartsWith("1D284503000B0331", Printed(dev));
                Assert.Equal("0", File.ReadAllText(Path.Combine(dev, "printer/power")));

                // Under LCID 1033 the Chinese character cannot be sent, so "Print 打" is expected
                // as the ASCII bytes of "Print ?".
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 1033);
                using (var f = new PrintForm())
                {
                    f.Show();
                    Ui.Get<TextBox>(f, "txt_Data").Text = "Print 打";
                    Ui.Click(f, "btnPrint");
                    Assert.True(Ui.Wait(() => Printed(dev).EndsWith(Hex("Print ?", "ASCII") + "1B6407")));
                    f.Close();
                }
            });
        }

        [Fact]
        public void ImagePrintsInBandsOfBlackDots()
        {
            string dev = Ui.Device();
            // A 30 by 30 all-black PNG written into the device folder.
            string img = Path.Combine(dev, "black.png");
            using (var b = new Bitmap(30, 30, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Black);
                b.Save(img, ImageFormat.Png);
            }
            WithSettings(() =>
            {
                using (var f = new PrintForm())
                {
                    f.Show();
                    // Index 1 of cmbType selects image printing; the file dialog is answered with
                    // the image path.
                    Ui.Get<ComboBox>(f, "cmbType").SelectedIndex = 1;
                    Ui.OnDialog = d => BluetoothTests.PickFile(d, img);
                    Ui.Click(f, "btn_Img");
                    Assert.Equal(img, Ui.Get<TextBox>(f, "txt_pathImg").Text);
                    Ui.Click(f, "btnPrint");
                    // Worked example: the 30 rows print as one band of 24 dots and one of 6. Each
                    // band is this header followed by 30 columns of three bytes. All 24 dots black
                    // give FFFFFF; the 6 remaining rows fill the top six bits of the first byte,
                    // giving FC0000. Each band ends in 0D0A, and the job ends in 1B33C80D0A1B3300.
                    string band = "1B2A211E00";
                    Assert.EndsWith(band + string.Concat(Enumerable.Repeat("FFFFFF", 30)) + "0D0A"
                        + band + string.Concat(Enumerable.Repeat("FC0000", 30)) + "0D0A" + "1B33C80D0A1B3300", Printed(dev));
                    f.Close();
                }
            });
        }

        [Fact]
        public void BarcodeOfEachTypeIsPrintedAndItsLengthChecked()
        {
            string dev = Ui.Device();
            WithSettings(() =>
            {
                using (var f = new PrintForm())
                {
                    f.Show();
                    Ui.Get<ComboBox>(f, "cmbType").SelectedIndex = 2;
                    // Switching to barcode mode (index 2) sends these setup bytes at once, before
                    // any print.
                    Assert.EndsWith("1D48021D77021D68601B33C8", Printed(dev));
                    ComboBox type = Ui.Get<ComboBox>(f, "cmb_Barcode");
                    // The loop never types into txtBarcode, so each sample must be the text the
                    // form supplies for that barcode type.
                    string[] samples = { "01234567890", "123456", "987654321012", "1234567", "CODE-39" };
                    for (int i = 0; i < 5; i++)
                    {
                        type.SelectedIndex = i;
                        Ui.Click(f, "btnPrint");
                        // Worked example for i = 0: 1D6B, type byte 41, length 11 as 0B, the
                        // eleven digit bytes, then 0D0A. The later types use type bytes 42 to 45.
                        Assert.EndsWith("1D6B" + (0x41 + i).ToString("X2") + samples[i].Length.ToString("X2") + Hex(samples[i], "ASCII") + "0D0A", Printed(dev));
                    }
                    // "123" is too short for the first type, so the form must show the message and
                    // send nothing; the printed bytes must stay as they were before the click.
                    type.SelectedIndex = 0;
                    Ui.Get<TextBox>(f, "txtBarcode").Text = "123";
                    string before = Printed(dev);
                    Ui.Click(f, "btnPrint");
                    Assert.Equal("UPC-A needs 11 digits", Ui.Messages.Last());
                    Assert.Equal(before, Printed(dev));
                    f.Close();
                }
            });
        }

        [Fact]
        public void SettingsAreSavedRestoredOnNextStartAndReset()
        {
            string dev = Ui.Device();
            WithSettings(() =>
            {
                using (var f = new PrintForm())
                {
                    f.Show();
                    // Each value traces into the saved command: left 5 gives 1B6C05, right 3 gives
                    // 1B5103, row 40 gives 1B3328 (0x28 is 40), gray 6 gives 1B6D06, and bold adds
                    // 1B2108.
                    Ui.Get<NumericUpDown>(f, "nudownLeft").Value = 5;
                    Ui.Get<NumericUpDown>(f, "nudownRight").Value = 3;
                    Ui.Get<NumericUpDown>(f, "nudownRow").Value = 40;
                    Ui.Get<NumericUpDown>(f, "nudownGray").Value = 6;
                    Ui.Click(f, "chk_Bold");
                    Ui.Click(f, "btnSave");
                    Assert.EndsWith("1B6C051B51031B33281B6D061B2108", Printed(dev));
                    f.Close();
                }
                // Removing the print log ensures the sequence checked below is sent by the
                // reopened form as it loads the saved settings, not left over from the save.
                File.Delete(Path.Combine(dev, "printer/printed"));
                using (var f = new PrintForm())
                {
                    f.Show();
                    Assert.Equal(5, Ui.Get<NumericUpDown>(f, "nudownLeft").Value);
                    Assert.Equal(40, Ui.Get<NumericUpDown>(f, "nudownRow").Value);
                    Assert.True(Ui.Get<CheckBox>(f, "chk_Bold").Checked);
                    Assert.EndsWith("1B6C051B51031B33281B6D061B2108", Printed(dev));
                    Ui.Click(f, "btn_Reset");
                    // Reset sends the defaults, with row spacing 33 appearing as 0x21, and writes
                    // them to the file, as the XML checks below show.
                    Assert.EndsWith("1B401B6C001B51001B33211B6D04", Printed(dev));
                    f.Close();
                }
                string saved = File.ReadAllText(Settings);
                Assert.Contains("<LeftMargins>0</LeftMargins>", saved);
                Assert.Contains("<RowSpacing>33</RowSpacing>", saved);
                Assert.Contains("<CharParameters>0</CharParameters>", saved);
            });
        }

        [Fact]
        public void PaperOutShowsAndPausesPrintingAndStopDropsIt()
        {
            string dev = Ui.Device();
            // The status file reads "paper out" before the form opens.
            Ui.Put(dev, "printer/status", "paper out");
            WithSettings(() =>
            {
                using (var f = new PrintForm())
                {
                    f.Show();
                    Label status = Ui.Get<Label>(f, "lblStatus");
                    Assert.True(Ui.Wait(() => status.Text.StartsWith("Out of paper")));
                    Ui.Get<TextBox>(f, "txt_Data").Text = "ABC";
                    Ui.Click(f, "btnPrint");
                    // A predicate that never comes true turns Wait into a fixed 500 ms pause,
                    // during which the job must not print.
                    Ui.Wait(() => false, 500);
                    Assert.DoesNotContain("414243", Printed(dev));
                    // Stop must re-enable Print and drop the job. After the paper returns and the
                    // status reads Normal, another pause must still show no 414243; only a new
                    // print sends ABC followed by 1B6407.
                    Ui.Click(f, "btn_Stop");
                    Assert.True(Ui.Get<Button>(f, "btnPrint").Enabled);
                    Ui.Put(dev, "printer/status", "");
                    Assert.True(Ui.Wait(() => status.Text == "Normal"));
                    Ui.Wait(() => false, 300);
                    Assert.DoesNotContain("414243", Printed(dev));
                    Ui.Click(f, "btnPrint");
                    Assert.True(Ui.Wait(() => Printed(dev).EndsWith("4142431B6407")));
                    f.Close();
                }
            });
        }
    }
}
