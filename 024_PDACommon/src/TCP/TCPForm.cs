/*
 * Runs a repeated TCP echo test from a form. Start reads the count, interval and timeout fields,
 * connects a socket and starts sendData on a background thread. In each round sendData sends the
 * selected '|'-framed packet, then GetReceive polls until the same packet comes back, the timeout
 * passes or Stop signals waitEvent. On socket failures connction closes and reopens the socket,
 * and UpdataUI counts each result and adds it as a coloured list row. The worker reaches controls
 * through Invoke, so the UI thread must keep pumping messages while the worker runs; that is why
 * closing the form waits with DoEvents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Text;

namespace TCP
{
    public class TCPForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;        
        private System.Windows.Forms.TextBox txtErrorData;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;

        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;


        /// <summary>
        /// Localised captions chosen in the constructor. Index 5 to 8 label the four counters, 9
        /// heads the final summary and 10 is the time suffix used by UpdataUI.
        /// </summary>
        private string[] UIdata = new string[11];
        /// <summary>
        /// socket连接
        /// </summary>
        private Socket socket = null;
        /// <summary>
        /// Kept after Start so that connction can reconnect to the same server without reading the
        /// controls again.
        /// </summary>
        private IPEndPoint ipEndPoint = null;
        /// <summary>
        /// A non-null value means a run is in progress, and Start refuses to begin another.
        /// sendData clears it when it finishes.
        /// </summary>
        private System.Threading.Thread sendThread = null;
        /// <summary>
        /// Index into message, set from comboBox1 and read by both the send and the receive code.
        /// </summary>
        private int DataType = 0;//发送数据类型

        //发送次数
        private int count = 0;
        //成功接收数
        private int SuccessReceive = 0;
        //失败接收数
        private int FailureReceiv = 0;
        //成功发送数
        private int SuccessSend = 0;
        //失败发送数
        private int FailureSend = 0;

        /// <summary>
        /// Pause between rounds in milliseconds, passed to waitEvent.WaitOne so that Stop can cut
        /// it short.
        /// </summary>
        private int Interval = 0;
        /// <summary>
        /// The current round, counted from 1. UpdataUI shows it on send rows, while receive rows
        /// show their own running counters.
        /// </summary>
        private int Execution = 0;
        /// <summary>
        /// Set by Stop and checked by sendData after each receive. It is needed because GetReceive
        /// may already have consumed the auto-reset signal.
        /// </summary>
        private bool stop = false;
        /// <summary>
        /// Lock taken around each send and receive round. sendData is the only code that takes it.
        /// </summary>
        private object object1 = null;

        /// <summary>
        /// Receive timeout in seconds, overwritten from textBox2 by Start.
        /// </summary>
        private int timeout = 20;
        /// <summary>
        /// Auto-reset, so each Set wakes a single WaitOne. Stop sets it, and connction sets it
        /// again after consuming it so that the next wait still sees the stop.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        //数据包
        string[] message = new string[]{"|qwertyui|","|*he Feast of Christmas It is not easy to pin-point the origins of the Christmas feastaaaaaaaaaaaa^|",
                                       "|*After the rain,a difficult spider to the wall has been fragmented network,due to damp walls,it must climb the height,it will fall, which one to climb, repeatedly falling and... No. a person to see,and he sighed to himself:my life as this spider is not it? busy and no income. Thus, he increasingly depressed.See the second person,he said: this spider really stupid,why do not dry place from the next to climb up to look around? I'll be as stupid as it can not. Thus,he becomes wise up.See the third person, he immediately spiders keep the spirit of war touched.So he has become strong.he Feast of Christmas It is not easy to pin-point the origins of the Christmas feast, today the more important feastof the Christmas season in most western Christian churches. One can only say for certain that the birth of JesusChristaaa^|"};
        /// <summary>
        /// Receive buffer. A single Receive call fills at most 1024 bytes, so a longer packet
        /// arrives over several reads that GetReceive joins together.
        /// </summary>
        byte[] buff = new byte[1024];
        /// <summary>
        /// Progress through the hidden key sequence in MainForm_KeyDown. 0 means no progress, and
        /// 10, 7 and 8 mark the steps reached.
        /// </summary>
        private int c = 0;
        /// <summary>
        /// Error.txt in the executable's folder, written by the export button.
        /// </summary>
        string path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Error.txt";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls, picks captions by language and selects the defaults. Setting
		/// comboBox1 to index 1 raises SelectedIndexChanged, so DataType starts at 1.
		/// </summary>
		public TCPForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.comboBox2.SelectedIndex = 0;

            if (WincePda.UIInfo.languaeType == WincePda.UIInfo.LanguageType.CN)
            {
                UIdata[0] = "测试数据"; 
                UIdata[1] = "测试数据2 (1000字节)";
                UIdata[2] = "测试次数:"; 
                UIdata[3] = "开始";
                UIdata[4] = "停止";
                UIdata[5] = "接收成功:"; 
                UIdata[6] = "接收失败:"; 
                UIdata[7] = "发送成功:"; 
                UIdata[8] = "发送失败:";
                UIdata[9] = "执行结果:";
                UIdata[10] = " 时间:";
            }
            else
            {
                UIdata[0] = "Test data";
                UIdata[1] = "Test data 2(1000 byte)";
                UIdata[2] = "Frequency:";
                UIdata[3] = "Start";
                UIdata[4] = "Stop";
                UIdata[5] = "Success Receive:";
                UIdata[6] = "Failed Receive:";
                UIdata[7] = "Send:";
                UIdata[8] = "Failed Send:";
                UIdata[9] = "Record:";
                UIdata[10] = " time:";
            }
            this.label2.Text = UIdata[0]; this.lblFrequency.Text = UIdata[2];
            this.btnStart.Text = UIdata[3]; this.btnStop.Text = UIdata[4];
            object1 = new object();
            this.comboBox1.SelectedIndex = 1;
            this.txtCount.Focus();


                        // Runs last, so that it resizes the controls after their captions are set.
                        PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
		}

       
		private void btnStart_Click(object sender, System.EventArgs e)
		{
            Start();
		}

        /// <summary>
        /// Waits for the echo of message[DataType] on the current socket. It returns true and
        /// counts a success (type 4) on a match. It returns false and counts a failed receive (type
        /// 1) on timeout or when Stop signals waitEvent.
        /// </summary>
        private bool GetReceive()
        {
            bool returnValue = true;
            bool received = false;
            // Clears bytes left over from the previous round's data.
            Array.Clear(buff, 0, buff.Length);
            string data;
            int len;
            DateTime startTime = DateTime.Now;
            TimeSpan ts = startTime - startTime;
            // Holds fragments split across reads within this call. For example, with "|qwertyui|",
            // a first read of "|qwer" leaves "qwer", and a later read of "tyui|" extends it to
            // "qwertyui", which then matches.
            string strc = "";
            while (true)
            {
                try
                {
                    ts = DateTime.Now - startTime;
                    if (ts.Seconds > timeout)
                    {
                        // Reconnects first so that the next round starts on a fresh socket. Then
                        // the round is counted as a failed receive.
                        this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "  ts.Seconds > 20\r\n");
                        connction();
                        this.UpdataUI(1);
                        returnValue = false;
                        break;
                    }

                    // A socket in the error state is reopened before reading. The loop then polls
                    // the new socket.
                    if (socket.Poll(100, SelectMode.SelectError))
                    {
                        connction();
                        this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：ServerResponse() Repair socket!\r\n");
                    }

                    if (socket.Poll(100, SelectMode.SelectRead))
                    {
                        len = socket.Receive(buff);
                        if (len == 0)
                        {
                            // A zero-length read loops straight back and skips the 50 ms stop
                            // check below. Only the timeout ends this path.
                            continue;
                        }

                        data = System.Text.Encoding.Default.GetString(buff, 0, len);
                        // Packets are framed by '|', so splitting gives empty strings at the frame
                        // edges. Those are skipped, and each non-empty piece is re-framed before
                        // it is compared.
                        string[] arr = data.Split('|');
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i].Length > 0)
                            {
                                if (("|" + arr[i] + "|") == message[DataType])
                                {
                                    this.UpdataUI(4);
                                    strc = "";
                                    returnValue = true;
                                    received = true;
                                    break;
                                    
                                }
                                else 
                                {
                                    // A non-matching piece starts the fragment buffer when the
                                    // buffer is empty. Otherwise the piece is appended and the
                                    // whole buffer is tested again.
                                    if (strc != "")
                                    {
                                        strc += arr[i];
                                        if (("|" + strc + "|") == message[DataType])
                                        {
                                            this.UpdataUI(4);
                                            strc = "";
                                            returnValue = true;
                                            received = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        strc = arr[i];
                                    }
                                    
                                }
                            }
                            
                        }
                    }
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    connction();
                    this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：ServerResponse() SocketException Repair socket!\r\n");
                }
                catch (System.Exception ex)
                {
                    
                    this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "\r\nReceive Exception!" + ex.Message + "\r\n");
                }
                if (received)
                {
                    break;
                }
                // Besides watching for Stop, this 50 ms wait paces the polling loop. A signal here
                // counts as a failed receive.
                if (waitEvent.WaitOne(50, false))
                {
                    this.UpdataUI(1);
                    returnValue = false;
                    break;
                }
            }
            return returnValue;
        }

        #region[发送]
        /// <summary>
        /// Worker-thread body of a run: count rounds of send then receive, each followed by the
        /// Interval pause. It ends by re-enabling the controls, closing the socket, clearing
        /// sendThread and adding a summary of the four counters to the list.
        /// </summary>
        private void sendData()
        {
            int len = 0;
            bool boolReceive = false;
            // Drops any signal left from an earlier Stop so the new run is not cancelled at once.
            waitEvent.Reset();
            stop = false;

            // Execution is a field, so UpdataUI can label each row with the round number. A count
            // of 0 or less runs no round and goes straight to the summary.
            for (Execution = 1; Execution <= count; Execution++)
            {
                //二进制编码
                byte[] buff;

                lock (object1)
                {
                    try
                    {
                        boolReceive = false;
                        if (socket.Poll(100, SelectMode.SelectError))
                        {
                            connction();
                            this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：sendData() Repair socket!\r\n");
                        }

                        if (socket.Poll(100, SelectMode.SelectWrite))
                        {
                            // Each send counts as type 3 before Send is called. A short send or an
                            // exception then adds a type 2 failure for the same round.
                            buff = System.Text.Encoding.Default.GetBytes(message[DataType].ToCharArray());
                            //发送接口
                            this.UpdataUI(3);
                            len = socket.Send(buff);
                            if (len == buff.Length)
                            {

                                // Once this is true, GetReceive has taken over receive accounting.
                                // The catch blocks below then do not add a second failed receive.
                                boolReceive = true;
                                GetReceive();
                                // The stop flag is needed here because GetReceive may already have
                                // consumed the Stop signal itself.
                                if (stop) { break; }
                            }
                            else
                            {
                                this.connction();
                                //发送失败
                                this.UpdataUI(2);
                                // boolReceive is always false at this point, so a short send also
                                // counts as a failed receive.
                                if (!boolReceive) { this.UpdataUI(1); }
                                this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "\r\nsend data fail!data size:" + len.ToString()+ "\r\n");
                            }

                        }
                        else
                        {
                            connction();
                            this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "\r\nsend data fail!111111111111111111\r\n");
                            
                            this.UpdataUI(2);
                            this.UpdataUI(1);
                        }
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        this.UpdataUI(2);
                        if (!boolReceive) { this.UpdataUI(1); }
                        connction();
                        this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：sendData() SocketException  Repair socket!\r\n");
                    }
                    catch (System.Exception ex)
                    {
                        this.UpdataUI(2);
                        if (!boolReceive) { this.UpdataUI(1); }
                        this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "\r\nsend data Exception!" + ex.Message + "\r\n");
                    }
                }

                // This is the pause between rounds, and a Stop during it ends the loop early. With
                // the default 1000, each round is followed by up to one second of waiting.
                if (waitEvent.WaitOne(Interval, false))
                {
                    break;
                }
            }

            EnabledControls(true);

            //断开连接
            if (socket != null)
            {
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                }
                catch { }
                socket.Close();
            }
            if (sendThread != null)
            {
                // Clearing this lets Start begin a new run.
                sendThread = null;
            }
            // The counters are read on the worker thread while Invoke builds the rows. The blank
            // rows frame the summary.
            this.Invoke(new EventHandler(delegate
            {
                SetlistView("", System.Drawing.Color.White);
                SetlistView(UIdata[9], System.Drawing.Color.CornflowerBlue);
                //成功发送数
                SetlistView(UIdata[7] + SuccessSend.ToString(), System.Drawing.Color.White);
                //失败发送数
                SetlistView(UIdata[8] + FailureSend.ToString(), System.Drawing.Color.White);
                //成功接收数
                SetlistView(UIdata[5] + SuccessReceive.ToString(), System.Drawing.Color.White);
                //失败接收数
                SetlistView(UIdata[6] + FailureReceiv.ToString(), System.Drawing.Color.White);
                SetlistView("", System.Drawing.Color.White);
                SetlistView("", System.Drawing.Color.White);
            }));
        }

        #endregion

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			Stop();
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The thread is taken before Stop because sendData clears the field when it exits.
			System.Threading.Thread t = sendThread;
			Stop();
			// Join must not block the UI thread outright: the worker's Invoke calls need it to
			// process messages. DoEvents keeps them flowing until the thread ends.
			while (t != null && !t.Join(50))
			{
				Application.DoEvents();
			}
		}

        /// <summary>
        /// 开始
        /// </summary>
        private void Start()
        {
            try
            {
                // Does nothing while a run is active, so a second click cannot start a second
                // worker.
                if (sendThread == null)
                {
                    //清空数据
                    listView1.Items.Clear();

                    // The controls are disabled before parsing. On any parse or connect error, the
                    // catch calls Stop, which enables them again.
                    EnabledControls(false);

                    //获取发送次数
                    count = int.Parse(this.txtCount.Text);
                    //成功接收数
                    SuccessReceive = 0;
                    //失败接收数
                    FailureReceiv = 0;
                    //成功发送数
                    SuccessSend = 0;
                    //失败发送数
                    FailureSend = 0;

                    Interval = int.Parse(this.textBox1.Text);
                    // Interval is in milliseconds and the timeout is in seconds, both taken from
                    // the hidden fields.
                    timeout = int.Parse(this.textBox2.Text);
                    //连接服务器
                    ipEndPoint = new System.Net.IPEndPoint(IPAddress.Parse(comboBox2.Text), int.Parse(this.txtPort.Text)); //创建一个IPe
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // The connect blocks the UI thread until it succeeds or throws.
                    socket.Connect(ipEndPoint);

                    sendThread = new System.Threading.Thread(new System.Threading.ThreadStart(sendData));
                    sendThread.IsBackground = true;
                    sendThread.Start();
                }
            }
            catch (System.Exception ex)
            {
                // If the connect failed before the worker started, the socket is closed here,
                // because no sendData exists to close it.
                if (sendThread == null && socket != null) { socket.Close(); }
                MessageBox.Show(ex.Message);
                Stop();
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        private void Stop()
        {
            // Callable from the UI thread. The signal wakes whichever wait the worker is in: the
            // receive poll, the reconnect delay or the interval pause.
            EnabledControls(true);
            stop = true;
            waitEvent.Set();
        }

		/// <summary>
		/// Recognises F1 followed by key values 55, 56 and 57. Any other key resets the sequence.
		/// KeyPreview lets the form see these keys whatever control has focus.
		/// </summary>
		private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.F1) { c = 10; }
            else if (e.KeyValue == 55)
            {
                if (c == 10) { c = 7; }
                else c = 0;
            }
            else if (e.KeyValue == 56)
            {
                if (c == 7) c = 8;
                else c = 0;

            }
            else if (e.KeyValue == 57)
            {
                if (c == 8)
                {
                    // The hidden controls take listView1's old visibility before it is inverted,
                    // so the list and the interval, error log and export controls swap places.
                    // Because c stays 8, pressing 57 again swaps them back.
                    textBox1.Visible = listView1.Visible;
                    label1.Visible = listView1.Visible;
                    txtErrorData.Visible = listView1.Visible;
                    button1.Visible = listView1.Visible;
                    listView1.Visible = !listView1.Visible;
                }
                else c = 0;
            }
            else { c = 0; }

		}

        /// <summary>
        /// 导出错误信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                file(txtErrorData.Text);

                MessageBox.Show("Complete");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates the file if it does not exist and appends otherwise. The ASCII encoding turns
        /// any non-ASCII character, such as the full-width colon in the log lines, into '?'.
        /// </summary>
        private void file(string str)
        {
            FileStream fs = null;
            FileStream fs1 = null;
            StreamWriter sw = null;
            try
            {
                if (!File.Exists(path))
                {
                    fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(fs, Encoding.ASCII);
                    sw.WriteLine(str);
                    sw.Close();
                    fs.Close();
                }
                else
                {
                    fs1 = new FileStream(path, FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(fs1, Encoding.ASCII);
                    sw.WriteLine(str);
                    sw.Close();
                    fs1.Close();
                }
            }
            finally
            {
                // Repeats the closes so the streams are released when a write throws. Closing an
                // already closed stream does nothing.
                if (sw != null) { sw.Close(); }
                if (fs != null) { fs.Close(); }
                if (fs1 != null) { fs1.Close(); }
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="data"></param>
        private void RecordErrorData(string data)
        {
            // Invoke blocks the calling worker until the UI thread has appended the text. Once the
            // log reaches 20000 characters, new text is dropped, not rotated in.
            this.Invoke(new EventHandler(delegate
            {
              if (this.txtErrorData.Text.Length < 20000)
              {
                  this.txtErrorData.Text = this.txtErrorData.Text + data;
              }
            }));

        }


        /// <summary>
        /// The old item count is the index of the new item, which is then coloured and focused so
        /// the list follows the latest row.
        /// </summary>
        private void SetlistView(string data, System.Drawing.Color color)
        {
            this.Invoke(new EventHandler(delegate
            {

                //得到listViewItem的个数
                int count = listView1.Items.Count;

                //添加listViewItem
                listView1.Items.Add(new ListViewItem(data));

                //设置显示颜色
                listView1.Items[count].BackColor = color;
                //得到listViewItem的焦点
                listView1.Items[count].Focused = true;
                

            }));
        }

        /// <summary>
        /// 件启用
        /// </summary>
        /// <param name="enabled"></param>
        private void EnabledControls(bool enabled)
        {
            // Toggles the inputs and Start together. btnStop stays enabled so a run can always be
            // stopped.
            this.Invoke(new EventHandler(delegate
            {
                comboBox2.Enabled = enabled;
                txtPort.Enabled = enabled;
                txtCount.Enabled = enabled;
                comboBox1.Enabled = enabled;
                btnStart.Enabled = enabled;
            }));
        }

        #region[连接及重连]
        /// <summary>
        /// Closes the current socket, then waits 8 seconds before connecting again to ipEndPoint.
        /// If Stop signals during that wait, no new socket is made and the signal is raised again
        /// for the caller's next wait. Errors are logged and not rethrown, so callers carry on with
        /// whatever socket remains.
        /// </summary>
        private void connction()
        {
            try
            {

                //先关闭socket
                if (socket != null)
                {
                    try { socket.Shutdown(SocketShutdown.Both); }
                    catch { }
                    socket.Close();
                }
             if (!this.waitEvent.WaitOne(8000, false))
             {
                 this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：\r\nconnction() Exception  33333  \r\n");
                 socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                 socket.Connect(ipEndPoint);
             }
             else
             {
                 // WaitOne consumed the auto-reset signal. Setting it again lets GetReceive or
                 // sendData still see the stop.
                 this.waitEvent.Set();
             }
               
            }
            catch (System.Net.Sockets.SocketException ex)
            {
               
                this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：\r\nconnction() Exception：" + ex.NativeErrorCode + " " + ex.Message + "\r\n");
            }
            catch (System.Exception ex)
            {
                
                this.RecordErrorData("\r\n" + System.DateTime.Now.ToString("HH:mm:ss") + "：\r\nconnction() Exception：" + ex.Message + "\r\n");
            }
        }
        #endregion

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (no selection) leaves DataType unchanged.
            if (comboBox1.SelectedIndex == 0) DataType = 0;
            else if (comboBox1.SelectedIndex == 1) DataType = 1;
            else if (comboBox1.SelectedIndex == 2) DataType = 2;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The button's own caption records which of the two list layouts is showing.
            if (button2.Text == "放大显示框")
            {
                this.button2.Text = "还原显示框";
                this.listView1.Location = new Point(2, 0);
                this.listView1.Size = new Size(235, 245);
            }
            else
            {
                this.button2.Text = "放大显示框";
                this.listView1.Location = new Point(2, 159);
                this.listView1.Size = new Size(235,87);
            }
        }

        /// <summary>
        /// Maps a result code to a counter and a list row. 1 is a failed receive (red), 2 a failed
        /// send (red), 3 a send (white) and 4 a successful receive (yellow). Other codes do
        /// nothing.
        /// </summary>
        private void UpdataUI(int type)
        {
            if (type == 1)
            {
                //失败接收数
                this.FailureReceiv++;

                this.SetlistView(this.UIdata[6] + this.FailureReceiv + this.UIdata[10] + DateTime.Now.ToString("HH:mm:ss"), System.Drawing.Color.Red);
            }
            else if (type == 2)
            {
                //失败发送数
                this.FailureSend++;

                this.SetlistView(this.UIdata[8] + this.Execution.ToString() + this.UIdata[10] + DateTime.Now.ToString("HH:mm:ss"), System.Drawing.Color.Red);
            }
            else if (type == 3)
            {
                //发送数
                this.SuccessSend++;

                this.SetlistView(this.UIdata[7] + this.Execution.ToString() + this.UIdata[10] + DateTime.Now.ToString("HH:mm:ss"), System.Drawing.Color.White);
                
            }
            else if (type == 4)
            {
                //成功接收数
                this.SuccessReceive++;

   
                this.SetlistView(this.UIdata[5] + SuccessReceive.ToString() + this.UIdata[10] + DateTime.Now.ToString("HH:mm:ss"), System.Drawing.Color.Yellow);
           
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The IP box is disabled here and enabled by EnabledControls(true). The
        /// interval and timeout boxes and the export button start hidden, and KeyPreview is set so
        /// the form gets the key sequence.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtErrorData = new System.Windows.Forms.TextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(6, 4);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(100, 20);
            this.lblIP.Text = "IP:";
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(6, 30);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(45, 20);
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(81, 27);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(50, 23);
            this.txtPort.TabIndex = 3;
            this.txtPort.Text = "0834";
            // 
            // txtErrorData
            // 
            this.txtErrorData.Location = new System.Drawing.Point(6, 175);
            this.txtErrorData.Multiline = true;
            this.txtErrorData.Name = "txtErrorData";
            this.txtErrorData.ReadOnly = true;
            this.txtErrorData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtErrorData.Size = new System.Drawing.Size(232, 65);
            this.txtErrorData.TabIndex = 4;
            // 
            // lblFrequency
            // 
            this.lblFrequency.Location = new System.Drawing.Point(6, 77);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(88, 20);
            this.lblFrequency.Text = "测试次数：";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(81, 75);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(142, 23);
            this.txtCount.TabIndex = 8;
            this.txtCount.Text = "200";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(2, 127);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 30);
            this.btnStop.TabIndex = 9;
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(187, 127);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(50, 30);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "开始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.Location = new System.Drawing.Point(3, 159);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(235, 87);
            this.listView1.TabIndex = 12;
            this.listView1.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ColumnHeader";
            this.columnHeader1.Width = 60;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(110, 127);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 30);
            this.button1.TabIndex = 13;
            this.button1.Text = "导出";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "间隔时间:";
            this.label1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(81, 100);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(39, 23);
            this.textBox1.TabIndex = 15;
            this.textBox1.Tag = "Number";
            this.textBox1.Text = "1000";
            this.textBox1.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("10 byte");
            this.comboBox1.Items.Add("100 byte");
            this.comboBox1.Items.Add("1000 byte");
            this.comboBox1.Location = new System.Drawing.Point(81, 51);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(142, 23);
            this.comboBox1.TabIndex = 18;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "测试数据：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(150, 246);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(87, 20);
            this.button2.TabIndex = 37;
            this.button2.Text = "放大显示框";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.Enabled = false;
            this.comboBox2.Items.Add(ServerAddress.Get("203.0.113.10"));
            this.comboBox2.Location = new System.Drawing.Point(81, 1);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(142, 23);
            this.comboBox2.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(137, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 20);
            this.label3.Text = "超时：";
            this.label3.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(176, 99);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(37, 23);
            this.textBox2.TabIndex = 50;
            this.textBox2.Text = "20";
            this.textBox2.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(216, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 20);
            this.label4.Text = "s";
            this.label4.Visible = false;
            // 
            // TCPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(241, 269);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.txtErrorData);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TCPForm";
            this.Text = "TCP";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
