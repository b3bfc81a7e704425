/*
 * Tests the ISO14443A module's TestCardForm and the dialogs its menus open, with card replies
 * prepared as device files before each form is shown. Open shows the form and waits for its load
 * timer to stop. On queues an action for the next dialog of a given type, and Menu clicks the item
 * that opens that dialog. The queued action must be set before the click, because the click only
 * returns once the dialog is closed. Results are read from the form's log box and counters, and
 * from the files the module writes back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PersonManagement;
using WincePda.Chinese.ISO14443A;
using Xunit;

namespace Tests
{
    public class Iso14443aTests
    {
        /// <summary>TestCardForm shown, with the reader opened by its load timer.</summary>
        internal static TestCardForm Open()
        {
            var f = new TestCardForm();
            f.Show();
            Ui.Wait(() => !Ui.Get<Timer>(f, "timer_Load").Enabled);
            return f;
        }

        /// <summary>What to do with the next dialog of type T (outer dialogs are passed over). It runs
        /// from the dialog's own message loop, so the dialogs and message boxes it opens are handled.</summary>
        internal static void On<T>(Action<T> act) where T : Form
        {
            Action<Form> h = null;
            // A dialog of any other type gets the same handler put back, so the action keeps
            // waiting for a T; BeginInvoke posts act to the dialog's queue instead of running it
            // inside the show call.
            h = d => { if (d is T) d.BeginInvoke((MethodInvoker)delegate { act((T)d); }); else Ui.OnDialog = h; };
            Ui.OnDialog = h;
        }

        internal static void Menu(object f, string item) { Ui.Get<MenuItem>(f, item).PerformClick(); }

        static void Key(Form f, Keys k)
        {
            // Calls the protected Control.OnKeyDown through reflection, which raises the form's
            // KeyDown handlers without needing keyboard focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(k) });
        }

        static string Text(object f, string box) { return Ui.Get<Control>(f, box).Text; }

        /// <summary>
        /// n is a zero-based line of the device file; the blocks and pages files are checked line
        /// by line this way.
        /// </summary>
        static string Line(string dev, string file, int n) { return File.ReadAllLines(Path.Combine(dev, file))[n]; }

        [Fact]
        public void ReadsUidAndTypeCountsContinuesSavesAndClears()
        {
            string dev = Ui.Device();
            // The third field of the request file is the UID the log shows after ID:, and the last
            // field matches the Type: 08 gives S50 here, 18 gives S70 and 00 gives Ultralight
            // below.
            Ui.Put(dev, "14443a/request", "0400 04 DEADBEEF 08");
            using (var f = Open())
            {
                Ui.Click(f, "pictureBox1");
                Ui.Put(dev, "14443a/request", "0200 04 01020304 18");
                // Key code 238 reads the card just as the picture click and Enter do, as the S70
                // entry in the log shows.
                Key(f, (Keys)238);
                Ui.Put(dev, "14443a/request", "4400 07 04A1B2C3D4E5F6 00");
                Key(f, Keys.Enter);
                // With no request file the fourth read fails; it adds Read failed to the log and
                // counts in labelSum but not in labelSuccess, giving 4 against 3.
                File.Delete(Path.Combine(dev, "14443a/request"));
                Ui.Click(f, "pictureBox1");
                // Newest entries are on top, so the failed read comes first and the first read,
                // S50, comes last.
                string log = "Read failed\r\nID:04A1B2C3D4E5F6 Type:Ultralight\r\nID:01020304 Type:S70\r\nID:DEADBEEF Type:S50\r\n";
                Assert.Equal(log, Text(f, "textBoxRes"));
                Assert.Equal("4", Text(f, "labelSum"));
                Assert.Equal("3", Text(f, "labelSuccess"));

                Ui.Click(f, "chbContinuous");
                // The first click asks whether to start; continuous scanning then adds reads on
                // its own, and Wait gives it time to bring the total from 4 to 6.
                Assert.True(Ui.Wait(() => Text(f, "labelSum") == "6"));
                Ui.Click(f, "chbContinuous");
                Assert.Equal(new[] { "Start continuous scanning?" }, Ui.Messages);

                Menu(f, "menuSave");
                // Messages[1] is the save notice, after the continuous-scan question at index 0;
                // the path follows the Records saved: prefix.
                string saved = Ui.Messages[1].Substring("Records saved: ".Length);
                Assert.StartsWith(@"\Flash Disk\Data Record\14443A\", saved);
                // The device path is read back with forward slashes, and the file must hold the
                // log text exactly.
                Assert.Equal(Text(f, "textBoxRes"), File.ReadAllText(saved.Replace('\\', '/')));
                Menu(f, "menuClear");
                Assert.Equal("0", Text(f, "labelSum"));
                Assert.Equal("", Text(f, "textBoxRes"));
            }
        }

        [Fact]
        public void MifareOneAuthenticatesWithKeyAOrBAndReadsAndWritesABlock()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "14443a/request", "0400 04 DEADBEEF 08");
            Ui.Put(dev, "14443a/blocks", "\n\n\n\n\n\n\nA0A1A2A3A4A5FF078069B0B1B2B3B4B5\n");
            string res = null, data = null;
            using (var f = Open())
            {
                // Writes with key A, reads with key B, then reads with a key the card does not
                // hold; the dialog's log collects each result.
                On<Mifare_One>(m =>
                {
                    Ui.Get<ComboBox>(m, "cmbBlock").SelectedIndex = 1;
                    Ui.Get<TextBox>(m, "txtPassword").Text = "A0A1A2A3A4A5";
                    Ui.Get<TextBox>(m, "txtData").Text = "1A2B";
                    Ui.Click(m, "btnWrite");
                    Ui.Get<ComboBox>(m, "cmbKeyType").SelectedIndex = 1;
                    Ui.Get<TextBox>(m, "txtPassword").Text = "B0B1B2B3B4B5";
                    Ui.Get<TextBox>(m, "txtData").Text = "";
                    Ui.Click(m, "btnRead");
                    data = Text(m, "txtData");
                    Ui.Get<TextBox>(m, "txtPassword").Text = "FFFFFFFFFFFF";
                    Ui.Click(m, "btnRead");
                    res = Text(m, "textBoxRes");
                    m.Close();
                });
                Menu(f, "menuMifareOne");
            }
            Assert.Equal("00000000000000000000000000001A2B", data);
            Assert.Equal(data, Line(dev, "14443a/blocks", 5));
            // Newest first: the failed read with FFFFFFFFFFFF tops the log, above the key B read,
            // with the write further down.
            Assert.StartsWith("Key verification failed\r\nData read\r\n1 block data: " + data, res);
            Assert.Contains("Block 1 written with: " + data + "\r\nData written", res);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void UltralightReadsUidAndWritesAndReadsAPage()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "14443a/request", "4400 07 04A1B2C3D4E5F6 00");
            string uid = null, res = null;
            using (var f = Open())
            {
                On<ultra_light>(u =>
                {
                    Ui.Click(u, "btnUltRead");
                    uid = Text(u, "textUlt_Uid");
                    Ui.Get<ComboBox>(u, "comboBox1").SelectedIndex = 5;
                    Ui.Get<TextBox>(u, "textBoxUltWrite").Text = "1A2B";
                    Ui.Click(u, "btnUltWrite");
                    Ui.Click(u, "btnRead");
                    res = Text(u, "textBoxRes");
                    u.Close();
                });
                Menu(f, "menuUltralight");
            }
            Assert.Equal("04A1B2C3D4E5F6", uid);
            // 1A2B is padded to the eight digits of one page, giving 00001A2B, which is both read
            // back and logged as written.
            Assert.StartsWith("BLOCK 5 data:00001A2B\r\n00001A2B written. Tag type: Ultralight", res);
            Assert.Equal("00001A2B", Line(dev, "14443a/pages", 5));
        }

        [Fact]
        public void CpuCardWakesSendsAnApduAndRepeats()
        {
            string dev = Ui.Device();
            // The wake text joins this UID with the ats file content, and command 0084000004 is
            // answered by 11223344 9000.
            Ui.Put(dev, "14443a/request", "0400 04 A1B2C3D4 20");
            Ui.Put(dev, "14443a/ats", "0578807002");
            Ui.Put(dev, "14443a/0084000004", "11223344 9000");
            string woke = null, reply = null;
            using (var f = Open())
            {
                On<ISO14443A.CPU_A>(c =>
                {
                    Ui.Click(c, "btnCardWake");
                    woke = Text(c, "txtMsg");
                    Ui.Click(c, "btn_Send");
                    reply = Text(c, "txtMsg");
                    Ui.Click(c, "chbC");
                    // With chbC checked, sends repeat on their own; Wait holds until the sent file
                    // lists three lines before Send is clicked again.
                    Ui.Wait(() => File.ReadAllLines(Path.Combine(dev, "14443a/sent")).Length >= 3);
                    Ui.Click(c, "btn_Send");
                    c.Close();
                });
                Menu(f, "menuCPU");
            }
            Assert.Equal("Card ID: A1B2C3D4\r\nRATS:0578807002", woke);
            // The reply is the file content with the space removed.
            Assert.Equal("112233449000", reply);
            Assert.True(File.ReadAllLines(Path.Combine(dev, "14443a/sent")).Length >= 3);
            Assert.Empty(Ui.Messages);
        }

        static void Chinese(bool on)
        {
            // 0x0804 is the Chinese (PRC) locale ID and 0x0409 is English (US); DeviceInfo's
            // private static languaeType is set back to Unknown along with it.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", on ? 0x0804 : 0x0409);
            typeof(PDA_Common.DeviceInfo).GetField("languaeType", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, PDA_Common.DeviceInfo.LanguageType.Unknown);
        }

        [Fact]
        public void PersonCardIsWrittenToSectorsOneToFiveReadBackAndHelped()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "14443a/request", "0400 04 DEADBEEF 08");
            string[] read = null;
            string help = null;
            // Later tests share the registry value, so finally restores English even when a dialog
            // step throws.
            Chinese(true);
            try
            {
                using (var f = Open())
                {
                    On<frmMain>(m =>
                    {
                        // This frmAdd action is queued inside the frmMain action, before btnAdd,
                        // because frmAdd opens from frmMain.
                        On<frmAdd>(a => { Ui.Click(a, "pictureBox2"); Ui.Click(a, "pictureBox4"); });
                        Ui.Click(m, "btnAdd");
                        Ui.Click(m, "btnRead");
                        read = new[] { Text(m, "txtName"), Text(m, "txtXingBie"), Text(m, "txtID"), Text(m, "txtTel"), Text(m, "txtHuji") };
                        On<frmHelp>(h => { help = Text(h, "textBox1"); Ui.Click(h, "pictureBox3"); });
                        Ui.Click(m, "btnHelp");
                        m.Close();
                    });
                    Menu(f, "menuDome");
                }
            }
            finally
            {
                Chinese(false);
            }
            Assert.Equal(new[] { "张三", "男", "110101199001011234", "075500000001", "广东省深圳市" }, read);
            Assert.Equal("3032D5C5C8FD00000000000000000000", Line(dev, "14443a/blocks", 4));
            Assert.Contains("12个F", help);
        }

        [Fact]
        public void IdSetReversesTheUidAndHelpTurnsPages()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "14443a/request", "0400 04 DEADBEEF 08");
            string page1 = null, page2 = null;
            using (var f = Open())
            {
                // chbReverse is set through the ID set dialog before one read and cleared before
                // the next. The log, newest first, therefore shows the plain DEADBEEF above
                // EFBEADDE, its byte-reversed form.
                On<HF14443A_ID_Set>(s => { Ui.Get<CheckBox>(s, "chbReverse").Checked = true; Ui.Click(s, "btnOK"); });
                Menu(f, "menuIDset");
                Ui.Click(f, "pictureBox1");
                On<HF14443A_ID_Set>(s => { Ui.Get<CheckBox>(s, "chbReverse").Checked = false; Ui.Click(s, "btnOK"); });
                Menu(f, "menuIDset");
                Ui.Click(f, "pictureBox1");
                Assert.Equal("ID:DEADBEEF Type:S50\r\nID:EFBEADDE Type:S50\r\n", Text(f, "textBoxRes"));

                On<HelpForm>(h =>
                {
                    page1 = Text(h, "lblPage");
                    Ui.Click(h, "btnNext");
                    page2 = Text(h, "lblPage") + " " + Text(h, "txtHelp");
                    h.Close();
                });
                Ui.Click(f, "llb_help");
            }
            // HelpForm opens on page 1 of 4; btnNext moves to page 2, whose text starts with S50.
            Assert.Equal("Page 1/4", page1);
            Assert.StartsWith("Page 2/4 S50", page2);
        }
    }
}
