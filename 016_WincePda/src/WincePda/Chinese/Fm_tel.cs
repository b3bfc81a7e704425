/*
 * Dialog that asks for a phone number. Its texts come from m_fmTel through Repository.ModelAdapter
 * after the layout is built. Submit, or Enter in the number box, rejects blank input with the
 * Msg_1 message; otherwise it stores the trimmed number in nID, sets isOk and closes. The caller
 * reads isOk and nID once the dialog has closed; isOk stays false if the dialog is closed any
 * other way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ModelForUI.barcode_1D;

namespace WincePda.Chinese
{
    /// <summary>
    /// 输入手机号码: 云端上传/下载的记录以手机号码区分
    /// </summary>
    public class Fm_tel : Form
    {
        private m_fmTel ui = new m_fmTel();

        /// <summary>
        /// 是否确定
        /// </summary>
        public bool isOk = false;
        /// <summary>
        /// 手机号码
        /// </summary>
        public string nID = "";
        private TextBox txtNote;
        private TextBox txtTel;
        private Button btnSubmit;

        public Fm_tel()
        {
            InitializeComponent();
            // This replaces the instance created with the field, and it must happen before
            // SetControlsLanguage reads the texts.
            ui = Repository.ModelAdapter.ToModel<m_fmTel>();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            SetControlsLanguage();
        }

        public void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.txtNote.Text = ui.txtNote;
            this.btnSubmit.Text = ui.btnSubmit;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (txtTel.Text.Trim() == string.Empty)
            {
                MessageBox.Show(ui.Msg_1);
                txtTel.Focus();
                return;
            }
            // The same trim used for the blank check is applied to the stored value, so
            // surrounding spaces never reach nID.
            nID = txtTel.Text.Trim();
            isOk = true;
            this.Close();
        }

        private void txtTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passing nulls is fine because the handler ignores both of its arguments.
                btnSubmit_Click(null, null);
            }
        }

        private void InitializeComponent()
        {
            this.txtNote = new TextBox();
            this.txtTel = new TextBox();
            this.btnSubmit = new Button();
            this.SuspendLayout();
            // 
            // txtNote
            // 
            this.txtNote.BorderStyle = BorderStyle.None;
            this.txtNote.Location = new Point(5, 8);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.Size = new Size(228, 60);
            this.txtNote.TabIndex = 2;
            this.txtNote.Text = "请输入手机号码";
            // 
            // txtTel
            // 
            this.txtTel.Location = new Point(5, 74);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(228, 23);
            this.txtTel.TabIndex = 0;
            this.txtTel.KeyDown += new KeyEventHandler(this.txtTel_KeyDown);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = Color.White;
            this.btnSubmit.Location = new Point(74, 106);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(90, 30);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // Fm_tel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(238, 270);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.txtNote);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_tel";
            this.Text = "手机号码";
            this.ResumeLayout(false);
        }
    }
}
