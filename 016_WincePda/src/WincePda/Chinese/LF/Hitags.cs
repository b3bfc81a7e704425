/*
 * Reads or writes one Hitag S page through RFID_LF. Two radio buttons choose the mode, and the
 * action button's caption follows the checked one. On click the page number is validated; then
 * either the read result goes into txtData, or the text there is parsed and written. The outcome
 * is shown in lblNote in green or red with a matching sound. Labels and messages come from the
 * EM4305 text model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.Chinese.LF
{
    /// <summary>
    /// Hitag S标签读写一页数据 (页码, 8个16进制字符); 文字同EM4305读写界面
    /// </summary>
    public class Hitags : Form
    {
        private System.Windows.Forms.RadioButton rdo_Read;
        private System.Windows.Forms.RadioButton rdo_Write;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.TextBox txt_pageindex;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblNote;

        private ModelForUI.LF.m_fmFormEM4305 ui = new ModelForUI.LF.m_fmFormEM4305();

        public Hitags()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmFormEM4305>();
            this.Text = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmLF_Demo>().menu_Hitags_R_W;
            lblPage.Text = ui.lblPage;
            rdo_Read.Text = ui.rdo_Read;
            rdo_Write.Text = ui.rdo_Write;
            btnOK.Text = rdo_Read.Text;
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        /// <summary>
        /// Both radio buttons share this handler, which keeps the button caption in step with the
        /// mode.
        /// </summary>
        private void rdo_Click(object sender, EventArgs e)
        {
            btnOK.Text = rdo_Read.Checked ? rdo_Read.Text : rdo_Write.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!PDA_Common.CheckData.IsNumber(txt_pageindex.Text))
            {
                MessageBox.Show(ui.Msg_Number);
                return;
            }
            int page = int.Parse(txt_pageindex.Text.Trim());
            bool ok;
            if (rdo_Read.Checked)
            {
                string data = "";
                ok = RFID_LF.ReadHitagS(page, ref data);
                if (ok)
                    txtData.Text = data;
                lblNote.Text = ok ? ui.lblNote_ReadSuccess : ui.lblNote_ReadFialed;
            }
            else
            {
                string str = txtData.Text.Trim();
                // A page holds 4 bytes, so exactly 8 hex characters are required before any write
                // is attempted.
                if (str.Length != 8 || !PDA_Common.CheckData.isHex(str))
                {
                    MessageBox.Show(ui.Msg_Leng8);
                    return;
                }
                byte[] bytesVal = new byte[4];
                for (int i = 0; i < 4; i++)
                    bytesVal[i] = Convert.ToByte(str.Substring(2 * i, 2), 16);
                ok = RFID_LF.WriteHitagS(page, bytesVal);
                lblNote.Text = ok ? ui.lblNote_WriteSuccess : ui.lblNote_WriteFialed;
            }
            // Input errors return earlier, so colour and sound only reflect an attempted read or
            // write.
            lblNote.ForeColor = ok ? Color.Green : Color.Red;
            PDA_Common.SoundFile.PlaySound(ok ? PDA_Common.SoundFile.SoundType.Success : PDA_Common.SoundFile.SoundType.Fail);
        }

        private void InitializeComponent()
        {
            this.rdo_Read = new System.Windows.Forms.RadioButton();
            this.rdo_Write = new System.Windows.Forms.RadioButton();
            this.txtData = new System.Windows.Forms.TextBox();
            this.lblPage = new System.Windows.Forms.Label();
            this.txt_pageindex = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rdo_Read
            // 
            this.rdo_Read.Checked = true;
            this.rdo_Read.Location = new System.Drawing.Point(3, 5);
            this.rdo_Read.Name = "rdo_Read";
            this.rdo_Read.Size = new System.Drawing.Size(100, 20);
            this.rdo_Read.Text = "读取";
            this.rdo_Read.Click += new System.EventHandler(this.rdo_Click);
            // 
            // rdo_Write
            // 
            this.rdo_Write.Location = new System.Drawing.Point(120, 5);
            this.rdo_Write.Name = "rdo_Write";
            this.rdo_Write.Size = new System.Drawing.Size(100, 20);
            this.rdo_Write.Text = "写入";
            this.rdo_Write.Click += new System.EventHandler(this.rdo_Click);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(3, 30);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(232, 23);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(3, 66);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(63, 20);
            this.lblPage.Text = "页码:";
            // 
            // txt_pageindex
            // 
            this.txt_pageindex.Location = new System.Drawing.Point(68, 64);
            this.txt_pageindex.Name = "txt_pageindex";
            this.txt_pageindex.Size = new System.Drawing.Size(40, 23);
            this.txt_pageindex.Text = "1";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(150, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 30);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(0, 100);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(238, 20);
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Hitags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 130);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txt_pageindex);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.rdo_Write);
            this.Controls.Add(this.rdo_Read);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Hitags";
            this.Text = "Hitag S";
            this.ResumeLayout(false);
        }
    }
}
