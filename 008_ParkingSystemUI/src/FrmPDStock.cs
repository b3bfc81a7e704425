/*
 * Enters stock-taking records on a handheld. The user scans or types a barcode and enters quantity
 * and price. Saving builds a PdStock, writes it through BusinessWMS.NewPDStock, then appends it to
 * the in-memory list and the list view. On load, stock-taking records up to the end of today are
 * fetched into the list and displayed. Quantity and price edits keep the amount label current, and
 * F9 or the scan button fills the barcode with quantity and price defaulting to 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using DorvaTor.ControlLib.BasicControl;
using DorvaTor.Utility;
using CeReader;
using ParkingSystemUI.Entities;
using ParkingSystemUI.WMSBusiness;

namespace ParkingSystemUI
{
    /// <summary>
    /// 盘点录入：扫描或输入条码、数量、价格，保存后加入列表
    /// </summary>
    public class FrmPDStock : BaseForm
    {
        private Label label1;
        private ListView lstPdStock;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Label label2;
        private TextBox txtBarcode;
        private Label label3;
        private Label label4;
        private Label lblMoney;
        private TextBoxEx txtQty;
        private TextBoxEx txtPrice;
        private Label lblStatus;
        private Button btnScan;
        private Button btnExit;
        private Button btnClear;
        private Button btnSave;
        /// <summary>
        /// Shared by Load, which fills it from storage, and by each save, which appends the new
        /// entity; list view rows mirror its entries.
        /// </summary>
        private List<PdStock> list = new List<PdStock>();

        public FrmPDStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单击保存盘点
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBarcode.Text))
            {
                MessageBoxEx.Instance.ShowWarning("请输入条码!");
                return;
            }
            if (string.IsNullOrEmpty(txtPrice.Text))
            {
                MessageBoxEx.Instance.ShowWarning("请输入价格!");
                return;
            }
            if (string.IsNullOrEmpty(txtQty.Text.Trim()))
            {
                MessageBoxEx.Instance.ShowWarning("请输入数量!");
                return;
            }
            int qtyValue;
            try
            {
                // Unparsable quantity text is mapped to 0, so it falls into the same
                // not-greater-than-zero warning as zero or negative input.
                qtyValue = int.Parse(txtQty.Text.Trim());
            }
            catch (Exception)
            {
                qtyValue = 0;
            }
            if (qtyValue <= 0)
            {
                MessageBoxEx.Instance.ShowWarning("数量必须大于0!");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                PdStock entity = new PdStock();
                entity.Barcode = txtBarcode.Text.Trim();
                // Price parsing happens inside the try, so bad price text shows the failure status
                // instead of a warning.
                entity.Price = decimal.Parse(txtPrice.Text.Trim());
                entity.Quantity = qtyValue;
                // Amount is price times quantity, e.g. price 0.8 and quantity 5 give 4.0.
                entity.Amount = entity.Price * entity.Quantity;
                entity.PdDate = DateTime.Now.ToString("yyyy-MM-dd");
                BusinessWMS.NewPDStock(entity);
                //加入列表清单
                list.Add(entity);
                ListViewItem item = new ListViewItem(new string[] { entity.Barcode, entity.Quantity.ToString(), entity.Price.ToString(), entity.Amount.ToString() });
                lstPdStock.Items.Add(item);
                Cursor.Current = Cursors.Default;
                lblStatus.Text = "盘点成功!";
                lblStatus.ForeColor = Color.Blue;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                lblStatus.Text = "盘点失败!";
                lblStatus.ForeColor = Color.Red;
            }
            // Runs whether or not the save succeeded, so the inputs are always emptied and a
            // failed entry has to be re-entered.
            btnClear_Click(null, null);
        }

        private void FrmPDStock_Load(object sender, EventArgs e)
        {
            txtQty.InputType = InputTypeEnum.Integer;
            txtPrice.InputType = InputTypeEnum.Decimal;
            btnClear_Click(null, null);
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "加载盘点数据...";

            // Starting at year 0000 requests every stock-taking record through today's 23:59:59;
            // the list view is cleared and refilled from list.
            BusinessWMS.GetPdStock(list, "0000-01-01 00:00:00", DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            lstPdStock.Items.Clear();
            foreach (PdStock entity in list)
            {
                lstPdStock.Items.Add(new ListViewItem(new string[] { entity.Barcode, entity.Quantity.ToString(), entity.Price.ToString(), entity.Amount.ToString() }));
            }
            lblStatus.Text = "";
            Cursor.Current = Cursors.Default;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// 清空条码，数量和价格
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtBarcode.Text = txtPrice.Text = txtQty.Text = string.Empty;
            lblMoney.Text = "金额:";
        }

        /// <summary>
        /// 改变数量或价格时，自动计算金额
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            string strQty = txtQty.Text.Trim();
            string strPrice = txtPrice.Text.Trim();
            if (!string.IsNullOrEmpty(strQty) && !string.IsNullOrEmpty(strPrice))
            {
                try
                {
                    // Shared by both boxes; e.g. quantity 2 and price 0.25 show 金额:0.50, and text
                    // that fails to parse leaves the label unchanged.
                    lblMoney.Text = string.Format("金额:{0}", int.Parse(strQty) * decimal.Parse(strPrice));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                lblMoney.Text = "金额:";
            }
        }

        /// <summary>
        /// F9扫描条码
        /// </summary>
        protected override void KeyDownF9()
        {
            base.KeyDownF9();
            // The barcode box gets focus first; if the scan returns nothing the existing field
            // values are kept.
            txtBarcode.Focus();
            string barcode = Barcode.Scan();
            if (!string.IsNullOrEmpty(barcode))
            {
                DeviceUtility.PlayBarcodeSound();
                txtBarcode.Text = barcode;
                // These assignments raise TextChanged, which computes the amount too; the label is
                // then written directly with the same 1 × 1 result.
                txtQty.Text = "1";
                txtPrice.Text = "1";
                lblMoney.Text = "金额:1";
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // Routes the button through the F9 override so both triggers behave the same.
            this.KeyDownF9();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lstPdStock = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.label2 = new Label();
            this.txtBarcode = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblMoney = new Label();
            this.txtQty = new TextBoxEx();
            this.txtPrice = new TextBoxEx();
            this.lblStatus = new Label();
            this.btnScan = new Button();
            this.btnExit = new Button();
            this.btnClear = new Button();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label1.Name = "label1";
            this.label1.Size = new Size(240, 32);
            this.label1.Text = "Stock-taking";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lstPdStock
            // 
            this.lstPdStock.Columns.Add(this.columnHeader1);
            this.lstPdStock.Columns.Add(this.columnHeader2);
            this.lstPdStock.Columns.Add(this.columnHeader3);
            this.lstPdStock.Columns.Add(this.columnHeader4);
            this.lstPdStock.FullRowSelect = true;
            this.lstPdStock.Location = new Point(1, 33);
            this.lstPdStock.Name = "lstPdStock";
            this.lstPdStock.Size = new Size(237, 154);
            this.lstPdStock.TabIndex = 2;
            this.lstPdStock.View = View.Details;
            this.columnHeader1.Text = "Barcode";
            this.columnHeader1.Width = 60;
            this.columnHeader2.Text = "Num";
            this.columnHeader2.Width = 60;
            this.columnHeader3.Text = "Price";
            this.columnHeader3.Width = 60;
            this.columnHeader4.Text = "Sum";
            this.columnHeader4.Width = 60;
            // 
            // label2, txtBarcode
            // 
            this.label2.Location = new Point(1, 191);
            this.label2.Size = new Size(65, 20);
            this.label2.Text = "Barcode";
            this.txtBarcode.Location = new Point(62, 190);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(176, 23);
            this.txtBarcode.TabIndex = 4;
            // 
            // label3, txtQty, label4, txtPrice, lblMoney, lblStatus
            // 
            this.label3.Location = new Point(1, 215);
            this.label3.Size = new Size(38, 20);
            this.label3.Text = "Num";
            this.txtQty.Location = new Point(38, 214);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(77, 20);
            this.txtQty.TabIndex = 16;
            this.txtQty.TextChanged += new EventHandler(this.txtQty_TextChanged);
            this.label4.Location = new Point(116, 216);
            this.label4.Size = new Size(49, 20);
            this.label4.Text = "Price";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            this.txtPrice.Location = new Point(160, 214);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(77, 20);
            this.txtPrice.TabIndex = 17;
            this.txtPrice.TextChanged += new EventHandler(this.txtQty_TextChanged);
            this.lblMoney.Location = new Point(2, 237);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new Size(237, 20);
            this.lblStatus.Location = new Point(2, 257);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(237, 20);
            this.lblStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttons
            // 
            this.btnSave.Location = new Point(3, 288);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(63, 26);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClear.Location = new Point(62, 288);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(54, 26);
            this.btnClear.TabIndex = 26;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnScan.Location = new Point(123, 288);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(54, 26);
            this.btnScan.TabIndex = 28;
            this.btnScan.Text = "F9Scan";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            this.btnExit.Location = new Point(183, 288);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(54, 26);
            this.btnExit.TabIndex = 27;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // FrmPDStock
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstPdStock);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmPDStock";
            this.Text = "FrmPDStock";
            this.Load += new EventHandler(this.FrmPDStock_Load);
            this.ResumeLayout(false);
        }
    }
}
