/*
 * Runs the modem dial tool's screens (GPRS, CDMA, and the WCDMA screen used for both WCDMA and
 * CDMA2000) against a simulated modem whose state lives in files under the device folder. Device
 * prepares the SIM, registration, language, main board and phone book, and writes the model into
 * AppConfig.xml. Dispose, which xUnit calls after each test, restores the shipped AppConfig.xml
 * and clears the four phone-book entries. A typical run waits for the no-SIM state, inserts the
 * SIM and registers, walks the help screen, then connects and disconnects while checking the
 * simulated RAS files. Startup is tested through the program's Main.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using WincePda.Chinese.CDMA;
using WincePda.Chinese.GPRS;
using WincePda.WCDMA;
using Xunit;

namespace Tests
{
    /// <summary>The modem dial tool (program Chinese): its start, and per modem the SIM check,
    /// registration, phone-book entry, dial and hang-up, and the help screen.</summary>
    public class DialToolTests : IDisposable
    {
        static readonly string Out = Path.GetDirectoryName(typeof(GPRSTOOL).Assembly.Location);
        static readonly string AppConfig = Path.Combine(Out, "AppConfig.xml");
        /// <summary>
        /// Read when each test's instance is created, so Dispose can restore the file exactly as
        /// shipped.
        /// </summary>
        readonly string shipped = File.ReadAllText(AppConfig);

        public void Dispose()
        {
            File.WriteAllText(AppConfig, shipped);
            // With throwOnMissingSubKey set to false, entries a test never created are skipped
            // without error.
            foreach (string name in new[] { "GPRS", "CDMA", "WCDMA", "CDMA2000" })
                Registry.CurrentUser.DeleteSubKeyTree(@"Comm\RasBook\" + name, false);
        }

        /// <summary>A device whose modem has (or lacks) a SIM and is registered; an empty phone book;
        /// English, main board 60; the tool's model in AppConfig.xml.</summary>
        static string Device(string model, bool sim)
        {
            string dev = Ui.Device();
            // When sim is false the SIM file is not written, which the tests expect to be reported
            // as no SIM card.
            if (sim) Ui.Put(dev, "modem/sim", "READY");
            Ui.Put(dev, "modem/creg", "1");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 1033);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "MainBoard", "60");
            // The RasBook key is made to exist and its handle closed. The per-name entries under
            // it are then deleted, so each tool must create its own.
            Registry.CurrentUser.CreateSubKey(@"Comm\RasBook").Close();
            foreach (string name in new[] { "GPRS", "CDMA", "WCDMA", "CDMA2000" })
                Registry.CurrentUser.DeleteSubKeyTree(@"Comm\RasBook\" + name, false);
            Model(model);
            return dev;
        }

        static void Model(string model)
        {
            // The three entry names match the phone-book keys the tests wait for, e.g. GprsName is
            // GPRS.
            File.WriteAllText(AppConfig, "<AppSettings><Model>" + model + "</Model><GprsName>GPRS</GprsName><WcdmaName>WCDMA</WcdmaName><CDMA2000Name>CDMA2000</CDMA2000Name></AppSettings>");
        }

        /// <summary>Starts the dial tool (program Chinese) as its Main does.</summary>
        internal static void Main()
        {
            // Main is a non-public static method of Chinese.Program, so reflection invokes it with
            // no arguments.
            typeof(GPRSTOOL).Assembly.GetType("Chinese.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        static string Text(Form f, string control) { return Ui.Get<Control>(f, control).Text; }

        static void Key(Form f, Keys key)
        {
            // OnKeyDown is protected; raising it on the form stands in for a key press such as F1
            // or F9.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(key) });
        }

        static string Read(string dev, string file)
        {
            string path = Path.Combine(dev, file);
            // Missing files read as empty, so a disconnected state can be checked against "".
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Fact]
        public void SecondStartShowsRunningAndUnknownModelItsMessage()
        {
            Device("GPRS", true);
            Type program = typeof(GPRSTOOL).Assembly.GetType("Chinese.Program");
            // Calls Win32 CreateEvent for an auto-reset event named GPRS that starts signalled. A
            // zero-timeout wait returning 0 (WAIT_OBJECT_0) confirms the event exists before Main
            // runs. The expected messages are "running" for the first start, then the model prompt
            // once the model is LTE.
            IntPtr first = (IntPtr)program.GetMethod("CreateEvent").Invoke(null, new object[] { IntPtr.Zero, false, true, "GPRS" });
            Assert.Equal(0, program.GetMethod("WaitForSingleObject").Invoke(null, new object[] { first, 0 }));
            Main();
            Model("LTE");
            Main();
            Assert.Equal(new[] { "Programs are running!", "Please select 3G or GPRS!" }, Ui.Messages);
        }

        [Fact]
        public void GprsAsksBeforeClosingGprsToolMfc()
        {
            Device("GPRS", true);
            string exe = Path.Combine(Path.GetTempPath(), "mfc-" + Guid.NewGuid().ToString("N"), "GprsTool_Mfc.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            // A copy of sleep renamed GprsTool_Mfc.exe acts as a running process with that name,
            // kept alive for 60 seconds.
            File.Copy("/bin/sleep", exe);
            using (Process mfc = Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false }))
            using (Timer close = new Timer { Interval = 200, Enabled = true })
            {
                // Every 200 ms this Forms timer closes any visible GPRSTOOL window, so each Main
                // call below ends with its window closed.
                close.Tick += delegate { foreach (Form f in Application.OpenForms) if (f is GPRSTOOL && f.Visible) { f.Close(); break; } };
                try
                {
                    // Waits until the process's command line, read from /proc, names
                    // GprsTool_Mfc.exe.
                    Assert.True(Ui.Wait(() => File.ReadAllText("/proc/" + mfc.Id + "/cmdline").Contains("GprsTool_Mfc.exe")));
                    // Answering No must leave the process running. After Device resets the folder,
                    // answering Yes must end the process within 2 s. Each time exactly one message
                    // is expected, beginning with the auto-startup text.
                    Ui.Answer = DialogResult.No;
                    Main();
                    Assert.False(mfc.HasExited);
                    Assert.StartsWith("GPRS auto startup is selected", Assert.Single(Ui.Messages));
                    Device("GPRS", true);
                    Ui.Answer = DialogResult.Yes;
                    Main();
                    Assert.True(mfc.WaitForExit(2000));
                    Assert.StartsWith("GPRS auto startup is selected", Assert.Single(Ui.Messages));
                }
                finally
                {
                    // The process is killed only if still alive, and waited on before its copied
                    // executable's folder is deleted.
                    if (!mfc.HasExited) mfc.Kill();
                    mfc.WaitForExit();
                    Directory.Delete(Path.GetDirectoryName(exe), true);
                }
            }
        }

        /// <summary>Opens the tool's help: signal, SIM check, then AT+CSQ sent by hand (F9); gives
        /// back what the help showed at each step.</summary>
        static string[] Help(Form tool, bool signalOnOpen)
        {
            // seen holds the help text after the signal check, after the SIM check, and after the
            // manual command.
            string[] seen = new string[3];
            Ui.OnDialog = d =>
            {
                // The GPRS help shows the signal when it opens; the other tools need
                // btnCheckSignal clicked.
                if (!signalOnOpen) Ui.Click(d, "btnCheckSignal");
                Ui.Wait(() => Text(d, "textBox1").Contains("(CSQ):"));
                seen[0] = Text(d, "textBox1");
                Ui.Click(d, "btnCheckSIM");
                Ui.Wait(() => Text(d, "textBox1") == "SIM card OK");
                seen[1] = Text(d, "textBox1");
                // F9 opens manual entry, and item 1 of the command list is sent. The Wait results
                // are not checked here; the caller asserts on the captured texts.
                Key(d, Keys.F9);
                Ui.Get<ComboBox>(d, "comboBox1").SelectedIndex = 1;
                Ui.Click(d, "btnSend");
                Ui.Wait(() => Text(d, "textBox1").Contains("OK"));
                seen[2] = Text(d, "textBox1");
                Ui.Click(d, "btnClose");
            };
            // Clicking pictureBox1 opens the help, which the handler above works through and
            // closes.
            Ui.Click(tool, "pictureBox1");
            return seen;
        }

        /// <summary>No SIM: reported after the 5 s check; with the SIM in, Register checks again and the
        /// tool shows the registration.</summary>
        static void NoSimThenRegister(string dev, Form f, string status)
        {
            // Waits up to 10000 ms for the button to switch to Register.
            Assert.True(Ui.Wait(() => Text(f, "buttonCon") == "Register", 10000));
            Assert.Equal("No SIM card found. Insert the SIM card and press Register", Text(f, status));
            Ui.Put(dev, "modem/sim", "READY");
            Ui.Click(f, "buttonCon");
            Assert.True(Ui.Wait(() => Text(f, status) == "Registered on the network", 10000));
            Assert.Equal("Connect", Text(f, "buttonCon"));
        }

        static void ConnectAndDisconnect(string dev, Form f, string status, string entry)
        {
            Ui.Click(f, "buttonCon");
            Ui.Wait(() => Text(f, status) == "Connected successfully");
            Assert.Equal("Connected successfully", Text(f, status));
            // The connection is matched case-insensitively on a space plus the entry name. After
            // disconnecting, the connections file must be empty.
            Assert.Contains(" " + entry.ToLower(), Read(dev, "ras/connections").ToLower());
            Ui.Click(f, "buttonDisCon");
            Ui.Wait(() => Text(f, status) == "Not connected");
            Assert.Equal("Not connected", Text(f, status));
            Assert.Equal("", Read(dev, "ras/connections"));
        }

        [Fact]
        public void Gprs()
        {
            string dev = Device("GPRS", false);
            // The IMEI value is removed first, so the value seen after F1 can only have been
            // written by the tool.
            Registry.LocalMachine.CreateSubKey("Ident").DeleteValue("IMEI", false);
            using (var f = new GPRSTOOL())
            {
                f.Show();
                NoSimThenRegister(dev, f, "txtInitial");
                Assert.True(Ui.Wait(() => Registry.CurrentUser.OpenSubKey(@"Comm\RasBook\GPRS") != null)); // regedit.exe writes it

                string[] help = Help(f, true);
                Assert.StartsWith("Signal (CSQ): 20", help[0]);
                Assert.Equal("SIM card OK", help[1]);
                Assert.Contains("AT+CSQ\r\r\n+CSQ: 20,99", help[2]);

                ConnectAndDisconnect(dev, f, "txtInitial", "GPRS");

                // F1 must store the modem's IMEI in the registry, play beep.wav, and leave AT+GSN
                // as the last command sent.
                Key(f, Keys.F1);
                Assert.Equal("356938035643809", Registry.GetValue(@"HKEY_LOCAL_MACHINE\Ident", "IMEI", ""));
                Assert.Contains("beep.wav", Read(dev, "sounds"));
                Assert.EndsWith("AT+GSN\n", Read(dev, "modem/sent"));
            }
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Cdma()
        {
            string dev = Device("CDMA", false);
            using (var f = new CDMATOOL())
            {
                f.Show();
                NoSimThenRegister(dev, f, "Initial");
                // For CDMA the wait also requires the entry's Entry value, not just the key.
                Assert.True(Ui.Wait(() => { var k = Registry.CurrentUser.OpenSubKey(@"Comm\RasBook\CDMA"); return k != null && k.GetValue("Entry") != null; })); // regedit.exe writes it

                string[] help = Help(f, false);
                Assert.StartsWith("Signal (CSQ): 20", help[0]);
                Assert.Equal("SIM card OK", help[1]);
                Assert.Contains("+CSQ: 20,99", help[2]);

                ConnectAndDisconnect(dev, f, "Initial", "CDMA");
                // The dialed line must contain the CDMA entry with the expected values, compared
                // in lower case.
                Assert.Contains("cdma,ctnet@mycdma.cn,vnet.mobi", Read(dev, "ras/dialed").ToLower());
            }
            Assert.Empty(Ui.Messages);
        }

        [Theory]
        [InlineData("WCDMA", "WcdmaName", "WCDMA,,")]
        [InlineData("CDMA2000", "CDMA2000Name", "CDMA2000,card,card")]
        public void Wcdma(string model, string name, string dialed)
        {
            string dev = Device(model, false);
            using (var f = new WCDMATOOL(name))
            {
                f.Show();
                NoSimThenRegister(dev, f, "Initial");
                Assert.True(Ui.Wait(() => Registry.CurrentUser.OpenSubKey(@"Comm\RasBook\" + model) != null)); // regedit.exe writes it

                string[] help = Help(f, false);
                Assert.StartsWith("Signal (CSQ): 20", help[0]);
                Assert.Equal("SIM card OK", help[1]);
                Assert.Contains("+CSQ: 20,99", help[2]);
                // After the help closes, the status must read registered again before connecting.
                Assert.True(Ui.Wait(() => Text(f, "Initial") == "Registered on the network"));

                ConnectAndDisconnect(dev, f, "Initial", model);
                Assert.Contains(dialed, Read(dev, "ras/dialed"));
            }
            Assert.Empty(Ui.Messages);
        }

        [Theory]
        [InlineData("READY", "2")]
        [InlineData("SIM PIN", "1")]
        public void WcdmaSearchingOrSimLockedIsNotReportedRegistered(string sim, string creg)
        {
            // Neither row may ever show "Registered on the network" during the full 8000 ms: SIM
            // ready with creg 2, or a SIM asking for its PIN with creg 1. The test passes when
            // Wait returns false.
            string dev = Device("WCDMA", false);
            Ui.Put(dev, "modem/sim", sim);
            Ui.Put(dev, "modem/creg", creg);
            using (var f = new WCDMATOOL("WcdmaName"))
            {
                f.Show();
                Assert.False(Ui.Wait(() => Text(f, "Initial") == "Registered on the network", 8000));
            }
        }
    }
}
