/*
 * Tests the app centre itself: that a second start is refused, the loading notice, which module
 * icons the menu shows, and the settings forms. These forms (FormSet and HardwareSetForm) save
 * ticked modules, the modem model in AppConfig.xml and the device's hardware flag block. Device
 * gives each test a fresh device with no saved module file. WithAppConfig wraps tests that change
 * AppConfig.xml, so the shipped file is put back however the test ends. Two tests start the app as
 * a separate mono process and kill it at the end; the others create the forms in this process and
 * answer their dialogs through Ui.OnDialog, set before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CE_APP;
using Microsoft.Win32;
using WincePda.Chinese;
using WincePda.setting;
using Xunit;

namespace Tests
{
    public class AppCentreTests
    {
        /// <summary>
        /// The folder of the built app, which holds AppConfig.xml, servers.ini's neighbours and the
        /// executable the process tests start.
        /// </summary>
        static readonly string Out = Path.GetDirectoryName(typeof(FmMenu).Assembly.Location);

        /// <summary>A fresh device with the registry keys FormSet writes to, no saved modules, and
        /// AppConfig.xml as the dial tool ships it (kept aside and put back after the test).</summary>
        static string Device()
        {
            string dev = Ui.Device();
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\3", "1407", 0);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "CpuName", "");
            // Deleting the saved module file leaves the menu with only the system modules until a
            // test saves some.
            File.Delete(clsXMl.fileName);
            return dev;
        }

        static void WithAppConfig(Action test)
        {
            string path = Path.Combine(Out, "AppConfig.xml");
            string shipped = File.Exists(path) ? File.ReadAllText(path) : null;
            // A minimal config whose Model is CDMA, so any modem a test saves shows up as a change
            // of this one element.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><AppSettings><Model>CDMA</Model></AppSettings>");
            try { test(); }
            finally
            {
                // A null shipped text means no file existed before, so the written one is removed
                // rather than restored. The module file is cleared too, since the settings forms
                // save modules while the config is in place.
                if (shipped == null) File.Delete(path); else File.WriteAllText(path, shipped);
                File.Delete(clsXMl.fileName);
            }
        }

        static List<string> Modules(FmMenu menu)
        {
            // The icons' Tags in list order, which are the module names the tests compare against.
            return Ui.Get<ListView>(menu, "listView1").Items.Cast<ListViewItem>().Select(i => (string)i.Tag).ToList();
        }

        static Process Start()
        {
            // The path is quoted so a folder with spaces stays one argument, and the output is
            // redirected so the child's output stays off the runner's console.
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Out, "C5000W_Test_DotNet.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        [Fact]
        public void SecondStartShowsRunningAndEnds()
        {
            string dev = Device();
            using (Process first = Start())
            {
                try
                {
                    // Polls up to 20 s for events/Fm_Main in the device folder, then waits a
                    // further half second before the second start.
                    Assert.True(Ui.Wait(() => File.Exists(Path.Combine(dev, "events/Fm_Main")), 20000));
                    System.Threading.Thread.Sleep(500);
                    // The second start runs the same parameterless Main in this process. It must
                    // show the running message in either language and return while the first
                    // process keeps running.
                    typeof(FmMenu).Assembly.EntryPoint.Invoke(null, null);
                    Assert.Contains(Ui.Messages, m => m == "Programs are running!" || m == "程序已启动!");
                    Assert.False(first.HasExited);
                }
                finally { first.Kill(); }
            }
        }

        [Fact]
        public void LoadingNoticeIsPaintedFromTheStartUntilTheMenuIsUp()
        {
            Device();
            // A 200 by 60 box at the screen's centre; on a 1024 by 768 screen it spans x 412 to
            // 611 and y 354 to 413.
            Rectangle at = new Rectangle(Screen.PrimaryScreen.Bounds.Width / 2 - 100, Screen.PrimaryScreen.Bounds.Height / 2 - 30, 200, 60);
            Func<bool> painted = () =>                                       // what the screen shows at the notice's place
            {
                using (var shot = new Bitmap(at.Width, at.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(at.Location, Point.Empty, at.Size);
                    // The notice counts as painted when a pixel near the corner has the control
                    // background colour and the middle row holds at least one dark pixel
                    // (brightness under 0.3).
                    return shot.GetPixel(3, 3).ToArgb() == SystemColors.Control.ToArgb()
                        && Enumerable.Range(0, at.Width).Any(x => shot.GetPixel(x, at.Height / 2).GetBrightness() < 0.3);   // its text
                }
            };
            using (Process app = Start())
            {
                try
                {
                    // The notice must appear within 20 s of the start and then disappear, which
                    // the test takes as the menu having come up.
                    Assert.True(Ui.Wait(painted, 20000));
                    Assert.True(Ui.Wait(() => !painted()));
                }
                finally { app.Kill(); }
            }
        }

        [Fact]
        public void MenuShowsSavedModulesThatHaveAScreenThenTheSystemOnes()
        {
            Device();
            // The number given with each node becomes the icon's image index, as the check of 11
            // on the first item shows.
            clsXMl.CreateXmlConfigFile("chinese");
            clsXMl.AddXmlNode("Psam", "PSAM", 11);          // ISO14443A_CPU_PSAM.exe beside the app centre
            clsXMl.AddXmlNode("BD-GPS", "BD-GPS", 6);       // no screen
            clsXMl.AddXmlNode("AGPS", "AGPS", 6);           // not a module
            using (var menu = new FmMenu())
            {
                menu.Show();
                List<string> shown = Modules(menu);
                // Saved modules lead the list and the system ones follow it, with HardWare at the
                // end.
                Assert.Equal("PSAM", shown[0]);
                Assert.Equal(11, Ui.Get<ListView>(menu, "listView1").Items[0].ImageIndex);
                Assert.Equal("HardWare", shown.Last());
                Assert.DoesNotContain("BD-GPS", shown);
                Assert.DoesNotContain("AGPS", shown);
                Assert.DoesNotContain("Light", shown);      // not saved
            }
            File.Delete(clsXMl.fileName);
        }

        [Fact]
        public void ActivatingAnIconOpensItsScreen()
        {
            Device();
            WithAppConfig(() =>
            {
                using (var menu = new FmMenu())
                {
                    menu.Show();
                    ListView list = Ui.Get<ListView>(menu, "listView1");
                    list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "HardWare").Selected = true;
                    Form opened = null;
                    // The handler records the opened form for the type check, then ticks PSAM and
                    // confirms, which saves PSAM as a module.
                    Ui.OnDialog = d => { opened = d; Ui.Click(d, "chb_Psam"); Ui.Click(d, "btnOK"); };
                    // OnItemActivate is protected, so reflection invokes it to activate the
                    // selected HardWare icon.
                    typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                    Assert.IsType<HardwareSetForm>(opened);
                    Assert.Contains("PSAM", Modules(menu));                             // the icons it saved
                }
            });
        }

        [Fact]
        public void FormSetSavesTickedModulesAndModemAndShowsThemWhenReopened()
        {
            Device();
            WithAppConfig(() =>
            {
                using (var menu = new FmMenu())
                {
                    menu.Show();
                    Ui.OnDialog = d =>
                    {
                        foreach (string b in new[] { "chb_1D", "chb_2D", "chb_Psam", "checkBoxgprs" })
                            Ui.Click(d, b);                                 // 2D unticks 1D
                        Ui.Click(d, "btnOK");
                    };
                    Ui.Get<MenuItem>(menu, "menuSet").PerformClick();
                    // Confirming with the modem box ticked saves GPRS as Model in AppConfig.xml,
                    // in place of the CDMA that WithAppConfig wrote.
                    Assert.Equal("GPRS", XmlMng.Get("AppSettings", "Model", "AppConfig.xml"));
                    Assert.Contains("PSAM", Modules(menu));

                    bool[] ticked = null;
                    Ui.OnDialog = d =>
                    {
                        ticked = new[] { "chb_1D", "chb_2D", "chb_Psam", "checkBoxgprs", "chb_Wifi", "chb_Gps" }.Select(b => Ui.Get<CheckBox>(d, b).Checked).ToArray();
                        Ui.Click(d, "btnCancel");
                    };
                    Ui.Get<MenuItem>(menu, "menuSet").PerformClick();
                    // Reopened, the form shows 1D off (unticked by 2D), 2D, PSAM and GPRS on, WiFi
                    // on without having been clicked, and GPS off.
                    Assert.Equal(new[] { false, true, true, true, true, false }, ticked);
                }
            });
        }

        [Fact]
        public void ModelWithMoreModemsOffersThemAndTheDialToolOpensTheOneSaved()
        {
            Device();
            // The PDA_2300 model offers four modems; ticking the modem box and choosing index 3
            // saves CDMA2000.
            Ui.Model("PDA_2300");
            WithAppConfig(() =>
            {
                object[] offered = null;
                using (var menu = new FmMenu())
                {
                    menu.Show();
                    Ui.OnDialog = d =>
                    {
                        ComboBox modem = Ui.Get<ComboBox>(d, "comboBox_gprs");
                        offered = modem.Items.Cast<object>().ToArray();
                        Ui.Click(d, "checkBoxgprs");
                        modem.SelectedIndex = 3;
                        Ui.Click(d, "btnOK");
                    };
                    Ui.Get<MenuItem>(menu, "menuSet").PerformClick();
                }
                Assert.Equal(new object[] { "GPRS", "CDMA", "WCDMA", "CDMA2000" }, offered);
                Assert.Equal("CDMA2000", XmlMng.Get("AppSettings", "Model", "AppConfig.xml"));

                string opened = null;                                               // the dial tool's start
                // This timer looks every 100 ms for a visible form of type WCDMATOOL, keeps its
                // title and closes it, which lets DialToolTests.Main return.
                using (var close = new Timer { Interval = 100, Enabled = true })
                {
                    close.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.GetType().Name == "WCDMATOOL" && f.Visible) { opened = f.Text; f.Close(); break; } };
                    DialToolTests.Main();
                }
                // The dial tool's title shows the modem that the menu's settings saved.
                Assert.Equal("CDMA2000", opened);
            });
        }

        [Fact]
        public void HardwareSetFormShowsAndWritesBackTheModemsOfItsModel()
        {
            string dev = Device();
            Ui.Model("BSM");
            Ui.Put(dev, "hardware", "01 01 04 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00");   // modem CDMA2000
            WithAppConfig(() =>
            {
                using (var f = new HardwareSetForm())
                {
                    f.Show();
                    // The flag block's third byte 04 shows as CDMA2000, with the modem box ticked.
                    ComboBox modem = Ui.Get<ComboBox>(f, "comboBox_gprs");
                    Assert.True(Ui.Get<CheckBox>(f, "checkBoxgprs").Checked);
                    Assert.Equal("CDMA2000", modem.Text);
                    modem.SelectedIndex = 2;
                    Ui.Click(f, "btnOK");
                }
                // Index 2 is WCDMA, written back as 03 in the block's third byte and saved as
                // Model in AppConfig.xml.
                Assert.StartsWith("01 01 03 00", File.ReadAllText(Path.Combine(dev, "hardware")));
                Assert.Equal("WCDMA", XmlMng.Get("AppSettings", "Model", "AppConfig.xml"));
            });
        }

        [Fact]
        public void HardwareSetFormReadsTheFlagBlockAndWritesItBack()
        {
            string dev = Device();
            // keyboard 1, modem GPRS, WiFi, camera, GPS, 1D, 14443A
            Ui.Put(dev, "hardware", "01 01 01 01 00 FF 01 00 FF 00 00 00 00 FF 00 00 00 00 00 00 00");
            WithAppConfig(() =>
            {
                using (var f = new HardwareSetForm())
                {
                    f.Show();
                    // The set flags in the block tick these six boxes, while Bluetooth stays
                    // unticked.
                    foreach (string b in new[] { "checkBoxgprs", "chb_Wifi", "chb_Came", "chb_Gps", "chb_1D", "chb_14443A" })
                        Assert.True(Ui.Get<CheckBox>(f, b).Checked, b);
                    Assert.False(Ui.Get<CheckBox>(f, "chb_Bluetooth").Checked);
                    Ui.Click(f, "chb_Came");
                    Ui.Click(f, "chb_LF");                                          // LF unticks 14443A
                    Ui.Click(f, "btnOK");
                }
                // Only three bytes change: the sixth and fourteenth go from FF to 00 (camera and
                // 14443A unticked), and the twelfth goes from 00 to FF (LF ticked). Trim ignores
                // whitespace around the written text.
                Assert.Equal("01 01 01 01 00 00 01 00 FF 00 00 FF 00 00 00 00 00 00 00 00 00", File.ReadAllText(Path.Combine(dev, "hardware")).Trim());
                // The modem byte stays 01, so Model is saved as GPRS in place of the CDMA that
                // WithAppConfig wrote.
                Assert.Equal("GPRS", XmlMng.Get("AppSettings", "Model", "AppConfig.xml"));
            });
        }
    }
}
