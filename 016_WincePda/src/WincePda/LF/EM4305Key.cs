/*
 * Lets the user check an 8-digit hex password against a low-frequency tag, then change it, turn
 * password protection on or off, or open the tag's data screen. The shared state is DataKey, the
 * password the tag last accepted. btnCheck_Click sets it when the reader call returns 0.
 * btnUpdate_Click_1 sends it as the old password and replaces it on success. The enable, disable
 * and data-screen handlers turn it into bytes with GetByte. The new-password box and the change,
 * enable and disable buttons start disabled, and only a successful check enables them.
 */
using System;
using System.Windows.Forms;
using PDA_Controls;
using PDA_Common;

namespace WincePda.LF
{
    public class EM4305Key : Form
    {
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnRWData;
        private System.Windows.Forms.Label lblNewKey;
        private System.Windows.Forms.TextBox txtNewKey;
        private System.Windows.Forms.Button btnEnableKey;
        private System.Windows.Forms.Button btnDisableKey;
        private System.Windows.Forms.Label lblNotice;

        /// <summary>
        /// Stays empty until a check succeeds; afterwards it always holds 8 hex characters, either
        /// the checked password or the last one changed to successfully.
        /// </summary>
        string DataKey = string.Empty;
        ModelForUI.LF.m_fmEM4305Key ui = new ModelForUI.LF.m_fmEM4305Key();

        private System.ComponentModel.IContainer components = null;

        public EM4305Key()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it resizes controls that must already exist.
            ChangeControls_Size.SetControl_Point_Size(this);
            // The model replaces the default instance and supplies every label, button and message
            // text, overwriting the designer's fixed texts below.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmEM4305Key>();
            lblKey.Text = ui.lblKey;
            lblNewKey.Text = ui.lblNewKey;
            btnCheck.Text = ui.btnCheck;
            btnDisableKey.Text = ui.btnDisableKey;
            btnEnableKey.Text = ui.btnEnableKey;
            btnRWData.Text = ui.btnRWData;
            btnUpdate.Text = ui.btnUpdate;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            // Only exactly 8 hex characters pass, e.g. "1A2B3C4D"; any other input shows the hex
            // message and changes no state.
            if (CheckData.isHex(key) && key.Length == 8)
            {
                int num = Chinese.LF.RFID_LF.EM125k_EM4305_KEYAUTH(GetByte(key));
                // A return of 0 means the tag accepted the password, so the remaining controls are
                // unlocked and the key is remembered for later calls.
                if (num == 0)
                {
                    txtKey.Enabled = true;
                    txtNewKey.Enabled = true;
                    btnUpdate.Enabled = true;
                    btnDisableKey.Enabled = true;
                    btnEnableKey.Enabled = true;
                    DataKey = key;
                    SoundFile.PlaySound(SoundFile.SoundType.Correct);
                }
                else
                {
                    SoundFile.PlaySound(SoundFile.SoundType.Error);
                    // On failure DataKey keeps its earlier value, so a previously checked password
                    // stays in use.
                    lblNotice.Text = ui.MsgKeyFailure;
                }
            }
            else
            {
                MessageBox.Show(ui.MsgHex);
            }
        }

        /// <summary>
        /// Turns each pair of characters into one byte, e.g. "1A2B3C4D" gives {0x1A, 0x2B, 0x3C,
        /// 0x4D}; with an odd length the last character is dropped, and non-hex input returns null.
        /// </summary>
        private byte[] GetByte(string key)
        {
            if (CheckData.isHex(key))
            {
                byte[] b = new byte[key.Length / 2];
                for (int k = 0; k < b.Length; k++)
                {
                    b[k] = Convert.ToByte(key.Substring(k * 2, 2), 16);
                }
                return b;
            }
            else
                return null;
        }

        private void btnUpdate_Click_1(object sender, EventArgs e)
        {
            // The old password comes from DataKey, the last accepted value, not from whatever
            // txtKey shows now.
            string oldKey = DataKey;
            string newKey = txtNewKey.Text;

            if (!CheckData.isHex(newKey) || newKey.Length != 8)
            {
                MessageBox.Show(ui.MsgHex);
                return;
            }

            byte[] byte_OldKey = GetByte(oldKey);
            byte[] byte_NewKey = GetByte(newKey);
            int intSuccess = Chinese.LF.RFID_LF.EM125k_EM4305_KEYCHANGE(byte_OldKey, byte_NewKey);
            if (intSuccess == 0)
            {
                // Storing the new password keeps the later enable, disable and data-screen calls
                // matched to the tag's current password.
                DataKey = newKey;
                SoundFile.PlaySound(SoundFile.SoundType.Correct);
                lblNotice.Text = ui.MsgUpdateS;
            }
            else
            {
                SoundFile.PlaySound(SoundFile.SoundType.Error);
                lblNotice.Text = ui.MsgUpdateF;
            }

        }

