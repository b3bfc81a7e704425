/*
 * Drives the Barcode1D program from xUnit tests. Prog.Run loads the program's assembly, calls its
 * entry point and, from a timer on the program's own message loop, hands the first screen of the
 * wanted type to the test body, then closes it. Prog's other helpers raise key, click and
 * row-activation events by reflection, and Dialog and FileDialog build handlers for Ui.OnDialog,
 * which a test sets before an action that opens a form. Failures in those handlers are parked in
 * the static Prog.error, and Rethrow raises them after Main returns. Each Barcode1DTests case
 * writes a queue of codes for the scanner and checks the tallies in the lvwData list.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WincePda.Chinese;
using Xunit;

namespace Tests
{
    /// <summary>Starts a program and works its screens: keys, file dialogs, list rows.</summary>
    public static class Prog
    {
        /// <summary>Runs the Main of the exe and works its first screen T, then closes it.</summary>
        public static void Run<T>(string exe, Action<T> work) where T : Form
        {
            // A failure of work is kept here and thrown only after the program's Main has
            // returned.
            Exception err = null;
            // A Windows Forms timer ticks on the message loop that Main runs on this thread, so it
            // polls every 50 ms until a form of type T is open.
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f == null) return;
                // Stopped before posting, so the body runs only once even if more ticks come
                // before it ends.
                t.Stop();
                // Posted so that work runs after the form has finished showing; the form is closed
                // even when work throws.
                f.BeginInvoke(new MethodInvoker(delegate
                {
                    try { work(f); } catch (Exception e) { err = e; }
                    f.Close();
                }));
            };
            t.Start();
            // Blocks until the program's Main returns; the timer ticks and the posted work all run
            // inside this call.
            Assembly.Load(exe).EntryPoint.Invoke(null, null);
            t.Dispose();
            // A failure of the screen itself is reported first, wrapped with the screen type's
            // name; Rethrow then raises one left by a dialog handler.
            if (err != null) throw new Exception("on " + typeof(T).Name, err);
            Rethrow();
        }

        /// <summary>
        /// Calls the protected OnKeyDown, or OnKeyUp when up is true, so the control's key handlers
        /// run without a real key message.
        /// </summary>
        public static void Key(Control c, Keys k, bool up = false)
        {
            typeof(Control).GetMethod(up ? "OnKeyUp" : "OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(k) });
        }

        /// <summary>Answers the next file dialog with a file name.</summary>
        public static Action<Form> FileDialog(string file)
        {
            Action<Form> act = null;
            act = d =>
            {
                // Any form whose type is not named DialogForm is passed over; the handler puts
                // itself back into Ui.OnDialog so that a later form still reaches it.
                if (d.GetType().Name != "DialogForm") { Ui.OnDialog = act; return; }
                // The dialog form's owner field holds the file dialog whose name box and open/save
                // button are used below.
                object fd = Ui.Get(d, "owner");
                // once the dialog has listed its folder (Mono's file dialog lists it in the background)
                var t = new Timer { Interval = 500 };
                t.Tick += delegate
                {
                    // Disposed on its first tick, so the name is entered and the button clicked
                    // only once.
                    t.Dispose();
                    Ui.Get<ComboBox>(fd, "fileNameComboBox").Text = file;
                    Ui.Get<Button>(fd, "openSaveButton").PerformClick();
                };
                t.Start();
            };
            return act;
        }

        /// <summary>Activates a row of a list, as a double tap does.</summary>
        public static void Activate(ListView lv, int row)
        {
            // Set first so that handlers reading FocusedItem see this row; a row index past the
            // end throws before any event is raised.
            lv.FocusedItem = lv.Items[row];
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { EventArgs.Empty });
        }

        public static void Menu(Form f, string item) { Ui.Get<MenuItem>(f, item).PerformClick(); }

        /// <summary>Waits until the screen's scan thread is done (a trigger while it runs is dropped).</summary>
        public static void Idle(Form f) { Assert.True(Ui.Wait(() => !Ui.Get<bool>(f, "flag_Scan"))); }

        /// <summary>Works the next dialog from its own message loop (so that the message boxes and
        /// dialogs it opens are answered too), then closes it; a failure is thrown by Run.</summary>
        public static Action<Form> Dialog(Action<Form> work)
        {
            // The returned handler posts work to the dialog, so it runs once the dialog's message
            // loop is pumping; a failure goes into the static error field instead of escaping into
            // that loop.
            return d => d.BeginInvoke(new MethodInvoker(delegate
            {
                try { work(d); } catch (Exception e) { error = e; }
                d.Close();
            }));
        }

        public static Exception error;

        public static void Rethrow()
        {
            Exception e = error;
            // Cleared before throwing, so a dialog failure is reported only once and does not also
            // fail the next test.
            error = null;
            if (e != null) throw new Exception("on a dialog", e);
        }
    }

    /// <summary>
    /// IClassFixture gives every test in this class the same Servers instance, which is passed to
    /// the constructor.
    /// </summary>
    public class Barcode1DTests : IClassFixture<Servers>
    {
        readonly Servers s;
        public Barcode1DTests(Servers s) { this.s = s; }

        static string Rows(Form f)
        {
            // Each row is shown as text=count from its second column, and the rows are joined by
            // spaces. For example, rows A with 2 and B with 1 give "A=2 B=1"; an empty list gives
            // an empty string.
            return string.Join(" ", Ui.Get<ListView>(f, "lvwData").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text));
        }

        static void Scan(Form f, string rows)
        {
            Ui.Click(f, "btnScan");
            // The failure message carries the rows actually shown; Idle afterwards keeps the next
            // trigger from being dropped.
            Assert.True(Ui.Wait(() => Rows(f) == rows), Rows(f));
            Prog.Idle(f);
        }

        static void Run(string queue, Action<Barcode1DDemo> work)
        {
            // Writes the codes, one per line, under the device's barcode1d entry; in these tests
            // each read takes the next line in order.
            Ui.Put(Ui.Device(), "barcode1d", queue);
            Prog.Run("Barcode1D", work);
        }

        [Fact]
        public void ScanByButtonKeyAndEnterTalliesCodes()
        {
            Run("A\nB\nA\n", f =>
            {
                Scan(f, "A=1");
                // Key code 238 sent to the form reads the second code, B, as a new row.
                Prog.Key(f, (Keys)238);
                Assert.True(Ui.Wait(() => Rows(f) == "A=1 B=1"));
                Prog.Idle(f);
                Ui.Get<ListView>(f, "lvwData").Focus();
                // With the list focused, Enter reads the third code, A, which raises the existing
                // row to 2 instead of adding a row.
                Prog.Key(f, Keys.Enter);
                Assert.True(Ui.Wait(() => Rows(f) == "A=2 B=1"));
            });
        }

        [Fact]
        public void ContinuousScanAtTheIntervalUntilStopped()
        {
            Run("X\nX\nY\n", f =>
            {
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 100;
                Prog.Menu(f, "menuCon");
                Assert.Equal(100, Ui.Get<Timer>(f, "timer_scan").Interval);
                // The reads X, X, Y give X=2 Y=1; label1 must also show text before the scan is
                // stopped.
                Assert.True(Ui.Wait(() => Rows(f) == "X=2 Y=1" && Ui.Get<Label>(f, "label1").Text != ""));
                Ui.Click(f, "btnScan");
                Assert.False(Ui.Get<Timer>(f, "timer_scan").Enabled);
                Assert.Equal("Scan", Ui.Get<Button>(f, "btnScan").Text);
            });
        }

        [Fact]
        public void EditedCountIsKept()
        {
            Run("A\nA\n", f =>
            {
                Scan(f, "A=1");
                string refused = null;
                // The handler runs while the edit dialog opened by Activate is up, so both tries
                // finish before Activate returns and refused can be checked after it.
                Ui.OnDialog = d =>
                {
                    Ui.Get<TextBox>(d, "textBox1").Text = "x";            // no number: refused
                    Ui.Click(d, "btnModify");
                    refused = Rows(f);
                    Ui.Get<TextBox>(d, "textBox1").Text = "5";
                    Ui.Click(d, "btnModify");
                };
                Prog.Activate(Ui.Get<ListView>(f, "lvwData"), 0);
                Assert.Equal("A=1", refused);
                Assert.Equal("A=5", Rows(f));
                // The next read of A adds 1 to the edited 5, so an edit replaces the count.
                Scan(f, "A=6");
            });
        }

        [Fact]
        public void SaveClearAndLoadTheList()
        {
            // A unique name without an extension; saving adds .txt, so loading must name the full
            // file.
            string file = Path.Combine(Path.GetTempPath(), "list-" + Guid.NewGuid().ToString("N"));
            Run("A\nB\nA\n", f =>
            {
                Scan(f, "A=1"); Scan(f, "A=1 B=1"); Scan(f, "A=2 B=1");
                Ui.OnDialog = Prog.FileDialog(file);
                Prog.Menu(f, "menuSaveData");
                // One code,count line per row with CRLF endings, in list order.
                Assert.Equal("A,2\r\nB,1\r\n", File.ReadAllText(file + ".txt"));
                Assert.Contains("Data saved", Ui.Messages);
                Prog.Menu(f, "menuClear");
                Assert.Equal("", Rows(f));
                Ui.OnDialog = Prog.FileDialog(file + ".txt");
                Prog.Menu(f, "menuReadData");
                Assert.Equal("A=2 B=1", Rows(f));
            });
            File.Delete(file + ".txt");
        }

        [Fact]
        public void CloudUploadAndDownloadByPhone()
        {
            new baseWebSer().setUrl(s.Url("/Services/pdaYanShi.asmx"));
            Action<Form> phone = d => { Ui.Get<TextBox>(d, "txtTel").Text = "13911112222"; Ui.Click(d, "btnSubmit"); };
            Run("A\nB\nA\nA\n", f =>
            {
                Scan(f, "A=1"); Scan(f, "A=1 B=1"); Scan(f, "A=2 B=1");
                // Two uploads with one more read of A between them, so the second sends A=3 B=1;
                // at two rows per upload the fixture logs four rows.
                for (int i = 0; i < 2; i++)
                {
                    Ui.OnDialog = phone;
                    Prog.Menu(f, "menuUpload");
                    Assert.True(Ui.Wait(() => Ui.Get<Label>(f, "statusBar").Text == "Upload complete"));
                    if (i == 0) Scan(f, "A=3 B=1");
                }
                Assert.Equal(4, s.Stored("cloud_log").Rows.Count);

                Action<Form> pick = null;
                // Forms other than Fm_dt re-arm the handler; in Fm_dt the first row is activated.
                pick = d => { if (d is Fm_dt) Prog.Activate(Ui.Get<ListView>(d, "listView1"), 0); else Ui.OnDialog = pick; };
                // The download's first dialog takes the phone number, then pick waits for the
                // Fm_dt list.
                Ui.OnDialog = d => { phone(d); Ui.OnDialog = pick; };
                Prog.Menu(f, "menuDownload");
                Assert.True(Ui.Wait(() => Ui.Messages.Contains("Download complete.")));
                // The list is replaced by A=2 B=1, the counts of the first upload, although the
                // screen last showed A=3 B=1.
                Assert.Equal("A=2 B=1", Rows(f));
            });
        }

        [Fact]
        public void HelpAndCloudHelpTexts()
        {
            Run("", f =>
            {
                Prog.Menu(f, "menuHelp");
                Assert.Contains("Press the Scan key or the Scan button to read a barcode", Ui.Messages);
                string help = null;
                // The cloud help text is read from the form it opens, and that form is closed so
                // the menu call can return.
                Ui.OnDialog = d => { help = Ui.Get<TextBox>(d, "txtDescription").Text; d.Close(); };
                Prog.Menu(f, "menuCloudHelp");
                Assert.Contains("the cloud keeps only the last upload", help);
            });
        }
    }
}
