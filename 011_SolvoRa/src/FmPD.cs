/*
 * Runs a stock-count screen. A barcode, scanned or typed, is looked up in the goods table of a
 * local SQLite database, and the quantity times the price gives a line total. Saving merges the
 * entry into the checkpd table. The key handler routes the scan key, Enter and Escape to the
 * button handlers. After each save or delete, AddList reloads the list and totals from checkpd.
 * The barcode module is set up on load and freed on close, and each database step opens and closes
 * its own connection to the same file.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using WincePda;
using CeReader;
using SolvoRa;

namespace SolvoRa
{
    /// <summary>
    /// 处理盘点主页面
    /// </summary>
    public partial class FmPD : Form
    {
        // 数据库文件由 SQLite 自己打开(不经 MONO_IOMAP), 用 / 分隔
        public const string Database = "Flash Disk/solvora/DB/Database.db";
        /// <summary>
        /// Product code of the list row last selected, which btnDe_Click deletes by. Being static,
        /// it is shared by every FmPD instance and keeps its value after the form closes, so a new
        /// form starts with the previous value until a row is picked.
        /// </summary>
        static string lstGoodsCode = string.Empty;

        public FmPD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Readies the scanner and fills the list. It also copies CangWei_Id and Name_Id from
        /// PublicClass.info into the hidden txtCw and txtId, which btnSave_Click writes into each
        /// new row. A failure here only shows a status message, so the form still opens.
        /// </summary>
        private void FmPD_Load(object sender, EventArgs e)
        {
            Barcode.InitModule();
            txtBarcode.Focus();
            txtCw.Text = PublicClass.info.CangWei_Id; //部门号
            txtId.Text = PublicClass.info.Name_Id;
            try
            {
                AddList();
            }
            catch (Exception)
            {
                lblStatus.Text = "刷新失败";
            }
            Cursor.Current = Cursors.Default;
        }

        private void FmPD_Closed(object sender, EventArgs e)
        {
            // Pairs with Barcode.InitModule in FmPD_Load over the form's lifetime.
            Barcode.FreeModule();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Setting txtBarcode fires txtBarcode_TextChanged, which also clears the name, price,
            // quantity and status. Clearing txtNum fires txtNum_TextChanged, which sets lblMoney
            // to "0". txtGoodsCode, txtCw and txtId keep their values.
            txtBarcode.Text = txtPrice.Text = string.Empty;
            txtName.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtNum.Text = string.Empty;
            lblMoney.Text = "0";
            lblStatus.Text = string.Empty;
            this.txtBarcode.Focus();
            CommonClass.PlaySoundBeep();
            // The status is set last, after every change that empties lblStatus.
            lblStatus.Text = "清空成功";
        }

        /// <summary>
        /// 扫描
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            // The entry is cleared before scanning, so setting the barcode below always changes
            // the text and runs the lookup, even when the same code is scanned twice in a row.
            txtBarcode.Text = string.Empty;
            txtNum.Text = string.Empty;
            lblStatus.Text = string.Empty;
            txtBarcode.Focus();
            string barcode = Barcode.Scan();
            // A null or empty result counts as a failed scan and leaves txtBarcode empty.
            if (!string.IsNullOrEmpty(barcode))
            {
                this.txtBarcode.Text = barcode;
                CommonClass.PlaySound();
                lblStatus.Text = "扫描成功";
            }
            else
            {
                CommonClass.PlaySoundBeep1();
                lblStatus.Text = "扫描失败";
            }
        }

        private void FmPD_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees these keys before the focused
            // control. 238 triggers a scan, Enter saves the entry and Escape closes the form.
            if (e.KeyValue == 238)
            {
                // The handlers get null for sender and arguments, and none of the three reads
                // them. The three checks are independent ifs.
                this.btnScan_Click(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.btnSave_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnExit_Click(null, null);
            }
        }

        private void txtBarcode_TextChanged(object sender, EventArgs e)
        {
            lblStatus.Text = string.Empty;
            // Every change clears the name, price and quantity, so a partial barcode or one that
            // names no product never shows stale product data. The product lookup runs only when
            // the barcode is 8 to 13 characters long.
            txtName.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtNum.Text = string.Empty;
            if (txtBarcode.Text.Length >= 8 && txtBarcode.Text.Length <= 13)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The connection string points at the file named by Database and is closed on both
                // the success and the failure path.
                SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
                try
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = "select * from goods where Goods_Barcode = @barcode";
                    cmd.Parameters.AddWithValue("@barcode", this.txtBarcode.Text);
                    SQLiteDataReader drin = cmd.ExecuteReader();
                    // If several goods rows share the barcode, the last row read wins. If none
                    // match, the fields stay empty, so no other product's data is saved with it.
                    while (drin.Read())
                    {
                        txtName.Text = drin["Goods_Name"].ToString();
                        txtGoodsCode.Text = drin["Goods_Code"].ToString();
                        txtPrice.Text = drin["Goods_Price"].ToString();
                        CommonClass.PlaySound();
                        txtNum.Focus();
                        // The price is loaded before the quantity is set to 1. That change runs
                        // txtNum_TextChanged, which then computes lblMoney from the new price.
                        // SelectAll lets a typed number replace the 1.
                        txtNum.Text = "1";
                        txtNum.SelectAll();
                    }
                    conn.Close();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    // A failed lookup leaves name, price and quantity empty, so btnSave_Click
                    // refuses the entry.
                    conn.Close();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void txtNum_TextChanged(object sender, EventArgs e)
        {
            if (txtNum.Text.Trim() != string.Empty && txtPrice.Text.Trim() != string.Empty)
            {
                try
                {
                    // The line total is the quantity times the price, for example 3 * 2.50 = 7.50.
                    // The quantity must parse as an int. If it does not, lblMoney is set to "0",
                    // so the save refuses the entry.
                    decimal money = int.Parse(this.txtNum.Text.Trim()) * decimal.Parse(this.txtPrice.Text.Trim());
                    lblMoney.Text = money.ToString();
                }
                catch (Exception)
                {
                    lblMoney.Text = "0";
                }
            }
            else
            {
                lblMoney.Text = "0";
            }
        }

        /// <summary>
        /// Writes the current entry into checkpd. Existing rows with the same CangWei_Id and
        /// barcode are summed into it and deleted, then one merged row is inserted. The list and
        /// totals are then reloaded and the entry is cleared.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // lblMoney is "0" whenever the quantity is blank or not an int, so this check also
            // catches quantities that failed to parse. The comparisons are exact string matches
            // against "0".
            if (string.IsNullOrEmpty(txtBarcode.Text) || string.IsNullOrEmpty(txtName.Text) || txtPrice.Text == "0" || txtNum.Text == "0" || lblMoney.Text == "0")
            {
                CommonClass.PlaySoundBeep1();
                lblStatus.Text = "请确认盘点信息";

                Cursor.Current = Cursors.Default;
                txtBarcode.Focus();
                return;
            }
            // Quantities of eight or more characters, such as 10000000, are refused, so at most
            // seven characters, up to 9999999, pass.
            if (txtNum.TextLength >= 8)
            {
                CommonClass.PlaySoundBeep1();
                lblStatus.Text = "数量过大";

                Cursor.Current = Cursors.Default;
                txtNum.SelectAll();
                return;
            }
            try
            {
                #region 拿值
                string Goods_Cw_Id = txtCw.Text.Trim();   //部门号
                string Goods_Name_Id = txtId.Text.Trim(); //部门员工号
                string Goods_Barcode = txtBarcode.Text.Trim(); //商品条码
                // The time is stored as text: year.month.day, then hour:minute:second on a 24-hour
                // clock.
                string Goods_DateTime = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"); //盘点时间
                string Goods_Num = txtNum.Text.Trim(); //盘点数量
                string Goods_Price = txtPrice.Text.Trim(); //单价
                string Goods_TotalPrice = lblMoney.Text.ToString(); //盘点总额
                string Goods_Code = txtGoodsCode.Text.Trim(); //商品编码,备份作用
                string Goods_Name = txtName.Text.Trim(); //备份作用
                #endregion

                #region 添加盘点数据
                SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                try
                {
                    // Filters by PublicClass.info.CangWei_Id and barcode only, not by Name_Id.
                    // Rows entered under any Name_Id for this CangWei_Id are merged, and the
                    // merged row is stored with the current Name_Id.
                    cmd.CommandText = "select Goods_Num,Goods_TotalPrice from checkpd where CangWei_Id = @cw and Goods_Barcode = @barcode";
                    cmd.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
                    cmd.Parameters.AddWithValue("@barcode", Goods_Barcode);
                    SQLiteDataReader drp = cmd.ExecuteReader();
                    while (drp.Read())
                    {
                        // Example: a stored row of 5 with total 12.50 and a new entry of 3 with
                        // total 7.50 become Goods_Num 8 and Goods_TotalPrice 20.00. With several
                        // stored rows, all of them are added. A stored value that does not parse
                        // throws and ends the save as a failure.
                        Goods_Num = Convert.ToString(int.Parse(drp["Goods_Num"].ToString()) + int.Parse(Goods_Num));
                        Goods_TotalPrice = Convert.ToString(decimal.Parse(drp["Goods_TotalPrice"].ToString()) + decimal.Parse(Goods_TotalPrice));
                    }
                    SQLiteCommand cmds = new SQLiteCommand();
                    cmds.Connection = conn;
                    // The old rows are deleted only after they have been summed and before the
                    // insert, so the barcode ends up with a single row for this CangWei_Id.
                    cmds.CommandText = "delete from checkpd where CangWei_Id = @cw and Goods_Barcode = @barcode";
                    cmds.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
                    cmds.Parameters.AddWithValue("@barcode", Goods_Barcode);
                    cmds.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // A failed merge fails the save, so no second row is inserted beside the old one.
                    conn.Close();
                    throw;
                }

                SQLiteCommand cmdb = new SQLiteCommand();
                cmdb.Connection = conn;
                // Goods_Code and Goods_Name are copied from goods into each row, so AddList and
                // the deletes read them from checkpd alone.
                cmdb.CommandText = "insert into checkpd(CangWei_Id,Name_Id,Goods_Barcode,DateTime,Goods_Num,Goods_Price,Goods_TotalPrice,Goods_Code,Goods_Name) values(@cw,@nameId,@barcode,@dateTime,@num,@price,@totalPrice,@code,@name)";
                cmdb.Parameters.AddWithValue("@cw", Goods_Cw_Id);
                cmdb.Parameters.AddWithValue("@nameId", Goods_Name_Id);
                cmdb.Parameters.AddWithValue("@barcode", Goods_Barcode);
                cmdb.Parameters.AddWithValue("@dateTime", Goods_DateTime);
                cmdb.Parameters.AddWithValue("@num", Goods_Num);
                cmdb.Parameters.AddWithValue("@price", Goods_Price);
                cmdb.Parameters.AddWithValue("@totalPrice", Goods_TotalPrice);
                cmdb.Parameters.AddWithValue("@code", Goods_Code);
                cmdb.Parameters.AddWithValue("@name", Goods_Name);
                cmdb.ExecuteNonQuery();

                conn.Close();
                #endregion
                // AddList runs before btnClear_Click. The clear's own status text is then replaced
                // by the success message set next.
                this.AddList();
                btnClear_Click(null, null);
                CommonClass.PlaySoundBeep();
                lblStatus.Text = "添加成功!";
                conn.Close();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                CommonClass.PlaySoundBeep1();
                lblStatus.Text = "添加失败!";
                Cursor.Current = Cursors.Default;
            }
        }
        #region List显示
        /// <summary>
        /// Rebuilds the list from checkpd rows that match both CangWei_Id and Name_Id, numbering
        /// them from 1. The kind count is the number of list rows, not the sum of quantities. A
        /// failure at any step shows a refresh error and leaves the list as far as it got.
        /// </summary>
        private void AddList()
        {
            this.lstPD.Items.Clear();
            string[] str = new string[4];//调用字符串数组
            SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
            try
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = "select Goods_Num,Goods_Code,Goods_Name from checkpd where CangWei_Id = @cw and Name_Id = @nameId";
                cmd.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
                cmd.Parameters.AddWithValue("@nameId", PublicClass.info.Name_Id);
                SQLiteDataReader drin = cmd.ExecuteReader();
                int count = 1;
                while (drin.Read())
                {
                    str[0] = (count++).ToString();
                    // Sub-item 1 holds Goods_Code. lstPD_SelectedIndexChanged reads this sub-item,
                    // so btnDe_Click deletes by product code.
                    str[1] = drin["Goods_Code"].ToString();
                    // Line breaks in the name become spaces, so each row shows on a single line.
                    str[2] = drin["Goods_Name"].ToString().Replace('\n', ' ').Replace('\r', ' ').Trim();
                    str[3] = drin["Goods_Num"].ToString();
                    ListViewItem lv = new ListViewItem(str);
                    this.lstPD.Items.Add(lv);
                }
                lblNum.Text = "种类:" + lstPD.Items.Count.ToString();
                // The totals come from PD_Num and PD_TotalPrice. They cover every row of the
                // CangWei_Id whatever its Name_Id, so they can include rows this list does not
                // show.
                lblTotalNum.Text = "总数:" + PD_Num(); //盘点总数
                lblTotalPrice.Text = "总金额" + PD_TotalPrice(); //盘点总金额
                conn.Close();
            }
            catch (Exception)
            {
                lblStatus.Text = "刷新失败";
                conn.Close();
            }
        }
        /// <summary>
        /// Sums Goods_Num over all checkpd rows for the CangWei_Id and returns the sum as text; for
        /// example, rows of 8 and 2 give "10". A value that does not parse as an int throws. Inside
        /// AddList that exception is caught and shown as a refresh failure.
        /// </summary>
        public static string PD_Num()
        {
            int PDnum = 0;
            SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
            conn.Open();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "select Goods_Num from checkpd where CangWei_Id = @cw";
            cmd.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
            SQLiteDataReader drin = cmd.ExecuteReader();
            while (drin.Read())
            {
                PDnum += int.Parse(drin["Goods_Num"].ToString());
            }
            conn.Close();
            return Convert.ToString(PDnum);
        }
        /// <summary>
        /// Works like PD_Num but adds Goods_TotalPrice as decimals; for example, 20.00 and 5.50
        /// give 25.50. The column is spelled CangWei_ID here, and SQLite matches column names
        /// without regard to case.
        /// </summary>
        public static string PD_TotalPrice()
        {
            decimal PDTotalPrice = 0;
            SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
            conn.Open();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "select Goods_TotalPrice from checkpd where CangWei_ID = @cw";
            cmd.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
            SQLiteDataReader drin = cmd.ExecuteReader();
            while (drin.Read())
            {
                PDTotalPrice += decimal.Parse(drin["Goods_TotalPrice"].ToString());
            }
            conn.Close();
            return Convert.ToString(PDTotalPrice);
        }
        #endregion

        /// <summary>
        /// Records the code only when the focused row is also selected. Clearing the selection
        /// leaves lstGoodsCode unchanged. Any error here is swallowed.
        /// </summary>
        private void lstPD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.lstPD.FocusedItem != null)
                {
                    if (this.lstPD.FocusedItem.Selected)
                    {
                        lstGoodsCode = this.lstPD.FocusedItem.SubItems[1].Text.Trim();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region 删除部分
        private void btnDe_Click(object sender, EventArgs e)
        {
            // A selected row is required. The row deleted is the one whose code lstGoodsCode
            // holds.
            if (this.lstPD.Items.Count <= 0 || this.lstPD.SelectedIndices.Count <= 0)
            {
                CommonClass.PlaySoundBeep1();
                lblStatus.Text = "选择删除的选项";
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
            try
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                // Deletes by Goods_Code within the CangWei_Id, so every row with that code is
                // removed, including rows of other Name_Id values that the list does not show.
                cmd.CommandText = "delete from checkpd where CangWei_Id = @cw and Goods_Code = @code";
                cmd.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
                cmd.Parameters.AddWithValue("@code", lstGoodsCode);
                cmd.ExecuteNonQuery();
                this.AddList();
                Cursor.Current = Cursors.Default;
                CommonClass.PlaySoundBeep();
                this.lblStatus.Text = "删除成功";
                this.txtBarcode.Focus();
                conn.Close();
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                CommonClass.PlaySoundBeep1();
                this.lblStatus.Text = "删除失败";
                conn.Close();
            }
        }

        private void btnDeAll_Click(object sender, EventArgs e)
        {
            // Only a Yes answer deletes. The delete removes all checkpd rows of the CangWei_Id,
            // for every Name_Id, and then reloads the list, which becomes empty.
            if (MessageBox.Show("是否删除整个盘点单据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + Database);
                try
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = "delete from checkpd where CangWei_Id = @cw";
                    cmd.Parameters.AddWithValue("@cw", PublicClass.info.CangWei_Id);
                    cmd.ExecuteNonQuery();
                    this.AddList();
                    Cursor.Current = Cursors.Default;
                    CommonClass.PlaySoundBeep();
                    this.lblStatus.Text = "删除成功";
                    this.txtBarcode.Focus();
                    conn.Close();
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    CommonClass.PlaySoundBeep1();
                    this.lblStatus.Text = "删除失败";
                    conn.Close();
                }
            }
        }
        #endregion
    }
}
