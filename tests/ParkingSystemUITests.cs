/*
 * Exercises the parking stock screens against a cleared WMS database: stock in, stock out, stock
 * take, their queries, data clearing, the main menu and exit. Device resets the simulated device,
 * clears the stock tables and starts the barcode module, so each test starts from empty tables.
 * Dialogs are answered through Ui.OnDialog or Ui.Answer set before the click that raises them, and
 * their texts are collected for comparison. Tests that need the whole program run its entry point
 * with a timer that acts inside the message loop and ends it by exiting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DorvaTor.ControlLib.BasicControl;
using ParkingSystemUI;
using ParkingSystemUI.Entities;
using ParkingSystemUI.Enums;
using ParkingSystemUI.WMSBusiness;
using Xunit;

namespace Tests
{
    public class ParkingSystemUITests
    {
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>A fresh tester's folder and an empty WMS.db.</summary>
        static string Device()
        {
            string dev = Ui.Device();
            // All three stock flags are combined so the in, out and stock-take tables are cleared
            // together before each test.
            BusinessWMS.ClearData("0000", "9999", CommonEnum.InStock | CommonEnum.OutStock | CommonEnum.PdStock);
            CeReader.Barcode.InitModule();                      // as the menu does when it starts
            return dev;
        }

        static void Key(Control c, Keys key)
        {
            // Calls the protected OnKeyDown by reflection, raising KeyDown as if the key had
            // reached the control.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Answers the next MessageBoxEx with a button, recording its text.</summary>
        static void Answer(List<string> texts, string button)
        {
            // The handler stays set until replaced; tests call Answer before each click that
            // should raise a dialog, so the texts list records the messages in order.
            Ui.OnDialog = d => { texts.Add(Ui.Get<Label>(d, "lblMsg").Text); Ui.Click(d, button); };
        }

        /// <summary>
        /// Returns each list item as an array of all its sub-item texts; in WinForms the first
        /// sub-item is the item's own text.
        /// </summary>
        static string[][] Rows(Form f, string list)
        {
            var rows = new List<string[]>();
            foreach (ListViewItem item in Ui.Get<ListView>(f, list).Items)
            {
                var row = new List<string>();
                foreach (ListViewItem.ListViewSubItem s in item.SubItems) row.Add(s.Text);
                rows.Add(row.ToArray());
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Creates and shows a form through its parameterless constructor; callers dispose it with
        /// using.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            return f;
        }

        /// <summary>
        /// Fills the three entry fields without saving; quantity and price are TextBoxEx controls.
        /// </summary>
        static void Entry(Form f, string barcode, string qty, string price)
        {
            Ui.Get<TextBox>(f, "txtBarcode").Text = barcode;
            Ui.Get<TextBoxEx>(f, "txtQty").Text = qty;
            Ui.Get<TextBoxEx>(f, "txtPrice").Text = price;
        }

        /// <summary>
        /// Encodes an image as PNG base64 so two images compare by content rather than by
        /// reference.
        /// </summary>
        static string Png(Image i)
        {
            var m = new MemoryStream();
            i.Save(m, ImageFormat.Png);
            return Convert.ToBase64String(m.ToArray());
        }

        [Fact]
        public void MenuMovesWithArrowsAndOpensWithEnterOrTap()
        {
            Device();
            // Down, Up, Up, Enter are sent one per tick, and before each later key the label shown
            // in red is recorded.
            Keys[] keys = { Keys.Down, Keys.Up, Keys.Up, Keys.Enter };
            var red = new List<string>();
            var opened = new List<string>();
            int pressed = 0;
            var t = new Timer { Interval = 200 };
            t.Tick += delegate                      // a key a tick, in the program's own message loop
            {
                FrmMain f = Application.OpenForms.OfType<FrmMain>().FirstOrDefault();
                // Waits for the main form, and before the first key also waits for lblStopN to be
                // bold.
                if (f == null || Ui.Get<Label>(f, "lblStopN").Font.Bold == false && pressed == 0) return;
                // Trace of the expected list: after Down lblStopM is red, after the first Up
                // lblStopN, after the second Up lblManager, and after Enter lblManager still, with
                // FrmPdStockQuery opened.
                if (pressed > 0 && pressed <= keys.Length)
                    red.Add(string.Join(",", new[] { "lblStopN", "lblStopM", "lblManager" }.Where(l => Ui.Get<Label>(f, l).ForeColor == Color.Red)));
                Ui.OnDialog = d => { opened.Add(d.GetType().Name); d.Close(); };
                // pressed is increased after the key is chosen, so the next tick records the
                // result of this key.
                if (pressed < keys.Length) { Ui.Press(f, keys[pressed++]); return; }
                t.Stop();
                // After the keys, tapping picStopN must open FrmOutStock, and F7 answered with Yes
                // ends the program so the entry point returns.
                Ui.Click(f, "picStopN");
                Ui.Answer = DialogResult.Yes;
                Ui.Press(f, Keys.F7);
            };
            t.Start();
            typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal(new[] { "lblStopM", "lblStopN", "lblManager", "lblManager" }, red);
            Assert.Equal(new[] { "FrmPdStockQuery", "FrmOutStock" }, opened);
        }

        [Fact]
        public void BatteryIconFollowsLevelAndTapTellsIt()
        {
            string dev = Device();
            // A level of 55 is expected to show the Batteries2 image and to be reported as 55%
            // when the icon is tapped; any dialog raised meanwhile is closed at once.
            Ui.Put(dev, "battery", "55");
            using (FrmMain f = Open<FrmMain>())
            {
                Ui.OnDialog = d => d.Close();
                Ui.Click(f, "picGetN");
                var res = new ResourceManager("ParkingSystemUI.Properties.Resources", typeof(FrmMain).Assembly);
                Assert.Equal(Png((Image)res.GetObject("Batteries2")), Png(Ui.Get<PictureBox>(f, "picBattery").Image));
                Ui.Click(f, "picBattery");
                Assert.Equal(new[] { "Current Battery:55%" }, Ui.Messages);
            }
        }

        [Fact]
        public void StockInScansRefusesEmptyOrZeroAndStores()
        {
            // Trace: saving with no barcode is refused, the scan fills 123 and logs the beep,
            // quantity 0 is refused, an eleven-digit quantity is refused with the same text, and
            // quantity 4 at price 2.5 is saved.
            string dev = Device();
            Ui.Put(dev, "barcode1d", "123\n");
            var texts = new List<string>();
            using (FrmInStock f = Open<FrmInStock>())
            {
                Answer(texts, "btnFirst");
                Ui.Click(f, "btnSave");
                Ui.Click(f, "btnScan");
                Assert.Equal("123", Ui.Get<TextBox>(f, "txtBarcode").Text);
                Assert.Contains("Barcodebeep.wav", File.ReadAllText(Path.Combine(dev, "sounds")));
                Entry(f, "123", "0", "2.5");
                Answer(texts, "btnFirst");
                Ui.Click(f, "btnSave");
                Ui.Get<TextBoxEx>(f, "txtQty").Text = "99999999999";
                Answer(texts, "btnFirst");
                Ui.Click(f, "btnSave");
                Ui.Get<TextBoxEx>(f, "txtQty").Text = "4";
                // 4 × 2.5 already shows as the amount 10.0 before saving, as soon as the quantity
                // is set.
                Assert.Equal("金额:10.0", Ui.Get<Label>(f, "lblMoney").Text);
                Ui.Click(f, "btnSave");
                Assert.Equal(new[] { "请输入条码!", "数量必须大于0!", "数量必须大于0!" }, texts);
                Assert.Equal("入库成功!", Ui.Get<Label>(f, "lblStatus").Text);
                Assert.Equal(new[] { new[] { "123", "4", "2.5", "10.0" } }, Rows(f, "lstInStock"));
                Assert.Equal("", Ui.Get<TextBox>(f, "txtBarcode").Text);
            }
            // Reloaded from the database the amount reads 10, not the 10.0 of the row added at
            // save time.
            using (FrmInStock f = Open<FrmInStock>())
                Assert.Equal(new[] { new[] { "123", "4", "2.5", "10" } }, Rows(f, "lstInStock"));
        }

        [Fact]
        public void StockInFailureIsReportedAndNotListed()
        {
            Device();
            // Renaming the table makes the insert fail, so no row may be listed; finally renames
            // it back for later tests.
            BusinessWMS.Sqlite.ExecuteNonQuery("alter table wmsInStock rename to wmsInStockOff", false);
            try
            {
                using (FrmInStock f = Open<FrmInStock>())
                {
                    Entry(f, "123", "4", "2.5");
                    Ui.Click(f, "btnSave");
                    Assert.Equal("入库失败!", Ui.Get<Label>(f, "lblStatus").Text);
                    Assert.Empty(Rows(f, "lstInStock"));
                }
            }
            finally
            {
                BusinessWMS.Sqlite.ExecuteNonQuery("alter table wmsInStockOff rename to wmsInStock", false);
            }
        }

        [Fact]
        public void StockOutIsListedAndStored()
        {
            Device();
            using (FrmOutStock f = Open<FrmOutStock>())
            {
                // 2 × 3 gives the amount 6 that the reopened screen lists.
                Entry(f, "456", "2", "3");
                Ui.Click(f, "btnSave");
                Assert.Equal("出库成功!", Ui.Get<Label>(f, "lblStatus").Text);
            }
            using (FrmOutStock f = Open<FrmOutStock>())
                Assert.Equal(new[] { new[] { "456", "2", "3", "6" } }, Rows(f, "lstOutStock"));
        }

        [Fact]
        public void StockQueryShowsInAndOutPerBarcode()
        {
            Device();
            // Today's rows give A 5 in and 2 out and B 1 in and 0 out; the three-days-old A row
            // only counts once the start date moves back, giving 5 + 9 = 14 in for A alone.
            BusinessWMS.NewInStock(new InStock { Barcode = "A", Quantity = 5, Price = 1 });
            BusinessWMS.NewOutStock(new OutStock { Barcode = "A", Quantity = 2, Price = 1 });
            BusinessWMS.NewInStock(new InStock { Barcode = "B", Quantity = 1, Price = 1 });
            BusinessWMS.NewInStock(new InStock { Barcode = "A", Quantity = 9, Price = 1, InDate = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd") });
            using (FrmStockQuery f = Open<FrmStockQuery>())
            {
                Assert.Equal(new[] { new[] { "A", "5", "2" }, new[] { "B", "1", "0" } }, Rows(f, "lstStock"));
                Ui.Get<TextBox>(f, "txtBarcode").Text = "A";
                Ui.Get<DateTimePicker>(f, "dtpStart").Value = DateTime.Now.AddDays(-3);
                Ui.Click(f, "btnQuery");
                Assert.Equal(new[] { new[] { "A", "14", "2" } }, Rows(f, "lstStock"));
            }
        }

        [Fact]
        public void StockTakeEntryIsListedAndStored()
        {
            Device();
            using (FrmPDStock f = Open<FrmPDStock>())
            {
                Entry(f, "789", "3", "1.5");
                Ui.Click(f, "btnSave");
                Assert.Equal("盘点成功!", Ui.Get<Label>(f, "lblStatus").Text);
            }
            using (FrmPDStock f = Open<FrmPDStock>())
                Assert.Equal(new[] { new[] { "789", "3", "1.5", "4.5" } }, Rows(f, "lstPdStock"));
        }

        [Fact]
        public void StockTakeQueryByDatesAndBarcode()
        {
            Device();
            // Today's rows list C 2 and D 1; with barcode C and the start two days back, the query
            // button btnSave sums C to 2 + 7 = 9.
            BusinessWMS.NewPDStock(new PdStock { Barcode = "C", Quantity = 2 });
            BusinessWMS.NewPDStock(new PdStock { Barcode = "D", Quantity = 1 });
            BusinessWMS.NewPDStock(new PdStock { Barcode = "C", Quantity = 7, PdDate = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd") });
            using (FrmPdStockQuery f = Open<FrmPdStockQuery>())
            {
                Assert.Equal(new[] { new[] { "C", "2" }, new[] { "D", "1" } }, Rows(f, "lstPdStock"));
                Ui.Get<TextBox>(f, "txtBarcode").Text = "C";
                Ui.Get<DateTimePicker>(f, "dtpStart").Value = DateTime.Now.AddDays(-2);
                Ui.Click(f, "btnSave");
                Assert.Equal(new[] { new[] { "C", "9" } }, Rows(f, "lstPdStock"));
            }
        }

        [Fact]
        public void ClearDeletesChosenTablesInDateRange()
        {
            Device();
            BusinessWMS.NewInStock(new InStock { Barcode = "A", Quantity = 1 });
            BusinessWMS.NewInStock(new InStock { Barcode = "A", Quantity = 1, InDate = DateTime.Now.AddDays(-5).ToString("yyyy-MM-dd") });
            BusinessWMS.NewOutStock(new OutStock { Barcode = "A", Quantity = 1 });
            BusinessWMS.NewPDStock(new PdStock { Barcode = "A", Quantity = 1 });
            var texts = new List<string>();
            using (FrmClear f = Open<FrmClear>())
            {
                // With no box checked the first message appears; with in-stock and stock-take
                // checked the confirmation is answered, and the counts show one in-stock row left,
                // the five-days-old one, the out-stock row untouched and no stock-take rows.
                Answer(texts, "btnFirst");
                Ui.Click(f, "btnClear");
                Ui.Get<CheckBox>(f, "chkInStock").Checked = true;
                Ui.Get<CheckBox>(f, "chkPdStock").Checked = true;
                Answer(texts, "btnFirst");
                Ui.Click(f, "btnClear");
                Assert.Equal(new[] { "请选择要清除的数据!", "是否清除所选数据?" }, texts);
            }
            Assert.Equal(1L, Convert.ToInt64(BusinessWMS.Sqlite.ExecuteScalar("select count(*) from wmsInStock")));
            Assert.Equal(1L, Convert.ToInt64(BusinessWMS.Sqlite.ExecuteScalar("select count(*) from wmsOutStock")));
            Assert.Equal(0L, Convert.ToInt64(BusinessWMS.Sqlite.ExecuteScalar("select count(*) from wmsPdStock")));
        }

        [Fact]
        public void F7AsksThenExitsAndRestoresTaskbar()
        {
            string dev = Device();
            // Once lblStopN is red, F7 is pressed twice: the first question gets whatever
            // Ui.Answer held and the program must keep running for the second F7 to ask again,
            // which Yes ends.
            var t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is FrmMain && Ui.Get<Label>(f, "lblStopN").ForeColor == Color.Red)
                    {
                        t.Stop();
                        Key(f, Keys.F7);
                        Ui.Answer = DialogResult.Yes;
                        Key(f, Keys.F7);
                        break;
                    }
            };
            t.Start();
            typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal(new[] { "Exiting the program?", "Exiting the program?" }, Ui.Messages);
            // On exit the taskbar must be shown again and the barcode reader closed, as the device
            // files record.
            Assert.Equal("shown", File.ReadAllText(Path.Combine(dev, "taskbar")));
            Assert.Equal("closed", File.ReadAllText(Path.Combine(dev, "barcode1d.state")));
        }
    }
}
