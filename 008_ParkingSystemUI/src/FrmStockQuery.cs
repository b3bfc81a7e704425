/*
 * Shows, per barcode, how many units came in and went out between two chosen days. Each query
 * reads the barcode box and both date pickers, has the business layer fill the shared list, then
 * redraws the list view from that list. Loading the form, pressing Check and a successful F9 or
 * Scan read all run this same query. One handler serves both pickers and keeps the start day no
 * later than the end day.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using DorvaTor.Utility;
using ParkingSystemUI.Entities;
using ParkingSystemUI.WMSBusiness;

namespace ParkingSystemUI
{
    /// <summary>
    /// 出入库查询：每个条码在日期范围内的入库数和出库数
    /// </summary>
    public class FrmStockQuery : BaseForm
    {
        /// <summary>
        /// GetOutInStock fills this list on each query, and lstStock is then rebuilt from it row by
        /// row; btnQuery_Click is the only reader.
        /// </summary>
        private List<OutInStock> list = new List<OutInStock>();
        private Label label1;
        private ListView lstStock;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label2;
        private TextBox txtBarcode;
        private Label label3;
        private Label label4;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private Button btnScan;
        private Button btnExit;
        private Button btnClear;
        private Button btnQuery;

        public FrmStockQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询：开始日当天起，到截止日当天止
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The lower bound is the day before the start day at 23:59:59. With start day D and
            // end day E, the range runs from D-1 23:59:59 to E 23:59:59, which covers whole days D
            // through E; the format string drops the picker's own time of day.
            string beginDate = dtpStart.Value.AddDays(-1).ToString("yyyy-MM-dd 23:59:59");
            string endDate = dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");
            BusinessWMS.GetOutInStock(this.list, txtBarcode.Text.Trim(), beginDate, endDate);
            lstStock.Items.Clear();
            foreach (OutInStock po in this.list)
            {
                lstStock.Items.Add(new ListViewItem(new string[] { po.Barcode, po.QtyIn.ToString(), po.QtyOut.ToString() }));
            }
            Cursor.Current = Cursors.Default;
        }

        private void FrmStockQuery_Load(object sender, EventArgs e)
        {
            dtpStart.Value = dtpEnd.Value = DateTime.Now;
            btnQuery_Click(null, null);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtBarcode.Text = string.Empty;
        }

        /// <summary>
        /// F9扫描条码后查询
        /// </summary>
        protected override void KeyDownF9()
        {
            base.KeyDownF9();
            txtBarcode.Focus();
            string scanResult = CeReader.Barcode.Scan();
            if (!string.IsNullOrEmpty(scanResult))
            {
                DeviceUtility.PlayBarcodeSound();
                txtBarcode.Text = scanResult;
                btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Both pickers are wired to this handler, so changing either one caps the start picker at
        /// the end value and holds the end picker at or after the start value.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            dtpStart.MaxDate = dtpEnd.Value;
            dtpEnd.MinDate = dtpStart.Value;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            this.KeyDownF9();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lstStock = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.label2 = new Label();
            this.txtBarcode = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dtpStart = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.btnScan = new Button();
            this.btnExit = new Button();
            this.btnClear = new Button();
            this.btnQuery = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label1.Size = new Size(240, 32);
            this.label1.Text = "Stock-in Check";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lstStock
            // 
            this.lstStock.Columns.Add(this.columnHeader1);
            this.lstStock.Columns.Add(this.columnHeader2);
            this.lstStock.Columns.Add(this.columnHeader3);
            this.lstStock.FullRowSelect = true;
            this.lstStock.Location = new Point(1, 33);
            this.lstStock.Name = "lstStock";
            this.lstStock.Size = new Size(237, 154);
            this.lstStock.TabIndex = 2;
            this.lstStock.View = View.Details;
            this.columnHeader1.Text = "Barcode";
            this.columnHeader1.Width = 100;
            this.columnHeader2.Text = "In";
            this.columnHeader2.Width = 65;
            this.columnHeader3.Text = "Out";
            this.columnHeader3.Width = 65;
            // 
            // label2, txtBarcode, label3, dtpStart, label4, dtpEnd
            // 
            this.label2.Location = new Point(1, 192);
            this.label2.Size = new Size(74, 20);
            this.label2.Text = "Barcode";
            this.txtBarcode.Location = new Point(75, 190);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(163, 23);
            this.txtBarcode.TabIndex = 4;
            this.label3.Location = new Point(1, 220);
            this.label3.Size = new Size(74, 20);
            this.label3.Text = "Start Time";
            this.dtpStart.Location = new Point(75, 218);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(162, 24);
            this.dtpStart.TabIndex = 23;
            this.dtpStart.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            this.label4.Location = new Point(1, 247);
            this.label4.Size = new Size(74, 20);
            this.label4.Text = "Dead Line";
            this.dtpEnd.Location = new Point(75, 247);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(162, 24);
            this.dtpEnd.TabIndex = 24;
            this.dtpEnd.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            // 
            // buttons
            // 
            this.btnQuery.Location = new Point(3, 282);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(54, 26);
            this.btnQuery.TabIndex = 30;
            this.btnQuery.Text = "Check";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnClear.Location = new Point(62, 282);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(54, 26);
            this.btnClear.TabIndex = 31;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnScan.Location = new Point(122, 282);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(58, 26);
            this.btnScan.TabIndex = 33;
            this.btnScan.Text = "F9 Scan";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            this.btnExit.Location = new Point(183, 282);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(54, 26);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // FrmStockQuery
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstStock);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmStockQuery";
            this.Text = "FrmStockQuery";
            this.Load += new EventHandler(this.FrmStockQuery_Load);
            this.ResumeLayout(false);
        }
    }
}
