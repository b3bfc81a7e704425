/*
 * Exercises the SolvoRa stock-count program through its forms. Start builds a fresh device folder,
 * copies the program's "Flash Disk" data and makes the copy the working directory. Sql seeds and
 * reads the SQLite database, SignIn logs in, and Open runs the test's checks inside the modal
 * screen a button opens. Because the program names its paths relative to the working directory,
 * Start changes Environment.CurrentDirectory and Dispose restores it after every test. Assertions
 * compare status labels, list view rows joined by Items, and table contents read back through Sql.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolvoRa;
using Xunit;

namespace Tests
{
    public class SolvoRaTests : IDisposable
    {
        /// <summary>
        /// Captured when the test object is built, before Start changes the folder; xUnit makes a
        /// new instance for each test, so Dispose restores the folder that test began in.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;
        public void Dispose() { Environment.CurrentDirectory = cwd; }

        /// <summary>
        /// A relative path, so it resolves under the working folder Start sets and Sql always works
        /// on the fresh copy.
        /// </summary>
        const string Db = "Flash Disk/solvora/DB/Database.db";

        /// <summary>A fresh device, and a fresh copy of the program's data folder as the working
        /// folder (the program names "Flash Disk\solvora\..." relative).</summary>
        static string Start()
        {
            string dev = Ui.Device();
            string app = Path.Combine(dev, "app");
            // The source is the "Flash Disk" folder next to the program's assembly.
            string from = Path.Combine(Path.GetDirectoryName(typeof(FmLogin).Assembly.Location), "Flash Disk");
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // f.Substring(from.Length) keeps the part after the source folder, starting with
                // its separator, so ".../Flash Disk/solvora/DB/Database.db" is copied to app +
                // "/Flash Disk/solvora/DB/Database.db".
                string to = app + "/Flash Disk" + f.Substring(from.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // The copy only creates folders that hold files, so the out folder the export writes
            // into is made here.
            Directory.CreateDirectory(Path.Combine(app, "Flash Disk/solvora/out"));
            Environment.CurrentDirectory = app;
            // Seeds two stores, one employee and two products whose codes keep a trailing space,
            // as the report rows later show with "G0001 ".
            Sql("insert into wh values('A01','Cold')", "insert into wh values('A02','Dry')",
                "insert into employee values('10000001','Zhang')",
                "insert into goods values('6901234567892','G0001 ','Milk','','2.5',' ')",
                "insert into goods values('6901234567908','G0002 ','Bread','','4',' ')");
            return dev;
        }

        static object Sql(params string[] sql)
        {
            // Runs each statement in order on one connection and returns the scalar of the last
            // one, so setup statements can come before a query; count(*) comes back as a long,
            // hence 0L and 1L in the asserts.
            object r = null;
            using (var c = new SQLiteConnection("Data Source=" + Db))
            {
                c.Open();
                foreach (string s in sql) r = new SQLiteCommand(s, c).ExecuteScalar();
            }
            return r;
        }

        static FmLogin SignIn(string cw, string id)
        {
            // Shows the sign-in form, fills in the store and employee numbers and clicks login;
            // the caller checks lblStatus and disposes the form.
            var f = new FmLogin();
            f.Show();
            Ui.Get<TextBox>(f, "txtCw").Text = cw;
            Ui.Get<TextBox>(f, "txtId").Text = id;
            Ui.Click(f, "btnLogin");
            return f;
        }

        /// <summary>Opens a screen from the start screen's button and works it, then closes it.</summary>
        internal static void Open(Form start, string button, Action<Form> work)
        {
            // Ui's timer hands the modal screen to this handler, and BeginInvoke runs the work on
            // that screen's message loop; exceptions are caught into err so an assertion that
            // fails inside the dialog is rethrown after Click returns.
            Exception err = null;
            Ui.OnDialog = d => d.BeginInvoke(new MethodInvoker(delegate
            {
                try { work(d); } catch (Exception e) { err = e; }
                // Closed even when the work throws, so the screen's ShowDialog returns and the
                // test can go on.
                d.Close();
            }));
            Ui.Click(start, button);
            // Wraps the failure with the button name, so the report shows which screen it came
            // from.
            if (err != null) throw new Exception("on " + button, err);
        }

        /// <summary>Answers Yes to the message boxes that the action opens.</summary>
        internal static void Yes(Action act)
        {
            // Restored to OK in finally, so later message boxes are not answered Yes even when the
            // action throws.
            Ui.Answer = DialogResult.Yes;
            try { act(); } finally { Ui.Answer = DialogResult.OK; }
        }


        static string Items(ListView l)
        {
            // Joins each row's sub-item texts with "|" and the rows with "\n"; an empty list gives
            // "", which the delete-all check relies on.
            var rows = new List<string>();
            foreach (ListViewItem i in l.Items)
            {
                var cells = new List<string>();
                foreach (ListViewItem.ListViewSubItem s in i.SubItems) cells.Add(s.Text);
                rows.Add(string.Join("|", cells.ToArray()));
            }
            return string.Join("\n", rows.ToArray());
        }

        [Fact]
        public void SignInRefusesUnknownIds()
        {
            Start();
            using (var f = SignIn("A01", "10000009"))
            {
                // An employee number missing from the employee table is refused and the count
                // button stays disabled; retrying with the seeded 10000001 signs in and enables
                // it.
                Assert.Equal("仓位号或员工号错误", Ui.Get<Label>(f, "lblStatus").Text);
                Assert.False(Ui.Get<Button>(f, "btnPD").Enabled);
                Ui.Get<TextBox>(f, "txtId").Text = "10000001";
                Ui.Click(f, "btnLogin");
                Assert.Equal("登录成功", Ui.Get<Label>(f, "lblStatus").Text);
                Assert.True(Ui.Get<Button>(f, "btnPD").Enabled);
            }
        }

        [Fact]
        public void CountScanSaveMergeListDelete()
        {
            string dev = Start();
            // A stored row of 3 Milk at 2.5 gives the scan below a row to merge into.
            Sql("insert into checkpd values('A01','10000001','6901234567892','2024.01.01 08:00:00','3','2.5','7.5','G0001 ','Milk')");
            using (var start = SignIn("A01", "10000001"))
                Open(start, "btnPD", f =>
                {
                    // The barcode1d file in the device folder holds the code that btnScan picks
                    // up, and the lookup fills in "Milk".
                    Ui.Put(dev, "barcode1d", "6901234567892\n");
                    Ui.Click(f, "btnScan");
                    Assert.Equal("Milk", Ui.Get<TextBox>(f, "txtName").Text);
                    Ui.Get<TextBox>(f, "txtNum").Text = "2";
                    Ui.Click(f, "btnSave");
                    Assert.Equal("添加成功!", Ui.Get<Label>(f, "lblStatus").Text);
                    // Saving 2 more merges into the stored row: quantity 3 + 2 = 5 and total 5 ×
                    // 2.5 = 12.5, still one row.
                    Assert.Equal("5|12.5", Sql("select Goods_Num||'|'||Goods_TotalPrice from checkpd"));

                    Ui.Get<TextBox>(f, "txtBarcode").Text = "6901234567908";
                    Ui.Click(f, "btnSave");
                    ListView l = Ui.Get<ListView>(f, "lstPD");
                    // Bread is added by typing its code without scanning; the rows show an index,
                    // the code without its trailing space, the name and the quantity.
                    Assert.Equal("1|G0001|Milk|5\n2|G0002|Bread|1", Items(l));
                    // Totals over both rows: 2 kinds, 5 + 1 = 6 items and 12.5 + 4 = 16.5.
                    Assert.Equal("种类:2 总数:6 总金额16.5", Ui.Get<Label>(f, "lblNum").Text + " " + Ui.Get<Label>(f, "lblTotalNum").Text + " " + Ui.Get<Label>(f, "lblTotalPrice").Text);

                    // Both Focused and Selected are set, so btnDe finds the first row whichever of
                    // the two it reads.
                    l.Items[0].Focused = true;
                    l.Items[0].Selected = true;
                    Ui.Click(f, "btnDe");
                    Assert.Equal("1|G0002|Bread|1", Items(l));
                    // Delete-all asks for confirmation first, and answering Yes empties both the
                    // list and the table.
                    Yes(() => Ui.Click(f, "btnDeAll"));
                    Assert.Equal("", Items(l));
                    Assert.Equal(0L, Sql("select count(*) from checkpd"));

                    // a quantity that is no whole number is refused, not saved with the last total
                    Ui.Get<TextBox>(f, "txtBarcode").Text = "6901234567892";
                    Ui.Get<TextBox>(f, "txtNum").Text = "1";
                    Ui.Get<TextBox>(f, "txtNum").Text = "1.5";
                    Ui.Click(f, "btnSave");
                    Assert.Equal("请确认盘点信息", Ui.Get<Label>(f, "lblStatus").Text);
                    // a stored row that can't be merged fails the save instead of a second row
                    Sql("insert into checkpd values('A01','10000001','6901234567892','2024.01.01 08:00:00','1.5','2.5','2.5','G0001 ','Milk')");
                    Ui.Get<TextBox>(f, "txtNum").Text = "2";
                    Ui.Click(f, "btnSave");
                    Assert.Equal("添加失败!", Ui.Get<Label>(f, "lblStatus").Text);
                    // Still one row, so the failed merge added nothing.
                    Assert.Equal(1L, Sql("select count(*) from checkpd"));
                    // a code that names no product after one that does keeps none of its data
                    Ui.Get<TextBox>(f, "txtBarcode").Text = "6909999999999";
                    Assert.Equal("", Ui.Get<TextBox>(f, "txtName").Text);
                });
            // The device folder's sounds file records the barcode beep from \Windows, played
            // during the scan.
            Assert.Contains("\\Windows\\Barcodebeep.wav", File.ReadAllText(Path.Combine(dev, "sounds")));
        }

        [Fact]
        public void ReportOfOneStoreOrAllForAdmin()
        {
            Start();
            Sql("insert into checkpd values('A01','10000001','6901234567892','2024.01.01 08:00:00','3','2.5','7.5','G0001 ','Milk')",
                "insert into checkpd values('A02','10000002','6901234567908','2024.01.01 09:00:00','2','4','8','G0002 ','Bread')");
            using (var start = SignIn("A01", "10000001"))
                Open(start, "btnSerach", f =>
                {
                    // A store sign-in offers only its own store, so the report lists only A01's
                    // row, with quantity 3 and amount 7.5.
                    Assert.Equal(new object[] { "A01" }, new System.Collections.ArrayList(Ui.Get<ComboBox>(f, "comboBoxCW").Items).ToArray());
                    Ui.Click(f, "btnSerach");
                    Assert.Equal("1|A01|G0001 |Milk|2024.01.01 08:00:00|3|2.5|7.5", Items(Ui.Get<ListView>(f, "lstPDS")));
                    Assert.Equal("数量:3 金额:7.5", Ui.Get<Label>(f, "lblTotalNum").Text + " " + Ui.Get<Label>(f, "lblTotalPrice").Text);
                });
            // Using 23223300 as both store and employee number signs in as admin; the combo then
            // offers "全部盘点信息" plus the two stores, three items in all.
            using (var start = SignIn("23223300", "23223300"))
                Open(start, "btnSerach", f =>
                {
                    Assert.Equal("全部盘点信息", Ui.Get<ComboBox>(f, "comboBoxCW").Text);
                    Assert.Equal(3, Ui.Get<ComboBox>(f, "comboBoxCW").Items.Count);
                    Ui.Click(f, "btnSerach");
                    Assert.Equal(2, Ui.Get<ListView>(f, "lstPDS").Items.Count);
                    // Over both stores: 2 goods, 3 + 2 = 5 items and 7.5 + 8 = 15.5.
                    Assert.Equal("商品:2 数量:5 金额:15.5", Ui.Get<Label>(f, "lblNum").Text + " " + Ui.Get<Label>(f, "lblTotalNum").Text + " " + Ui.Get<Label>(f, "lblTotalPrice").Text);
                    Assert.Equal("查询成功", Ui.Get<Label>(f, "lblStatus").Text);
                    // a failed query shows its status and leaves the totals alone
                    Sql("drop table checkpd");
                    Ui.Click(f, "btnSerach");
                    Assert.Equal("查询失败", Ui.Get<Label>(f, "lblStatus").Text);
                });
        }

        [Fact]
        public void ImportClearAndExport()
        {
            Start();
            Sql("insert into checkpd values('A01','10000001','6901234567892','2024.01.01 08:00:00','3','2.5','7.5','G0001 ','Milk')",
                "insert into checkpd values('A02','10000002','6901234567908','2024.01.01 09:00:00','2','4','8','G0002 ','Bread')");
            using (var start = SignIn("23223300", "23223300"))
                Open(start, "btnBackUp", f =>
                {
                    ComboBox imp = Ui.Get<ComboBox>(f, "comboxIn");
                    // Each import kind is chosen in turn, and the messages report wh, employee and
                    // goods loaded, in that order, from the copied data folder's in files.
                    for (int i = 0; i < 3; i++) { imp.SelectedIndex = i; Ui.Click(f, "btnIn"); }
                    Assert.Equal(new[] { "导入仓位信息wh成功", "导入员工信息employee成功", "导入商品信息goods成功" }, Ui.Messages);
                    // The import replaces the seeded store names "Cold" and "Dry" with the names
                    // from the file.
                    Assert.Equal("A01 冷库,A02 DryStore", Sql("select group_concat(CangWei_Id||' '||Cangwei_Name) from wh"));
                    Assert.Equal("10000002 Li", Sql("select Name_Id||' '||Name from employee where Name_Id='10000002'"));
                    Assert.Equal("G0001 |Milk 1L|2.50", Sql("select Goods_Code||'|'||Goods_Name||'|'||Goods_Price from goods where Goods_Barcode='6901234567892'"));

                    // a missing import file leaves the table as it was
                    File.Delete("Flash Disk/solvora/in/wh.txt");
                    imp.SelectedIndex = 0;
                    Ui.Click(f, "btnIn");
                    Assert.Equal(2L, Sql("select count(*) from wh"));

                    // Exporting A02 writes check_A02.txt into the out folder Start created, and
                    // the file is split on CRLF.
                    Ui.Get<ComboBox>(f, "comboBoxPD").SelectedItem = "A02";
                    Ui.Click(f, "btnOut");
                    string[] lines = File.ReadAllText("Flash Disk/solvora/out/check_A02.txt").Split(new[] { "\r\n" }, StringSplitOptions.None);
                    Assert.StartsWith("[Check]", lines[0]);
                    // The data line is fixed width, with fields padded by spaces and wrapped in ''
                    // quotes; quantity 2 is written as 2.00, while price 4 and total 8 appear as
                    // stored.
                    Assert.Equal("''          ''      1   ''A02       ''  ''10000002  ''  ''6901234567908''       ''2024.01.01 09:00:00''      2.00       4                           8", lines[1]);

                    Ui.Get<ComboBox>(f, "comboBoxClear").SelectedItem = "A01";
                    Ui.Click(f, "btnClear");
                    // Clearing A01 deletes only that store's count rows and leaves A02's.
                    Assert.Equal("A02", Sql("select group_concat(CangWei_Id) from checkpd"));
                });
        }
    }
}