        private void btnRWData_Click(object sender, EventArgs e)
        {
            WincePda.Chinese.LF.FormEM4305 fm;
            // If no password has been checked, the data screen gets null instead of key bytes.
            if (DataKey == string.Empty)
            {
                fm = new Chinese.LF.FormEM4305(null);
                fm.ShowDialog();
            }
            else
            {
                fm = new Chinese.LF.FormEM4305(GetByte(DataKey));
                fm.ShowDialog();
            }
            fm.Dispose();
        }

        private void btnDisableKey_Click(object sender, EventArgs e)
        {
            // The enable and disable calls return true on success, unlike the check and change
            // calls, which return 0 on success.
            if (!Chinese.LF.RFID_LF.EM125k_EM4305_KEYDISABLE(GetByte(DataKey)))
            {
                lblNotice.Text =ui.MsgDisableF;
                SoundFile.PlaySound(SoundFile.SoundType.Error);
            }
            else
            {
                lblNotice.Text = ui.MsgDisableS;
                SoundFile.PlaySound(SoundFile.SoundType.Correct);
            }
        }

        private void btnEnableKey_Click(object sender, EventArgs e)
        {
            if (!Chinese.LF.RFID_LF.EM125k_EM4305_KEYENABLE(GetByte(DataKey)))
            {
                lblNotice.Text = ui.MsgEnableF;
                SoundFile.PlaySound(SoundFile.SoundType.Error);
            }
            else
            {
                lblNotice.Text =  ui.MsgEnableS;
                SoundFile.PlaySound(SoundFile.SoundType.Correct);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRWData = new System.Windows.Forms.Button();
            this.lblNewKey = new System.Windows.Forms.Label();
            this.txtNewKey = new System.Windows.Forms.TextBox();
            this.btnEnableKey = new System.Windows.Forms.Button();
            this.btnDisableKey = new System.Windows.Forms.Button();
            this.lblNotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(0, 15);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(66, 20);
            this.lblKey.Text = "密钥：";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(58, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(100, 23);
            this.txtKey.TabIndex = 3;
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.White;
            this.btnCheck.Location = new System.Drawing.Point(166, 12);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(69, 23);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "验证";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.White;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(166, 55);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(69, 23);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "修改密钥";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click_1);
            // 
            // btnRWData
            // 
            this.btnRWData.BackColor = System.Drawing.Color.White;
            this.btnRWData.Location = new System.Drawing.Point(86, 191);
            this.btnRWData.Name = "btnRWData";
            this.btnRWData.Size = new System.Drawing.Size(72, 31);
            this.btnRWData.TabIndex = 6;
            this.btnRWData.Text = "读写数据";
            this.btnRWData.Click += new System.EventHandler(this.btnRWData_Click);
            // 
            // lblNewKey
            // 
            this.lblNewKey.Location = new System.Drawing.Point(-7, 55);
            this.lblNewKey.Name = "lblNewKey";
            this.lblNewKey.Size = new System.Drawing.Size(64, 20);
            this.lblNewKey.Text = "新密钥:";
            this.lblNewKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNewKey
            // 
            this.txtNewKey.Enabled = false;
            this.txtNewKey.Location = new System.Drawing.Point(58, 53);
            this.txtNewKey.Name = "txtNewKey";
            this.txtNewKey.Size = new System.Drawing.Size(100, 23);
            this.txtNewKey.TabIndex = 11;
            // 
            // btnEnableKey
            // 
            this.btnEnableKey.BackColor = System.Drawing.Color.White;
            this.btnEnableKey.Enabled = false;
            this.btnEnableKey.Location = new System.Drawing.Point(36, 100);
            this.btnEnableKey.Name = "btnEnableKey";
            this.btnEnableKey.Size = new System.Drawing.Size(72, 32);
            this.btnEnableKey.TabIndex = 19;
            this.btnEnableKey.Text = "开启密钥";
            this.btnEnableKey.Click += new System.EventHandler(this.btnEnableKey_Click);
            // 
            // btnDisableKey
            // 
            this.btnDisableKey.BackColor = System.Drawing.Color.White;
            this.btnDisableKey.Enabled = false;
            this.btnDisableKey.Location = new System.Drawing.Point(125, 100);
            this.btnDisableKey.Name = "btnDisableKey";
            this.btnDisableKey.Size = new System.Drawing.Size(72, 32);
            this.btnDisableKey.TabIndex = 20;
            this.btnDisableKey.Text = "关闭密钥";
            this.btnDisableKey.Click += new System.EventHandler(this.btnDisableKey_Click);
            // 
            // lblNotice
            // 
            this.lblNotice.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblNotice.Location = new System.Drawing.Point(3, 234);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(232, 36);
            this.lblNotice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // EM4305Key
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.btnDisableKey);
            this.Controls.Add(this.btnEnableKey);
            this.Controls.Add(this.txtNewKey);
            this.Controls.Add(this.lblNewKey);
            this.Controls.Add(this.btnRWData);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblKey);
            this.Name = "EM4305Key";
            this.Text = "EM4305Key";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
