/*
 * Drives a form for reading and writing single blocks on an ISO 14443A Ultralight tag, with one
 * button (or function key) each for reading the tag ID, reading a block and writing a block. Every
 * action first calls RFID_14443A.GetTagID, so the block read and write only run once a tag
 * answers. The selected index of comboBox1 is the block number. Each outcome is put in front of
 * the text already in textBoxRes, so the newest result appears at the top. Display strings come
 * from the ui model.
 */
using System;
using System.Windows.Forms;

using PDA_Controls;
using PDA_Common;

namespace WincePda.Chinese.ISO14443A
{
    public partial class ultra_light : Form
    {
        public ultra_light()
        {
            InitializeComponent();
            // This replaces the model created in the field initializer. It must run before
            // SetControlsLanguage, which reads its texts.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_14443A.m_fmultra_light>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            initFormText();
        }

        private void initFormText()
        {
            this.comboBox1.Items.Clear();
            // Items are added in order as 0 to 15, so SelectedIndex equals the block number. Index
            // 4 preselects block 4.
            for (int i = 0; i < 16; i++)
            {
                this.comboBox1.Items.Add(i);
            }
            comboBox1.SelectedIndex = 4;
        }

        #region   Ultra Light
        private void ISO14443ATest_Closed(object sender, EventArgs e)
        {
        }

        private void buttonUltRead_Click(object sender, EventArgs e)
        {
            try
            {
                Byte[] type_id = new Byte[1];
                RFID_14443A.tagType Tag_Type = RFID_14443A.tagType.Unknow;
                textUlt_Uid.Text = String.Empty;
                bool ok = RFID_14443A.GetTagID(ref type_id, ref Tag_Type);
                if (ok)
                {
                    // The UID is shown as hex with the dashes removed. For example, bytes 04 A1
                    // become "04A1".
                    textUlt_Uid.Text = BitConverter.ToString(type_id, 0, type_id.Length).Replace("-", "");
                    textBoxRes.Text = ui.txt_LableType + Tag_Type.ToString() + "\r\n" + textBoxRes.Text;
                    SoundFile.PlaySound(SoundFile.SoundType.yes);
                }
                else
                {
                    // Unlike the success path, this replaces the whole log instead of adding to
                    // the front of it.
                    textBoxRes.Text = ui.txt_ReadFailed;
                }
            }
            catch (Exception) { textBoxRes.Text = ui.txt_ReadFailed + "\r\n" + textBoxRes.Text; }
        }

        private void buttonUltWrite_Click(object sender, EventArgs e)
        {
            // An empty box is rejected before the reader is touched.
            if (string.IsNullOrEmpty(textBoxUltWrite.Text))
            {
                MessageBox.Show(ui.Msg_inputDataNull);
                return;
            }
            Byte[] type_id = new Byte[1];
            RFID_14443A.tagType Tag_Type = RFID_14443A.tagType.Unknow;
            textUlt_Uid.Text = String.Empty;            
            // The tag ID is read again before every write. If it fails, the method ends without
            // writing or logging anything.
            bool ok = RFID_14443A.GetTagID(ref type_id, ref Tag_Type);
            if (ok)
            {
                textUlt_Uid.Text = BitConverter.ToString(type_id, 0, type_id.Length).Replace("-", "");
                int blockNum = comboBox1.SelectedIndex;
                string input = textBoxUltWrite.Text.Trim();
                byte[] dataByte = new byte[4];
                // getUltData turns the hex text into bytes. If it returns false, only the
                // ui.txt_Hex message is logged and no write is sent.
                if (RFID_14443A.getUltData(input, out dataByte))
                {
                    if (RFID_14443A.data_ul_write(blockNum, dataByte))
                    {
                        // On success the written bytes are logged as hex, followed by the success
                        // text.
                        textBoxRes.Text = BitConverter.ToString(dataByte, 0, dataByte.Length).Replace("-", "") + ui.txt_WriteSuccess + textBoxRes.Text;
                        SoundFile.PlaySound(SoundFile.SoundType.yes);
                    }
                    else
                    {
                        textBoxRes.Text = ui.txt_WriteFailed + textBoxRes.Text;
                    }
                }
                else
                {
                    textBoxRes.Text = ui.txt_Hex + textBoxRes.Text;
                    return;
                }
            }
        }

        private void ultra_light_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 runs the same ID read as F2.
            if (e.KeyCode == Keys.F2)
            {
                buttonUltRead_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                btnRead_Click(null, null);
            }
            else if (e.KeyCode == Keys.F7)
            {
                buttonUltWrite_Click(null, null);
            }
            else if (e.KeyCode == Keys.F8)
            {
                buttonUltRead_Click(null, null);
            }
        }

        #endregion

        #region Ultra Light C

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                Byte[] type_id = new Byte[1];
                RFID_14443A.tagType Tag_Type = RFID_14443A.tagType.Unknow;
                textUlt_Uid.Text = String.Empty;
                bool ok = RFID_14443A.GetTagID(ref type_id, ref Tag_Type);
                if (ok)
                {
                    textUlt_Uid.Text = BitConverter.ToString(type_id, 0, type_id.Length).Replace("-", "");
                    byte[] readData = new byte[1];
                    // If the ID read above fails, this read never runs and nothing is logged.
                    bool ok2 = RFID_14443A.readUltData(comboBox1.SelectedIndex, ref readData);
                    if (ok2)
                    {
                        // With block 4 selected, this adds a line like "BLOCK 4
                        // <ui.txt_Data>:<hex>" at the top of the log.
                        textBoxRes.Text = string.Format("BLOCK {0} {1}:{2}\r\n", comboBox1.SelectedIndex, ui.txt_Data,
                            BitConverter.ToString(readData, 0, readData.Length).Replace("-", "")) + textBoxRes.Text;
                        SoundFile.PlaySound(SoundFile.SoundType.yes);
                    }
                    else
                    {
                        textBoxRes.Text = string.Format("BLOCK {0} {1}:\r\n", comboBox1.SelectedIndex, ui.txtReadFaile) + textBoxRes.Text;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the ID read or the block read ends up here as a read
                // failure. The ID read button likewise logs a read failure.
                textBoxRes.Text = ui.txtReadFaile + "\r\n" + textBoxRes.Text;
            }
        }

        #endregion

        #region 动态配置语言

        private void SetControlsLanguage()
        {
            // These texts overwrite the ones set in the designer. The ID and BLOCK labels are not
            // set here and keep their designer text.
            this.Text = ui.FormText;
            btnUltRead.Text = ui.btnUltRead;
            btnUltWrite.Text = ui.btnUltWrite;
            btnRead.Text = ui.btnRead;
            lblHex.Text = ui.lblHex;
            lblWrite.Text = ui.lblWrite;
            lblNote.Text = ui.lblNote_Tips;
        }
        #endregion
        
    }

}
