/*
 * Exercises the fingerprint screens Verify and DataImport against a prepared device folder. Finger
 * resets that folder, puts a finger image on the sensor and removes earlier records and the user
 * list. Menu opens a dialog from a menu item, runs the given checks in the dialog hook and
 * rethrows any failure on the test thread. Enrol and Idle wait for background work to end before
 * the next step. Tests then check the files the screens leave behind: template text files, the
 * module's library entries and /windows/userid.xml.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FingerMng;
using Xunit;

namespace Tests
{
    public class FingerTests
    {
        /// <summary>
        /// Folder where enrolled templates are kept as name_id.txt files.
        /// </summary>
        const string Records = "/Flash Disk/zwRecors";

        /// <summary>A fresh device with a finger on the sensor, an empty record folder and user list.</summary>
        static string Finger()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "finger.bmp", "finger of Tom");
            File.Delete("/windows/userid.xml");
            // Deleted recursively so that templates from an earlier test are not counted.
            if (Directory.Exists(Records)) Directory.Delete(Records, true);
            return dev;
        }

        static string Status(Form f) { return Ui.Get<StatusBar>(f, "statusBar1").Text; }

        static void Menu(Form f, string item, Action<Form> dialog)
        {
            // Starts as a failure, so a menu item that opens no dialog fails the test; the hook
            // clears it as soon as it runs.
            Exception error = new Exception("no dialog");
            // The dialog is closed even when the checks throw, so PerformClick can return. The
            // caught exception is kept and rethrown afterwards.
            Ui.OnDialog = d => { error = null; try { dialog(d); } catch (Exception e) { error = e; } d.Close(); };
            Ui.Get<MenuItem>(f, item).PerformClick();
            if (error != null) throw error;
        }

        static void Enrol(Form d, string name, string id, string expect)
        {
            Ui.Get<TextBox>(d, "txtName").Text = name;
            Ui.Get<TextBox>(d, "txtId").Text = id;
            Ui.Click(d, "btnBegin");
            // Besides the status text, this waits for the dialog's th member to be null before the
            // next Enrol starts. The status text is the failure message.
            Assert.True(Ui.Wait(() => Status(d) == expect && Ui.Get(d, "th") == null), Status(d));
        }

        /// <summary>Waits until the screen's identify thread has ended (it still uses the screen after its result).</summary>
        static void Idle(Form f)
        {
            Assert.True(Ui.Wait(() => !Ui.Get<System.Threading.Thread>(f, "autoThread").IsAlive));
        }

        [Fact]
        public void EnrolUnderNameAndIdRefusingEmptyOrBadId()
        {
            string dev = Finger();
            using (var v = new Verify())
            {
                v.Show();
                Menu(v, "menuCollect", d =>
                {
                    // The cases run in this order: a non-numeric id, an id above 999, an empty
                    // name, id 0 below 001, and a name of spaces, which counts as empty. Last
                    // comes a valid pair that is collected.
                    Enrol(d, "Tom", "abc", "Please enter an ID between 001 and 999");
                    Enrol(d, "Tom", "1000", "Please enter an ID between 001 and 999");
                    Enrol(d, "", "7", "Name or ID must not be empty");
                    Enrol(d, "Tom", "0", "Please enter an ID between 001 and 999");
                    Enrol(d, "   ", "7", "Name or ID must not be empty");
                    Enrol(d, "Tom", "7", "Template collected");
                });
            }
            // 1535 is the length of 512 bytes written as dash-separated hex pairs: 512 × 2 digits
            // plus 511 dashes. This is the same form Template produces.
            Assert.Equal(1535, File.ReadAllText(Records + "/Tom_7.txt").Length);
            Assert.True(File.Exists(Path.Combine(dev, "finger/lib/7")));
            Assert.Contains("<userName>Tom</userName>", File.ReadAllText("/windows/userid.xml"));
        }

        [Fact]
        public void C3000PowersTheModuleOnAtOpenAndOffAtClose()
        {
            string dev = Finger();
            Ui.Model("C3");
            using (var v = new Verify())
            {
                v.Show();
                // One ioctl line is written when Verify opens, and a second is appended when it
                // closes.
                Assert.Equal("GCL1: 48 0\n", File.ReadAllText(Path.Combine(dev, "ioctl")));
                v.Close();
            }
            Assert.Equal("GCL1: 48 0\nGCL1: 49 0\n", File.ReadAllText(Path.Combine(dev, "ioctl")));
        }

        [Fact]
        public void IdentifyOnceAndContinuously()
        {
            Finger();
            using (var v = new Verify())
            {
                v.Show();
                Menu(v, "menuCollect", d => Enrol(d, "Tom", "7", "Template collected"));
                TextBox result = Ui.Get<TextBox>(v, "txtResult");
                // With chkMulti unchecked, a single identification runs; the result begins with
                // id, name and score.
                Ui.Get<CheckBox>(v, "chkMulti").CheckState = CheckState.Unchecked;
                Ui.Get<CheckBox>(v, "chkShowImg").Checked = true;
                Ui.Click(v, "btnBegin");
                Assert.True(Ui.Wait(() => result.Text.StartsWith("ID: 7\r\nName: Tom\r\nScore: 256\r\n")), result.Text);
                Idle(v);
                Assert.Equal("Features extracted", Status(v));                      // the finger's image shown
                Assert.Equal(new System.Drawing.Size(64, 64), Ui.Get<PictureBox>(v, "picFingerImg").Image.Size);
                Ui.Get<CheckBox>(v, "chkShowImg").Checked = false;

                result.Text = "";
                Ui.Get<CheckBox>(v, "chkMulti").CheckState = CheckState.Checked;
                Ui.Click(v, "btnBegin");
                Assert.Equal("Stop", Ui.Get<Button>(v, "btnBegin").Text);
                // Splitting on the id marker into 3 pieces means the marker appeared twice, that
                // is, two identifications in continuous mode.
                Assert.True(Ui.Wait(() => result.Text.Split(new[] { "ID: 7" }, StringSplitOptions.None).Length == 3), result.Text);
                Ui.Click(v, "btnBegin");
                Assert.Equal("Verify", Ui.Get<Button>(v, "btnBegin").Text);
                Idle(v);
            }
        }

        static string Template(byte fill)
        {
            byte[] b = new byte[512];
            // The byte cast wraps around. With fill 2, i = 254 gives 256, which is stored as 0, so
            // each byte is one more than the previous one modulo 256.
            for (int i = 0; i < b.Length; i++) b[i] = (byte)(fill + i);
            return BitConverter.ToString(b);
        }

        static void Pick(Form d, string file)
        {
            // Reads the hooked form's owner member, types the path into its fileNameComboBox and
            // presses its openSaveButton.
            object dialog = Ui.Get(d, "owner");
            Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
            Ui.Click(dialog, "openSaveButton");
        }

        [Fact]
        public void ImportClearAndDeleteTemplates()
        {
            string dev = Finger();
            Directory.CreateDirectory(Records);
            File.WriteAllText(Records + "/Ann_3.txt", Template(1));
            File.WriteAllText(Records + "/Bob_4.txt", Template(2));
            using (var v = new Verify())
            using (var d = new DataImport())
            {
                // opened beside Verify (its menu opens it modal; message boxes of a dialog opened
                // from the test's dialog hook are not answered)
                v.Show();
                d.Show();
                Ui.Click(d, "btnImportAll");
                Assert.True(Ui.Wait(() => Status(d) == "Import complete"), Status(d));
                Assert.Equal("Templates in use: 2", Ui.Get<Label>(d, "lbM_count").Text);
                // The library entry for id 4 holds the same hex as the record file, with the
                // dashes removed.
                Assert.Equal(Template(2).Replace("-", ""), File.ReadAllText(Path.Combine(dev, "finger/lib/4")));

                // Answering Yes confirms the clear prompt, after which no templates are in use.
                Ui.Answer = DialogResult.Yes;
                Ui.Click(d, "btnClear");
                Assert.Equal("Templates in use: 0", Ui.Get<Label>(d, "lbM_count").Text);

                Ui.OnDialog = f => Pick(f, Records + "/Ann_3.txt");
                Ui.Click(d, "btnImportSingle");
                Assert.Equal("Templates in use: 1", Ui.Get<Label>(d, "lbM_count").Text);

                Ui.OnDialog = f => Pick(f, Records + "/Bob_4.txt");
                Ui.Click(d, "btnDelete");
                Assert.Equal("Bob_4.txt was deleted", Status(d));
            }
            // Deleting removes the record file, while both names remain listed in userid.xml.
            Assert.False(File.Exists(Records + "/Bob_4.txt"));
            string users = File.ReadAllText("/windows/userid.xml");
            Assert.Contains("<userName>Ann</userName>", users);
            Assert.Contains("<userName>Bob</userName>", users);
        }

        [Fact]
        public void HelpShowsModuleVersion()
        {
            string dev = Finger();
            // The version text put here must lead the help text.
            Ui.Put(dev, "finger/version", "DORVATOR FP-01");
            using (var v = new Verify())
            {
                v.Show();
                Menu(v, "menuHelp", d =>
                    Assert.StartsWith("Fingerprint module version: DORVATOR FP-01", Ui.Get<TextBox>(d, "txtHelps").Text));
            }
        }
    }
}
