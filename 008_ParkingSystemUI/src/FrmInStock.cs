/*
 * Records incoming stock from a small handheld screen. The operator scans or types a barcode,
 * quantity and price, and the form validates them, builds an InStock record with its amount and
 * the current date, and hands it to BusinessWMS.NewInStock before appending it to the in-memory
 * list and the list view. On load the form fetches stock-in records up to the end of today into
 * that same list and draws them. The quantity and price change handlers keep the sum label
 * current, and a two-minute timer, started at the end of loading, swaps the battery icon until the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using DorvaTor.ControlLib.BasicControl;
using DorvaTor.Utility;
using CeReader;
using ParkingSystemUI.Entities;
using ParkingSystemUI.Properties;
using ParkingSystemUI.WMSBusiness;

namespace ParkingSystemUI
{
    public class FrmInStock : BaseForm
    {
        private PictureBox pictureBox1;
        private Label label1;
        private ListView lstInStock;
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
        private PictureBox picBattery;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds the entities shown in lstInStock: GetAllInStock receives it on load, and each
        /// successful save appends one entity here and one row to the view.
        /// </summary>
        private List<InStock> list = new List<InStock>();
        private IContainer components = null;

        public FrmInStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单击进库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in the order barcode, price, quantity and stop at the first empty field
            // with a warning. Price is only checked for emptiness here, so text that decimal.Parse
            // rejects is caught by the save's catch block instead.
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
            // Zero, negative and unparsable quantities are rejected here; the integer input type
            // set on load restricts what can be typed.
            int qtyValue;
            try
            {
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
            // NewInStock is called before the entity goes into list and the view, so a throw from
            // it or from decimal.Parse of the price leaves both untouched and only sets the red
            // failure status.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                InStock entity = new InStock();
                entity.Barcode = txtBarcode.Text.Trim();
                entity.Price = decimal.Parse(txtPrice.Text.Trim());
                entity.Quantity = qtyValue;
                // Amount is computed from the parsed values, not read from lblMoney; price 2.5 and
                // quantity 4 give 10.0.
                entity.Amount = entity.Price * entity.Quantity;
                // Only the date part is stored, in yyyy-MM-dd form.
                entity.InDate = DateTime.Now.ToString("yyyy-MM-dd");
                BusinessWMS.NewInStock(entity);
                //加入列表清单
                list.Add(entity);
                ListViewItem item = new ListViewItem(new string[] { entity.Barcode, entity.Quantity.ToString(), entity.Price.ToString(), entity.Amount.ToString() });
                lstInStock.Items.Add(item);
                Cursor.Current = Cursors.Default;
                lblStatus.Text = "入库成功!";
                lblStatus.ForeColor = Color.Blue;

            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                lblStatus.Text = "入库失败!";
                lblStatus.ForeColor = Color.Red;
            }
            // Inputs are cleared whether the save succeeded or failed, so a failed entry must be
            // typed again.
            btnClear_Click(null, null);

        }

        private void FrmOutStock_Load(object sender, EventArgs e)
        {
            // Input types are set before btnClear_Click, whose empty assignments also fire both
            // TextChanged handlers and leave the sum label at its bare prefix.
            txtQty.InputType = InputTypeEnum.Integer;
            txtPrice.InputType = InputTypeEnum.Decimal;
            btnClear_Click(null, null);
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Visible = true;
            lblStatus.Text = "加载出库数据...";

            // The range runs from a year-zero lower bound to 23:59:59 today, so records dated any
            // time today are included.
            string startDate = "0000-01-01 00:00:00";
            string endDate = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            BusinessWMS.GetAllInStock(list, startDate, endDate);
            string[] item = new string[4];
            // The view is emptied first and then rebuilt with one row per entity, in list order.
            lstInStock.Items.Clear();
            foreach (InStock entity in list)
            {
                item[0] = entity.Barcode;
                item[1] = entity.Quantity.ToString();
                item[2] = entity.Price.ToString();
                item[3] = entity.Amount.ToString();
                ListViewItem lvItem = new ListViewItem(item);
                lstInStock.Items.Add(lvItem);
            }
            lblStatus.Text = "";
            // With the 120000 ms interval the first icon update comes two minutes after loading,
            // so until then the icon is the image set in InitializeComponent.
            timer1.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void lstInStock_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 单击退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// 清空条码，数量和价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The chained assignment runs right to left, emptying txtQty, then txtPrice, then
            // txtBarcode; each quantity or price change fires its TextChanged handler.
            txtBarcode.Text = txtPrice.Text = txtQty.Text = string.Empty;
            lblMoney.Text = "金额:";
        }

        /// <summary>
        /// 改变数量时，自动计算金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            // Both fields must be non-empty to compute a sum; quantity 3 and price 1.5 show
            // 金额:4.5. Text that int.Parse or decimal.Parse rejects is swallowed and leaves the
            // previous sum text showing.
            string strQty = txtQty.Text.Trim();
            string strPrice = txtPrice.Text.Trim();
            if (!string.IsNullOrEmpty(strQty) && !string.IsNullOrEmpty(strPrice))
            {
                try
                {
                    int qty = int.Parse(strQty);
                    decimal price = decimal.Parse(strPrice);
                    decimal money = qty * price;
                    lblMoney.Text =  string.Format("金额:{0}", money);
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
        /// 改变价格时，自动计算金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            // Same calculation as txtQty_TextChanged, so editing either field refreshes the sum.
            string strQty = txtQty.Text.Trim();
            string strPrice = txtPrice.Text.Trim();
            if (!string.IsNullOrEmpty(strQty) && !string.IsNullOrEmpty(strPrice))
            {
                try
                {
                    int qty = int.Parse(strQty);
                    decimal price = decimal.Parse(strPrice);
                    decimal money = qty * price;
                    lblMoney.Text = string.Format("金额:{0}", money);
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
            // Focus moves to the barcode box before scanning; when Barcode.Scan returns an empty
            // string nothing else changes.
            txtBarcode.Focus();
            string barcode = string.Empty;
            barcode = Barcode.Scan();
            if (!string.IsNullOrEmpty(barcode))
            {
                DeviceUtility.PlayBarcodeSound();
                txtBarcode.Text = barcode;
                // Setting quantity and then price fires each TextChanged handler in turn; the
                // second already yields 金额:1, which the following line sets again directly.
                txtQty.Text = "1";
                txtPrice.Text = "1";
                lblMoney.Text = "金额:1";
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The button goes through the same F9 path, including the base class's KeyDownF9 call.
            this.KeyDownF9();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Buckets are closed on the right: 100 and 81 map to ShowBattery4, 80 to ShowBattery3
            // and 40 to ShowBattery1, while 20, 0 or any value above 100 fall through to
            // ShowBattery0.
            byte batteryLifePercent = Win32Core.GetBattery();
            if (batteryLifePercent > 80 && batteryLifePercent <= 100)
            {
                RefreshBattery r = new RefreshBattery(ShowBattery4);
                // Invoke runs the chosen method on the form's thread; System.Windows.Forms.Timer
                // ticks already arrive on the UI thread, so the call completes before the tick
                // returns.
                Invoke(r);
            }
            else if (batteryLifePercent > 60 && batteryLifePercent <= 80)
            {
                RefreshBattery r = new RefreshBattery(ShowBattery3);
                Invoke(r);
            }
            else if (batteryLifePercent > 40 && batteryLifePercent <= 60)
            {
                RefreshBattery r = new RefreshBattery(ShowBattery2);
                Invoke(r);
            }
            else if (batteryLifePercent > 20 && batteryLifePercent <= 40)
            {
                RefreshBattery r = new RefreshBattery(ShowBattery1);
                Invoke(r);
            }
            else
            {
                RefreshBattery r = new RefreshBattery(ShowBattery0);
                Invoke(r);
            }          
        }

        /// <summary>
        /// 单击电池图片，显示电池电量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBattery_Click(object sender, EventArgs e)
        {
            // Reads the battery level again on each click rather than reusing the value from the
            // last tick.
            MessageBox.Show(string.Format("当前电量:{0}%", Win32Core.GetBattery()));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 240x320 layout and wires every event handler, including the Load handler
        /// FrmOutStock_Load and a Closed handler that disables timer1. Controls added earlier sit
        /// in front, so pictureBox1, added last and docked to fill, stays behind the others as the
        /// background.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmInStock));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.lstInStock = new ListView();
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
            this.picBattery = new PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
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
            this.label1.Text = "Stock-In";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lstInStock
            // 
            this.lstInStock.Columns.Add(this.columnHeader1);
            this.lstInStock.Columns.Add(this.columnHeader2);
            this.lstInStock.Columns.Add(this.columnHeader3);
            this.lstInStock.Columns.Add(this.columnHeader4);
            this.lstInStock.FullRowSelect = true;
            this.lstInStock.Location = new Point(1, 33);
            this.lstInStock.Name = "lstInStock";
            this.lstInStock.Size = new Size(237, 154);
            this.lstInStock.TabIndex = 2;
            this.lstInStock.View = View.Details;
            this.lstInStock.SelectedIndexChanged += new EventHandler(this.lstInStock_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Barcode";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Num";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Price";
            this.columnHeader3.Width = 60;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Sum";
            this.columnHeader4.Width = 60;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Location = new Point(1, 191);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 20);
            this.label2.Text = "Barcode";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new Point(62, 190);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(176, 23);
            this.txtBarcode.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.Location = new Point(1, 215);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 20);
            this.label3.Text = "Num";
            // 
            // label4
            // 
            this.label4.BackColor = Color.White;
            this.label4.Location = new Point(116, 216);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 20);
            this.label4.Text = "Price";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblMoney
            // 
            this.lblMoney.BackColor = Color.White;
            this.lblMoney.Location = new Point(2, 237);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new Size(237, 20);
            this.lblMoney.Text = "Sum";
            // 
            // txtQty
            // 
            this.txtQty.Location = new Point(38, 214);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(77, 20);
            this.txtQty.TabIndex = 16;
            this.txtQty.TextChanged += new EventHandler(this.txtQty_TextChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new Point(160, 214);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(77, 20);
            this.txtPrice.TabIndex = 17;
            this.txtPrice.TextChanged += new EventHandler(this.txtPrice_TextChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = Color.White;
            this.lblStatus.Location = new Point(2, 257);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(237, 20);
            this.lblStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(123, 288);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(54, 26);
            this.btnScan.TabIndex = 28;
            this.btnScan.Text = "F9Scan";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(183, 288);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(54, 26);
            this.btnExit.TabIndex = 27;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(62, 288);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(54, 26);
            this.btnClear.TabIndex = 26;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(3, 288);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(63, 26);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Stock-in";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // picBattery
            // 
            this.picBattery.Image = (Image)resources.GetObject("picBattery.Image");
            this.picBattery.Location = new Point(204, 3);
            this.picBattery.Name = "picBattery";
            this.picBattery.Size = new Size(33, 26);
            this.picBattery.Click += new EventHandler(this.picBattery_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 120000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.Closed += delegate { this.timer1.Enabled = false; };// 关闭后电池定时器停止
            // 
            // FrmInStock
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
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstInStock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmInStock";
            this.Text = "FrmOutStock";
            this.Load += new EventHandler(this.FrmOutStock_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless delegate that timer1_Tick uses to pass one of the ShowBattery methods to
        /// Invoke; each of those methods assigns one of five battery images from Resources.
        /// </summary>
        private delegate void RefreshBattery();
        private void ShowBattery4()
        {
            picBattery.Image = Resources.Batteries4;
        }
        private void ShowBattery3()
        {
            picBattery.Image = Resources.Batteries3;
        }
        private void ShowBattery2()
        {
            picBattery.Image = Resources.Batteries2;
        }
        private void ShowBattery1()
        {
            picBattery.Image = Resources.Batteries1;
        }
        private void ShowBattery0()
        {
            picBattery.Image = Resources.Batteries0;
        }
    }
}
