/*
 * Deletes the chosen record kinds (stock-in, stock-out, stock-taking) within a date range: the
 * check boxes are combined into a CommonEnum flag set, the user confirms, and
 * BusinessWMS.ClearData receives the range as two formatted strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using ParkingSystemUI.Enums;
using ParkingSystemUI.WMSBusiness;

namespace ParkingSystemUI
{
    /// <summary>
    /// 数据清除：删除所选数据在日期范围内的记录
    /// </summary>
    public class FrmClear : BaseForm
    {
        private Label label1;
        private Label label3;
        private Label label4;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private CheckBox chkInStock;
        private CheckBox chkOutStock;
        private CheckBox chkPdStock;
        private Label lblStatus;
        private Button btnClear;
        private Button btnExit;

        public FrmClear()
        {
            InitializeComponent();
        }

        private void FrmClear_Load(object sender, EventArgs e)
        {
            dtpStart.Value = dtpEnd.Value = DateTime.Now;
        }

        /// <summary>
        /// 单击清除：开始日当天起，到截止日当天止
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Each checked box ORs in its flag, e.g. stock-in plus stock-taking gives InStock |
            // PdStock; None left over means nothing was chosen.
            CommonEnum tables = CommonEnum.None;
            if (chkInStock.Checked)
                tables |= CommonEnum.InStock;
            if (chkOutStock.Checked)
                tables |= CommonEnum.OutStock;
            if (chkPdStock.Checked)
                tables |= CommonEnum.PdStock;
            if (tables == CommonEnum.None)
            {
                MessageBoxEx.Instance.ShowWarning("请选择要清除的数据!");
                return;
            }
            if (DialogResult.Yes != MessageBoxEx.Instance.ShowAsk("是否清除所选数据?"))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The lower bound is the day before the start date at 23:59:59 and the upper bound is
            // the end date at 23:59:59, both as yyyy-MM-dd HH:mm:ss strings.
            BusinessWMS.ClearData(dtpStart.Value.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"), dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"), tables);
            Cursor.Current = Cursors.Default;
            lblStatus.Text = "清除完毕!";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            // Wired to both pickers, so every change re-clamps them: the start cannot be set past
            // the end and the end cannot be set before the start.
            dtpStart.MaxDate = dtpEnd.Value;
            dtpEnd.MinDate = dtpStart.Value;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dtpStart = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.chkInStock = new CheckBox();
            this.chkOutStock = new CheckBox();
            this.chkPdStock = new CheckBox();
            this.lblStatus = new Label();
            this.btnClear = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label1.Size = new Size(240, 32);
            this.label1.Text = "Data Clear";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3, dtpStart, label4, dtpEnd
            // 
            this.label3.Location = new Point(1, 50);
            this.label3.Size = new Size(74, 20);
            this.label3.Text = "Start Time";
            this.dtpStart.Location = new Point(75, 48);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(162, 24);
            this.dtpStart.TabIndex = 1;
            this.dtpStart.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            this.label4.Location = new Point(1, 80);
            this.label4.Size = new Size(74, 20);
            this.label4.Text = "Dead Line";
            this.dtpEnd.Location = new Point(75, 78);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(162, 24);
            this.dtpEnd.TabIndex = 2;
            this.dtpEnd.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            // 
            // chkInStock, chkOutStock, chkPdStock
            // 
            this.chkInStock.Location = new Point(20, 120);
            this.chkInStock.Name = "chkInStock";
            this.chkInStock.Size = new Size(200, 22);
            this.chkInStock.TabIndex = 3;
            this.chkInStock.Text = "Stock-In";
            this.chkOutStock.Location = new Point(20, 150);
            this.chkOutStock.Name = "chkOutStock";
            this.chkOutStock.Size = new Size(200, 22);
            this.chkOutStock.TabIndex = 4;
            this.chkOutStock.Text = "Stock-Out";
            this.chkPdStock.Location = new Point(20, 180);
            this.chkPdStock.Name = "chkPdStock";
            this.chkPdStock.Size = new Size(200, 22);
            this.chkPdStock.TabIndex = 5;
            this.chkPdStock.Text = "Stock-taking";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(2, 240);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(237, 20);
            this.lblStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnClear, btnExit
            // 
            this.btnClear.Location = new Point(3, 282);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(63, 26);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnExit.Location = new Point(183, 282);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(54, 26);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // FrmClear
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.chkPdStock);
            this.Controls.Add(this.chkOutStock);
            this.Controls.Add(this.chkInStock);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmClear";
            this.Text = "FrmClear";
            this.Load += new EventHandler(this.FrmClear_Load);
            this.ResumeLayout(false);
        }
    }
}
