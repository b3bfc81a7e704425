/*
 * Runs the PD program through its real entry point on a simulated device and drives its main form
 * from a timer inside the program's own message loop. Fresh deletes the config and the files that
 * the first start copies, so each test begins as a first start. Run waits until an FMain is open,
 * runs the test body on that form's thread, then closes the form so Main returns. Exceptions from
 * the body are caught there and rethrown after Main returns, so they surface in the test rather
 * than inside the message loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PD;
using Xunit;

namespace Tests
{
    public class PDTests
    {
        /// <summary>
        /// Folder of the program's assembly; it holds the shipped files that the first start copies
        /// and the out folder that exports go to.
        /// </summary>
        static readonly string Out = Path.GetDirectoryName(typeof(FMain).Assembly.Location);
        const string Config = "/Flash Disk/fun_config.ini";

        /// <summary>A fresh device whose program folder lacks the files that the first start writes.</summary>
        static string Fresh()
        {
            string dev = Ui.Device();
            Directory.CreateDirectory("/Flash Disk");
            File.Delete(Config);
            foreach (string f in new[] { "DeviceAPI.dll", "SQLite.Interop.DLL", "DataBase.db", "out/check.txt" })
                File.Delete(Path.Combine(Out, f));
            return dev;
        }

        /// <summary>Starts the program (its Main) and works its main screen, then closes it.</summary>
        static void Run(Action<Form> work)
        {
            Exception err = null;
            // Polls every 50 ms and stops at the first tick that finds an FMain, so the body runs
            // only once.
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is FMain)
                    {
                        t.Stop();
                        // BeginInvoke queues the body after the current tick, and Close ends the
                        // main form so the entry point's Invoke below returns.
                        f.BeginInvoke(new MethodInvoker(delegate
                        {
                            try { work(f); } catch (Exception e) { err = e; }
                            f.Close();
                        }));
                        break;
                    }
            };
            t.Start();
            // Blocks until the program's message loop ends, which happens after the body's Close
            // has run.
            typeof(FMain).Assembly.EntryPoint.Invoke(null, null);
            t.Dispose();
            if (err != null) throw new Exception("on FMain", err);
        }

        static string Items(Form f)
        {
            string s = "";
            // Each item reads as text=count from its first sub-item, separated by spaces; an empty
            // list gives an empty string.
            foreach (ListViewItem i in Ui.Get<ListView>(f, "lstPD").Items) s += i.Text + "=" + i.SubItems[1].Text + " ";
            return s.Trim();
        }

        [Fact]
        public void SecondStartRefusedFirstPutsFilesLaterKeeps()
        {
            // The first run starts Main again while it is running to check the single-instance
            // refusal, and its copies of the config and native libraries must match the shipped
            // sources byte for byte. The second run must keep an edited config and still list the
            // scan stored by the first run.
            string dev = Fresh();
            Ui.Put(dev, "barcode1d", "A\n");
            Run(f =>
            {
                typeof(FMain).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(new[] { "Program is running!" }, Ui.Messages);
                Ui.Click(f, "btnScan");
            });
            Assert.Equal(File.ReadAllText(Path.Combine(Out, "fun_config.ini")), File.ReadAllText(Config));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Out, "libDeviceAPI.so")), File.ReadAllBytes(Path.Combine(Out, "DeviceAPI.dll")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Out, "libe_sqlite3.so")), File.ReadAllBytes(Path.Combine(Out, "SQLite.Interop.DLL")));

            // Only the config is changed before this start, so the program must keep the edit
            // rather than copy the shipped file again.
            Ui.Device();
            File.WriteAllText(Config, "edited");
            Run(f => Assert.Equal("A=1", Items(f)));
            Assert.Equal("edited", File.ReadAllText(Config));
        }

        [Fact]
        public void ScanCountsIntoPD()
        {
            string dev = Fresh();
            Ui.Put(dev, "barcode1d", "A\nB\nA\n");
            Run(f =>
            {
                // The scanner queue holds A, B, A, so three clicks count A twice and B once, and
                // the database row for A must then hold number 2.
                for (int i = 0; i < 3; i++) Ui.Click(f, "btnScan");
                Assert.Equal("A=2 B=1", Items(f));
            });
            Assert.True(WincePda.SQLite.ExSelect("select * from PD where barcode = @p0 and number = 2", "A"));
        }

        [Fact]
        public void BackUpExportsAndClearsPD()
        {
            string dev = Fresh();
            Ui.Put(dev, "barcode1d", "A\nB\nA\n");
            Run(f =>
            {
                for (int i = 0; i < 3; i++) Ui.Click(f, "btnScan");
                // Export writes one barcode,count line per item to out/check.txt; clearing asks
                // first, is answered yes, then empties both the table and the main list.
                SolvoRaTests.Open(f, "btnBackUp", b =>
                {
                    Ui.Click(b, "btnOut");
                    Assert.Equal(new[] { "A,2", "B,1" }, File.ReadAllLines(Path.Combine(Out, "out/check.txt")));
                    SolvoRaTests.Yes(() => Ui.Click(b, "btnClear"));
                    Assert.Equal(new[] { "Export succeeded!", "Deleting the selected data?", "Deleting succeeded" }, Ui.Messages);
                    Assert.False(WincePda.SQLite.ExSelect("select * from PD"));
                });
                Assert.Equal("", Items(f));
                foreach (Keys k in new[] { Keys.Escape, Keys.F6 })
                    SolvoRaTests.Open(f, "btnBackUp", b =>
                    {
                        // Calls the private key handler directly, once with Escape and once with
                        // F6; each must hide the backup form.
                        typeof(FmBackUp).GetMethod("FmBackUp_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(b, new object[] { b, new KeyEventArgs(k) });
                        Assert.False(b.Visible);
                    });
            });
        }

        [Fact]
        public void ExportWithoutOutFolderFails()
        {
            string dev = Fresh();
            Ui.Put(dev, "barcode1d", "A\n");
            // With the out folder removed the export must report failure; finally recreates the
            // folder for the other tests.
            Directory.Delete(Path.Combine(Out, "out"), true);
            try
            {
                Run(f =>
                {
                    Ui.Click(f, "btnScan");
                    SolvoRaTests.Open(f, "btnBackUp", b => Ui.Click(b, "btnOut"));
                });
                Assert.Equal(new[] { "Export failed!" }, Ui.Messages);
            }
            finally { Directory.CreateDirectory(Path.Combine(Out, "out")); }
        }
    }
}
