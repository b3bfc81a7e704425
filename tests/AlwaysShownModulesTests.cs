using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CE_APP;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>The server stand-ins on the port that the screens name (9099).</summary>
    public class CodePortServers : Servers { public CodePortServers() : base(9099) { } }

    /// <summary>The app centre's always-shown modules, each opened from its icon in FmMenu.</summary>
    public class AlwaysShownModulesTests : IClassFixture<CodePortServers>
    {
        /// <summary>
        /// The shared fixture: Data is the folder the tester files are put in, and Stored reads
        /// back a table the services kept.
        /// </summary>
        readonly Servers s;
        public AlwaysShownModulesTests(CodePortServers s) { this.s = s; }

        /// <summary>
        /// Sets the registry MAC to 00-11 after Ui.Device, so it matches the key of the peizhi.txt
        /// lines the tests write; the SysInfo test shows that another MAC (99-99) finds no line.
        /// </summary>
        static string Device()
        {
            string dev = Ui.Device();
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Comm\WiFiMacAddress", "value", "00-11");
            return dev;
        }

        /// <summary>Activates the module's icon and runs work on the screen it opens, then closes it.</summary>
        static void Open(string module, Action<Form> work)
        {
            // The checks run inside a timer tick, where a thrown exception would not reach xUnit,
            // so it is kept in failed and rethrown below. ran stays false if the screen never
            // opened, and the assertion then lists the message boxes seen.
            Exception failed = null;
            bool ran = false;
            using (var menu = new FmMenu())
            {
                menu.Show();
                ListView list = Ui.Get<ListView>(menu, "listView1");
                // Single throws unless exactly one icon carries the module's tag, so a missing or
                // doubled module fails here.
                list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == module).Selected = true;
                // the work runs on a timer of its own, so that Ui's can close the message boxes
                Ui.OnDialog = d => When(() => d, x =>
                {
                    try { work(d); ran = true; }
                    catch (Exception e) { failed = e; }
                    // Closing the dialog ends the screen whether the checks passed or not, so the
                    // activation below can return.
                    d.Close();
                });
                // OnItemActivate is protected, so reflection invokes it to act as activating the
                // selected icon; failed and ran are read right after, so the test relies on this
                // call returning only once the screen is closed.
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            }
            if (failed != null) throw new Exception(failed.Message, failed);
            Assert.True(ran, string.Join("; ", Ui.Messages));
        }

        /// <summary>Runs act on the next dialog of type T that the screen opens.</summary>
        static void OnDialog<T>(Action<T> act) where T : Form
        {
            // Only a visible form counts, so a T that is created but not yet shown is passed over
            // until it appears.
            When(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible), act);
        }

        /// <summary>Runs act once on what find gives, as soon as it gives it (on a timer of its own).</summary>
        static void When<T>(Func<T> find, Action<T> act) where T : class
        {
            // Polls every 50 ms. The timer is disposed before act runs, so act, which may open a
            // modal dialog and pump messages, cannot be started again by a later tick.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T found = find();
                if (found != null) { timer.Dispose(); act(found); }
            };
            timer.Start();
        }

        /// <summary>Logs in on the update screen through its LoginFm.</summary>
        static void Login(Form f, string user, string pwd)
        {
            // The handler is set before the click because btnLogin opens LoginFm as a dialog; the
            // callers' assertions rely on the click returning only after btnOk has closed it.
            OnDialog<WincePda.Chinese.Update.LoginFm>(l =>
            {
                Ui.Get<TextBox>(l, "txt_name").Text = user;
                Ui.Get<TextBox>(l, "txt_pwd").Text = pwd;
                Ui.Click(l, "btnOk");
            });
            Ui.Click(f, "btnLogin");
        }

        static void Key(Form f, Keys k)
        {
            // OnKeyDown is protected on Control, so reflection passes the key straight to the
            // form's handler.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(k) });
        }

        [Fact]
        public void SysInfoShowsTheConfigurationOfThisMacOrTheFailedText()
        {
            Device();
            // peizhi.txt holds mac=text lines, so MAC 00-11 answers 2D,GPS, which the label shows
            // after its prefix and with a trailing line break.
            Ui.Put(s.Data, "peizhi.txt", "00-11=2D,GPS\n");
            Open("SysInfo", f => Assert.Equal("Device configuration: 2D,GPS\r\n", Ui.Get<Label>(f, "lblDevice").Text));
            // No peizhi.txt line has this MAC, so no configuration comes back and the label shows
            // the failed text.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Comm\WiFiMacAddress", "value", "99-99");
            Open("SysInfo", f => Assert.Equal("Getting the configuration failed", Ui.Get<Label>(f, "lblDevice").Text));
        }

        [Fact]
        public void UpdateListsShowsNoteDownloadsAsksBeforeOverwritingAndLogsIn()
        {
            Device();
            // CAB-DATA is 8 bytes, which gives the "8 bytes" note through the service's bz field.
            // ann.cab is in Down/ann/, so it is only listed after ann logs in.
            Ui.Put(s.Data, "Down/update.cab", "CAB-DATA");
            Ui.Put(s.Data, "Down/ann/ann.cab", "ANN");
            Ui.Put(s.Data, "users.txt", "ann=pw1\n");
            Ui.Put(s.Data, "peizhi.txt", "00-11=2D,GPS\n");
            string file = "/Flash Disk/DownLoad/update.cab";
            // Removing earlier downloads makes the first btn_Down a fresh download, so the
            // overwrite question comes only on the second one.
            File.Delete(file);
            File.Delete("/Flash Disk/DownLoad/ann.cab");
            Open("update", f =>
            {
                ListView list = Ui.Get<ListView>(f, "listView1");
                Label note = Ui.Get<Label>(f, "lblDownLoad");
                // The list may fill after the screen is up, so the test waits for its single
                // entry.
                Assert.True(Ui.Wait(() => list.Items.Count == 1));
                Assert.Equal("update.cab", list.Items[0].Text);
                list.Items[0].Focused = true;
                list.Items[0].Selected = true;
                Assert.Equal("8 bytes", note.Text);

                Ui.Answer = DialogResult.Cancel;                   // don't run it, don't overwrite it
                Ui.Click(f, "btn_Down");
                // The wait covers the file, the note and the button being enabled again, since all
                // three change only when the download ends.
                Assert.True(Ui.Wait(() => File.Exists(file) && note.Text == "Download complete" && Ui.Get<Button>(f, "btn_Down").Enabled));
                Assert.Equal("CAB-DATA", File.ReadAllText(file));
                Assert.Equal("Downloaded. Run it now?", Ui.Messages.Last());
                // The file now exists, so this click asks to overwrite it; Ui.Answer still gives
                // Cancel, so the download stops.
                Ui.Click(f, "btn_Down");
                Assert.True(Ui.Wait(() => note.Text == "Download cancelled"));
                Assert.Equal("The file exists. Delete it and download again?", Ui.Messages.Last());

                // F8 asks the server for this MAC's configuration and shows it in a message box.
                Key(f, Keys.F8);
                Assert.Equal("Server configuration: 2D,GPS", Ui.Messages.Last());

                Login(f, "ann", "123");                             // wrong password: no files
                Assert.Equal("Login failed or no resources", note.Text);
                Ui.Click(f, "btn_Down");                            // nothing left to download
                Assert.Equal("Please select a resource to download", Ui.Messages.Last());
                Login(f, "ann", "pw1");                             // her files beside everybody's
                // The service sorts by ordinal file name, so ann.cab from her folder comes before
                // the shared update.cab.
                Assert.Equal(new[] { "ann.cab", "update.cab" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[0].Focused = true;
                Ui.Click(f, "btn_Down");
                // ann.cab is fetched through its user/file url and is saved in the same download
                // folder under its bare name.
                Assert.True(Ui.Wait(() => File.Exists("/Flash Disk/DownLoad/ann.cab") && note.Text == "Download complete"));
                Assert.Equal("ANN", File.ReadAllText("/Flash Disk/DownLoad/ann.cab"));
            });
        }

        [Fact]
        public void UpdateLoginWithTheServerDownSaysSo()
        {
            Device();
            string ini = Path.Combine(Path.GetDirectoryName(typeof(FmMenu).Assembly.Location), "servers.ini");
            string shipped = File.ReadAllText(ini);
            File.WriteAllText(ini, "203.0.113.81=127.0.0.2\n192.168.100.16=127.0.0.2\n");   // nothing listens there
            try
            {
                Open("update", f =>
                {
                    Label note = Ui.Get<Label>(f, "lblDownLoad");
                    Assert.True(Ui.Wait(() => note.Text == "Connecting to the server failed"));
                    // Clearing the note means the check below sees the text the login writes, not
                    // the one left by the failed list load.
                    note.Text = "";
                    Login(f, "ann", "pw1");
                    Assert.Equal("Connecting to the server failed", note.Text);
                });
            }
            finally { File.WriteAllText(ini, shipped); }
        }

        [Fact]
        public void NetWorkPingsThisMachineAndLogsTheResult()
        {
            Device();
            Open("NetWork", f =>
            {
                TextBox data = Ui.Get<TextBox>(f, "txtData");
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(f, "txtIP").Text);
                // Splitting on Bytes:64 gives more than three parts once at least three replies
                // are shown; the wait allows 10 seconds.
                Assert.True(Ui.Wait(() => data.Text.Split(new[] { "Bytes:64" }, StringSplitOptions.None).Length > 3, 10000));
                Ui.Click(f, "btnStop");
                // The backreference \1 requires Success to equal Total, e.g. Total:4 with
                // Success:4, so every ping sent came back.
                Assert.Matches(@"^Total:(\d+)\r\nSuccess:\1\r\nFailed:0\r\nLoss:0%\r\n------", data.Text);
            });
            // Store.Add only appends, so several Ping测试 rows can be present and Last takes the
            // final one.
            string log = (string)s.Stored("log").Select("type='Ping测试'").Last()["log"];
            Assert.Matches(@"^Internal:\r?\nTotal:(\d+)\r?\nSuccess:\1\r?\nFailed:0\r?\nLoss:0%$", log);          // the store keeps \n
        }

        /// <summary>
        /// libc calls that build a pseudo-terminal. The test keeps the master end, and the slave's
        /// path is the port the screen opens, so bytes written on one end are read on the other.
        /// </summary>
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);

        [Fact]
        public void ComOpensThePortChosenSendsShowsWhatComesBackAndClears()
        {
            Device();
            // the coredll stand-in gives the pseudo-terminal the modem lines that Mono's SerialPort sets
            dlopen(Path.Combine(Path.GetDirectoryName(typeof(FmMenu).Assembly.Location), "libcoredll.so"), 2);
            int pty = posix_openpt(2 | 0x100 | 0x800);             // O_RDWR | O_NOCTTY | O_NONBLOCK
            grantpt(pty);
            unlockpt(pty);
            // ptsname gives the slave device's path, which is typed into the serial settings as
            // the port name.
            string port = Marshal.PtrToStringAnsi(ptsname(pty));
            try
            {
                Open("COM", f =>
                {
                    // Set up before the menu click because Serialform_menuSerialSet opens
                    // SerialSetForm as a dialog.
                    OnDialog<WincePda.Chinese.Serial.SerialSetForm>(d =>
                    {
                        Ui.Get<ComboBox>(d, "comboBoxName").Text = port;
                        Ui.Click(d, "btnOk");
                    });
                    Ui.Get<MenuItem>(f, "Serialform_menuSerialSet").PerformClick();
                    Ui.Get<MenuItem>(f, "Serialform_Open").PerformClick();
                    Assert.Equal("Port opened", Ui.Get<Label>(f, "lblStatus").Text);

                    Ui.Get<TextBox>(f, "txtSend").Text = "AT\r";
                    Ui.Click(f, "Serialform_button1");
                    string sent = "";
                    byte[] buf = new byte[64];
                    Assert.True(Ui.Wait(() =>
                    {
                        // The master is non-blocking, so read returns at once with no bytes (n not
                        // above zero) when nothing is waiting. sent grows over the polls until it
                        // is exactly AT\r.
                        int n = read(pty, buf, (IntPtr)64);
                        sent += n > 0 ? Encoding.ASCII.GetString(buf, 0, n) : "";
                        return sent == "AT\r";
                    }));

                    // Bytes written on the master end arrive at the screen's port as received
                    // data.
                    write(pty, Encoding.ASCII.GetBytes("OK"), (IntPtr)2);
                    TextBox received = Ui.Get<TextBox>(f, "txtReceive");
                    Assert.True(Ui.Wait(() => received.Text == "OK"));
                    Ui.Get<MenuItem>(f, "Serialform_ClearReceive").PerformClick();
                    Ui.Get<MenuItem>(f, "Serialform_ClearSend").PerformClick();
                    Assert.Equal("", received.Text + Ui.Get<TextBox>(f, "txtSend").Text);
                    Ui.Get<MenuItem>(f, "Serialform_Close").PerformClick();
                    Assert.Equal("Port closed", Ui.Get<Label>(f, "lblStatus").Text);
                });
            }
            finally { close(pty); }
        }

        [Fact]
        public void UsbModeSwitchShowsTheModeAndSwitchesIt()
        {
            string dev = Device();
            // The device's usb file holds the mode. 2 shows Flash ticked, and choosing TF then OK
            // writes 1, as the last assertion checks.
            Ui.Put(dev, "usb", "2");
            Open("USBModeSwitch", f =>
            {
                Assert.True(Ui.Get<CheckBox>(f, "chk_Flash").Checked);
                Ui.Click(f, "chk_TF");
                Assert.False(Ui.Get<CheckBox>(f, "chk_Flash").Checked);
                Ui.Click(f, "btnOK");
                Assert.False(f.Visible);
            });
            Assert.Equal("1", File.ReadAllText(Path.Combine(dev, "usb")));
        }
    }
}
