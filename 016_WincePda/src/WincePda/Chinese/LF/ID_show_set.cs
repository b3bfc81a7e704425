/*
 * Lets the user pick hex or decimal display for ID card numbers. The radio buttons start from the
 * static RFID_LF.Format_IDTag_hex, and the choice is written back only when OK is pressed. Closing
 * any other way leaves the setting as it was for the rest of the process.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.LF
{
    /// <summary>
    /// ID卡号显示设置: 16进制或10进制 (RFID_LF.Format_IDTag_hex)
    /// </summary>
    public class ID_show_set : Form
    {
        private System.Windows.Forms.RadioButton rdoHex;
        private System.Windows.Forms.RadioButton rdoDec;
        private System.Windows.Forms.Button btnOK;

        public ID_show_set()
        {
            InitializeComponent();
            this.Text = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmLF_Demo>().menu_Id_Set;
            rdoHex.Checked = RFID_LF.Format_IDTag_hex;
            rdoDec.Checked = !RFID_LF.Format_IDTag_hex;
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RFID_LF.Format_IDTag_hex = rdoHex.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.rdoHex = new System.Windows.Forms.RadioButton();
            this.rdoDec = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoHex
            // 
            this.rdoHex.Location = new System.Drawing.Point(20, 20);
            this.rdoHex.Name = "rdoHex";
            this.rdoHex.Size = new System.Drawing.Size(180, 24);
            this.rdoHex.Text = "HEX";
            // 
            // rdoDec
            // 
            this.rdoDec.Location = new System.Drawing.Point(20, 55);
            this.rdoDec.Name = "rdoDec";
            this.rdoDec.Size = new System.Drawing.Size(180, 24);
            this.rdoDec.Text = "DEC";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(83, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 30);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ID_show_set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 150);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rdoDec);
            this.Controls.Add(this.rdoHex);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ID_show_set";
            this.Text = "ID显示设置";
            this.ResumeLayout(false);
        }
    }
}
