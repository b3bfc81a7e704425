/*
 * Drives the TCP test form end to end against a loopback peer. The peer is either the EchoPeer.exe
 * process run under mono or a TcpListener inside the test. Open builds the form with the peer's
 * port and a frame count, buttons are clicked by reflection, and Ui.Wait polls the form's list
 * view until the run's "Record:" summary appears. Open must come before any form use because it
 * resets the device folder and sets the registry locale before the form is constructed. Peers are
 * stopped in finally blocks, so a failed assertion does not leave a process or listener on the
 * port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class SocketClientTests
    {
        /// <summary>
        /// Folder of the test assembly; the peer executable and Error.txt are resolved against it.
        /// </summary>
        static readonly string Out = Path.GetDirectoryName(typeof(SocketClientTests).Assembly.Location);

        static int FreePort()
        {
            // Binding to port 0 lets the OS choose an unused port, and stopping the listener at
            // once frees that port for the peer to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The echo peer stand-in (out/EchoPeer.exe) on a free loopback port.</summary>
        static Process Echo(out int port)
        {
            port = FreePort();
            var p = Process.Start(new ProcessStartInfo("mono", "EchoPeer.exe " + port) { WorkingDirectory = Out, UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks on the peer's first output line, so the form never connects before the peer
            // reports it is listening.
            Assert.StartsWith("listening", p.StandardOutput.ReadLine());
            return p;
        }

        static TCP.TCPForm Open(int port, string count)
        {
            // Ui.Device resets the device folder, dialog handler and answer, and DefaultLCID is
            // written before WincePda.UIInfo.GetLanguageType is called and before the form is
            // constructed.
            Ui.Device();
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 1033);
            WincePda.UIInfo.GetLanguageType();
            var f = new TCP.TCPForm();
            f.Show();
            // The host combo must already show loopback, so only the port and the count are filled
            // in.
            Assert.Equal("127.0.0.1", Ui.Get<ComboBox>(f, "comboBox2").Text);
            Ui.Get<TextBox>(f, "txtPort").Text = port.ToString();
            Ui.Get<TextBox>(f, "txtCount").Text = count;
            return f;
        }

        /// <summary>
        /// Returns the first-column text of every list view row in display order; the run's log and
        /// its summary are both read from these rows.
        /// </summary>
        static string[] Items(Form f) { return Ui.Get<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        /// <summary>
        /// Invokes the protected OnKeyDown by reflection, so the form's key handler runs at once
        /// without going through a message loop.
        /// </summary>
        static void Key(Form f, Keys k) { typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(k) }); }

        [Fact]
        public void StartSendsFramesAndChecksEachEcho()
        {
            int port;
            Process peer = Echo(out port);
            try
            {
                using (var f = Open(port, "2"))
                {
                    Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = 2;
                    Ui.Click(f, "btnStart");
                    // The run ends by adding a "Record:" row, and the 15 s limit covers both
                    // frames' round trips.
                    Assert.True(Ui.Wait(() => Items(f).Contains("Record:"), 15000));
                    string[] items = Items(f);
                    Assert.Equal(2, items.Count(i => i.StartsWith("Success Receive:") && i.Contains(" time:")));
                    // The four rows after "Record:" are the summary counts; with a count of 2 and
                    // a correct echo, both frames are sent and received and none fail.
                    Assert.Equal(new[] { "Send:2", "Failed Send:0", "Success Receive:2", "Failed Receive:0" }, items.SkipWhile(i => i != "Record:").Skip(1).Take(4));
                }
            }
            finally { peer.Kill(); }
        }

        [Fact]
        public void StopEndsTheRunWithItsSummary()
        {
            int port;
            Process peer = Echo(out port);
            try
            {
                using (var f = Open(port, "200"))
                {
                    Ui.Click(f, "btnStart");
                    // The trailing space matches exactly one received frame, so "Success
                    // Receive:10" does not qualify; waiting for it makes Stop cut into a run that
                    // is already under way.
                    Assert.True(Ui.Wait(() => Items(f).Any(i => i.StartsWith("Success Receive:1 ")), 10000));
                    Ui.Click(f, "btnStop");
                    Assert.True(Ui.Wait(() => Items(f).Contains("Record:"), 10000));
                    // Takes the last row that is exactly "Send:" plus digits, and Substring(5)
                    // drops "Send:"; with 200 frames requested, a value from 1 to 199 shows Stop
                    // ended the run after at least one send.
                    int sent = int.Parse(Items(f).Last(i => Regex.IsMatch(i, @"^Send:\d+$")).Substring(5));
                    Assert.InRange(sent, 1, 199);
                    // Start is enabled again, so the form is back in its idle state after Stop.
                    Assert.True(Ui.Get<Button>(f, "btnStart").Enabled);
                }
            }
            finally { peer.Kill(); }
        }

        [Fact]
        public void WrongEchoIsReportedAndTheLogExported()
        {
            // Deleted first so the later read sees only what this run exported.
            string error = Path.Combine(Out, "Error.txt");
            File.Delete(error);
            int port = FreePort();
            var peer = new TcpListener(IPAddress.Loopback, port);
            peer.Start();
            // A one-shot peer on a background thread accepts one connection, reads once and
            // answers "|wrong|" instead of echoing, so the form's echo check must fail; swallowing
            // SocketException lets peer.Stop in finally end the thread quietly.
            new Thread(() => { try { Socket s = peer.AcceptSocket(); s.Receive(new byte[1024]); s.Send(Encoding.ASCII.GetBytes("|wrong|")); } catch (SocketException) { } }) { IsBackground = true }.Start();
            try
            {
                using (var f = Open(port, "1"))
                {
                    Ui.Get<TextBox>(f, "textBox2").Text = "0";
                    Ui.Click(f, "btnStart");
                    // Waits for the error text the form writes into txtErrorData before stopping
                    // the run.
                    Assert.True(Ui.Wait(() => Ui.Get<TextBox>(f, "txtErrorData").Text.Contains("ts.Seconds > 20"), 10000));
                    Ui.Click(f, "btnStop");
                    Assert.True(Ui.Wait(() => Items(f).Contains("Failed Receive:1"), 10000));
                    // F1 followed by 7, 8 and 9 is sent straight to the form's key handler, and
                    // after it the export button button1 must be visible.
                    foreach (Keys k in new[] { Keys.F1, Keys.D7, Keys.D8, Keys.D9 }) Key(f, k);
                    Assert.True(Ui.Get<Button>(f, "button1").Visible);
                    Ui.Click(f, "button1");
                    Assert.Contains("ts.Seconds > 20", File.ReadAllText(error));
                    // The export's closing message box is recorded into Ui.Messages by Ui's timer.
                    Assert.Contains("Complete", Ui.Messages);
                }
            }
            finally { peer.Stop(); File.Delete(error); }
        }
    }
}
