/*
 * Shows a small dialog that builds a slot code from a letter picked in a drop-down and a typed
 * number. The OK button, Enter and key value 238 all run the same handler. That handler parses the
 * number and closes the dialog with OK only when parsing succeeds, after which getWei reads the
 * result. Label texts come from a model object that the constructor loads before it resizes the
 * controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Repository;
using ModelForUI.SysInfo;

namespace WincePda.Chinese.SysInfo
{
    public class FmSetKaWei : Form
    {
        private System.Windows.Forms.Label lblKW;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.TextBox textBox_num;
        private System.ComponentModel.IContainer components = null;

        private m_fmFmSetKaWei ui = new m_fmFmSetKaWei();
        private int kaWei = 1;
        public string getWei
        {
            // Pads the number to at least two digits, so 5 gives "A-05" and 123 gives "A-123";
            // before a successful OK it uses the starting value 1.
            get { return comboBox1.Text + "-" + string.Format("{0:00}",kaWei); }
        }

		public FmSetKaWei()
        {
            InitializeComponent();
            ui = ModelAdapter.ToModel<m_fmFmSetKaWei>();
            //控制控件语言
            SetControlsLanguage();
            //按分辨率设置控件大小
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            comboBox1.SelectedIndex = 0;
            textBox_num.Focus();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Any parse failure, whether empty, non-numeric or out-of-range text, leaves kaWei
                // unchanged and the dialog open.
                kaWei = int.Parse(textBox_num.Text);
            }
            catch (Exception)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void FmSetKaWei_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees these keys even while the text box has focus.
            if (e.KeyCode == Keys.Enter || e.KeyValue == 238)
            {
                button1_Click(null, null);
            }

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBox_num.Focus();
        }
        /// <summary>
        /// 控制控件语言
        /// </summary>
        private void SetControlsLanguage()
        {
            lblKW.Text = ui.lblKW;
            btn_OK.Text = ui.btn_OK;
            this.Text = ui.FormText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblKW = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.textBox_num = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblKW
            // 
            this.lblKW.Location = new System.Drawing.Point(1, 7);
            this.lblKW.Name = "lblKW";
            this.lblKW.Size = new System.Drawing.Size(91, 19);
            this.lblKW.Text = "选择卡位:";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("A");
            this.comboBox1.Items.Add("B");
            this.comboBox1.Items.Add("C");
            this.comboBox1.Location = new System.Drawing.Point(73, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(52, 23);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(129, 59);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(69, 23);
            this.comboBox2.TabIndex = 2;
            this.comboBox2.Visible = false;
            // 
            // btn_OK
            // 
            this.btn_OK.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.btn_OK.Location = new System.Drawing.Point(33, 34);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(128, 48);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "上架";
            this.btn_OK.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox_num
            // 
            this.textBox_num.Location = new System.Drawing.Point(136, 5);
            this.textBox_num.Name = "textBox_num";
            this.textBox_num.Size = new System.Drawing.Size(52, 23);
            this.textBox_num.TabIndex = 5;
            // 
            // FmSetKaWei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(198, 93);
            this.Controls.Add(this.textBox_num);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblKW);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(20, 90);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSetKaWei";
            this.Text = "设置卡位";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmSetKaWei_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
