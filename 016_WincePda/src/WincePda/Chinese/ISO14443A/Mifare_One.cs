/*
 * Lets the user pick a sector, block and key on a Mifare One card, then read that block into
 * txtData or write txtData's hex into it. The constructor fills the sector list (0–39) and the key
 * types, then selects sector 1; that selection change fills the block list. Both buttons call
 * VerifySector first, which reads the tag type, checks the key and authenticates the chosen sector
 * and block before any data access. Every result line is put in front of textBoxRes's existing
 * text, so the newest message is always on top.
 */
using System;
using System.Windows.Forms;
using PDA_Common;

namespace WincePda.Chinese.ISO14443A
{
    /// <summary>
    /// Mifare One(S50/S70)标签读写:用密码A或B验证扇区,再读或写其中的一块
    /// </summary>
    public class Mifare_One : Form
    {
        private Label lblType;
        private TextBox txtType;
        private Label lblArea;
        private ComboBox cmbSector;
        private Label lblBlock;
        private ComboBox cmbBlock;
        private Label lblPasswordType;
        private ComboBox cmbKeyType;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lbl16Hex;
        private TextBox txtData;
        private Button btnRead;
        private Button btnWrite;
        private TextBox textBoxRes;
        private Label lblTips;

        /// <summary>
        /// This instance is replaced in the constructor by the one from ModelAdapter, so
        /// SetControlsLanguage must run after that assignment to pick up the loaded texts.
        /// </summary>
        private ModelForUI.RFID_14443A.m_fmMifare_One ui = new ModelForUI.RFID_14443A.m_fmMifare_One();

