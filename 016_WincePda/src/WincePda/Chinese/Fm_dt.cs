/*
 * Lists one column of a DataTable, each row's riqi value, in a details ListView, and lets the user
 * pick one by activating an item. Activation copies that row's ID into nCloundid, sets isOK and
 * closes the form, so a caller reads both fields after the form shuts. Captions come from a model
 * loaded through ModelAdapter and are applied after the list is filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PDA_Controls;
using ModelForUI.barcode_1D;
using Repository;

namespace WincePda.Chinese
{
    public class Fm_dt : Form
    {
        private m_fmDt ui = new m_fmDt();

        public bool isOK = false;
        public string nCloundid = "";
        private DataTable dt_show;
        private TextBox txtPleaseSelect;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private System.ComponentModel.IContainer components = null;

        public Fm_dt(DataTable dt_in)
        {
            InitializeComponent();
            // This replaces the instance built by the field initializer, so the captions come from
            // the adapter's model.
            ui = Repository.ModelAdapter.ToModel<m_fmDt>();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            dt_show = dt_in;
            init_listView(dt_show);
            isOK = false;
            SetControlsLanguage();
        }
        public void SetControlsLanguage()
        {
            this.Text = ui.FormText;

            listView1.Columns[0].Text = ui.columnHeader1;
            this.txtPleaseSelect.Text = ui.txtPleaseSelect;
        }
        private void init_listView(DataTable dt_in)
        {
            listView1.Items.Clear();
            // Items are added in row order, so item i stands for dt_in.Rows[i], and a table
            // without a riqi column makes the indexer throw here.
            for (int i = 0; i < dt_in.Rows.Count; i++)
            {
                ListViewItem lv = new ListViewItem(new string[] { dt_in.Rows[i]["riqi"].ToString() });
                this.listView1.Items.Add(lv);
            }
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            // IndexOf gives -1 when no item has focus, which the check below skips; otherwise x is
            // also the row index into dt_show.
            int x = this.listView1.Items.IndexOf(listView1.FocusedItem);

            if (x >= 0)
            {
                this.isOK = true;
                nCloundid = dt_show.Rows[x]["ID"].ToString();
                this.Close();
            }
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
            this.txtPleaseSelect = new TextBox();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // txtPleaseSelect
            // 
            this.txtPleaseSelect.BorderStyle = BorderStyle.None;
            this.txtPleaseSelect.Location = new Point(3, 221);
            this.txtPleaseSelect.Multiline = true;
            this.txtPleaseSelect.Name = "txtPleaseSelect";
            this.txtPleaseSelect.ReadOnly = true;
            this.txtPleaseSelect.Size = new Size(232, 46);
            this.txtPleaseSelect.TabIndex = 1;
            this.txtPleaseSelect.Text = "请双击进行选择";
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.Location = new Point(5, 8);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(230, 200);
            this.listView1.TabIndex = 2;
            this.listView1.View = View.Details;
            this.listView1.ItemActivate += new EventHandler(this.listView1_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "备份日期";
            this.columnHeader1.Width = 225;
            // 
            // Fm_dt
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(238, 270);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.txtPleaseSelect);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_dt";
            this.Text = "备份列表";
            this.ResumeLayout(false);
        }
    }
}
