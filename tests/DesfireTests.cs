/*
 * Exercises the three DESFire screens against a simulated card whose state is held in one text
 * file, 14443a/desfire, in the device folder. Card writes the field response and, when asked, a
 * card holding application A1A2A3 with files 01 and 02. Each test then opens the reader form with
 * Open, registers On handlers for the card, application and file screens, and reaches each screen
 * through Menu, with every handler set up before the click that leads to it. Handlers only copy
 * control texts into locals; the asserts run on those values after the forms close, together with
 * the final card file.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WincePda.Chinese.ISO14443A;
using Xunit;
using static Tests.Iso14443aTests;

namespace Tests
{
    public class DesfireTests
    {
        /// <summary>
        /// 32 hex digits: one 16-byte key written out in full in the card lines.
        /// </summary>
        const string Zero = "00000000000000000000000000000000";

        /// <summary>A DESFire card in the field; with an application A1A2A3 (3 keys, key 1 all 11)
        /// holding a 16-byte data file 01 and a value file 02, when asked.</summary>
        static string Card(bool app)
        {
            string dev = Ui.Device();
            // The request line carries the UID 04112233445566 that btnGetUID must show. When app
            // is false, no desfire lines are written here.
            Ui.Put(dev, "14443a/request", "4403 07 04112233445566 20");
            // Lines used here: A for an application (id, the settings field the key-settings
            // actions change, key count, then its keys), S for a standard data file, and V for a
            // value file. The asserts below read the same format back.
            if (app)
                Ui.Put(dev, "14443a/desfire", "A 000000 0F 1 " + Zero + "\nA A1A2A3 0F 3 " + Zero + " 11111111111111111111111111111111 " + Zero
                    + "\nS A1A2A3 01 00 E13F 16 " + Zero + "\nV A1A2A3 02 00 E13F 0 1000 100\n");
            return dev;
        }

        /// <summary>
        /// Text and Set reach any control by name through its Text property; f is typed object so
        /// the same helpers serve all three screens.
        /// </summary>
        static string Text(object f, string c) { return Ui.Get<Control>(f, c).Text; }

        static void Set(object f, string c, string text) { Ui.Get<Control>(f, c).Text = text; }

        static string Desfire(string dev) { return File.ReadAllText(Path.Combine(dev, "14443a/desfire")); }

        /// <summary>Refills a file-number picker as its focus does, and picks an item.</summary>
        static void Pick(object f, string combo, string item)
        {
            ComboBox c = Ui.Get<ComboBox>(f, combo);
            // OnGotFocus is protected, so reflection raises it. It runs first so the list already
            // holds the item when SelectedItem is set.
            typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { System.EventArgs.Empty });
            c.SelectedItem = item;
        }

        [Fact]
        public void CardReadsUidKeysKeySettingsCipherAndApplications()
        {
            string dev = Card(false);
            string uid = null, badKey = null, apps = null, settings = null, afterDelete = null, cipher = null, formatted = null;
            using (var f = Open())
            {
                On<Mifare_Desfire_Card>(c =>
                {
                    Ui.Click(c, "btnGetUID");
                    uid = Text(c, "textDesUid");
                    // The wrong card key "1" must fail with a status text. Then "0" is verified,
                    // and the later card-level steps rely on that.
                    Set(c, "txtPiccPsw", "1");
                    Ui.Click(c, "btnVerPiccPsw");
                    badKey = Text(c, "statusBar1");
                    Set(c, "txtPiccPsw", "0");
                    Ui.Click(c, "btnVerPiccPsw");
                    // Index 0 of the cipher picker must leave AES in the card's cipher file.
                    Ui.Get<ComboBox>(c, "cbCpySel").SelectedIndex = 0;
                    cipher = File.ReadAllText(Path.Combine(dev, "14443a/cipher"));

                    Ui.Click(c, "btnGetPswAttri");
                    // Clearing this box and saving changes the master application's settings
                    // field: the 0F written by Card reads 0B in the final card file.
                    Ui.Get<CheckBox>(c, "ckbIsDelorAddAppCheck").Checked = false;
                    Ui.Click(c, "btnSetPswAttri");
                    settings = Text(c, "lbPiccKeyAttri");
                    // Both ids are created with 03 in the file-number field. The list must then
                    // show both, and btnDelete must remove A1A2A3, leaving B1B2B3.
                    foreach (string id in new[] { "A1A2A3", "B1B2B3" })
                    {
                        Set(c, "txtAppAdd", id);
                        Set(c, "txtFileNums", "03");
                        Ui.Click(c, "btnAddApp");
                    }
                    Ui.Click(c, "btnAllApp");
                    apps = string.Join(",", Ui.Get<ComboBox>(c, "txtAppList").Items.Cast());
                    Ui.Click(c, "btnDelete");
                    afterDelete = string.Join(",", Ui.Get<ComboBox>(c, "txtAppList").Items.Cast());

                    // The card key becomes 11223344 and is verified with it; Format must then
                    // leave only the master line. Zero.Substring(8) plus the eight new digits
                    // gives 24 + 8 = 32 hex digits.
                    Set(c, "txtPiccPsw", "11223344");
                    Ui.Click(c, "btnModPiccPsw");
                    Ui.Click(c, "btnVerPiccPsw");
                    Ui.Click(c, "btnFormat");
                    formatted = Text(c, "txtMsgShow");
                    c.Close();
                });
                Menu(f, "menuDesfire");
            }
            Assert.Equal("04112233445566", uid);
            Assert.Equal("Card key verification failed", badKey);
            Assert.Equal("AES", cipher);
            Assert.Equal("Key settings saved", settings);
            Assert.Equal("A1A2A3,B1B2B3", apps);
            Assert.Equal("B1B2B3", afterDelete);
            Assert.Equal("Card formatted", formatted);
            Assert.Equal("A 000000 0B 1 " + Zero.Substring(8) + "11223344\n", Desfire(dev));
            // Exactly one message box appears over the whole run.
            Assert.Equal(new[] { "The key is not valid" }, Ui.Messages);
        }

        [Fact]
        public void AppVerifiesAndChangesKeysSetsKeySettingsAndListsShowsAndDeletesFiles()
        {
            string dev = Card(true);
            string apps = null, wrong = null, right = null, keys = null, files = null, setting = null, left = null;
            using (var f = Open())
            {
                On<Mifare_Desfire_Card>(c =>
                {
                    Ui.Click(c, "btnGetUID");
                    On<Mifare_Desfire_App>(a =>
                    {
                        // Only A1A2A3 is offered; the master application 000000 is not listed.
                        apps = string.Join(",", Ui.Get<ComboBox>(a, "comAppId").Items.Cast());
                        // For key 1, the short "1111" must fail and the full 32-digit key must
                        // verify.
                        Ui.Get<ComboBox>(a, "comPwdNum").SelectedIndex = 1;
                        Set(a, "txtAppPwd", "1111");
                        Ui.Click(a, "btnChkAppPwd");
                        wrong = Text(a, "statusBar1");
                        Set(a, "txtAppPwd", "11111111111111111111111111111111");
                        Ui.Click(a, "btnChkAppPwd");
                        right = Text(a, "statusBar1");

                        // Key 0 is verified with "0" before key 2 is changed to "2222". The card
                        // file then shows key 2 as Zero.Substring(4) plus 2222, 28 + 4 = 32
                        // digits.
                        Ui.Get<ComboBox>(a, "comPwdNum").SelectedIndex = 0;
                        Set(a, "txtAppPwd", "0");
                        Ui.Click(a, "btnChkAppPwd");
                        Ui.Get<ComboBox>(a, "comPwdNum").SelectedIndex = 2;
                        Set(a, "txtAppPwd", "2222");
                        Ui.Click(a, "btnChgAppPwd");
                        Ui.Click(a, "btnGetAppPwdAtrri");
                        keys = Text(a, "lbKeyNum");
                        // Setting 1 here turns the settings field 0F into 1F in the card file;
                        // lbKeyNum reads the key count 03.
                        Ui.Get<NumericUpDown>(a, "nUDchgPwdNum").Value = 1;
                        Ui.Click(a, "btnSetAppPwdAtrri");

                        Ui.Click(a, "btnGetFiles");
                        files = string.Join(",", Ui.Get<ComboBox>(a, "cbFileId").Items.Cast());
                        // The access field E13F from Card must show as read key 3, write key f,
                        // read/write key e and change key 1, with a file size of 16.
                        Ui.Click(a, "btnGetFileAttri");
                        setting = Text(a, "appMsgBox");
                        // Index 1 is file 02, the value file. After the delete only 01 remains,
                        // and the V line is gone from the card.
                        Ui.Get<ComboBox>(a, "cbFileId").SelectedIndex = 1;
                        Ui.Click(a, "btnDelFile");
                        left = string.Join(",", Ui.Get<ComboBox>(a, "cbFileId").Items.Cast());
                        a.Close();
                    });
                    Menu(c, "menuApp");
                    c.Close();
                });
                Menu(f, "menuDesfire");
            }
            Assert.Equal("A1A2A3", apps);
            Assert.Equal("Key verification failed", wrong);
            Assert.Equal("Key verified", right);
            Assert.Equal("03", keys);
            Assert.Equal("01,02", files);
            Assert.Equal("File type: Standard data file\r\nCommunication: Plain\r\nRead key: 3\r\nWrite key: f\r\nRead/write key: e\r\nChange key: 1\r\nFile size: 16Bytes", setting);
            Assert.Equal("01", left);
            Assert.Contains("A A1A2A3 1F 3 " + Zero + " 11111111111111111111111111111111 " + Zero.Substring(4) + "2222\n", Desfire(dev));
            Assert.DoesNotContain("V A1A2A3", Desfire(dev));
            // Changing key 2 is the only step that opens a message box.
            Assert.Equal(new[] { "Key changed" }, Ui.Messages);
        }

        [Fact]
        public void FileCreatesWritesReadsAndChangesDataAndValueFiles()
        {
            string dev = Card(true);
            bool dataTabs = false, valueTabs = false;
            string read = null, created = null, property = null, balances = "", refused = null;
            using (var f = Open())
            {
                On<Mifare_Desfire_Card>(c =>
                {
                    Ui.Click(c, "btnGetUID");
                    On<Mifare_Desfire_App>(a =>
                    {
                        // Application key 0 is verified and the application screen closed before
                        // the file screen opens.
                        Set(a, "txtAppPwd", "0");
                        Ui.Click(a, "btnChkAppPwd");
                        a.Close();
                    });
                    Menu(c, "menuApp");
                    On<Mifare_Desfire_File>(d =>
                    {
                        // The screen opens value first, then data, so the check below confirms
                        // that the data tabs replace the value tabs rather than only starting out
                        // visible.
                        Menu(d, "menuValueFile");
                        Menu(d, "menuDataFile");
                        dataTabs = Ui.Get<Control>(d, "tabControl2").Visible && !Ui.Get<Control>(d, "tabControl3").Visible;
                        // File 0A is created. Each later Pick refills its picker, so the new
                        // number can be selected.
                        Pick(d, "cbFileNo", "0A");
                        Ui.Click(d, "btnAddStdFile");
                        created = Text(d, "statusBar1");
                        Pick(d, "cbStdFileNo", "0A");
                        // Worked example: "A1B2" written at start 2 lands in bytes 2 and 3, so
                        // reading 6 bytes from 0 gives 0000A1B20000. The card's S line for 0A
                        // holds the same bytes.
                        Set(d, "txtStdIdx", "2");
                        Set(d, "txtStdSize", "3");
                        Set(d, "txtStdContex", "A1B2");
                        Ui.Click(d, "btnWriteStdFile");
                        // "XYZ" is not hex, so this write is refused with the first expected
                        // message and the file stays unchanged.
                        Set(d, "txtStdContex", "XYZ");
                        Ui.Click(d, "btnWriteStdFile");
                        Set(d, "txtStdIdx", "0");
                        Set(d, "txtStdSize", "6");
                        Ui.Click(d, "btnRead");
                        read = Text(d, "txtStdContex") + " " + Text(d, "txtMax");
                        Set(d, "txtStdIdx", "99999999999");                 // too large a start: told
                        // 99999999999 is above Int32.MaxValue (2147483647), so the overflow
                        // message becomes the second message box.
                        Ui.Click(d, "btnRead");
                        // The read key of file 0A is set to 0E and read back; cmbRead1 and
                        // cmbWrite1 together must give "0E00".
                        Pick(d, "cmbFileNo", "0A");
                        Ui.Click(d, "btn_R");
                        Ui.Get<ComboBox>(d, "cmbRead1").SelectedItem = "0E";
                        Ui.Click(d, "btn_U");
                        Ui.Click(d, "btn_R");
                        property = Text(d, "cmbRead1") + Text(d, "cmbWrite1");
                        Pick(d, "cbFileNo", "0B");
                        Ui.Get<ComboBox>(d, "cbCommSet").SelectedIndex = 1;    // DES, read back as DES
                        Ui.Click(d, "btnAddStdFile");
                        Pick(d, "cmbFileNo", "0B");
                        Ui.Click(d, "btn_R");
                        // The communication picker of the new file 0B must read back as index 1.
                        property += " " + Ui.Get<ComboBox>(d, "cmbEncryption1").SelectedIndex;

                        Menu(d, "menuValueFile");
                        valueTabs = Ui.Get<Control>(d, "tabControl3").Visible && !Ui.Get<Control>(d, "tabControl2").Visible;
                        // Worked example for value file 03: crediting 50 and then debiting 30 must
                        // give 150 and 120, so the balance starts at 100. A further credit of 1000
                        // must be refused with "Credit failed".
                        Pick(d, "cmbValuesFileNo", "03");
                        Ui.Click(d, "btnAddValueFile");
                        Pick(d, "comboBox_FileNO", "03");
                        Set(d, "textBox12", "50");
                        Ui.Click(d, "btnCreditValueFile");
                        Ui.Click(d, "btnGetValueFile");
                        balances += Text(d, "textBox11");
                        Set(d, "textBox13", "30");
                        Ui.Click(d, "btnDebitValueFile");
                        Ui.Click(d, "btnGetValueFile");
                        balances += "," + Text(d, "textBox11");
                        Set(d, "textBox12", "1000");
                        Ui.Click(d, "btnCreditValueFile");
                        refused = Text(d, "rwVstate");
                        d.Close();
                    });
                    Menu(c, "menuFile");
                    c.Close();
                });
                Menu(f, "menuDesfire");
            }
            Assert.True(dataTabs);
            Assert.True(valueTabs);
            Assert.Equal("File created", created);
            Assert.Equal("0000A1B20000 10", read);
            Assert.Equal("0E00 1", property);
            Assert.Equal("150,120", balances);
            Assert.Equal("Credit failed", refused);
            Assert.Contains("S A1A2A3 0A 00 00E0 10 0000A1B2000000000000\n", Desfire(dev));
            Assert.Equal(new[] { "Please enter hex digits", "Value was either too large or too small for an Int32." }, Ui.Messages);
        }
    }

    /// <summary>
    /// Gives the screens' lists as strings, one per item in list order, so they can be joined with
    /// commas and compared. Items are enumerated lazily through ToString.
    /// </summary>
    static class ItemsExtension
    {
        public static System.Collections.Generic.IEnumerable<string> Cast(this ComboBox.ObjectCollection items)
        {
            foreach (object o in items) yield return o.ToString();
        }
    }
}
