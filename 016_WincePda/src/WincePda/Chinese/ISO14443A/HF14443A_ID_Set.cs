/*
 * Lets the user choose whether card numbers show in reverse, by editing the static flag
 * RFID_14443A.UID_tran. The constructor loads captions from the UI model, rescales the controls,
 * then copies the flag into the checkbox. The OK handler writes the checkbox back to the flag and
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.ISO14443A
{
    /// <summary>
    /// ID显示设置:卡号按读到的顺序或倒序显示(RFID_14443A.UID_tran)
    /// </summary>
    public class HF14443A_ID_Set : Form
    {
        private CheckBox chbReverse;
        private Button btnOK;
        private ModelForUI.RFID_14443A.m_fmHF14443A_ID_Set ui = new ModelForUI.RFID_14443A.m_fmHF14443A_ID_Set();

        public HF14443A_ID_Set()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_14443A.m_fmHF14443A_ID_Set>();
            this.Text = ui.FormText;
            chbReverse.Text = ui.chbReverse;
            btnOK.Text = ui.btnOK;
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            chbReverse.Checked = RFID_14443A.UID_tran;
        }

        private void InitializeComponent()
        {
            this.chbReverse = new CheckBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // chbReverse
            // 
            this.chbReverse.Location = new System.Drawing.Point(8, 20);
            this.chbReverse.Name = "chbReverse";
            this.chbReverse.Size = new System.Drawing.Size(222, 40);
            this.chbReverse.Text = "卡号倒序显示";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(80, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // HF14443A_ID_Set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 130);
            this.Controls.Add(this.chbReverse);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HF14443A_ID_Set";
            this.Text = "ID显示设置";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The flag changes only here, so closing the form any other way keeps the old value.
            RFID_14443A.UID_tran = chbReverse.Checked;
            this.Close();
        }
    }
}
