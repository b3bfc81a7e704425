/*
 * Drives a test form for ISO 14443A CPU cards through the RFID_14443A reader API. The constructor
 * loads the localized texts into ui and reads the reader's hardware version to set isOld, which
 * picks the command function and response layout that ReadCPU_A uses. The wake button runs
 * InitCPU_A, which requests a card and then RATS, and shows the UID and the answer in txtMsg.
 * Sends go through Send, which validates the hex text before calling ReadCPU_A. With the
 * continuous box checked, timer1 repeats Send and the send button turns into a stop button, and
 * every outcome plays a success or fail sound.
 */
using System;
using System.Windows.Forms;
using CeReader;
using PDA_Common;
using ModelForUI;
using ModelForUI.RFID_14443A;
using Repository;
using PDA_Controls;

namespace ISO14443A
{
    public partial class CPU_A : Form
    {
        public CPU_A()
        {
            InitializeComponent();
            ChangeControls_Size.SetControl_Point_Size(this);

            // ui must be loaded before SetControlsLanguage runs, because that method reads every
            // text from it.
            ui = ModelAdapter.ToModel<m_fmCPUTest>();

            //按语言修改界面
            SetControlsLanguage();
            try
            {
                // Takes the two characters just before the first '/' as a number. For a version
                // "AB16/C" the '/' is at 4, index is 2 and 16 >= 15, so the newer command is used.
                // With no '/', index is -3, Substring throws, the message box shows the error and
                // isOld stays true.
                string v = RFID_14443A.Hardware_version();
                int index = v.IndexOf('/') - 2;
                if (int.Parse(v.Substring(index, 2)) >= 15)
                {
                    isOld = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            chbC.Text = ui.chbC;
            lblInterval.Text = ui.lblInterval;
            lblMs.Text = ui.lblMs;
            lblSend.Text = ui.lblSend;
            lbllReceive.Text = ui.lbllReceive;
            btn_Send.Text = ui.btn_Send;
            btnCardWake.Text = ui.btnCardWake;
        }
        /// <summary>
        /// Defaults to true and only the constructor clears it. True selects
        /// RF_ISO14443A_cpu_command with a one-byte length prefix; false selects the _EX variant
        /// with a two-byte length prefix.
        /// </summary>
        private bool isOld = true;
        /// <summary>
        /// 唤醒天线区域存在的标签，并显示标签的UID
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        private bool InitCPU_A()
        {
            int ret;
            byte[] cardid = new byte[500];
            string strID = "";
            string strLine = "";

            txtMsg.Text = "";

            // The code reads the UID length from cardid[3] and the UID bytes from cardid[4]
            // onward; for example, cardid[3] = 4 gives an 8-character hex ID.
            ret = RFID_14443A.RF_ISO14443A_request_Ex(1, cardid);
            if (ret != 0)
            {
                txtMsg.Text = ui.txtMsg_GetCPUAFailed;
                return false;
            }
            byte[] a = new byte[cardid[3]];
            for (int i = 0; i < a.Length; i++)
                a[i] = cardid[4 + i];
            strID = BitConverter.ToString(a, 0, a.Length).Replace("-", "");
            if (strID == "")
            {
                txtMsg.Text += "\r\n" + ui.txtMsg_GetCPUAFailed;
                return false;
            }
            txtMsg.Text = ui.CPU_CardID + strID;
            // RATS reuses the same buffer, now with the length in cardid[0] and the answer bytes
            // after it; a zero length gives an empty string and counts as failure.
            ret = RFID_14443A.RF_ISO14443A_cpu_rats(cardid);
            if (ret != 0)
            {
                txtMsg.Text += "\r\n" + ui.txtMsg_RATSError;
                return false;
            }
            a = new byte[cardid[0]];
            for (int i = 0; i < a.Length; i++)
                a[i] = cardid[1 + i];
            strLine = BitConverter.ToString(a, 0, cardid[0]).Replace("-", "");
            if (strLine == "")
            {
                txtMsg.Text += "\r\n" + ui.txtMsg_RATSError;
                return false;
            }
            else
            {
                txtMsg.Text += "\r\nRATS:" + strLine;
                return true;
            }
        }

        //读取CPU 14443A 标签,返回true表示成功。
        public bool ReadCPU_A(string data)
        {
            try
            {
                //"0084000004"
                byte[] tosend = new byte[1024];
                int tosendlen = 0;
                byte[] rvdata = new byte[1024];
                int ret = 0;
                //将数据存在字节数组中
                for (int i = 0; i < data.Length / 2; i++)
                {
                    tosend[i] = Convert.ToByte(data.Substring(2 * i, 2), 16);
                    tosendlen++;
                }
                if (isOld == true)
                {
                    ret = RFID_14443A.RF_ISO14443A_cpu_command(tosend, tosendlen, rvdata);
                    if (ret != 0)
                    {
                        txtMsg.Text = ui.txtMsg_Cammand_Error;
                        return false;
                    }

                    //将返回值存入byte[]
                    byte[] ls = new byte[rvdata[0]];
                    for (int i = 0; i < ls.Length; i++)
                        ls[i] = rvdata[1 + i];

                    //将byte 数组转换为16进制string ;(int)data[0] 是返回数据的长度
                    string strResult = BitConverter.ToString(ls, 0, rvdata[0]).Replace("-", "");
                    txtMsg.Text = strResult;
                    if (txtMsg.Text == "")
                    {
                        return false;
                    }
                }
                else
                {
                    ret = RFID_14443A.RF_ISO14443A_cpu_command_EX(tosend, tosendlen, rvdata);
                    if (ret != 0)
                    {
                        txtMsg.Text = ui.txtMsg_Cammand_Error;
                        return false;
                    }

                    // Big-endian two-byte length: rvdata[0] = 0x01 and rvdata[1] = 0x02 give 258.
                    // A length above 1022 reads past rvdata and ends in the catch, returning
                    // false.
                    int data_len = rvdata[1] + rvdata[0] * 256;
                    byte[] ls = new byte[data_len];
                    for (int i = 0; i < ls.Length; i++)
                        ls[i] = rvdata[2 + i];

                    //将byte 数组转换为16进制string ;前两个字节是返回数据的长度
                    string strResult = BitConverter.ToString(ls, 0, ls.Length).Replace("-", "");
                    txtMsg.Text = strResult;
                    if (txtMsg.Text == "")
                    {
                        return false;
                    }
                    
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //卡片唤醒
        private void btnCardWake_Click(object sender, EventArgs e)
        {
            if(InitCPU_A())
            {
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }
        /// <summary>
        /// The button text doubles as the continuous-mode state. While the timer runs it shows the
        /// stop text, so a click unchecks the box and reuses checkBox1_Click to stop the timer and
        /// restore the label.
        /// </summary>
        private void btn_Test_Click(object sender, EventArgs e)
        {                
            //按钮发送是停止发送
            if(btn_Send.Text == ui.btn_Send_Stop)
            {
                chbC.Checked = false;
                checkBox1_Click(null, null);
            }
            else
                Send();
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (chbC.Checked)
            {
                // The interval comes from numericUpDown1, which the designer bounds to 100–5000
                // ms. The control is locked so the interval can't change while the timer runs.
                timer1.Interval = (int)numericUpDown1.Value;
                numericUpDown1.Enabled = false;
                timer1.Enabled = true;
                btn_Send.Text = ui.btn_Send_Stop;
            }
            else
            {
                numericUpDown1.Enabled = true;
                timer1.Enabled = false;
                btn_Send.Text = ui.btn_Send;
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during Send so ticks can't queue up behind a slow reader call.
            // It restarts only if the box is still checked, so a stop issued during Send ends the
            // loop.
            timer1.Enabled = false;
            Send();
            timer1.Enabled = chbC.Checked;
        }
        private void Send()
        {
            string strData = txtSend.Text.Trim();
            if (strData == "")
            {
                txtMsg.Text = ui.Msg_SendNotNull;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
                return;
            }
            if (!CheckData.isHex(strData))
            {
                txtMsg.Text = ui.Msg_Hex;
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
                return;
            }
            if (ReadCPU_A(strData))
            {
               SoundFile.PlaySound(SoundFile.SoundType.Success);
            }
            else
            {
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see these keys first. Each trigger goes through btn_Test_Click,
        /// so a key press also stops continuous mode when it is running.
        /// </summary>
        private void CPUTest_KeyDown(object sender, KeyEventArgs e)
        {
            //39键或手柄中键
            if (e.KeyValue == 238)
            {
                btn_Test_Click(null, null);
            }
            //enter键
            else if (e.KeyValue == (int)Keys.Enter && DeviceInfo.DeviceType.DA280 == DeviceInfo.CurrentDeviceType)
            {
                btn_Test_Click(null, null);
            }
            else if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.AI610 && e.KeyValue == (int)Keys.Enter)
            {
                btn_Test_Click(null, null);
            }
        }

        private void CPUTest_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops continuous reading so that no tick calls the reader while the form closes.
            chbC.Checked = false;
            timer1.Enabled = false;
        }

        /// <summary>
        /// This initializer runs before the constructor body, which replaces the object with the
        /// one from ModelAdapter.ToModel.
        /// </summary>
        private m_fmCPUTest ui = new m_fmCPUTest();
    }
}
