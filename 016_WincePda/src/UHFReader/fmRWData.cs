/*
 * Reads a tag's EPC, reads words from a chosen memory bank and writes hex data to it, all through
 * static calls on UHF. Settings are bank, word count, start address and access password. They live
 * in a panel that starts hidden. Opening the panel copies the current values into the four
 * snapshot fields, so cancelling can put them back; "Done" checks them and keeps the edits. Field
 * initialisation gives ui an instance, and Load replaces it with the repository model before
 * InitUI fills in the control texts.
 */
using System;
using System.Windows.Forms;
using WincePda.Chinese.RFID_UHF_Reader;
using ModelForUI.UHF;

namespace UHFReader
{
    public partial class fmRWData : Form
    {
        #region 各种变量
        /// <summary>  
        /// ModelForUI项目中UHF/m_fmRWData.cs类的实例
        /// </summary>
        private m_fmRWData ui = new m_fmRWData();

        /// <summary>
        /// Snapshot of the settings taken when the panel opens. Only btnSetting_Click and
        /// btnReturn_Click read them back, and btnHide_Click does not update them.
        /// </summary>
        private int _bankMemory;
        private string _length;
        private string _addr;
        private string _pwd;

        #endregion 各种变量

        #region 窗口初始化

        /// <summary>
        /// 窗口初始化
        /// </summary>
        public fmRWData()
        {
            InitializeComponent();            
        }
        #endregion 窗口初始化

        /// <summary>
        /// 写数据时检查数据合法
        /// 显示写入数据长度
        /// </summary>
        private void txtWriteData1_TextChanged(object sender, EventArgs e)
        {
            // Empty text clears the message. Otherwise the character count is formatted into
            // ui.CurrentLength, e.g. 24 characters typed gives that template with 24.
            if (txtWriteData.Text.Length < 1)
            {
                labwritemsg.Text = "";
                return;
            }
            labwritemsg.Text = string.Format(ui.CurrentLength, txtWriteData.Text.Length);
        }

        /// <summary>
        /// 写数据
        /// </summary>
        private void btWriteData_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] Errorcode = new byte[8];
                byte[] Totallen = new byte[2];
                byte[] Enum = new byte[4];
                // Here the password only has to be non-empty. The 8-character hex rule is enforced
                // only when the settings panel is closed with "Done".
                if (string.IsNullOrEmpty(this.txtpwd.Text.Trim()))
                {
                    this.labwritemsg.Text = ui.InputPWD;
                    return;
                }
                if (!PDA_Common.CheckData.isHex(this.txtWriteData.Text.Trim()))
                {
                    labwritemsg.Text = ui.Msg_IsHex;
                    return;
                }
                // Eight hex characters convert to the 4 password bytes passed with each write.
                Enum = PDA_Common.DataConvert.HexStringToByteArray(this.txtpwd.Text.Trim());             
                // The index follows the combo order RESERVED=0, EPC=1, TID=2, USER=3. An index of
                // -1 makes Convert.ToByte throw, and the catch below reports it.
                byte btMemBank = Convert.ToByte(cbBankMemory.SelectedIndex);
                int btWordAdd = int.Parse(this.txtAddr.Text.Trim());
                // byte.Parse throws for non-numbers or values over 255, which also ends in the
                // catch.
                byte btWordCnt = byte.Parse(this.txtLength.Text.Trim());
                
                byte[] writedatabuf = new byte[128];
                
                if (string.IsNullOrEmpty(this.txtWriteData.Text.Trim()))
                {
                    this.labwritemsg.Text = ui.WriteNotNull;
                    return;
                }
                
                // Spaces are dropped, and each word takes 4 hex characters. With a length of 6 the
                // text must be exactly 24 characters, or the message states the expected 24.
                String str = this.txtWriteData.Text.Trim().Replace(" ", "");
                if (str.Length != btWordCnt * 4)
                {
                    this.labwritemsg.Text = string.Format(ui.InputDataLen, btWordCnt * 4);
                    return;
                }

                bool isresult = true;

                // One word per call at btWordAdd + i, so address 2 and count 6 write words 2
                // through 7. Every word is tried even after a failure, and isresult is true only
                // if all calls succeed.
                for (int i = 0; i < Convert.ToInt32(btWordCnt); i++)
                {
                    byte[] wtdata = PDA_Common.DataConvert.HexStringToByteArray(str.Substring(i * 4, 4));
                    bool partresult = UHF.UHFWriteDataSingle(Enum, btMemBank, btWordAdd + i, 1, wtdata, writedatabuf, Totallen, Errorcode);
                    isresult = isresult && partresult;
                }

