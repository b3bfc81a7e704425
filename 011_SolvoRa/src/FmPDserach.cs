/*
 * Lists stocktake rows from the checkpd table of a local SQLite file, filtered by the store id
 * chosen in the combo box. Load fills the combo: when both PublicClass.info ids equal the fixed
 * value checked there, it offers a "全部盘点信息" entry plus every distinct CangWei_Id; otherwise it
 * offers only the stored CangWei_Id. A search, from the button or Enter, fills the list and then
 * calls PD_Num and PD_TotalPrice, which re-query with the same combo text for the footer totals.
 * The barcode module is initialized in Load and freed in Closing, and each query opens and closes
 * its own connection.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using WincePda;

namespace SolvoRa
{
    public class FmPDserach : System.Windows.Forms.Form
    {
        // 数据库文件由 SQLite 自己打开(不经 MONO_IOMAP), 用 / 分隔
        public const string Database = "Flash Disk/solvora/DB/Database.db";
        private TextBox txtBarcode;
        private Button btnExit;
        private Button btnScan;
        private Button btnClear;
        private Button btnSerach;
        private Label label2;
        private ListView lstPDS;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader4;
        private Label lblStatus;
        private ComboBox comboBoxCW;
        private ColumnHeader columnHeader2;
        private Label lblTotalNum;
        private Label lblNum;
        private Label lblTotalPrice;
        private Label label1;

        public FmPDserach()
        {
            InitializeComponent();
        }

        private void FmPDserach_Load(object sender, EventArgs e)
        {
            // Paired with FreeModule in FmPDserach_Closing, so the module stays initialized while
            // the form is open.
            CeReader.Barcode.InitModule();

            txtBarcode.Text = string.Empty;
            lblStatus.Text = string.Empty;

            SQLiteConnection SQLconn = new SQLiteConnection(@"Data Source = " + Database);
            // Only this branch adds the "全部盘点信息" entry, so only here can a search cover every
            // store; in the other branch the combo holds just the matching store id.
            if (PublicClass.info.CangWei_Id == "23223300" && PublicClass.info.Name_Id == "23223300")
            {
                try
                {
                    this.comboBoxCW.Items.Clear();
                    this.comboBoxCW.Items.Add("全部盘点信息");

                    SQLconn.Open();
                    SQLiteCommand cmdSQLite = new SQLiteCommand();
                    cmdSQLite.Connection = SQLconn;
                    cmdSQLite.CommandText = @"select distinct CangWei_Id from checkpd";
                    SQLiteDataReader reader = cmdSQLite.ExecuteReader();
                    while (reader.Read())
                    {
                        this.comboBoxCW.Items.Add(reader["CangWei_Id"].ToString());
                    }
                    // Item 0 is the all-stores entry, so the form opens with that selection and a
                    // search lists every row.
                    this.comboBoxCW.SelectedIndex = 0;
                    SQLconn.Close();
                }
                catch (Exception ex)
                {
                    SQLconn.Close();
                }
            }
            else
            {
                try
                {
                    this.comboBoxCW.Items.Clear();

                    SQLconn.Open();
                    SQLiteCommand cmdSQLite = new SQLiteCommand();
                    cmdSQLite.Connection = SQLconn;
                    cmdSQLite.CommandText = @"select distinct CangWei_Id from checkpd where CangWei_Id = @CangWei_Id";
                    // The stored CangWei_Id is bound as a parameter, so the list holds it only if
                    // checkpd has at least one row for it.
                    cmdSQLite.Parameters.AddWithValue("@CangWei_Id", PublicClass.info.CangWei_Id);
                    SQLiteDataReader reader = cmdSQLite.ExecuteReader();
                    while (reader.Read())
                    {
                        this.comboBoxCW.Items.Add(reader["CangWei_Id"].ToString());
                    }
                    // Selects the single store id just read, so btnSerach_Click and the totals
                    // methods filter by it.
                    this.comboBoxCW.SelectedIndex = 0;
                    SQLconn.Close();
                }
                catch (Exception ex)
                {
                    SQLconn.Close();
                }
            }
            // Focus goes to the combo so Enter, caught by the form through KeyPreview, starts a
            // search at once.
            comboBoxCW.Focus();

        }

        private void FmPDserach_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CeReader.Barcode.FreeModule();
        }

        private void btnSerach_Click(object sender, EventArgs e)
        {
            // The list is cleared first, so a failed query leaves it empty rather than showing
            // stale rows.
            lstPDS.Items.Clear();

            Cursor.Current = Cursors.WaitCursor;

            SQLiteConnection SQLconn = new SQLiteConnection(@"Data Source = " + Database);
            try
            {
                SQLconn.Open();

                // The combo text must match the literal added in Load exactly; PD_Num and
                // PD_TotalPrice make the same test, so the list and the totals use the same
                // filter.
                if (this.comboBoxCW.Text == "全部盘点信息")
                {
                    SQLiteCommand cmdSQLite = new SQLiteCommand();
                    cmdSQLite.Connection = SQLconn;
                    cmdSQLite.CommandText = @"select CangWei_Id,DateTime,Goods_Num,Goods_Price,Goods_TotalPrice,Goods_Code,Goods_Name from checkpd order by CangWei_Id";
                    SQLiteDataReader reader = cmdSQLite.ExecuteReader();

                    // Row numbers start at 1 and go up by one for each row read; the array order
                    // matches the column headers: No, store, barcode, goods, date, quantity,
                    // price, amount.
                    int i = 1;
                    while (reader.Read())
                    {
                        string[] str = new string[] {   
                                                            (i++).ToString(), 
                                                            reader["CangWei_Id"].ToString(),   
                                                            reader["Goods_Code"].ToString(), 
                                                            reader["Goods_Name"].ToString(), 
                                                            reader["DateTime"].ToString(), 
                                                            reader["Goods_Num"].ToString(), 
                                                            reader["Goods_Price"].ToString(), 
                                                            reader["Goods_TotalPrice"].ToString() 
                                                        };
                        ListViewItem item = new ListViewItem(str);
                        lstPDS.Items.Add(item);
                    }
                    reader.Close();
                }
                else
                {
                    SQLiteCommand cmdSQLite = new SQLiteCommand();
                    cmdSQLite.Connection = SQLconn;
                    cmdSQLite.CommandText = @"select CangWei_Id,DateTime,Goods_Num,Goods_Price,Goods_TotalPrice,Goods_Code,Goods_Name from checkpd where CangWei_Id = @CangWei_Id order by CangWei_Id";
                    // The combo text is bound as a parameter, so it is matched against CangWei_Id
                    // as a literal value.
                    cmdSQLite.Parameters.AddWithValue("@CangWei_Id", this.comboBoxCW.Text);
                    SQLiteDataReader reader = cmdSQLite.ExecuteReader();

                    int i = 1;
                    while (reader.Read())
                    {
                        string[] str = new string[] {   
                                                            (i++).ToString(), 
                                                            reader["CangWei_Id"].ToString(),   
                                                            reader["Goods_Code"].ToString(), 
                                                            reader["Goods_Name"].ToString(), 
                                                            reader["DateTime"].ToString(), 
                                                            reader["Goods_Num"].ToString(), 
                                                            reader["Goods_Price"].ToString(), 
                                                            reader["Goods_TotalPrice"].ToString() 
                                                        };
                        ListViewItem item = new ListViewItem(str);
                        lstPDS.Items.Add(item);
                    }
                    reader.Close();
                }

                // The wait cursor is cleared before the totals queries run.
                Cursor.Current = Cursors.Default;

                // The footer totals come from fresh queries rather than from the list, using the
                // same combo text as the search; with no rows they show zero counts.
                lblNum.Text = "商品:" + lstPDS.Items.Count.ToString();
                lblTotalNum.Text = "数量:" + PD_Num();
                lblTotalPrice.Text = "金额:" + PD_TotalPrice();
                // A distinct beep and message mark an empty result, separate from the success
                // beep.
                if (lstPDS.Items.Count <= 0)
                {
                    CommonClass.PlaySoundBeep1();
                    lblStatus.Text = "无盘点数据";
                    return;
                }
                else
                {
                    CommonClass.PlaySoundBeep();
                    lblStatus.Text = "查询成功";
                }

            }
            catch (Exception ex)
            {
                // Any exception from the list query or from PD_Num or PD_TotalPrice ends here,
                // leaving the totals labels at their previous text.
                Cursor.Current = Cursors.Default;
                CommonClass.PlaySoundBeep1();
                lblStatus.Text = "查询失败";
                return;
            }
            finally
            {
                // The finally block runs after the returns in both the try and the catch, so focus
                // and closing happen on every path.
                comboBoxCW.Focus();
                SQLconn.Close();
            }

        }

        /// <summary>
        /// Sums Goods_Num over the same rows the search shows and returns the sum as text, for
        /// example rows 3 and 4 give "7"; with no rows it returns "0".
        /// </summary>
        public string PD_Num()
        {
            int total = 0;

            SQLiteConnection SQLconn = new SQLiteConnection(@"Data Source = " + Database);
            SQLconn.Open();

            SQLiteCommand cmdSQLite = new SQLiteCommand();
            cmdSQLite.Connection = SQLconn;

            if (this.comboBoxCW.Text == "全部盘点信息")
            {

                cmdSQLite.CommandText = @"select Goods_Num from checkpd";
            }
            else
            {
                cmdSQLite.CommandText = @"select Goods_Num from checkpd where CangWei_Id = @CangWei_Id";
                cmdSQLite.Parameters.AddWithValue("@CangWei_Id", this.comboBoxCW.Text);
            }

            SQLiteDataReader reader = cmdSQLite.ExecuteReader();
            while (reader.Read())
            {
                // Each value is read back as text and parsed as an int, so a value that is not an
                // integer string throws and the caller reports the search as failed.
                total += int.Parse(reader["Goods_Num"].ToString());
            }

            SQLconn.Close();

            return Convert.ToString(total);
        }

        /// <summary>
        /// Sums Goods_TotalPrice as decimal, for example "12.50" and "3" give 15.50, shown as text
        /// with Convert.ToString.
        /// </summary>
        public string PD_TotalPrice()
        {
            decimal total = 0;

            SQLiteConnection SQLconn = new SQLiteConnection(@"Data Source = " + Database);
            SQLconn.Open();

            SQLiteCommand cmdSQLite = new SQLiteCommand();
            cmdSQLite.Connection = SQLconn;

            if (this.comboBoxCW.Text == "全部盘点信息")
            {

                cmdSQLite.CommandText = @"select Goods_TotalPrice from checkpd";
            }
            else
            {
                cmdSQLite.CommandText = @"select Goods_TotalPrice from checkpd where CangWei_Id = @CangWei_Id";
                cmdSQLite.Parameters.AddWithValue("@CangWei_Id", this.comboBoxCW.Text);
            }

            SQLiteDataReader reader = cmdSQLite.ExecuteReader();
            while (reader.Read())
            {
                total += decimal.Parse(reader["Goods_TotalPrice"].ToString());
            }

            SQLconn.Close();

            return Convert.ToString(total);
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it whichever control has focus; the
        /// handlers are called with null arguments, which they do not read.
        /// </summary>
        private void FmPDserach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSerach_Click(null, null);
            }
            // Escape closes the form the same way the X button does.
            if (e.KeyCode == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
        }

        /// <summary>
        /// The barcode box is hidden, so this runs only when its text is set in code, as in Load.
        /// </summary>
        private void txtBarcode_TextChanged(object sender, EventArgs e)
        {
            lblStatus.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  框架自动生成
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSerach = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lstPDS = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.lblStatus = new System.Windows.Forms.Label();
            this.comboBoxCW = new System.Windows.Forms.ComboBox();
            this.lblTotalNum = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtBarcode.Location = new System.Drawing.Point(63, 174);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(113, 21);
            this.txtBarcode.TabIndex = 37;
            this.txtBarcode.Visible = false;
            this.txtBarcode.TextChanged += new System.EventHandler(this.txtBarcode_TextChanged);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(3, 294);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(22, 22);
            this.btnExit.TabIndex = 41;
            this.btnExit.Text = "X";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnScan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnScan.Location = new System.Drawing.Point(181, 172);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(55, 26);
            this.btnScan.TabIndex = 40;
            this.btnScan.Text = "扫描";
            this.btnScan.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(162, 140);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(71, 26);
            this.btnClear.TabIndex = 39;
            this.btnClear.Text = "清空";
            this.btnClear.Visible = false;
            // 
            // btnSerach
            // 
            this.btnSerach.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSerach.Location = new System.Drawing.Point(172, 3);
            this.btnSerach.Name = "btnSerach";
            this.btnSerach.Size = new System.Drawing.Size(66, 30);
            this.btnSerach.TabIndex = 38;
            this.btnSerach.Text = "查询";
            this.btnSerach.Click += new System.EventHandler(this.btnSerach_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(27, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 20);
            this.label2.Text = "条码";
            this.label2.Visible = false;
            // 
            // lstPDS
            // 
            this.lstPDS.Columns.Add(this.columnHeader1);
            this.lstPDS.Columns.Add(this.columnHeader2);
            this.lstPDS.Columns.Add(this.columnHeader3);
            this.lstPDS.Columns.Add(this.columnHeader4);
            this.lstPDS.Columns.Add(this.columnHeader5);
            this.lstPDS.Columns.Add(this.columnHeader6);
            this.lstPDS.Columns.Add(this.columnHeader7);
            this.lstPDS.Columns.Add(this.columnHeader8);
            this.lstPDS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lstPDS.FullRowSelect = true;
            this.lstPDS.Location = new System.Drawing.Point(0, 35);
            this.lstPDS.Name = "lstPDS";
            this.lstPDS.Size = new System.Drawing.Size(238, 234);
            this.lstPDS.TabIndex = 36;
            this.lstPDS.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "门店号";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "条码";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "商品信息";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "日期";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "数量";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "核售价";
            this.columnHeader7.Width = 60;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "金额";
            this.columnHeader8.Width = 60;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(29, 296);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(206, 20);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBoxCW
            // 
            this.comboBoxCW.Location = new System.Drawing.Point(45, 6);
            this.comboBoxCW.Name = "comboBoxCW";
            this.comboBoxCW.Size = new System.Drawing.Size(126, 23);
            this.comboBoxCW.TabIndex = 43;
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.BackColor = System.Drawing.Color.White;
            this.lblTotalNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblTotalNum.ForeColor = System.Drawing.Color.Red;
            this.lblTotalNum.Location = new System.Drawing.Point(72, 272);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(65, 20);
            // 
            // lblNum
            // 
            this.lblNum.BackColor = System.Drawing.Color.White;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblNum.ForeColor = System.Drawing.Color.Red;
            this.lblNum.Location = new System.Drawing.Point(5, 272);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(65, 20);
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.BackColor = System.Drawing.Color.White;
            this.lblTotalPrice.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblTotalPrice.ForeColor = System.Drawing.Color.Red;
            this.lblTotalPrice.Location = new System.Drawing.Point(139, 272);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(96, 20);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(2, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.Text = "门店";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FmPDserach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTotalPrice);
            this.Controls.Add(this.lblTotalNum);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.comboBoxCW);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSerach);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstPDS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FmPDserach";
            this.Text = "FmPDserach";
            this.Load += new System.EventHandler(this.FmPDserach_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FmPDserach_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmPDserach_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
