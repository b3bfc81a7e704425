/*
 * Tests the Bluetooth manager screens against a device folder. Device writes the local radio
 * address, the devices in range and a data.xml history next to the program. Peer opens a loopback
 * TCP listener and registers its port as a remote device's serial service. The tests open
 * FrmMainBT, FrmPrintBT and frmSendBT directly or through the app-centre menu, work them through
 * field lookups and clicks, and answer message boxes with Ui.Answer and forms with Ui.OnDialog.
 * Bytes reaching the peer are collected by Received and decoded as GB2312 before they are
 * compared. data.xml lives in the program folder and is shared, so most tests delete it when done.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CE_APP;
using DorvaTor.ControlLib;
using Microsoft.Win32;
using WincePda.Chinese.BluetoothManager;
using Xunit;

namespace Tests
{
    public class BluetoothTests
    {
        /// <summary>
        /// Bluetooth addresses written as 12 hex digits without separators, the form used in the
        /// list and in file paths.
        /// </summary>
        const string Printer = "00158300A1B2", Phone = "0022446688AA";
        /// <summary>
        /// History file in the program's folder; the program and these tests read and write the
        /// same file.
        /// </summary>
        static readonly string DataXml = Path.Combine(Path.GetDirectoryName(typeof(FrmMainBT).Assembly.Location), "data.xml");

        /// <summary>A device with a radio, a printer and a phone in range, and the history given.</summary>
        static string Device(params string[] history)
        {
            string dev = Ui.Device();
            Ui.Put(dev, "bluetooth/address", "0011223344AA");
            // One device per line: address, then name.
            Ui.Put(dev, "bluetooth/devices", Printer + " Printer\n" + Phone + " Phone\n");
            // Each history entry is "address name" split at spaces, so a name must be a single
            // word; any earlier history is overwritten.
            File.WriteAllText(DataXml, "<Devices>" + string.Concat(history.Select(h => "<Device><Name>" + h.Split(' ')[1] + "</Name><Address>" + h.Split(' ')[0] + "</Address></Device>")) + "</Devices>");
            return dev;
        }

        /// <summary>A peer's serial service listening on loopback, named in the tester's folder.</summary>
        static TcpListener Peer(string dev, string address)
        {
            // Port 0 lets the system choose a free port; its number is stored under
            // bluetooth/peers/<address> for the device with that address.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Ui.Put(dev, "bluetooth/peers/" + address, ((IPEndPoint)l.LocalEndpoint).Port.ToString());
            return l;
        }

        static string[] Rows(FrmMainBT f)
        {
            // Each row as its first column, a space and its second column; the history heading row
            // comes out as "History  ".
            return Ui.Get<ListView>(f, "lstDevices").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
        }

        static void Choose(FrmMainBT f, string address)
        {
            // First throws if no row has that address; both Focused and Selected are set so that
            // handlers reading either one find the row.
            ListViewItem item = Ui.Get<ListView>(f, "lstDevices").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == address);
            item.Focused = true;
            item.Selected = true;
        }

        /// <summary>Picks a file in the next open-file dialog.</summary>
        internal static void PickFile(Form d, string path)
        {
            Ui.Wait(() => false, 500);      // Mono's file view makes its thumbnails first (closing meanwhile deadlocks)
            var cs = d.Controls.Cast<Control>().ToList();
            // The name box is the ComboBox of exactly that type with the editable DropDown style;
            // only the dialog's direct child controls are searched.
            cs.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            cs.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        /// <summary>
        /// Gathers bytes until at least atLeast have arrived or the peer closes; each Receive waits
        /// up to 5 s and then throws, so a short print fails the test instead of hanging it.
        /// </summary>
        static string Received(Socket s, int atLeast)
        {
            var got = new System.Collections.Generic.List<byte>();
            var buf = new byte[4096];
            s.ReceiveTimeout = 5000;
            while (got.Count < atLeast) { int n = s.Receive(buf); if (n == 0) break; got.AddRange(buf.Take(n)); }
            return Encoding.GetEncoding("GB2312").GetString(got.ToArray());
        }

        [Fact]
        public void IconOpensManagerWithLocalAddressAndHistory()
        {
            Device(Phone + " Phone");
            clsXMl.CreateXmlConfigFile("chinese");
            // A config holding only the BlueTooth module, whose icon must open FrmMainBT.
            clsXMl.AddXmlNode("BlueTooth", "BlueTooth", 9);
            try
            {
                using (var menu = new FmMenu())
                {
                    menu.Show();
                    ListView list = Ui.Get<ListView>(menu, "listView1");
                    list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "BlueTooth").Selected = true;
                    string address = null; string[] rows = null;
                    // The manager opens as a dialog; its address label and rows are read, and it
                    // is closed so that activation returns.
                    Ui.OnDialog = d => { address = Ui.Get<Label>(d, "lblCurrentAddress").Text; rows = Rows((FrmMainBT)d); d.Close(); };
                    typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                    Assert.Equal("Local address: 0011223344AA", address);
                    // Before any search the list holds only the heading and the history entry.
                    Assert.Equal(new[] { "History  ", "Phone " + Phone }, rows);
                }
            }
            finally { File.Delete(clsXMl.fileName); File.Delete(DataXml); }
        }

        [Fact]
        public void SearchListsNearbyDevicesThenHistory()
        {
            Device(Phone + " Phone");
            using (var f = new FrmMainBT())
            {
                f.Show();
                Ui.Click(f, "btnSearch");
                // After a search the two devices in range come first, in the order of the devices
                // file, followed by the heading and the history.
                Assert.Equal(new[] { "Printer " + Printer, "Phone " + Phone, "History  ", "Phone " + Phone }, Rows(f));
                f.Close();
            }
            File.Delete(DataXml);
        }

        [Fact]
        public void SendFileOverObexShowsStatus()
        {
            string dev = Device();
            string file = Path.Combine(dev, "note.txt");
            File.WriteAllText(file, "hello");
            using (var f = new FrmMainBT())
            {
                f.Show();
                Ui.Click(f, "btnSearch");
                Choose(f, Phone);
                string status = null;
                // Yes answers the confirm message box, whose text is the single message checked
                // below.
                Ui.Answer = DialogResult.Yes;
                Ui.OnDialog = d =>
                {
                    PickFile(d, file);
                    // Once the file is picked, the handler is replaced by one that reads the
                    // status form shown after sending.
                    Ui.OnDialog = b => { status = Ui.Get<Label>(b, "lblMsg").Text; b.Close(); };
                };
                Ui.Get<MenuItem>(f, "menuSendFile").PerformClick();
                Assert.Equal("Send file note.txt to device Phone?", Ui.Messages.Single());
                Assert.Equal("OK, Final", status);
                // The sent file lands under bluetooth/obex/<address>/ in the device folder.
                Assert.Equal("hello", File.ReadAllText(Path.Combine(dev, "bluetooth/obex/" + Phone + "/note.txt")));
                f.Close();
            }
            File.Delete(DataXml);
        }

        [Fact]
        public void DeletedDeviceStaysDeletedAfterClose()
        {
            string dev = Device(Phone + " Phone", Printer + " Printer");
            using (var f = new FrmMainBT())
            {
                f.Show();
                Choose(f, Phone);
                Ui.Answer = DialogResult.Yes;
                // Ui.Answer confirms the deletion; the row leaves the list at once, and data.xml
                // no longer holds it after the form closes.
                Ui.Get<MenuItem>(f, "menuDelete").PerformClick();
                Assert.DoesNotContain("Phone " + Phone, Rows(f));
                f.Close();
            }
            string saved = File.ReadAllText(DataXml);
            Assert.DoesNotContain(Phone, saved);
            Assert.Contains(Printer, saved);
            Assert.Equal("0", File.ReadAllText(Path.Combine(dev, "bluetooth/mode")));      // radio off
            File.Delete(DataXml);
        }

        [Fact]
        public void PrintScreenConnectsPrintsTextAndReceiptsAndOpensTextFile()
        {
            string dev = Device();
            // Sets locale ID 2052 (Chinese, PRC) and resets DeviceInfo's cached language field to
            // Unknown, so a value cached by an earlier test is not reused.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 2052);
            typeof(PDA_Common.DeviceInfo).GetField("languaeType", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, PDA_Common.DeviceInfo.LanguageType.Unknown);
            TcpListener peer = Peer(dev, Printer);
            try
            {
                using (var f = new FrmPrintBT("Printer", Printer))
                {
                    f.Show();
                    Ui.Click(f, "btnConn");
                    // The connect button opens the link at once, so the peer's pending connection
                    // is accepted after it.
                    Assert.Equal("Connected", Ui.Get<Label>(f, "lblStatus2").Text);
                    using (Socket printer = peer.AcceptSocket())
                    {
                        Ui.Get<TextBox>(f, "txtContent").Text = "打印 ok";
                        Ui.Click(f, "btnPrint");
                        // GB2312 takes two bytes per Chinese character, so the text plus three
                        // CRLF pairs is 4 + 3 + 6 = 13 bytes.
                        Assert.Equal("打印 ok\r\n\r\n\r\n", Received(printer, 13));
                        ComboBox template = Ui.Get<ComboBox>(f, "cbxTemplate");
                        // Templates 0 and 1 each print a fixed receipt; at least 300 and 200 bytes
                        // are read before their openings are compared.
                        template.SelectedIndex = 0;
                        Ui.Click(f, "btnPrint");
                        Assert.StartsWith("            超市小票", Received(printer, 300));
                        template.SelectedIndex = 1;
                        Ui.Click(f, "btnPrint");
                        Assert.StartsWith("              车票", Received(printer, 200));
                    }
                    string file = Path.Combine(dev, "page.txt");
                    File.WriteAllText(file, "from a file");
                    // The open dialog from btnOpenFile is answered with the file, whose text then
                    // loads into txtContent.
                    Ui.OnDialog = d => PickFile(d, file);
                    Ui.Click(f, "btnOpenFile");
                    Assert.Equal("from a file", Ui.Get<TextBox>(f, "txtContent").Text);
                    f.Close();
                }
            }
            finally
            {
                peer.Stop();
                // Restores locale 1033 and resets the cache again, so later tests work out the
                // language afresh.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 1033);
                typeof(PDA_Common.DeviceInfo).GetField("languaeType", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, PDA_Common.DeviceInfo.LanguageType.Unknown);
                File.Delete(DataXml);
            }
        }

        [Fact]
        public void SendScreenOverSocketSendsHexShowsReceivedAndDisconnects()
        {
            string dev = Device();
            TcpListener peer = Peer(dev, Printer);
            try
            {
                using (var f = new frmSendBT("Printer", Printer))
                {
                    f.Show();
                    // Socket mode connects to the loopback peer, and the button caption then shows
                    // the connected state.
                    Ui.Click(f, "rdoSocket");
                    Ui.Click(f, "btnConn");
                    Assert.Equal("Disconnect", Ui.Get<Button>(f, "btnConn").Text);
                    using (Socket other = peer.AcceptSocket())
                    {
                        // Hex text with spaces goes out as three raw bytes.
                        Ui.Get<TextBox>(f, "txtSend").Text = "55 AA 01";
                        Ui.Click(f, "btnSend");
                        var buf = new byte[8];
                        other.ReceiveTimeout = 5000;
                        Assert.Equal(3, other.Receive(buf));
                        Assert.Equal(new byte[] { 0x55, 0xAA, 0x01 }, buf.Take(3));
                        other.Send(new byte[] { 0x05, 0xAB });
                        // Bytes from the peer appear as upper-case hex with no spaces.
                        Assert.True(Ui.Wait(() => Ui.Get<TextBox>(f, "txtRe").Text == "05AB"));
                    }
                    Ui.Click(f, "btnConn");
                    Assert.Equal("Connect", Ui.Get<Button>(f, "btnConn").Text);
                    f.Close();
                }
            }
            finally { peer.Stop(); }
        }

        [Fact]
        public void SendScreenStaysDisconnectedWhenNoSerialPortOpens()
        {
            string dev = Device();
            TcpListener peer = Peer(dev, Printer);
            try
            {
                using (var f = new frmSendBT("Printer", Printer))
                {
                    f.Show();
                    Ui.Click(f, "btnConn");                     // serial: no COM port opens here
                    Assert.Equal("Connect", Ui.Get<Button>(f, "btnConn").Text);
                    Ui.Get<TextBox>(f, "txtSend").Text = "55";
                    Ui.Click(f, "btnSend");
                    // A send with no open connection shows this text as the last message.
                    Assert.Equal("The connection is closed", Ui.Messages.Last());
                    f.Close();
                }
            }
            finally { peer.Stop(); }
        }
    }
}
