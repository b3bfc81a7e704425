/*
 * Drives an infrared port test through native DeviceAPI calls: the port is opened on Load and
 * released on Closing, after any receive thread has been stopped. Three modes share the port: a
 * one-shot loopback that sends and then waits for a reply on the UI thread, a send-only mode
 * repeated by the timer, and a receive-only mode whose background thread posts each read to the
 * receive box. Each mode disables the other mode buttons while it runs, and the two toggles use
 * their own button text as their on/off state. Outgoing text is the user's text or a random
 * number, encoded as ASCII.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using ModelForUI.Infrared;
using Repository;
using System.Text;
using PDA_Common;

namespace WincePda.Chinese.InfraredForm
{
    public partial class InfraredForm : System.Windows.Forms.Form
    {
        [DllImport("DeviceAPI.DLL", SetLastError = true)]
        static extern bool Infrared_init();

        [DllImport("DeviceAPI.DLL", SetLastError = true)]
        static extern bool Infrared_free();

        [DllImport("DeviceAPI.DLL", SetLastError = true)]
        static extern int Infrared_send(byte[] send, int leng);

        [DllImport("DeviceAPI.DLL", SetLastError = true)]
        static extern int Infrared_receive(byte[] receive);

        /// <summary>
        /// One 2048-byte buffer is shared by the loopback click and the receive thread, and
        /// ReceiveLeng tells how many of its bytes the last read filled.
        /// </summary>
        static byte[] receive = new byte[2048];
        ModelForUI.Infrared.m_fmInfraredForm ui = null;
        int ReceiveLeng = 0;
        System.Random rd = new System.Random(); //生成随机数

        Thread ReceiveTh = null;
        #region Init
        public InfraredForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the designer texts with the strings from the model, including the form
            // title.
            ui = ModelAdapter.ToModel<ModelForUI.Infrared.m_fmInfraredForm>();
            lblSend.Text = ui.lblSend;
            lblRecive.Text = ui.lblRecive;
            btn_ReadOnly_Send.Text = ui.btn_ReadOnly_Send;
            btn_ReadOnly_Receive.Text = ui.btn_ReadOnly_Receive;
            btn_sendReceive.Text = ui.btn_sendReceive;
            chbAuto.Text = ui.chbAuto;
            this.Text = ui.FormText;
        }

        #endregion
        #region Function
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The receive thread is aborted before the port is freed, so no read is running on a
            // released port.
            StopReceive();
            Infrared_free();
        }

        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // A failed init only shows a message; the form stays open and the buttons stay usable.
            if (!Infrared_init())
            {
                MessageBox.Show(ui.msg_powerFailed);
            }
        }

        private void btn_send_Click(object sender, System.EventArgs e)
        {
            // rd.Next(1000000) yields 0 to 999999, so at most six ASCII digits are sent and the
            // text box is overwritten with them.
            if (chbAuto.Checked)
            {
                //获取随机数
                this.txtSend.Text = rd.Next(1000000).ToString();
            }
            else
            {
                // With random numbers off, blank or whitespace-only text is refused, and the
                // warning appears in label3 instead of anything being sent.
                if (this.txtSend.Text.Trim() == "")
                {
                    this.label3.Text = ui.lblSendDataNotNull;
                    return;
                }
                else
                {
                    this.label3.Text = "";
                }
            }

            //使接收和发送按钮不可用
            btn_ReadOnly_Receive.Enabled = false;
            btn_ReadOnly_Send.Enabled = false;
            btn_sendReceive.Enabled = false;
            // Characters outside ASCII are encoded as '?', so what comes back can differ from what
            // was typed.
            byte[] data = Encoding.ASCII.GetBytes(this.txtSend.Text);
            Infrared_send(data,data.Length);
            // Runs on the UI thread, so the form waits here until the native receive returns.
            ReceiveLeng = Infrared_receive(receive);
            this.txtReceive.Text = Encoding.ASCII.GetString(receive, 0, ReceiveLeng);
            btn_ReadOnly_Receive.Enabled = true;
            btn_ReadOnly_Send.Enabled = true;
            btn_sendReceive.Enabled = true;
        }
        private void brn_ReadOnly_Receive_Click(object sender, EventArgs e)
        {
            // The button's own text is the toggle state: showing the stop text means the receive
            // thread is running.
            if(btn_ReadOnly_Receive.Text ==ui.btn_Stop)
            {
                btn_ReadOnly_Receive.Text = ui.btn_ReadOnly_Receive ;
                btn_ReadOnly_Send.Enabled = true;
                btn_sendReceive.Enabled = true;
                StopReceive();
            }
            else
            {
                btn_ReadOnly_Receive.Text = ui.btn_Stop;
                // The other two modes are disabled while receiving, so only the background thread
                // uses the port.
                btn_ReadOnly_Send.Enabled = false;
                btn_sendReceive.Enabled = false;
                StartReceive();
            }
        }

        private void btn_ReadOnly_Send_Click(object sender, EventArgs e)
        {
            if (btn_ReadOnly_Send.Text == ui.btn_Stop)
            {
                this.label3.Text = "";
                btn_ReadOnly_Send.Text =ui.btn_ReadOnly_Send ;
                btn_sendReceive.Enabled = true;
                btn_ReadOnly_Receive.Enabled = true;
                // Stopping only disables the timer; anything already sent is not undone.
                timerSend.Enabled = false;
            }
            else
            {
                btn_ReadOnly_Send.Text = ui.btn_Stop;
                btn_sendReceive.Enabled = false;
                btn_ReadOnly_Receive.Enabled = false;
                timerSend.Enabled = true;
            }
        }
        private void timerSend_Tick(object sender, EventArgs e)
        {
            if (chbAuto.Checked)
            {
                //获取随机数
                this.txtSend.Text = rd.Next(1000000).ToString();
            }
            else
            {
                // The same input rule as the loopback button is applied on every tick, so clearing
                // the text mid-run shows the warning and skips that tick.
                if (this.txtSend.Text.Trim() == "")
                {
                    this.label3.Text = ui.lblSendDataNotNull;
                    return;
                }
                else
                {
                    this.label3.Text = "";
                }
            }

            byte[] data = Encoding.ASCII.GetBytes(this.txtSend.Text);
            Infrared_send(data, data.Length);
        }
        /// <summary>
        /// 开启红外接收线程
        /// </summary>
        private void StartReceive()
        {
            // Only one receive thread can exist; a second start while one runs does nothing.
            if (this.ReceiveTh == null)
            {
                this.ReceiveTh = new Thread(new ThreadStart(ReceiveData));
                // As a background thread it does not keep the process alive after the form closes.
                this.ReceiveTh.IsBackground = true;
                this.ReceiveTh.Start();
            }
        }

        /// <summary>
        /// 停止红外接收线程
        /// </summary>
        private void StopReceive()
        {
            if (this.ReceiveTh != null)
            {
                this.ReceiveTh.Abort();
                // Clearing the reference lets the next StartReceive create a fresh thread.
                this.ReceiveTh = null;
            }
        }
        private void ReceiveData()
        {
            while (true)
            {
                ReceiveLeng = Infrared_receive(receive);

                // Invoke runs the update on the UI thread and blocks until it finishes, so the
                // buffer is read before the next receive can overwrite it.
                this.txtReceive.Invoke(new EventHandler(delegate
                {
                    this.txtReceive.Text = Encoding.ASCII.GetString(receive, 0, ReceiveLeng);
                }));
                // Waits 100 ms between reads.
                System.Threading.Thread.Sleep(100);
            }
        }
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Random text is never empty, so a stale empty-text warning is cleared when the box is
            // checked.
            if (chbAuto.Checked) this.label3.Text = "";
        }

        #endregion
    }
}
