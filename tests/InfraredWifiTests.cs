/*
 * Tests the infrared and WiFi screens, each opened either through the app centre or built
 * directly. FromMenu writes a fresh config holding one module, selects that module's icon in
 * FmMenu and activates it. It then runs the checks in the dialog hook on the screen that opens.
 * The tests compare what the screens show with files read from and written to the device folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CE_APP;
using WincePda.Chinese.InfraredForm;
using WincePda.InternalTest;
using Xunit;

namespace Tests
{
    public class InfraredWifiTests
    {
        /// <summary>Saves the module in the app centre, activates its icon and runs the test on the
        /// screen that opens.</summary>
        public static void FromMenu(string module, Action<Form> test)
        {
            // Starting from a fresh config means only this module's icon appears in the list.
            File.Delete(clsXMl.fileName);
            clsXMl.CreateXmlConfigFile("english");
            clsXMl.AddXmlNode(module, module, 0);
            try
            {
                using (var menu = new FmMenu())
                {
                    menu.Show();
                    ListView list = Ui.Get<ListView>(menu, "listView1");
                    // Single fails if no item, or more than one item, has this module as its Tag.
                    list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == module).Selected = true;
                    bool ran = false;
                    // ran is set only when test returns normally. The finally block closes the
                    // screen either way, so the activation call can return.
                    Ui.OnDialog = d => { try { test(d); ran = true; } finally { d.Close(); } };
                    // ItemActivate can only be raised through the protected OnItemActivate, so
                    // that method is reached by reflection.
                    typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                    Assert.True(ran);
                }
            }
            finally { File.Delete(clsXMl.fileName); }
        }

        static string Dev(string dev, string file)
        {
            string p = Path.Combine(dev, file);
            return File.Exists(p) ? File.ReadAllText(p) : null;
        }

        [Fact]
        public void InfraredSendsAndReceivesTypedTextOrARandomNumber()
        {
            string dev = Ui.Device();
            FromMenu("Infrared", f =>
            {
                Ui.Click(f, "btn_sendReceive");                          // Auto is ticked
                string n = Ui.Get<TextBox>(f, "txtSend").Text;
                // With Auto ticked, the sent text is a generated number below 1000000.
                Assert.True(int.Parse(n) < 1000000);
                Assert.Equal(n, Ui.Get<TextBox>(f, "txtReceive").Text);
                Ui.Get<CheckBox>(f, "chbAuto").Checked = false;
                Ui.Get<TextBox>(f, "txtSend").Text = "hello IR";
                Ui.Click(f, "btn_sendReceive");
                Assert.Equal("hello IR", Ui.Get<TextBox>(f, "txtReceive").Text);
                // Each send is logged on its own line, with the generated number first.
                Assert.Equal(n + "\nhello IR\n", Dev(dev, "infrared/sent"));
            });
            // Once the hook has closed the screen, the port state reads closed.
            Assert.Equal("closed", Dev(dev, "infrared/state"));
        }

        [Fact]
        public void InfraredSendOnlyRepeatsEverySecondUntilStopped()
        {
            string dev = Ui.Device();
            using (var f = new InfraredForm())
            {
                f.Show();
                Ui.Get<CheckBox>(f, "chbAuto").Checked = false;
                Ui.Get<TextBox>(f, "txtSend").Text = "ping";
                Ui.Click(f, "btn_ReadOnly_Send");
                Assert.False(Ui.Get<Button>(f, "btn_sendReceive").Enabled);
                // Two logged pings within 3000 show that the send repeats.
                Assert.True(Ui.Wait(() => Dev(dev, "infrared/sent") == "ping\nping\n", 3000));
                Ui.Click(f, "btn_ReadOnly_Send");
                // A second click stops sending, restores the caption and re-enables
                // btn_sendReceive.
                Assert.Equal("Send Only", Ui.Get<Button>(f, "btn_ReadOnly_Send").Text);
                Assert.True(Ui.Get<Button>(f, "btn_sendReceive").Enabled);
            }
        }

        [Fact]
        public void InfraredReceiveOnlyShowsWhatArrives()
        {
            string dev = Ui.Device();
            using (var f = new InfraredForm())
            {
                f.Show();
                Ui.Click(f, "btn_ReadOnly_Receive");
                // The data is put after the mode starts, so the screen must pick up data that
                // arrives later; the trailing newline is not shown.
                Ui.Put(dev, "infrared/receive", "from the peer\n");
                Assert.True(Ui.Wait(() => Ui.Get<TextBox>(f, "txtReceive").Text == "from the peer"));
                Ui.Click(f, "btn_ReadOnly_Receive");
                Assert.Equal("Receive Only", Ui.Get<Button>(f, "btn_ReadOnly_Receive").Text);
            }
        }

        [Fact]
        public void InfraredRefusesAnEmptySend()
        {
            string dev = Ui.Device();
            using (var f = new InfraredForm())
            {
                f.Show();
                Ui.Get<CheckBox>(f, "chbAuto").Checked = false;
                // Text made only of spaces counts as empty, so nothing is logged as sent.
                Ui.Get<TextBox>(f, "txtSend").Text = "  ";
                Ui.Click(f, "btn_sendReceive");
                Assert.Equal("The data to send must not be empty", Ui.Get<Label>(f, "label3").Text);
                Assert.Null(Dev(dev, "infrared/sent"));
            }
        }

        [Fact]
        public void WifiListsTheNearbyAccessPointsWithTheirSignal()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "wifi/nearby", "LabAP,-56\nOther,-85\n");
            FromMenu("WIFI", f =>
            {
                var rows = Ui.Get<ListView>(f, "lv_aps").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text);
                // A signal of -56 shows as Excellent and -85 shows as VeryLow.
                Assert.Equal(new[] { "LabAP Excellent", "Other VeryLow" }, rows);
            });
        }

        [Fact]
        public void WifiConnectsToTheChosenNetworkWithPasswordAndSecurity()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "wifi/nearby", "LabAP,-56\nOther,-85\n");
            using (var f = new WifiConn())
            {
                f.Show();
                // Item 1 is the second access point listed, Other.
                Ui.Get<ListView>(f, "lv_aps").Items[1].Selected = true;
                Ui.Get<ComboBox>(f, "cbox_am").SelectedIndex = 3;      // WPA-PSK
                Ui.Get<ComboBox>(f, "cbox_weps").SelectedIndex = 1;    // AES
                Ui.Get<TextBox>(f, "txt_pwd").Text = "secret99";
                Ui.Click(f, "btn_Conn");
                Assert.Equal("正在连接", Ui.Get<Label>(f, "label_info").Text);
            }
            Assert.Equal("Other\n", Dev(dev, "wifi/preferred"));
            // The added network carries the chosen SSID and password with the authentication and
            // encryption picked above.
            Assert.Equal("Other,1,secret99,1,WPA_PSK,Encrypt3Enabled\n", Dev(dev, "wifi/AddPreferredNetwork"));
            Assert.Equal("Other", Dev(dev, "wifi/connected"));
        }

        [Fact]
        public void WifiRefreshRereadsTheAccessPoints()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "wifi/nearby", "LabAP,-56\n");
            using (var f = new WifiConn())
            {
                f.Show();
                Ui.Put(dev, "wifi/nearby", "NewAP,-70\n");
                Ui.Click(f, "button1");
                // Only the access point from the reread file remains, and the earlier one is gone.
                Assert.Equal(new[] { "NewAP" }, Ui.Get<ListView>(f, "lv_aps").Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}
