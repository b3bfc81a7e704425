/*
 * ISO15693标签读写: 扫描标签的UID, 再读、写该标签从起始块开始的若干数据块 (每块4个字节).
 */
using System;
using System.Windows.Forms;
using PDA_Common;
using WincePda.Chinese.ISO5693;

namespace WincePda.Chinese.ISO15693
{
    /// <summary>
    /// ISO15693标签读写界面
    /// </summary>
    public class ISO15693Test : Form
    {
        private System.Windows.Forms.Button btn_scan;
        private System.Windows.Forms.Label lblStartBlock;
        private System.Windows.Forms.NumericUpDown numStart;
        private System.Windows.Forms.Label lblLeng;
        private System.Windows.Forms.NumericUpDown numLeng;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.TextBox txtResult;

        /// <summary>
        /// Replaced by the ModelAdapter result in the constructor before SetControlsLanguage reads
        /// it.
        /// </summary>
        private ModelForUI.RFID_15693.m_fmISO15693Test ui = new ModelForUI.RFID_15693.m_fmISO15693Test();
        /// <summary>
        /// 扫描到的标签UID, 读写都针对这个标签
        /// </summary>
        private byte[] uid = null;

        public ISO15693Test()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_15693.m_fmISO15693Test>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            btn_scan.Text = ui.btn_scan;
            btnRead.Text = ui.btnRead;
            btnWrite.Text = ui.btnWrite;
            lblStartBlock.Text = ui.lblStartBlock;
            lblLeng.Text = ui.txtLeng;
        }

        //扫描标签
        private void btn_scan_Click(object sender, EventArgs e)
        {
            // Placeholder only; ScanSingleTag returns the real serial through the ref parameter.
            byte[] card_sn = new byte[1];
            if (RFID_15693.ScanSingleTag(ref card_sn))
            {
                uid = card_sn;
                txtResult.Text = ui.txtResult_Success + BitConverter.ToString(uid).Replace("-", "");
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                // Clearing the UID makes read and write refuse to run until a later scan succeeds,
                // so a tag seen in an earlier scan is not used.
                uid = null;
                txtResult.Text = ui.txtResult_ScanFailed;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }

        //读数据块
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (uid == null)
            {
                txtResult.Text = ui.txtResult_SelectFailed;
                return;
            }
            byte[] data = null;
            // In InitializeComponent, numStart is limited to 0–27 and numLeng to 1–28; both values
            // go to ReadBlock unchanged.
            if (RFID_15693.ReadBlock(uid, (int)numStart.Value, (int)numLeng.Value, ref data))
            {
                txtData.Text = BitConverter.ToString(data).Replace("-", "");
                txtResult.Text = ui.txtResult_OperationSuccess;
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                txtResult.Text = ui.txtResult_OperationFailed;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }

        //写数据块: 8个16进制字符一块
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (uid == null)
            {
                txtResult.Text = ui.txtResult_SelectFailed;
                return;
            }
            string str = txtData.Text.Trim();
            if (str == "")
            {
                MessageBox.Show(ui.Msg_DataNotNull, ui.Msg_Tips);
                return;
            }
            // Eight hex characters make one 4-byte block. For example, "0011223344556677" (16
            // characters) passes and writes two blocks, while "00112" fails. numLeng is not used
            // when writing: the number of blocks comes from the data length.
            if (!CheckData.isHex(str) || str.Length % 8 != 0)
            {
                txtResult.Text = ui.txtResult_Hex;
                return;
            }
            // The length is a multiple of 8, so it is even and every byte gets a full pair of
            // characters; for example, pair "A5" at i=2 comes from characters 4–5.
            byte[] data = new byte[str.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(str.Substring(2 * i, 2), 16);
            // Writing starts at numStart and covers data.Length / 4 blocks.
            if (RFID_15693.WriteBlock(uid, (int)numStart.Value, data))
            {
                txtResult.Text = ui.txtResult_WriteSuccess;
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                txtResult.Text = ui.txtResult_WriteFailed;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }

        /// <summary>
        /// Sees keys before the focused control does, because KeyPreview is true in
        /// InitializeComponent.
        /// </summary>
        private void ISO15693Test_KeyDown(object sender, KeyEventArgs e)
        {
            //扫描按键
            if (e.KeyValue == 238)
            {
                // Safe to pass nulls here, because btn_scan_Click never reads sender or e.
                btn_scan_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.btn_scan = new System.Windows.Forms.Button();
            this.lblStartBlock = new System.Windows.Forms.Label();
            this.numStart = new System.Windows.Forms.NumericUpDown();
            this.lblLeng = new System.Windows.Forms.Label();
            this.numLeng = new System.Windows.Forms.NumericUpDown();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btn_scan
            // 
            this.btn_scan.BackColor = System.Drawing.Color.White;
            this.btn_scan.Location = new System.Drawing.Point(3, 3);
            this.btn_scan.Name = "btn_scan";
            this.btn_scan.Size = new System.Drawing.Size(72, 28);
            this.btn_scan.Text = "扫描";
            this.btn_scan.Click += new System.EventHandler(this.btn_scan_Click);
            // 
            // lblStartBlock
            // 
            this.lblStartBlock.Location = new System.Drawing.Point(3, 40);
            this.lblStartBlock.Name = "lblStartBlock";
            this.lblStartBlock.Size = new System.Drawing.Size(70, 20);
            this.lblStartBlock.Text = "起始块";
            // 
            // numStart
            // 
            this.numStart.Location = new System.Drawing.Point(75, 37);
            this.numStart.Maximum = new decimal(new int[] { 27, 0, 0, 0 });
            this.numStart.Name = "numStart";
            this.numStart.Size = new System.Drawing.Size(45, 24);
            // 
            // lblLeng
            // 
            this.lblLeng.Location = new System.Drawing.Point(125, 40);
            this.lblLeng.Name = "lblLeng";
            this.lblLeng.Size = new System.Drawing.Size(60, 20);
            this.lblLeng.Text = "块数";
            // 
            // numLeng
            // 
            this.numLeng.Location = new System.Drawing.Point(188, 37);
            this.numLeng.Maximum = new decimal(new int[] { 28, 0, 0, 0 });
            this.numLeng.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLeng.Name = "numLeng";
            this.numLeng.Size = new System.Drawing.Size(45, 24);
            this.numLeng.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(3, 66);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(232, 80);
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.White;
            this.btnRead.Location = new System.Drawing.Point(30, 150);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(72, 28);
            this.btnRead.Text = "读";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.BackColor = System.Drawing.Color.White;
            this.btnWrite.Location = new System.Drawing.Point(136, 150);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(72, 28);
            this.btnWrite.Text = "写";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(3, 184);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.Size = new System.Drawing.Size(232, 82);
            // 
            // ISO15693Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.numLeng);
            this.Controls.Add(this.lblLeng);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.lblStartBlock);
            this.Controls.Add(this.btn_scan);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ISO15693Test";
            this.Text = "ISO15693读写";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ISO15693Test_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
