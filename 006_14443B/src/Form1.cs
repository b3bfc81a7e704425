/*
 * A test form for ISO 14443B CPU cards: it wakes a card in the field and sends it hex commands,
 * one at a time or repeatedly at a set interval. The RF module is opened in Load and freed in
 * Closing. Both the send button and the scan key go through btn_Send_Click, which sends once or
 * stops continuous sending, depending on the button label. Every result is shown in txtMsg and
 * signalled with a success or failure sound.
 */
using System;
using System.Windows.Forms;
using PDA_Common;
using Repository;
using ModelForUI.RFID_14443B;
using WincePda.ISO14443B;

namespace _14443B
{
    /// <summary>
    /// 14443B CPU卡测试: 唤醒卡片, 发送指令 (单次或按间隔连续发送); 与 ISO14443A.CPU_A 同样的界面
    /// </summary>
    public partial class Form1 : Form
    {
        private m_fmRFID_14443B ui = new m_fmRFID_14443B();

        public Form1()
        {
            InitializeComponent();
            ChangeControls_Size.SetControl_Point_Size(this);

            // Loads the localized texts that SetControlsLanguage and all messages read from.
            ui = ModelAdapter.ToModel<m_fmRFID_14443B>();
            //按语言修改界面
            SetControlsLanguage();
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

        private void Form1_Load(object sender, EventArgs e)
        {
            //打开射频模块, 切换到14443B模式
            RFID14443B_API.RF_ISO14443B_init();
            RFID14443B_API.RF_ModeSwitch(1);
        }

        /// <summary>
        /// 唤醒天线区域的14443B卡片, 并显示卡片的应答
        /// </summary>
        private bool WakeCard()
        {
            byte[] readData = new byte[100];
            txtMsg.Text = "";
            // A nonzero return code or a zero length byte both count as no card found.
            int ret = RFID14443B_API.RF_ISO14443B_cpu_reset(readData);
            // 返回数据: 第0字节是长度, 其后是卡片的应答
            if (ret != 0 || readData[0] == 0)
            {
                txtMsg.Text = ui.txtData_WakeFailed;
                return false;
            }
            // The reply bytes are shown as hex without dashes, e.g. a length of 2 followed by 0x50
            // 0x12 gives "5012".
            txtMsg.Text = ui.txtData_WakeSuccess + "\r\n" + BitConverter.ToString(readData, 1, readData[0]).Replace("-", "");
            return true;
        }

        //发送指令, 返回true表示成功
        private bool SendCommand(string data)
        {
            try
            {
                // Two hex digits make one byte: the default "0084000004" becomes 00 84 00 00 04,
                // five bytes.
                byte[] tosend = new byte[data.Length / 2];
                byte[] rvdata = new byte[1024];
                for (int i = 0; i < tosend.Length; i++)
                    tosend[i] = Convert.ToByte(data.Substring(2 * i, 2), 16);

                int ret = RFID14443B_API.RF_ISO14443B_cpu_command(tosend, tosend.Length, rvdata);
                if (ret != 0)
                {
                    txtMsg.Text = ui.txtMsg_Cammand_Error;
                    return false;
                }
                //rvdata[0] 是返回数据的长度
                txtMsg.Text = BitConverter.ToString(rvdata, 1, rvdata[0]).Replace("-", "");
                // An empty reply, with length byte 0, counts as a failure.
                return txtMsg.Text != "";
            }
            catch (Exception)
            {
                // Send has already checked that the text is hex; any other conversion or call
                // error counts as a failure.
                return false;
            }
        }

        //卡片唤醒
        private void btnCardWake_Click(object sender, EventArgs e)
        {
            if (WakeCard())
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            else
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            //按钮显示"停止"时, 停止连续发送
            if (btn_Send.Text == ui.btn_Send_Stop)
            {
                chbC.Checked = false;
                // Runs the same handler with the box cleared, which turns off the timer, unlocks
                // the interval and brings back the send label.
                chbC_Click(null, null);
            }
            else
                Send();
        }

        private void chbC_Click(object sender, EventArgs e)
        {
            if (chbC.Checked)
            {
                // The interval, from 100 to 5000 ms, is read once; the spinner is locked so it
                // cannot change while sending runs.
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
            // The timer is off while Send runs, so a slow card reply cannot stack up ticks; it is
            // turned back on only if continuous mode is still checked.
            timer1.Enabled = false;
            Send();
            timer1.Enabled = chbC.Checked;
        }

        private void Send()
        {
            string strData = txtSend.Text.Trim();
            // Empty or non-hex input is rejected before any card call, with a message and the
            // failure sound.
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
            if (SendCommand(strData))
                SoundFile.PlaySound(SoundFile.SoundType.Success);
            else
                SoundFile.PlaySound(SoundFile.SoundType.Fail);
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            //扫描键
            if (e.KeyValue == 238)
            {
                btn_Send_Click(null, null);
            }
        }

        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Continuous sending stops before the RF module is freed, so no tick can send to a
            // released module.
            chbC.Checked = false;
            timer1.Enabled = false;
            RFID14443B_API.RF_ISO14443B_free();
        }
    }
}