                if (isresult)
                {
                    labwritemsg.Text = string.Format(ui.WriteAny_S, txtWriteData.Text);
                    PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.success);
                }
                else
                {
                    // The same Errorcode buffer goes to every call and is read once, after the
                    // loop.
                    labwritemsg.Text = ui.Error + "0x" + Errorcode[0].ToString("X2");
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }



        /// <summary>
        /// 读EPC
        /// </summary>
        private void btnReadEpc_Click(object sender, EventArgs e)
        {
            // Single-element array that the inventory call fills with the byte count of epcdata.
            int[] totalLen = new int[1];
            byte[] epcdata = new byte[128];
            if (UHF.UHFInventorySingle(totalLen, epcdata))
            {
                if (totalLen[0] > 0)
                {
                    PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.success);
                    // Takes the first totalLen bytes as hex and drops the first 4 characters. For
                    // example, 14 bytes give 28 characters and 24 are shown.
                    String hexString = BitConverter.ToString(epcdata, 0, totalLen[0]).Replace("-", "");
                    txtReadData.Text = hexString.Substring(4, hexString.Length - 4);
                    // An EPC made only of zeros is treated as a failed read.
                    if (System.Text.RegularExpressions.Regex.IsMatch(txtReadData.Text, "^[0]*$"))
                    {
                        txtReadData.Text = "";
                        labwritemsg.Text = ui.EPCRead_F;
                    }
                    else
                    {
                        labwritemsg.Text = ui.EPCRead_S;
                    }
                }

                else
                {
                    txtReadData.Text = "";
                    labwritemsg.Text = ui.EPCRead_F;
                }
            }

            else
            {
                txtReadData.Text = "";
                labwritemsg.Text = ui.EPCRead_F;
            }
            // Inventory is stopped on every path, whether or not a tag was read.
            UHF.UHFStopGet();
        }

        /// <summary>
        /// 读数据
        /// </summary>
        private void btReadData_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first gap. Only the literal "0" is rejected
            // as a length, so "00" passes.
            if (string.IsNullOrEmpty(this.cbBankMemory.Text))
            {
                MessageBox.Show(ui.SelectBlock);
                return;
            }
            if (string.IsNullOrEmpty(this.txtLength.Text.Trim()))
            {
                MessageBox.Show(ui.InputReadLen);
                return;
            }
            if (this.txtLength.Text.Trim() == "0")
            {
                MessageBox.Show(ui.InputNotNull);
                return;
            }
            if (string.IsNullOrEmpty(this.txtAddr.Text.Trim()))
            {
                MessageBox.Show(ui.InputAddr);
                return;
            }
            byte[] m_Pwd = new byte[4];
            if (string.IsNullOrEmpty(this.txtpwd.Text.Trim()))
            {
                MessageBox.Show(ui.InputPWD);
                return;
            }
            try
            {
                m_Pwd = PDA_Common.DataConvert.HexStringToByteArray(this.txtpwd.Text.Trim());

                byte btMemBank = Convert.ToByte(cbBankMemory.SelectedIndex);
                int btWordAdd = int.Parse(this.txtAddr.Text.Trim());
                int btWordCnt = int.Parse(this.txtLength.Text.Trim());
            
                // The buffer holds 3 bytes per word, but only 2 bytes per word are turned into
                // hex. A count of 6 gives an 18-byte buffer and 12 bytes, which is 24 hex
                // characters.
                byte[] femdata = new byte[btWordCnt * 3];
                byte[] errordata = new byte[128];
                int[] totalLen = new int[1];
                byte[] Errorcode = new byte[1];
            
                bool result = UHF.UHFReadDataSingle(m_Pwd, btMemBank, btWordAdd, btWordCnt, femdata, errordata, totalLen, Errorcode);

                if (result)
                {                
                    String hexString = BitConverter.ToString(femdata, 0, btWordCnt * 2).Replace("-", "");
                    // An all-zero result is shown as an error with no sound.
                    if (System.Text.RegularExpressions.Regex.IsMatch(hexString, "^[0]*$"))
                    {
                        // Setting txtWriteData raises its TextChanged handler, which rewrites
                        // labwritemsg, so the message must be set after this line.
                        this.txtWriteData.Text = "";
                        labwritemsg.Text = ui.Error;
                        return;
                    }
                    else
                    {
                        // The result goes into the write box, so it can be edited and written
                        // back.
                        this.txtWriteData.Text = hexString;
                        labwritemsg.Text = ui.Read_S;
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.success);
                    }
                }

                else
                {
                    this.txtWriteData.Text = "";
                    labwritemsg.Text = ui.Error + "0x" + Errorcode[0].ToString("X2");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void fmRWData_Load(object sender, EventArgs e)
        {
            // ui must be replaced before InitUI reads its texts. EPC (index 1) becomes the default
            // bank.
            ui = Repository.ModelAdapter.ToModel<m_fmRWData>();
            InitUI();
            cbBankMemory.SelectedIndex = 1;            
        }

        private void InitUI()
        {
            this.Text = ui.Title;
            btReadData.Text = ui.btReadData;
            btnReadEpc.Text = ui.btnReadEpc;
            btWriteData.Text = ui.btWriteData;

            btnSetting.Text = ui.btnSetting;
            labwritemsg.Text = ui.labwritemsg;

            lbBankMemory.Text = ui.lbBankMemory;
            lbBankMemory_tip.Text = ui.lbBankMemory_tip;
            lbLength.Text = ui.lbLength;
            lbLength_tip.Text = ui.lbLength_tip;
            lbAddr.Text = ui.lbAddr;
            lbAddr_tip.Text = ui.lbAddr_tip;
            lbPwd.Text = ui.lbPwd;
            lbPwd_tip.Text = ui.lbPwd_tip;

            btnHide.Text = ui.btnHide;
            btnReturn.Text = ui.btnReturn;
        }

        /// <summary>
        /// Toggles the panel. Closing it this way restores the snapshot like Return does, while
        /// opening saves the snapshot, removes the border and moves the panel from its hidden
        /// position to the top.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (plSetting.Visible)
            {//还原
                cbBankMemory.SelectedIndex = _bankMemory;
                txtLength.Text = _length;
                txtAddr.Text = _addr;
                txtpwd.Text = _pwd;
                BorderFixedSingle();
                plSetting.Visible = false;
            }
            else
            {//保存
                _bankMemory = cbBankMemory.SelectedIndex;
                _length = txtLength.Text;
                _addr = txtAddr.Text;
                _pwd = txtpwd.Text;
                BorderNone();
                plSetting.Visible = true;
                plSetting.Location = new System.Drawing.Point(0, 0);
            }
        }

        private void BorderNone()
        {
            // Focus moves to a control inside the panel so no control left underneath keeps it.
            btnReturn.Focus();//隐藏原焦点
            FormBorderStyle = FormBorderStyle.None;
        }

        private void BorderFixedSingle()
        {            
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Checks the address and block count are integers, then that the password is 8 characters
        /// and parses as hex. Each failure focuses the field and leaves the panel open. On success
        /// the edited values stay and the snapshot is not updated.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            try
            {

                if (string.IsNullOrEmpty(this.txtAddr.Text))
                {
                    MessageBox.Show(ui.AddrNotNull);
                    this.txtAddr.Focus();
                    return;
                }
                int.Parse(this.txtAddr.Text);
            }
            catch
            {
                MessageBox.Show(ui.AddrNum);
                this.txtAddr.Focus();
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(this.txtLength.Text))
                {
                    MessageBox.Show(ui.BlockNotNull);
                    this.txtLength.Focus();
                    return;
                }
                int.Parse(this.txtLength.Text);
            }
            catch
            {
                MessageBox.Show(ui.BlockNum);
                this.txtLength.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtpwd.Text))
            {
                MessageBox.Show(ui.PwdNotNull);
                this.txtpwd.Focus();
                return;
            }
            if (this.txtpwd.Text.Length != 8)
            {
                MessageBox.Show(ui.Pwd_len_8);
                this.txtpwd.Focus();
                return;
            }
            try
            {
                PDA_Common.DataConvert.HexStringToByteArray(this.txtpwd.Text);
            }
            catch
            {
                MessageBox.Show(ui.Pwd_Error);
                this.txtpwd.Focus();
                return;
            }

            BorderFixedSingle();
            plSetting.Visible = false;
        }

        /// <summary>
        /// KeyPreview lets the form see keys before its controls. Enter (13) or key value 238 reads
        /// an EPC when the panel is hidden, otherwise it hides the panel without the checks of
        /// btnHide_Click or the restore of btnReturn_Click. Escape closes the form or hides the
        /// panel the same way.
        /// </summary>
        private void fmRWData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 || e.KeyValue == 238)
            {
                if (!plSetting.Visible)
                    btnReadEpc_Click(null, null);
                else
                    plSetting.Visible = false;
            }
            if (Keys.Escape == e.KeyCode)
            {
                if (!plSetting.Visible)
                    this.Close();
                else
                    plSetting.Visible = false;
            }
            // Down arrow (0x28) copies the displayed EPC into the write box, which also runs its
            // length message.
            if (e.KeyValue == 0x28)
            {
                this.txtWriteData.Text = this.txtReadData.Text;
            }
        }

        /// <summary>
        /// Cancels panel edits by restoring the snapshot taken when the panel opened, and brings
        /// back the border.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            BorderFixedSingle();
            cbBankMemory.SelectedIndex = _bankMemory;
            txtLength.Text = _length;
            txtAddr.Text = _addr;
            txtpwd.Text = _pwd;
            plSetting.Visible = false;
        }

    }
}