        public Mifare_One()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_14443A.m_fmMifare_One>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Items are the ints 0–39 in order, so SelectedIndex equals the sector number used in
            // every RFID_14443A call.
            for (int i = 0; i < 40; i++)
            {
                cmbSector.Items.Add(i);
            }
            cmbKeyType.Items.Add("A");
            cmbKeyType.Items.Add("B");
            cmbKeyType.SelectedIndex = 0;
            // The SelectedIndexChanged handler is wired in InitializeComponent, so this assignment
            // fills cmbBlock; without it the block list stays empty until the user picks a sector.
            cmbSector.SelectedIndex = 1;
        }

        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.txtType = new TextBox();
            this.lblArea = new Label();
            this.cmbSector = new ComboBox();
            this.lblBlock = new Label();
            this.cmbBlock = new ComboBox();
            this.lblPasswordType = new Label();
            this.cmbKeyType = new ComboBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lbl16Hex = new Label();
            this.txtData = new TextBox();
            this.btnRead = new Button();
            this.btnWrite = new Button();
            this.textBoxRes = new TextBox();
            this.lblTips = new Label();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(2, 6);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(80, 20);
            this.lblType.Text = "标签型号:";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(84, 3);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(150, 23);
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(2, 33);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(50, 20);
            this.lblArea.Text = "扇区:";
            // 
            // cmbSector
            // 
            this.cmbSector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSector.Location = new System.Drawing.Point(54, 30);
            this.cmbSector.Name = "cmbSector";
            this.cmbSector.Size = new System.Drawing.Size(60, 23);
            this.cmbSector.SelectedIndexChanged += new EventHandler(this.cmbSector_SelectedIndexChanged);
            // 
            // lblBlock
            // 
            this.lblBlock.Location = new System.Drawing.Point(120, 33);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(50, 20);
            this.lblBlock.Text = "块:";
            // 
            // cmbBlock
            // 
            this.cmbBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBlock.Location = new System.Drawing.Point(174, 30);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new System.Drawing.Size(60, 23);
            // 
            // lblPasswordType
            // 
            this.lblPasswordType.Location = new System.Drawing.Point(2, 60);
            this.lblPasswordType.Name = "lblPasswordType";
            this.lblPasswordType.Size = new System.Drawing.Size(112, 20);
            this.lblPasswordType.Text = "密码类型:";
            // 
            // cmbKeyType
            // 
            this.cmbKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKeyType.Location = new System.Drawing.Point(174, 57);
            this.cmbKeyType.Name = "cmbKeyType";
            this.cmbKeyType.Size = new System.Drawing.Size(60, 23);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(2, 87);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.Text = "密码:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(84, 84);
            this.txtPassword.MaxLength = 12;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(150, 23);
            this.txtPassword.Text = "FFFFFFFFFFFF";
            // 
            // lbl16Hex
            // 
            this.lbl16Hex.Location = new System.Drawing.Point(2, 112);
            this.lbl16Hex.Name = "lbl16Hex";
            this.lbl16Hex.Size = new System.Drawing.Size(232, 20);
            this.lbl16Hex.Text = "16进制数据:";
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(2, 132);
            this.txtData.MaxLength = 32;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(232, 23);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(2, 159);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(114, 26);
            this.btnRead.Text = "读取";
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(120, 159);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(114, 26);
            this.btnWrite.Text = "写入";
            this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(2, 189);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(232, 62);
            // 
            // lblTips
            // 
            this.lblTips.Location = new System.Drawing.Point(2, 253);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(232, 36);
            this.lblTips.Text = "操作说明:先选扇区、块和密码,再读取或写入";
            // 
            // Mifare_One
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.cmbSector);
            this.Controls.Add(this.lblBlock);
            this.Controls.Add(this.cmbBlock);
            this.Controls.Add(this.lblPasswordType);
            this.Controls.Add(this.cmbKeyType);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lbl16Hex);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.lblTips);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mifare_One";
            this.Text = "Mifare One";
            this.ResumeLayout(false);
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            lblPasswordType.Text = ui.lblPasswordType;
            lblType.Text = ui.lblType;
            lblPassword.Text = ui.lblPassword;
            lbl16Hex.Text = ui.lbl16Hex;
            btnRead.Text = ui.btnRead;
            lblBlock.Text = ui.lblBlock;
            lblArea.Text = ui.lblArea;
            lblTips.Text = ui.lblTips;
            btnWrite.Text = ui.btnWrite;
        }

        //扇区32-39每扇区16块,其余4块
        private void cmbSector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, sector 35 gives 16 blocks (0–15) and sector 5 gives 4 blocks (0–3).
            int count = cmbSector.SelectedIndex > 31 ? 16 : 4;
            cmbBlock.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                cmbBlock.Items.Add(i);
            }
            cmbBlock.SelectedIndex = 0;
        }

        //读标签型号,再用所选密码验证扇区
        private bool VerifySector()
        {
            // A placeholder only; GetTagID hands back the real UID through the ref parameter.
            byte[] uid = new byte[1];
            RFID_14443A.tagType type = RFID_14443A.tagType.Unknow;
            if (!RFID_14443A.GetTagID(ref uid, ref type))
            {
                txtType.Text = string.Empty;
                textBoxRes.Text = ui.txt_ReadFailed + "\r\n" + textBoxRes.Text;
                return false;
            }
            txtType.Text = type.ToString();
            string key = txtPassword.Text.Trim();
            // A key of 12 hex characters is 6 bytes; MaxLength is also 12, but Trim can make it
            // shorter, so the length is checked again here.
            if (key.Length != 12)
            {
                MessageBox.Show(ui.Msg_PasswordLeng);
                return false;
            }
            if (!CheckData.isHex(key))
            {
                MessageBox.Show(ui.Msg_PasswordHex);
                return false;
            }
            // Index 1 means key B; any other index, including -1, falls back to key A.
            RFID_14443A.KeyType keyType = cmbKeyType.SelectedIndex == 1 ? RFID_14443A.KeyType.TypeB : RFID_14443A.KeyType.TypeA;
            if (!RFID_14443A.VerifySector(cmbSector.SelectedIndex, key, keyType, cmbBlock.SelectedIndex))
            {
                textBoxRes.Text = ui.txt_PasswordFialed + "\r\n" + textBoxRes.Text;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
                return false;
            }
            textBoxRes.Text = ui.txt_PasswordSuccess + "\r\n" + textBoxRes.Text;
            return true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (!VerifySector())
                return;
            byte[] data = new byte[1];
            int block = cmbBlock.SelectedIndex;
            if (RFID_14443A.M1_ReadData(cmbSector.SelectedIndex, block, ref data))
            {
                // For example, bytes {0x01, 0xAB} become "01-AB" and then "01AB".
                string hex = BitConverter.ToString(data, 0, data.Length).Replace("-", "");
                txtData.Text = hex;
                textBoxRes.Text = ui.txt_ReadSuccess + "\r\n" + block + ui.txt_Data + hex + "\r\n" + textBoxRes.Text;
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                textBoxRes.Text = ui.txt_DataReadFialed + "\r\n" + textBoxRes.Text;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // All input checks run before VerifySector, so bad input never reaches the card.
            string hex = txtData.Text.Trim();
            if (hex.Length == 0)
            {
                MessageBox.Show(ui.Msg_WriteContentNotNull);
                return;
            }
            if (!CheckData.isHex(hex))
            {
                MessageBox.Show(ui.Msg_HexData);
                return;
            }
            if (!VerifySector())
                return;
            byte[] data;
            // The logged text is rebuilt from data after this conversion, not copied from the
            // typed string.
            RFID_14443A.M1_GetBlockData(hex, out data);
            int block = cmbBlock.SelectedIndex;
            if (RFID_14443A.M1_WriteData(cmbSector.SelectedIndex, block, data))
            {
                textBoxRes.Text = ui.txt_WriteBlock + block + ui.txt_WriteDataConten + BitConverter.ToString(data, 0, data.Length).Replace("-", "")
                    + "\r\n" + ui.txt_DataWriteSuccess + "\r\n" + textBoxRes.Text;
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                textBoxRes.Text = ui.txt_WriteFailed + "\r\n" + textBoxRes.Text;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }
    }
}
