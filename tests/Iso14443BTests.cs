/*
 * Runs the _14443B program through its own entry point and drives its Form1 from a timer that
 * finds the form once it is open. Card prepares a device folder with the card's answer to reset
 * and a reply for one command. Tests check txtMsg and the log of sent commands.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class Iso14443BTests
    {
        /// <summary>Starts the _14443B program (its Main) and works its screen Form1, then closes it.</summary>
        static void Run(Action<Form> work)
        {
            Exception err = null;
            // A Windows Forms timer ticks only while its thread pumps messages, so it first fires
            // once Main's message loop runs.
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is _14443B.Form1)
                    {
                        // The timer is stopped first so that work is queued only once.
                        t.Stop();
                        // BeginInvoke queues work to run after the current tick. Closing Form1
                        // afterwards lets Main return.
                        f.BeginInvoke(new MethodInvoker(delegate
                        {
                            try { work(f); } catch (Exception e) { err = e; }
                            f.Close();
                        }));
                        break;
                    }
            };
            t.Start();
            // This call blocks until Main returns, which the test expects once Form1 is closed.
            typeof(_14443B.Form1).Assembly.EntryPoint.Invoke(null, null);
            t.Dispose();
            // Failures inside work are kept and rethrown here, wrapped, so they fail the test
            // instead of ending inside the program's loop.
            if (err != null) throw new Exception("on Form1", err);
        }

        static string Card()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "14443b/reset", "50 A1B2C3D4 00000000 0081 71");
            Ui.Put(dev, "14443b/0084000004", "11223344 9000");
            return dev;
        }

        static string Msg(Form f) { return Ui.Get<TextBox>(f, "txtMsg").Text; }

        [Fact]
        public void WakeShowsTheCardsAnswerOrFails()
        {
            string dev = Card();
            Run(f =>
            {
                Ui.Click(f, "btnCardWake");
                // The answer is shown with the spaces of the reset file removed.
                Assert.Equal("Card woken\r\n50A1B2C3D400000000008171", Msg(f));
                File.Delete(Path.Combine(dev, "14443b/reset"));
                Ui.Click(f, "btnCardWake");
                Assert.Equal("Waking the card failed", Msg(f));
            });
        }

        [Fact]
        public void SendShowsTheReply()
        {
            string dev = Card();
            Run(f =>
            {
                Ui.Click(f, "btn_Send");
                // The button is clicked without typing, so the box's initial command 0084000004 is
                // sent. Its reply shows without the space.
                Assert.Equal("112233449000", Msg(f));
                Ui.Get<TextBox>(f, "txtSend").Text = "00A4";
                Ui.Click(f, "btn_Send");
                // No reply was put for 00A4, and 6D00 is the expected result then.
                Assert.Equal("6D00", Msg(f));
                Assert.Equal("0084000004\n00A4\n", File.ReadAllText(Path.Combine(dev, "14443b/sent")));
            });
        }

        [Fact]
        public void EmptyOrNonHexCommandIsRefused()
        {
            string dev = Card();
            Run(f =>
            {
                Ui.Get<TextBox>(f, "txtSend").Text = " ";
                Ui.Click(f, "btn_Send");
                Assert.Equal("Please enter the command to send", Msg(f));
                Ui.Get<TextBox>(f, "txtSend").Text = "00G4";
                Ui.Click(f, "btn_Send");
                Assert.Equal("Please enter the command in hex", Msg(f));
                // Neither refused command reaches the sent log.
                Assert.False(File.Exists(Path.Combine(dev, "14443b/sent")));
            });
        }

        [Fact]
        public void ContinuousSendingRepeatsUntilStopped()
        {
            string dev = Card();
            string sent = Path.Combine(dev, "14443b/sent");
            Run(f =>
            {
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 100;
                Ui.Click(f, "chbC");
                Assert.Equal("Stop", Ui.Get<Button>(f, "btn_Send").Text);
                // At least three logged sends show that continuous mode repeats.
                Assert.True(Ui.Wait(() => File.Exists(sent) && File.ReadAllLines(sent).Length >= 3));
                Ui.Click(f, "btn_Send");
                Assert.Equal("Send", Ui.Get<Button>(f, "btn_Send").Text);
                int n = File.ReadAllLines(sent).Length;
                // The count is taken again only after this wait; an unchanged count shows that
                // sending has stopped.
                Ui.Wait(() => false, 400);
                Assert.Equal(n, File.ReadAllLines(sent).Length);
            });
        }
    }
}
