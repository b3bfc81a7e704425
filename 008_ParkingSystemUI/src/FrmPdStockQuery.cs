/*
 * A handheld stock-taking query screen that lists barcode and quantity rows for a barcode and a
 * date range. On load it queries with an empty barcode and today's default range, then starts a
 * battery timer. The Check button and a successful F9 scan both rerun the query using the date
 * pickers. Each query passes the shared list to BusinessWMS.GetPdStock and then reads it back to
 * refill the ListView. The timer polls the battery every two minutes and swaps the battery icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using DorvaTor.Utility;
using ParkingSystemUI.Entities;
using ParkingSystemUI.WMSBusiness;

namespace ParkingSystemUI
{
    /// <summary>
    /// 盘点查询
    /// </summary>
    public class FrmPdStockQuery : BaseForm
    {
        /// <summary>
        /// Reused across queries; the fill loops show whatever GetPdStock leaves in it.
        /// </summary>
        private List<PdStock> list = new List<PdStock>();
        private PictureBox pictureBox1;
        private Label label1;
        private ListView lstPdStock;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label2;
        private TextBox txtBarcode;
        private Label label3;
        private Label label4;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private Button btnScan;
        private Button btnExit;
        private Button btnClear;
        private Button btnSave;
        private Timer timer1;
        private PictureBox picBattery;
        /// <summary>
        /// Default range used only by the first load: from today's bare date string to 23:59:59
        /// today.
        /// </summary>
        private string beginDate = DateTime.Now.ToString("yyyy-MM-dd");
        private string endDate = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
        private IContainer components = null;

        private delegate void RefreshBattery();

        public FrmPdStockQuery()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string barCode = txtBarcode.Text.Trim();

            Cursor.Current = Cursors.WaitCursor;
            // The start bound is the day before the chosen start, at 23:59:59, so picking day D
            // covers D from its first second onward.
            this.beginDate = dtpStart.Value.AddDays(-1).ToString("yyyy-MM-dd 23:59:59");
            this.endDate = dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");

             BusinessWMS.GetPdStock(this.list, barCode,this.beginDate,this.endDate);
            string[] str = new string[2];
             lstPdStock.Items.Clear();
             foreach (var po in this.list)
             {
                 str[0] = po.Barcode;
                 str[1] = po.Quantity.ToString();
                 var item = new ListViewItem(str);
                 lstPdStock.Items.Add(item);
             }
             Cursor.Current = Cursors.Default;
        }

        private void FrmOutStock_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The query below uses the default fields, not the pickers. Setting both pickers here
            // fires dtpStart_ValueChanged, which aligns their Min and Max bounds.
            dtpStart.Value = dtpEnd.Value = DateTime.Now;

            BusinessWMS.GetPdStock(this.list,string.Empty,this.beginDate,this.endDate);
            string[] str = new string[2];
            lstPdStock.Items.Clear();
            foreach (var po in this.list)
            {
                str[0] = po.Barcode;
                str[1] = po.Quantity.ToString();
                var item = new ListViewItem(str);
                lstPdStock.Items.Add(item);
            }
            // The battery icon first updates one interval after load, not immediately.
            timer1.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void lstInStock_SelectedIndexChanged(object sender, EventArgs e)
        {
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
        /// Runs on the F9 key and on the Scan button. An empty scan result leaves the barcode box
        /// unchanged and runs no query. A non-empty one plays a sound, fills the box and runs the
        /// same query as Check.
        /// </summary>
        protected override void KeyDownF9()
        {
            base.KeyDownF9();
            txtBarcode.Focus();
            string scanResult = string.Empty;
            scanResult = CeReader.Barcode.Scan();
            if (!string.IsNullOrEmpty(scanResult))
            {
                    DeviceUtility.PlayBarcodeSound();
                   txtBarcode.Text = scanResult;
                    btnSave_Click(null, null);
            }
        }

        /// <summary>
        /// Both pickers share this handler, so the start cannot pass the end and the end cannot
        /// precede the start.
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            byte b = Win32Core.GetBattery();


            RefreshBattery refesh = null;

            // Bands: 81–100 shows Batteries4, 61–80 Batteries3, 41–60 Batteries2 and 21–40
            // Batteries1. Anything else, including 0–20 and values above 100, shows Batteries0.
            // For example, a reading of 55 gives Batteries2. Invoke runs the image change on the
            // form's thread.
            if (b > 80 && b <= 100)
            {
                {
                    if (refesh == null)
                        refesh = () => { picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries4; };
                    this.Invoke(refesh);
                }
            }
            else if (b > 60 && b <= 80)
            {
                {
                    if (refesh == null)
                        refesh = () => { picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries3; };
                    this.Invoke(refesh);
                }
            }
            else if (b > 40 && b <= 60)
            {
                {
                    if (refesh == null)
                        refesh = () => { picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries2; };
                    this.Invoke(refesh);
                }
            }
            else if (b > 20 && b <= 40)
            {
                {
                    if (refesh == null)
                        refesh = () => { picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries1; };
                    this.Invoke(refesh);
                }
            }
            else
            {
                if (refesh == null)
                    refesh = () => { picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries0; };
                this.Invoke(refesh);

            }
        }

        private void picBattery_Click(object sender, EventArgs e)
        {
            // Reads the level fresh on each click rather than reusing the timer's last reading.
            MessageBox.Show(string.Format("Current Battery:{0}%", Win32Core.GetBattery()));
        }

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless 240×320 screen and wires every event handler. It also attaches the
        /// Closed handler that stops the battery timer.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPdStockQuery));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.lstPdStock = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.label2 = new Label();
            this.txtBarcode = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dtpStart = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.btnScan = new Button();
            this.btnExit = new Button();
            this.btnClear = new Button();
            this.btnSave = new Button();
            this.timer1 = new Timer();
            this.picBattery = new PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(240, 320);
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(240, 32);
            this.label1.Text = "Stock-taking";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lstPdStock
            // 
            this.lstPdStock.Columns.Add(this.columnHeader1);
            this.lstPdStock.Columns.Add(this.columnHeader2);
            this.lstPdStock.FullRowSelect = true;
            this.lstPdStock.Location = new Point(1, 33);
            this.lstPdStock.Name = "lstPdStock";
            this.lstPdStock.Size = new Size(237, 154);
            this.lstPdStock.TabIndex = 2;
            this.lstPdStock.View = View.Details;
            this.lstPdStock.SelectedIndexChanged += new EventHandler(this.lstInStock_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Barcode";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stock Num";
            this.columnHeader2.Width = 120;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Location = new Point(1, 192);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 20);
            this.label2.Text = "Barcode";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new Point(75, 190);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(163, 23);
            this.txtBarcode.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.Location = new Point(1, 220);
            this.label3.Name = "label3";
            this.label3.Size = new Size(74, 20);
            this.label3.Text = "Start Time";
            // 
            // label4
            // 
            this.label4.BackColor = Color.White;
            this.label4.Location = new Point(1, 247);
            this.label4.Name = "label4";
            this.label4.Size = new Size(74, 20);
            this.label4.Text = "Dead Line";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new Point(75, 218);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(162, 24);
            this.dtpStart.TabIndex = 23;
            this.dtpStart.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new Point(75, 247);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(162, 24);
            this.dtpEnd.TabIndex = 24;
            this.dtpEnd.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(122, 282);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(65, 26);
            this.btnScan.TabIndex = 33;
            this.btnScan.Text = "F9 Scan";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(183, 282);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(54, 26);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(62, 282);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(54, 26);
            this.btnClear.TabIndex = 31;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(3, 282);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(54, 26);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Check";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 120000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.Closed += delegate { this.timer1.Enabled = false; };// 关闭后电池定时器停止
            // 
            // picBattery
            // 
            this.picBattery.Image = ((Image)(resources.GetObject("picBattery.Image")));
            this.picBattery.Location = new Point(204, 3);
            this.picBattery.Name = "picBattery";
            this.picBattery.Size = new Size(33, 26);
            this.picBattery.Click += new EventHandler(this.picBattery_Click);
            // 
            // FrmPdStockQuery
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.picBattery);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstPdStock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmPdStockQuery";
            this.Text = "FrmOutStock";
            this.Load += new EventHandler(this.FrmOutStock_Load);
            this.ResumeLayout(false);
        }

    }
}
