/*
 * Tests the LF module's Form125K and its EM4305 key and page screens, using device files that set
 * the tag type and its data. Scan picks a tag type from the menu, clicks picScan and returns the
 * log. First cuts that log at its first carriage return, which gives the newest entry. Dialog
 * tests set Ui.OnDialog before the menu click that opens the dialog. They check the label texts,
 * the messages and the files the module writes back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WincePda.Chinese.LF;
using WincePda.LF;
using Xunit;

namespace Tests
{
    public class LfTests
    {
        /// <summary>The LF module's screen, shown with its reader started, and a tag of this type in the field.</summary>
        static Form125K Screen(out string dev, string type)
        {
            dev = Ui.Device();
            // lf/type names the tag in the field, and tests rewrite it to change tags on the same
            // screen.
            Ui.Put(dev, "lf/type", type);
            var f = new Form125K();
            f.Show();
            return f;
        }

        static string Scan(Form f, string menu)
        {
            Ui.Get<MenuItem>(f, menu).PerformClick();
            Ui.Click(f, "picScan");
            return Ui.Get<TextBox>(f, "textBoxRes").Text;
        }

        /// <summary>
        /// The log must hold at least one carriage return for this cut to work.
        /// </summary>
        static string First(string log) { return log.Substring(0, log.IndexOf('\r')); }

        [Fact]
        public void ReadsIdTagInHexOrDecimalAsSet()
        {
            string dev;
            using (var f = Screen(out dev, "ID"))
            {
                Ui.Put(dev, "lf/id", "0102030405");
                Assert.Equal("ID:0102030405", First(Scan(f, "menu_ID")));
                Ui.OnDialog = d => { Ui.Get<RadioButton>(d, "rdoDec").Checked = true; Ui.Click(d, "btnOK"); };
                Ui.Get<MenuItem>(f, "menu_Id_Set").PerformClick();
                // In decimal mode the expected 0033752069 is 0x02030405, the last four of the five
                // id bytes, padded to ten digits.
                Assert.Equal("ID:0033752069", First(Scan(f, "menu_ID")));
                // Format_IDTag_hex is a static setting that outlives the form, so it is set back
                // to hex for the other tests.
                RFID_LF.Format_IDTag_hex = true;
            }
        }

        [Fact]
        public void ReadsFdxAndHdxAnimalTags()
        {
            string dev;
            using (var f = Screen(out dev, "FDX"))
            {
                Ui.Put(dev, "lf/country", "999");
                Ui.Put(dev, "lf/national", "123456789");
                Ui.Put(dev, "lf/reserved", "5");
                // The national ID 123456789 shows padded to twelve digits; country and reserved
                // show as given.
                Assert.StartsWith("CountryID:999\r\nNationalID:000123456789\r\nReserved:5\r\n", Scan(f, "menu_Animal"));
                Ui.Put(dev, "lf/type", "HDX");
                Ui.Put(dev, "lf/country", "276");
                // Only the type and country change for HDX; the national ID file is still the
                // earlier one.
                Assert.StartsWith("CountryID:276\r\nNationalID:000123456789\r\n", Scan(f, "menu_HDX"));
                // labelSucceTime counts the two successful reads across both menus.
                Assert.Equal("2", Ui.Get<Label>(f, "labelSucceTime").Text);
            }
        }

        [Fact]
        public void ReadsHiTagEm4450AndHid()
        {
            string dev;
            using (var f = Screen(out dev, "HITAG"))
            {
                Ui.Put(dev, "lf/id", "11223344");
                Assert.Equal("HiTag:11223344", First(Scan(f, "menu_Hitag")));
                Ui.Put(dev, "lf/type", "EM4450");
                // The id file from the HiTag read is reused for this tag.
                Assert.Equal("EM4405 Tag:11223344", First(Scan(f, "menuEM4405")));
                Ui.Put(dev, "lf/type", "HID");
                Ui.Put(dev, "lf/hid", "123456");
                Ui.Put(dev, "lf/pacs", "0102030405");
                // HID shows the hid file as the card number and the pacs file after PACS:.
                Assert.StartsWith("HID Card:123456\r\nPACS:0102030405\r\n", Scan(f, "menuHID"));
            }
        }

        [Fact]
        public void ContinuousReadRepeatsUntilUnchecked()
        {
            string dev;
            using (var f = Screen(out dev, "ID"))
            {
                Ui.Put(dev, "lf/id", "0102030405");
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 100;
                Ui.Click(f, "chkContinuous");
                // Waits for three successful reads, then unchecks; labelTolTime is sampled and
                // must not change over the 300 wait that follows.
                Assert.True(Ui.Wait(() => int.Parse(Ui.Get<Label>(f, "labelSucceTime").Text) >= 3));
                Ui.Click(f, "chkContinuous");
                string n = Ui.Get<Label>(f, "labelTolTime").Text;
                Ui.Wait(() => false, 300);
                Assert.Equal(n, Ui.Get<Label>(f, "labelTolTime").Text);
            }
        }

        [Fact]
        public void SavesTheLogToTheDataRecordFolder()
        {
            string dev;
            using (var f = Screen(out dev, "ID"))
            {
                Ui.Put(dev, "lf/id", "0102030405");
                string log = Scan(f, "menu_ID");
                Ui.Get<MenuItem>(f, "menuSave").PerformClick();
                // Messages[0] holds Records saved: followed by the device path, which is read back
                // here with forward slashes.
                string path = Ui.Messages[0].Substring("Records saved: ".Length);
                Assert.StartsWith(@"\Flash Disk\Data Record\RFID_LF\", path);
                Assert.Equal(log, File.ReadAllText(path.Replace('\\', '/')));
            }
        }

        [Fact]
        public void Em4305KeyIsCheckedChangedEnabledAndDisabled()
        {
            string dev, notes = "";
            using (var f = Screen(out dev, "EM4305"))
            {
                // lf/password holds the card's key; a wrong typed key fails the check, the right
                // one passes, and btnUpdate writes the new key into this file.
                Ui.Put(dev, "lf/password", "1A2B3C4D");
                Ui.OnDialog = d =>
                {
                    // click presses a button and appends the notice it leaves, so notes records
                    // the results in order.
                    Action<string> click = b => { Ui.Click(d, b); notes += Ui.Get<Label>(d, "lblNotice").Text + "|"; };
                    Ui.Get<TextBox>(d, "txtKey").Text = "11111111";
                    click("btnCheck");
                    // After a failed check, btnUpdate stays disabled.
                    notes += Ui.Get<Button>(d, "btnUpdate").Enabled + "|";
                    Ui.Get<TextBox>(d, "txtKey").Text = "1A2B3C4D";
                    click("btnCheck");
                    Ui.Get<TextBox>(d, "txtNewKey").Text = "CAFEBABE";
                    click("btnUpdate");
                    click("btnEnableKey");
                    // btnEnableKey writes 1 to lf/protect, and btnDisableKey sets it back to 0,
                    // which is checked after the dialog closes.
                    notes += File.ReadAllText(Path.Combine(dev, "lf/protect")) + "|";
                    click("btnDisableKey");
                    d.Close();
                };
                Ui.Get<MenuItem>(f, "menu_Em4305").PerformClick();
            }
            Assert.Equal("Key verification failed|False|Key verification failed|Key changed|Key enabled|1|Key disabled|", notes);
            Assert.Equal("CAFEBABE", File.ReadAllText(Path.Combine(dev, "lf/password")));
            Assert.Equal("0", File.ReadAllText(Path.Combine(dev, "lf/protect")));
        }

        /// <summary>Writes a page on EM4305Key's data screen, then reads it back.</summary>
        static string WriteRead(Form key, string page, string data)
        {
            string s = null;
            Ui.OnDialog = d =>
            {
                // The first OK writes the page; after rdo_Read, the second OK reads the same page
                // back into txtData.
                Ui.Get<TextBox>(d, "txt_pageindex").Text = page;
                Ui.Get<TextBox>(d, "txtData").Text = data;
                Ui.Click(d, "btnOK");
                s = Ui.Get<Label>(d, "lblNote").Text;
                Ui.Click(d, "rdo_Read");
                Ui.Click(d, "btnOK");
                s += "," + Ui.Get<Label>(d, "lblNote").Text + "," + Ui.Get<TextBox>(d, "txtData").Text;
                d.Close();
            };
            Ui.Click(key, "btnRWData");
            return s;
        }

        [Fact]
        public void Em4305PagesAreReadAndWrittenWithAndWithoutKey()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "lf/type", "EM4305");
            Ui.Put(dev, "lf/password", "1A2B3C4D");
            using (var k = new EM4305Key())
            {
                k.Show();
                Assert.Equal("Write succeeded,Read succeeded,EM4305:12AB34CD", WriteRead(k, "5", "12AB34CD"));
                // Once lf/protect is 1, page access fails until btnCheck accepts the card's key.
                Ui.Put(dev, "lf/protect", "1");
                Assert.Equal("Write failed,Read failed,", WriteRead(k, "6", "0000ABCD"));
                Ui.Get<TextBox>(k, "txtKey").Text = "1A2B3C4D";
                Ui.Click(k, "btnCheck");
                Assert.Equal("Write succeeded,Read succeeded,EM4305:0000ABCD", WriteRead(k, "6", "0000ABCD"));
            }
            Assert.Equal("12AB34CD", File.ReadAllText(Path.Combine(dev, "lf/page5")));
        }

        [Fact]
        public void Em4305BadEntriesAreRefused()
        {
            string dev = Ui.Device();
            Ui.Put(dev, "lf/type", "EM4305");
            using (var k = new EM4305Key())
            using (var f = new FormEM4305(null))
            {
                k.Show();
                Ui.Get<TextBox>(k, "txtKey").Text = "1A2B3C";
                Ui.Click(k, "btnCheck");
                f.Show();
                // Each pair is a page entry and a data entry; with a bad entry, OK only shows a
                // message and writes no page file.
                foreach (string[] e in new[] { new[] { "x", "" }, new[] { "16", "" }, new[] { "4", "12345678" }, new[] { "5", "1234567" }, new[] { "5", "12-45678" } })
                {
                    Ui.Get<TextBox>(f, "txt_pageindex").Text = e[0];
                    Ui.Get<TextBox>(f, "txtData").Text = e[1];
                    Ui.Click(f, "btnOK");
                }
            }
            // The key message comes from EM4305Key, and the rest come from FormEM4305 in entry
            // order.
            Assert.Equal(new[] { "The key must be 8 hex digits", "Please enter a number", "The page must be between 0 and 15", "Please enter a page number", "The data must be 8 hex digits", "The data must be 8 hex digits" }, Ui.Messages);
            Assert.False(File.Exists(Path.Combine(dev, "lf/page4")));
            Assert.False(File.Exists(Path.Combine(dev, "lf/page5")));
        }
    }
}
