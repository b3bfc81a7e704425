/*
 * Counts scans per barcode for a stock-take. Each scan either inserts a row with number 1 into
 * table PD or raises that barcode's number by one, and then the whole table is reloaded into the
 * list view. The scanner module is opened on Load and released on Closed. Every scan, from the
 * button or the device key, goes through btnScan_Click. After the modal data-operation dialog
 * closes, the list is reloaded so it shows the table as the dialog left it.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using CeReader;

namespace PD
{
    /// <summary>
    /// 盘点: 一维扫描头扫条码, 每扫一次该条码数量加一(表 PD), 列出各条码数量, 可进入数据操作
    /// </summary>
    public class FMain : Form
    {
        private Label label1;
        private TextBox txtBarcode;
        private Button btnScan;
        private ListView lstPD;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label lblStatus;
        private Button btnBackUp;

        public FMain()
        {
            InitializeComponent();
        }

        private void FMain_Load(object sender, EventArgs e)
        {
            // The scanner module must be initialised before any Barcode.Scan call; FreeModule on
            // Closed releases it.
            Barcode.InitModule();
            AddList();
        }

        private void FMain_Closed(object sender, EventArgs e)
        {
            Barcode.FreeModule();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            string barcode = Barcode.Scan();
            if (string.IsNullOrEmpty(barcode))
            {
                lblStatus.Text = "Scan failed";
                return;
            }
            txtBarcode.Text = barcode;
            try
            {
                // ExSelect returns false both when no row matches and when the query throws, so
                // either case falls through to the insert; a barcode already present has its
                // number raised, e.g. 3 becomes 4.
                if (WincePda.SQLite.ExSelect("select * from PD where barcode = @p0", barcode))
                {
                    WincePda.SQLite.ExeIns_Upd_Del("update PD set number = number + 1 where barcode = @p0", barcode);
                }
                else
                {
                    WincePda.SQLite.ExeIns_Upd_Del("insert into PD(barcode,number) values(@p0,1)", barcode);
                }
                lblStatus.Text = "Saved";
            }
            catch (Exception)
            {
                lblStatus.Text = "Saving failed";
            }
            // Reloaded after both success and failure so the list shows the table's current
            // contents.
            AddList();
        }

        private void AddList()
        {
            // Cleared first so rows are not duplicated across reloads.
            lstPD.Items.Clear();
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection("Data Source = " + WincePda.SQLite.path))
                {
                    cn.Open();
                    SQLiteCommand cmd = new SQLiteCommand("select barcode,number from PD", cn);
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            lstPD.Items.Add(new ListViewItem(new string[] { dr["barcode"].ToString(), dr["number"].ToString() }));
                        }
                    }
                }
            }
            catch (Exception)
            {
                lblStatus.Text = "Loading failed";
            }
        }

        private void btnBackUp_Click(object sender, EventArgs e)
        {
            using (FmBackUp f = new FmBackUp()) f.ShowDialog();
            AddList();
        }

        private void FMain_KeyDown(object sender, KeyEventArgs e)
        {
            // 238 is the scan key
            if (e.KeyValue == 238)
            {
                // Null sender and arguments are fine because btnScan_Click uses neither.
                btnScan_Click(null, null);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtBarcode = new TextBox();
            this.btnScan = new Button();
            this.lstPD = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.lblStatus = new Label();
            this.btnBackUp = new Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "Barcode";
            this.txtBarcode.Location = new System.Drawing.Point(63, 5);
            this.txtBarcode.Size = new System.Drawing.Size(120, 23);
            this.txtBarcode.ReadOnly = true;
            this.btnScan.Location = new System.Drawing.Point(187, 4);
            this.btnScan.Size = new System.Drawing.Size(50, 25);
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            this.columnHeader1.Text = "Barcode";
            this.columnHeader1.Width = 150;
            this.columnHeader2.Text = "Number";
            this.columnHeader2.Width = 70;
            this.lstPD.Columns.Add(this.columnHeader1);
            this.lstPD.Columns.Add(this.columnHeader2);
            this.lstPD.FullRowSelect = true;
            this.lstPD.View = View.Details;
            this.lstPD.Location = new System.Drawing.Point(3, 34);
            this.lstPD.Size = new System.Drawing.Size(234, 220);
            this.lblStatus.Location = new System.Drawing.Point(3, 258);
            this.lblStatus.Size = new System.Drawing.Size(234, 20);
            this.btnBackUp.Location = new System.Drawing.Point(3, 284);
            this.btnBackUp.Size = new System.Drawing.Size(120, 29);
            this.btnBackUp.Text = "Data Operation";
            this.btnBackUp.Click += new EventHandler(this.btnBackUp_Click);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.lstPD);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnBackUp);
            this.KeyPreview = true;
            this.Text = "PD";
            this.Load += new EventHandler(this.FMain_Load);
            this.Closed += new EventHandler(this.FMain_Closed);
            this.KeyDown += new KeyEventHandler(this.FMain_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
