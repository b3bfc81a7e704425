/*
 * Tests the two-dimensional barcode program both through its own entry point, using Prog.Run, and
 * through the app-centre menu, whose activated icon opens a module screen that Prog.Dialog works.
 * Each test first stores a fresh device folder in the static dev field, and Queue writes hex-coded
 * reads under that folder, so Ui.Device must run before Queue. Results are checked on the screen's
 * labels and text boxes, in Ui.Messages, and in files the program leaves in the device folder,
 * such as barcode2d.types, barcode2d.state and the sounds log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CE_APP;
using WincePda;
using WincePda.Chinese;
using WincePda.Chinese.barcode_2D_soft;
using Xunit;

namespace Tests
{
    public class Barcode2DTests
    {
        /// <summary>
        /// Folder of the assembly that holds CodeTypeForm; CodeTypes names the code-type list under
        /// its File subfolder.
        /// </summary>
        static readonly string Out = Path.GetDirectoryName(typeof(CodeTypeForm).Assembly.Location);
        static readonly string CodeTypes = Path.Combine(Out, "File/2D_S_CodeType.txt");
        /// <summary>
        /// Static and set again by each test, so Queue and the file checks refer to the device of
        /// whichever test set it last.
        /// </summary>
        static string dev;

        /// <summary>Starts Barcode_2D (a new process: the code-type path from the program folder).</summary>
        static void Run(Action<Barcode2D_softDemo> work)
        {
            // Pointed at the output folder before Main runs, so the program finds its code-type
            // file there.
            WincePda.Chinese.Barcode2D.CommonClass.Path = Out;
            Prog.Run("Barcode_2D", work);
        }

        /// <summary>
        /// Each argument is one read given as hex bytes; the reads are written one per line with a
        /// trailing newline.
        /// </summary>
        static void Queue(params string[] hex) { Ui.Put(dev, "barcode2d", string.Join("\n", hex) + "\n"); }

        static string Text(Form f, string name) { return Ui.Get<Control>(f, name).Text; }

        /// <summary>The app centre with one module saved, its icon activated; works the screen it opens.</summary>
        static void FromAppCentre(string key, Action<Form> work)
        {
            dev = Ui.Device();
            // A fresh config holding this one module; Single below fails unless exactly one menu
            // item carries the tag.
            clsXMl.CreateXmlConfigFile("chinese");
            clsXMl.AddXmlNode(key, key, 2);
            using (var menu = new FmMenu())
            {
                menu.Show();
                ListView list = Ui.Get<ListView>(menu, "listView1");
                list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == key).Selected = true;
                // The activated icon opens the module's screen, and work runs on that screen's own
                // message loop before the screen is closed.
                Ui.OnDialog = Prog.Dialog(work);
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            }
            // The config file is deleted once the menu is disposed; Rethrow then raises any
            // failure from work.
            File.Delete(clsXMl.fileName);
            Prog.Rethrow();
        }

        [Fact]
        public void SecondStartShowsRunningAndEnds()
        {
            dev = Ui.Device();
            Run(f =>
            {
                // Calls Main a second time while the first instance's screen is still open.
                Assembly.Load("Barcode_2D").EntryPoint.Invoke(null, null);
                // a first start on a fresh device may first say that the scanner was enabled
                Assert.Equal("Programs are running!", Ui.Messages[Ui.Messages.Count - 1]);
            });
        }

        [Fact]
        public void ScanInEachEncodingCountsTotalAndSuccess()
        {
            dev = Ui.Device();
            // Four reads, one for each entry of the comboBox1 format list, chosen by index 0 to 3
            // in the loop.
            Queue("E4B8ADE69687", "E980", "D6D0CEC4", "2D4E8765");
            Run(f =>
            {
                var format = Ui.Get<ComboBox>(f, "comboBox1");
                string[] read = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    format.SelectedIndex = i;
                    Ui.Click(f, "btnScan");
                    read[i] = Text(f, "txt_barcode");
                }
                Assert.Equal(new[] { "中文", "é€", "中文", "中文" }, read);
                // A fifth scan with the queue empty shows nothing and counts toward the total but
                // not as a success, giving 5 and 4.
                Ui.Click(f, "btnScan");
                Assert.Equal("", Text(f, "txt_barcode"));
                Assert.Equal("5", Text(f, "labelSum"));
                Assert.Equal("4", Text(f, "labelSuccess"));
                Assert.Equal(4, File.ReadAllLines(Path.Combine(dev, "sounds")).Count(l => l == @"\windows\Barcodebeep.wav"));   // a beep a good scan
            });
        }

        [Fact]
        public void ContinuousScanStopsWithItsTotals()
        {
            dev = Ui.Device();
            Queue("41", "42");
            Run(f =>
            {
                Ui.Click(f, "chkScan");
                // Two queued reads plus one read past them make 3 in total, 2 of them good, as the
                // stop message confirms.
                Assert.True(Ui.Wait(() => Text(f, "labelSum") == "3", 8000));
                Ui.Click(f, "chkScan");
                Assert.False(Ui.Get<Timer>(f, "timerScan").Enabled);
                Assert.Contains("Continuous scanning stopped.\nTotal scans:3\nSuccessful scans:2", Ui.Messages);
            });
        }

        [Fact]
        public void CodeTypesSwitchedSavedAndReadOnTheNextStart()
        {
            // Deleting the list makes the first start write it anew with 16 lines.
            File.Delete(CodeTypes);
            dev = Ui.Device();
            Run(f =>
            {
                Assert.Equal(16, File.ReadAllLines(CodeTypes).Length);
                // Unticking Code 93 and pressing OK writes 9=0 into the device's barcode2d.types.
                Ui.OnDialog = d => { Ui.Click(d, "chk_Code93"); Ui.Click(d, "btnOK"); };
                Ui.Click(f, "btnCodeType");
                Assert.Contains("9=0", File.ReadAllLines(Path.Combine(dev, "barcode2d.types")));
                // A read tagged with type 9 is then not counted as a success.
                Queue("9:313233");
                Ui.Click(f, "btnScan");
                Assert.Equal("0", Text(f, "labelSuccess"));
            });
            // The program's list has lost its Code 93 line, and a second start on a new device
            // takes its settings from that list: the box is unticked and the device gets 15 types.
            Assert.DoesNotContain(File.ReadAllLines(CodeTypes), l => l.StartsWith("Code 93,"));
            dev = Ui.Device();
            bool code93 = true;
            Run(f =>
            {
                Ui.OnDialog = d => { code93 = Ui.Get<CheckBox>(d, "chk_Code93").Checked; Ui.Click(d, "btnCancel"); };
                Ui.Click(f, "btnCodeType");
            });
            Assert.False(code93);
            Assert.Equal(15, File.ReadAllLines(Path.Combine(dev, "barcode2d.types")).Length);
        }

        [Fact]
        public void PhotoSavedRotatedAndViewed()
        {
            dev = Ui.Device();
            string saved = null, viewed = null;
            Run(f =>
            {
                Ui.OnDialog = Prog.Dialog(d =>
                {
                    Ui.Click(d, "btnPhoto");
                    // The label reads "Saved: " followed by the path; only the path is kept for
                    // the file dialog and the bitmap check.
                    saved = Text(d, "lblPath").Substring("Saved: ".Length);
                    // Answers the file dialog that btnRecord opens with the saved photo.
                    Ui.OnDialog = Prog.FileDialog(saved);
                    Ui.Click(d, "btnRecord");
                    viewed = Text(d, "lblPath");
                    Ui.Click(d, "btnBack");
                    Assert.Equal("scan", File.ReadAllText(Path.Combine(dev, "barcode2d.state")));
                });
                Ui.Click(f, "btnPhoto");
            });
            using (var jpg = new Bitmap(saved))
            {
                // Thresholds on the red channel at two points, rather than exact colours, because
                // JPEG compression changes pixel values.
                Assert.True(jpg.GetPixel(2, 2).R > 200 && jpg.GetPixel(29, 21).R < 60);
            }
            Assert.Equal("Saved: " + saved, viewed);
            File.Delete(saved);
        }

        [Fact]
        public void SoftModuleErrorCountAndDiagnostics()
        {
            FromAppCentre("2D_soft", f =>
            {
                Assert.IsType<Barcode2D_S>(f);
                Queue("4131", "4131", "4232");
                // Interval for continuous mode; the wait lasts until all three queued reads
                // succeed.
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 300;
                Ui.Click(f, "chkContinuously");
                Assert.True(Ui.Wait(() => Text(f, "labelSuccess") == "3"));
                Ui.Click(f, "btnScan");
                // Scan stops continuous mode; label2 then shows 1.
                Assert.Equal("1", Text(f, "label2"));

                // F9 followed by D9 makes label4 visible.
                Prog.Key(f, Keys.F9);
                Prog.Key(f, Keys.D9);
                Assert.True(Ui.Get<Control>(f, "label4").Visible);
                Ui.Click(f, "btn_setTimeOut");
                Ui.Click(f, "button2");
                Ui.Click(f, "checkBox1");
                Prog.Menu(f, "menuItem1");
                // Equal rather than Contains: these three messages, in this order, are the only
                // ones shown during the test.
                Assert.Equal(new[] { "返回:True", "当前使用的是2014新解码库!", "设置成功!重新打开程序后生效!" }, Ui.Messages);
                Assert.Equal("2000", File.ReadAllText(Path.Combine(dev, "barcode2d.timeout")));
                Assert.Equal("0", File.ReadAllText(Path.Combine(dev, "barcode2d.version")));
                // The steps above leave types 298 and 361 written as disabled.
                var types = File.ReadAllLines(Path.Combine(dev, "barcode2d.types"));
                Assert.Contains("298=0", types);
                Assert.Contains("361=0", types);
            });
        }

        [Fact]
        public void HardwareModuleScansPerFormatAndEscCloses()
        {
            FromAppCentre("2D", f =>
            {
                // the window becomes active (Mono raises no Activated on a display without a window manager)
                typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { EventArgs.Empty });
                // The scan button can appear only after activation, so up to 8 s are allowed.
                Assert.True(Ui.Wait(() => Ui.Get<Control>(f, "btnScan").Visible, 8000));
                Queue("E4B8ADE69687", "D6D0CEC4");
                Ui.Click(f, "btnScan");
                Assert.True(Ui.Wait(() => Text(f, "txtBarcodeData") == "中文"));
                Prog.Idle(f);
                Prog.Menu(f, "menuGB2312");
                // Cleared so that the wait sees the next read and not the text left from the last
                // one.
                Ui.Get<Control>(f, "txtBarcodeData").Text = "";
                Prog.Key(f, (Keys)238);
                Assert.True(Ui.Wait(() => Text(f, "txtBarcodeData") == "中文"));
                Prog.Idle(f);
                f.ActiveControl = Ui.Get<Control>(f, "txtBarcodeData");
                // Enter in the text box triggers a third read, past the end of the queue, giving 3
                // in total and 2 good.
                Prog.Key(f, Keys.Enter);
                Assert.True(Ui.Wait(() => Text(f, "lblSum") == "3"));
                Assert.Equal("2", Text(f, "lblSucce"));

                Prog.Menu(f, "menuContinuously");
                // The sum falls from 3 to 2, so starting continuous mode resets the counts.
                Assert.True(Ui.Wait(() => Text(f, "lblSum") == "2"));
                Prog.Menu(f, "menuSingle");
                Assert.False(Ui.Get<Timer>(f, "timerScan").Enabled);
                // Escape closes the screen, and the device state file then reads closed.
                Prog.Key(f, Keys.Escape);
                Assert.Equal("closed", File.ReadAllText(Path.Combine(dev, "barcode2d.state")));
            });
        }
    }
}
