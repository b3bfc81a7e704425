/*
 * Drives a GPS receiver screen: the constructors power the receiver, and Get opens its serial port
 * and starts a timer whose ticks read raw text, parse it into gpsData through CLR_AGPS and show
 * date, UTC time, position, satellite counts and signal lines. The first tick with a nonzero
 * latitude and longitude records the fix time and the seconds since Get. Checking the A-GPS option
 * first starts reading, then runs Tcp on a background thread. Tcp queries the modem, dials a data
 * link, fetches assistance bytes over TCP, writes them to the GPS port, restores the link state
 * and re-enables the buttons through Invoke.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using WincePda.Chinese.AGPS_3G;
using AGPS_GPRS;
using System.Threading;

namespace WincePda.Chinese.GPS
{
    public partial class GpsDemo_3G_AGPS : Form
    {
        /// <summary>
        /// Both constructors replace this instance with the model from Repository.ModelAdapter,
        /// which supplies every caption and message string the form shows.
        /// </summary>
        private ModelForUI.AGPS.m_fmGpsDemo_3G_AGPS ui = new ModelForUI.AGPS.m_fmGpsDemo_3G_AGPS();

        //程序开始运行的时间
        private Double beginTime = 0.0;
        //程序运行结束的时间
        private Double endTime = 0.0;

        /// <summary>
        /// Owns the GPS serial port and power, and exposes the parsed satellite list plus the lock
        /// object that guards it.
        /// </summary>
        protected CLR_AGPS myGPS;					//GPS 的功能类
        private AGPS_GPRS.CLR_GPRS gprs = null;
        /// <summary>
        /// Cleared by Tcp before each assistance request; it is static, so every instance of the
        /// form shares it.
        /// </summary>
        public static List<byte> data_Recs = new List<byte>();

        IPAddress myIP;
        IPEndPoint MyServer;
        Socket MySocket;

        /// <summary>
        /// Set only when Gps_OpenSerial returns true; timerShowData_Tick reads nothing while it is
        /// false.
        /// </summary>
        bool isOpen = false;						//串口是否被打开

        /// <summary>
        /// Filled in place by AnalysisGPSData on every tick and reset to placeholder values by
        /// initGpsData.
        /// </summary>
        CLR_AGPS.gpsItem gpsData = new CLR_AGPS.gpsItem();	//用于获取 GPS 的信息

        /// <summary>
        /// Holds text carried over between ticks, so a sentence split across two reads can still be
        /// parsed.
        /// </summary>
        private String strReceive = String.Empty;
        //显示卫星信息
        private System.Text.StringBuilder SatelliteData = new System.Text.StringBuilder();

        private string ip_str = "";
        private int port = 46434;

        /// <summary>
        /// Step of the assistance exchange in Tcp: 0 means a request still has to be sent, 1 means
        /// a reply is awaited. btnGet_Click resets it to 0 before Tcp starts.
        /// </summary>
        private int currState = 0;
        /// <summary>
        /// Counts the polling rounds spent waiting for the assistance reply; Tcp gives up at 20.
        /// </summary>
        private int num_timer = 0;
        private string dataRecStr = string.Empty;

        /// <summary>
        /// Shared by the Tcp thread and the animation thread in ShowWait: the animation keeps
        /// cycling while it is true and hides picWait once it turns false.
        /// </summary>
        private bool iswait = false;

        private Button btnGet;
        private Button btnStop;
        private TextBox textBoxLa;
        private Label lblLo;
        private TextBox textBoxLo;
        private Label labelTime;
        private TextBox textBoxTime;
        private TextBox textBoxDate;
        private Label labelCurr;
        private Label lblUsed;
        private TextBox textBoxsatellite;
        private TextBox textBoxAll;
        private Label lblAll;
        private Label lblLa;
        private Label lblDate;
        private Label lblBegin;
        private TextBox textBoxBeginTime;
        private Label lblAccess;
        private TextBox textBoxAccess;
        private Label lblSpend;
        private TextBox textBoxSpend;
        private Label labelSecond;
        private Button button1;
        private System.Windows.Forms.Timer timerShowData;
        private PictureBox pictureBox1;
        private TextBox textBox1;
        private RadioButton radioButton1;
        private System.Windows.Forms.Timer timerTCP;
        private PictureBox picWait;
        private Label label1;
        private ImageList imageList1;
        private IContainer components = null;

        public GpsDemo_3G_AGPS()
        {
            InitializeComponent();
            // Only this constructor rescales the controls; the one that takes a communication type
            // skips this step.
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            initGpsData();
            myGPS = new CLR_AGPS();
            //开启电源：
            myGPS.PowerOn();
            gprs = new AGPS_GPRS.CLR_GPRS();
            //获取UI对象
            this.ui = Repository.ModelAdapter.ToModel<ModelForUI.AGPS.m_fmGpsDemo_3G_AGPS>();
            //初始化控件
            InitializationControlsName();
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="_3GType">通讯类型</param>
        public GpsDemo_3G_AGPS(string _3GType)
        {
            InitializeComponent();
            // Set before the CLR_GPRS instance is created, because this static value picks the
            // branch Tcp uses when it parses the modem reply.
            AGPS_GPRS.CLR_GPRS._3GType = _3GType;
            initGpsData();
            myGPS = new CLR_AGPS();
            //开启电源：
            myGPS.PowerOn();

            gprs = new AGPS_GPRS.CLR_GPRS();
            //获取UI对象
            this.ui = Repository.ModelAdapter.ToModel<ModelForUI.AGPS.m_fmGpsDemo_3G_AGPS>();
            //初始化控件
            InitializationControlsName();
        }

        /// <summary>
        /// Removes all spaces, then turns each pair of hex digits into one byte, so "0A 1F" becomes
        /// { 0x0A, 0x1F }.
        /// </summary>
        private static byte[] strToToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        private String getServerIP(String url)
        {
            try
            {
                // Any failure, including a lookup with no result, ends in the catch below, and the
                // caller treats the empty string as a reason to give up.
                IPHostEntry ip = Dns.GetHostEntry(url);
                return ip.AddressList[0].ToString();
            }
            catch (Exception ex)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Placeholder values keep the display code working before the first parse. UTC_time must
        /// have at least six characters because the tick cuts it into pairs, so "000000" is shown
        /// as 00:00:00.
        /// </summary>
        private void initGpsData()
        {
            gpsData.allSatellite = "0";			// 可视卫星数
            gpsData.altitude = "0";				// 海拔
            gpsData.currDate = "00-00-00";		// 日期
            gpsData.lati = 0.0f;				// 纬度
            gpsData.longi = 0.0f;				// 经度
            gpsData.useSatellite = "0";			// 可用卫星数
            gpsData.UTC_time = "000000";		// UTC 时间
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // The check matters because the A-GPS paths call this handler directly; once reading
            // is running, the button is disabled and the call does nothing.
            if (btnGet.Enabled)
            {
                initGpsData();
                strReceive = String.Empty;
                try
                {
                    if (myGPS.Gps_OpenSerial())
                        isOpen = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ui.Msg_SerialOpenFialed);
                    return;
                }
                btnStop.Enabled = true;
                btnGet.Enabled = false;
                btnStop.Focus();
                currState = 0;
                // TickCount is in milliseconds, and the tick handler subtracts this value to get
                // the time to first fix.
                beginTime = System.Environment.TickCount;
                textBoxBeginTime.Text = Convert.ToString(DateTime.Now.TimeOfDay.ToString());
                // Clearing the access box re-arms the tick handler's one-time fix-time recording.
                textBoxAccess.Text = string.Empty;
                textBoxSpend.Text = string.Empty;
                timerShowData.Enabled = true;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from closing is ignored, so the buttons below are always reset,
                // even if the port did not close.
                myGPS.Gps_CloseSerial();
                isOpen = false;
            }
            catch (Exception e1)
            {

            }
            timerShowData.Enabled = false;
            btnGet.Enabled = true;
            btnStop.Enabled = false;
            btnGet.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Power is cut before reading stops. The 100 ms pause gives btnStop_Click's serial
            // close time to settle before the form closes.
            myGPS.PowerOff();
            if (btnStop.Enabled)
            {
                btnStop_Click(null, null);
                Thread.Sleep(100);
            }
            this.Close();
        }

        //发送数据
        public bool SendData(byte[] data)
        {
            try
            {
                myGPS.Gps_SendData(data, data.Length);
                return true;
            }
            catch (Exception e1)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends only the first leng bytes; Tcp uses this overload to forward just the bytes that
        /// one Receive call returned.
        /// </summary>
        public bool SendData(byte[] data, int leng)
        {
            try
            {
                myGPS.Gps_SendData(data, leng);
                return true;
            }
            catch (Exception e1)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs every 500 ms while reading is active. It parses what arrived, refreshes the text
        /// boxes, and records the fix time once.
        /// </summary>
        private void timerShowData_Tick(object sender, EventArgs e)
        {
            byte[] readByte;
            try
            {
                //得到GPS模块接收到的字符串数据：
                if (isOpen)
                {
                    readByte = new byte[1024];
                    // The return value is not used; the decode below stops at the first zero byte,
                    // where the unfilled part of the buffer begins.
                    myGPS.Gps_ReceiveData(readByte, readByte.Length);
                    int len = Array.IndexOf(readByte, (byte)0);
                    if (len < 0)
                        len = readByte.Length;

                    strReceive += Encoding.ASCII.GetString(readByte, 0, len);
                    // Past 1000 characters only the newest 1000 are kept, so a sentence split
                    // across two reads still reaches the parser whole.
                    if (strReceive.Length > 1000)
                    {
                        strReceive = strReceive.Substring(strReceive.Length - 1000);
                    }
                    //解析数据：
                    myGPS.AnalysisGPSData(strReceive, ref gpsData);
                }
            }
            catch (Exception e1)
            {

            }
            textBoxDate.Text = gpsData.currDate;
            // Splits the hhmmss string into pairs: "123456" is shown as 12:34:56.
            textBoxTime.Text = gpsData.UTC_time.Substring(0, 2) + ":" + gpsData.UTC_time.Substring(2, 2) + ":" + gpsData.UTC_time.Substring(4, 2);
            textBoxAll.Text = gpsData.allSatellite;
            textBoxsatellite.Text = gpsData.useSatellite;
            // Only the first tick with a fix gets past this check, because filling textBoxAccess
            // closes it until Get clears the box again.
            if (string.IsNullOrEmpty(textBoxAccess.Text))
            {
                // Both coordinates start at 0.0f, so a nonzero pair is taken to mean the receiver
                // has a position.
                if (gpsData.lati != 0.0f && gpsData.longi != 0.0f)
                {
                    textBoxAccess.Text = Convert.ToString(DateTime.Now.TimeOfDay.ToString());
                    endTime = System.Environment.TickCount;

                    // Integer division truncates: a fix 34,560 ms after Get gives 34. A result of
                    // 0 is shown as 1 so the display never reads zero seconds.
                    int result = (int)((endTime - beginTime) / 1000);
                    // If the access text equals the begin text exactly, the access time is shown
                    // one second later in HH:mm:ss form, to match the minimum of one second below.
                    textBoxAccess.Text = textBoxBeginTime.Text == textBoxAccess.Text ? Convert.ToDateTime(textBoxBeginTime.Text).AddSeconds(1).ToString("HH:mm:ss") : textBoxAccess.Text;
                    textBoxSpend.Text = (result == 0 ? "1" : result.ToString());
                    //结束弹出框不能点击
                    radioButton1.Enabled = false;
                }

            }

            this.textBoxLa.Text = gpsData.lati.ToString();
            this.textBoxLo.Text = gpsData.longi.ToString();

            //卫星视图：
            lock (myGPS._object)
            {
                //显示卫星信息：
                SatelliteData.Remove(0, SatelliteData.Length);
                // The builder is emptied first and then refilled with one number-and-signal block
                // per satellite, while the CLR_AGPS lock is held.
                for (int i = 0; i < myGPS.SatelliteInfoList.Count; i++)
                {
                    SatelliteData.Append(ui.SatelliteNO + myGPS.SatelliteInfoList[i].number + ui.Signal + myGPS.SatelliteInfoList[i].Signal + "\r\n-----------\r\n");
                }
                textBox1.Text = SatelliteData.ToString();
            }
        }
        public void InitializationControlsName()
        {
            this.Text = ui.FormText;
            lblDate.Text = ui.lblDate;
            lblAll.Text = ui.lblAll;
            lblBegin.Text = ui.lblBegin;
            lblUsed.Text = ui.lblUsed;
            lblAccess.Text = ui.lblAccess;
            lblLo.Text = ui.lblLo;
            lblSpend.Text = ui.lblSpend;
            lblLa.Text = ui.lblLa;
            btnGet.Text = ui.btnGet;
            btnStop.Text = ui.btnStop;
            radioButton1.Text = ui.radioButton1;
        }
        /// <summary>
        /// Runs on a background thread started by the A-GPS option or timerTCP, so every control
        /// change here goes through Invoke.
        /// </summary>
        private void Tcp()
        {
            //标志：Flag_IsEnabledGPRSAndGPS = true，同时启用GPS&GPRS,默认=false;
            bool Flag_IsEnabledGPRSAndGPS = false;
            ShowWait();
            gprs.GPRSAllNames();
            if(gprs.isThereConnect())
            {
                // gprs.flag records whether a data connection already existed (false) or not
                // (true). At the end, false means the connection is redialled and true means it is
                // closed and the interface released.
                gprs.flag = false;
                gprs.disConnect();
            }
            else
            {
                gprs.flag = true;
            }
            //打开AGPS:
            if (!gprs.initMode())
            {
                // On this early return the wait animation stops, a connection that existed before
                // is redialled and the buttons are enabled again.
                if (!gprs.flag)
                    gprs.StartDialThread();
                iswait = false;
                this.Invoke(new EventHandler(delegate(object sender, EventArgs e) {
                    btnGet.Enabled = false;
                    btnStop.Enabled = true;
                    button1.Enabled = true;
                }));
                return;
            }
            if (AGPS_GPRS.CLR_GPRS.OpenSerialortPort())
            {
                uint _mccInteger = 0;
                uint _mncInteger = 0;
                double currentLatitude = 0.0;
                double currentLongitude = 0.0;
                string _ret = "";
                byte[] buff2 = new byte[1024];
                int state;
                string[] str = null;
                byte[] dataBytes = new byte[4096];
                // AT+CREG=2 switches the modem's network registration reply to the extended form
                // that carries location fields. The AT+CREG=0 after the loop switches it back.
                AGPS_GPRS.CLR_GPRS.WriteSyncPort(Encoding.ASCII.GetBytes("AT+CREG=2" + "\x000D"));
                Thread.Sleep(100);
                AGPS_GPRS.CLR_GPRS.ReadSyncPort(buff2);
                //测试是否上电：
                for (int i = 0; i < 10; i++)
                {
                    AGPS_GPRS.CLR_GPRS.WriteSyncPort(Encoding.ASCII.GetBytes("AT+CREG?" + "\x000D"));
                    Thread.Sleep(100);
                    state = AGPS_GPRS.CLR_GPRS.ReadSyncPort(buff2);
                    _ret = Encoding.ASCII.GetString(buff2, 0, state);
                    if (_ret != "")
                    {
                        str = _ret.Split(',');
                        if (str.Length > 3)
                        {
                            try
                            {
                                if (AGPS_GPRS.CLR_GPRS._3GType == "WCDMA")
                                {
                                    _mccInteger = Convert.ToUInt32(str[2], 16);
                                    // Throws when the fourth field is shorter than seven
                                    // characters. The empty catch then lets the loop try again.
                                    _mncInteger = Convert.ToUInt32(str[3].Substring(0, 7), 16);
                                }
                                else
                                {
                                    _mccInteger = Convert.ToUInt32(str[2], 16);
                                    _mncInteger = Convert.ToUInt32(str[3].Substring(0, 7), 16);
                                }
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                    Thread.Sleep(200);
                    // True for i = 0, 3, 6 and 9, so after those failed attempts the modem port is
                    // closed for a second and reopened.
                    if (i % 3 == 0)
                    {
                        AGPS_GPRS.CLR_GPRS.CloseSerialortPort();
                        Thread.Sleep(1000);
                        AGPS_GPRS.CLR_GPRS.OpenSerialortPort();
                    }
                }
                AGPS_GPRS.CLR_GPRS.WriteSyncPort(Encoding.ASCII.GetBytes("AT+CREG=0" + "\x000D"));
                AGPS_GPRS.CLR_GPRS.CloseSerialortPort();
                // If either value is still 0, no cell data was parsed. The dial and download steps
                // are skipped, and only the connection-state restore below runs.
                if (_mccInteger != 0 && _mncInteger != 0)
                {//得到当前位置的经度和纬度
                    gprs.StartDialThread();
                    // Polls the dial state every 500 ms. A Disconnected state, a failed step, or a
                    // finished download ends the loop; any other state simply waits.
                    while (true)
                    {
                        if (AGPS_GPRS.CLR_GPRS.gprs_Status == AGPS_GPRS.CLR_GPRS.GPRSStatus.Connected)
                        {
                            if (currState == 0)
                            {
                                string[] CELLINFO = { "460", "1", _mccInteger.ToString(), _mncInteger.ToString() };
                                // If either coordinate comes back 0, the whole exchange is
                                // abandoned.
                                _ret = GPS_AGPS.GMM.GetLatLng(CELLINFO, out currentLatitude, out currentLongitude);
                                if (currentLatitude == 0 || currentLongitude == 0)
                                {
                                    break;
                                }

                                // The request is a single line of semicolon-separated key=value
                                // pairs that ends in CRLF, and it carries the looked-up
                                // coordinates.
                                string header = "cmd=aid;";
                                header += "user=agps.user@mail.example;";
                                header += "pwd=YOUR_PASSWORD;";
                                header += "lat=" + currentLatitude.ToString() + ";";
                                header += "lon=" + currentLongitude.ToString() + ";";
                                header += "pacc=300000\r\n";

                                try
                                {
                                    ip_str = getServerIP(ServerAddress.Get("agps.u-blox.com"));

                                    if (ip_str.Length > 0)
                                    {

                                        myIP = IPAddress.Parse(ip_str);

                                        MyServer = new IPEndPoint(myIP, port);
                                        MySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                                        //建立连接,如果连接不成功则出现异常   
                                        MySocket.Connect(MyServer);
                                        data_Recs.Clear();
                                        byte[] dataByte;
                                        dataByte = System.Text.Encoding.ASCII.GetBytes(header);
                                        dataRecStr = string.Empty;
                                        MySocket.Send(dataByte);
                                        // Moving to state 1 makes the following rounds wait for
                                        // the reply instead of sending the request again.
                                        currState = 1;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                catch (Exception e)
                                {
                                    break;
                                }
                            }
                            else if (currState == 1)
                            {
                                num_timer++;
                                try
                                {

                                    // Socket.Poll takes its timeout in microseconds, so each round
                                    // waits at most 100 µs for data. The main pacing comes from
                                    // the 500 ms sleep at the bottom of the loop.
                                    if (MySocket.Poll(100, SelectMode.SelectRead))
                                    {
                                        int result = MySocket.Receive(dataBytes);
                                        if (Flag_IsEnabledGPRSAndGPS)
                                        {
                                            // Later chunks of the reply go to the GPS until the
                                            // server closes the connection.
                                            if (result == 0)
                                                break;
                                            SendData(dataBytes, result);
                                        }
                                        else if (result > 1)
                                        {
                                            string rstStr = System.Text.Encoding.ASCII.GetString(dataBytes, 0, result);
                                            // Only a chunk that contains this content-type text
                                            // starts the reply. After seeing it, the GPS port is
                                            // opened again and the received bytes are written to
                                            // the GPS.
                                            if (rstStr.Contains("application/ubx"))
                                            {
                                                myGPS.Gps_OpenSerial();
                                                Flag_IsEnabledGPRSAndGPS = true;

                                                SendData(dataBytes, result);

                                            }
                                        }
                                    }

                                }
                                catch (Exception e)
                                {
                                    break;
                                }
                                // Ends the wait after 20 rounds, which is at least 10 seconds
                                // given the 500 ms sleep.
                                if (num_timer >= 20)
                                    break;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (AGPS_GPRS.CLR_GPRS.gprs_Status == AGPS_GPRS.CLR_GPRS.GPRSStatus.Disconnected)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    if (MySocket != null)
                        MySocket.Close();
                }
            }
            if (gprs.flag)
            {
                //关闭连接:
                if (gprs.isThereConnect())
                    gprs.disConnect();
                Thread.Sleep(200);
                //释放接口
                gprs.freeMode();
            }
            else
            {
                // A connection existed before Tcp disconnected it, so it is redialled. The loop
                // then waits until the dial ends either connected or disconnected.
                if (!gprs.isThereConnect())
                {
                    gprs.StartDialThread();
                    while (true)
                    {
                        if (AGPS_GPRS.CLR_GPRS.gprs_Status == AGPS_GPRS.CLR_GPRS.GPRSStatus.Connected || AGPS_GPRS.CLR_GPRS.gprs_Status == AGPS_GPRS.CLR_GPRS.GPRSStatus.Disconnected)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                }
            }
            iswait = false;
            // Control.Invoke on the Compact Framework accepts only EventHandler delegates, which
            // is why the UI updates here are wrapped in one. Get stays disabled and Stop is
            // enabled because reading is still running.
            this.Invoke(new EventHandler(delegate(object sender, EventArgs e) {
                btnGet.Enabled = false;
                btnStop.Enabled = true;
                button1.Enabled = true;
            }));
            if (!Flag_IsEnabledGPRSAndGPS)
            {
                // Marks, in label1, a run where no assistance data reached the GPS.
                this.Invoke(new EventHandler(delegate(object sender, EventArgs e) { label1.Text = "1"; }));
            }

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                // Runs only when the option becomes checked. Answering No unchecks it, and the
                // handler fires again with Checked false, which does nothing.
                DialogResult dr = MessageBox.Show(ui.Msg_Note, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes == dr)
                {
                    // Reading starts first so the receiver is already open. All buttons stay
                    // disabled until Tcp re-enables them through Invoke.
                    btnGet_Click(null, null);
                    btnGet.Enabled = false;
                    btnStop.Enabled = false;
                    button1.Enabled = false;
                    Thread thread = new Thread(Tcp);
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    radioButton1.Checked = false;
                }
            }
        }

        private void GpsDemo_Closing(object sender, CancelEventArgs e)
        {
            // Stopping and disposing the timer keeps a tick from touching controls after the form
            // closes.
            timerShowData.Enabled = false;
            timerShowData.Dispose();
        }

        private void timerTCP_Tick(object sender, EventArgs e)
        {
            // Disabling itself first makes this timer fire only once per enable. The rest repeats
            // the A-GPS option's start sequence.
            timerTCP.Enabled = false;
            btnGet_Click(null, null);
            btnGet.Enabled = false;
            btnStop.Enabled = false;
            button1.Enabled = false;
            Thread thread = new Thread(Tcp);
            thread.IsBackground = true;
            thread.Start();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Ends any existing data connection and records in gprs.flag that one existed, as Tcp
            // does at its start.
            gprs.GPRSAllNames();
            if (gprs.isThereConnect())
            {
                gprs.flag = false;
                gprs.disConnect();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            AGPS_GPRS.CLR_GPRS.OpenSerialortPort();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            AGPS_GPRS.CLR_GPRS.CloseSerialortPort();
        }


        /// <summary>
        /// Shows picWait, then starts a background thread that cycles eight frames 200 ms apart
        /// until iswait turns false and then hides the picture.
        /// </summary>
        public void ShowWait()
        {
            picWait.Invoke(new EventHandler(delegate(object c, EventArgs args)
            {
                picWait.Visible = true;
            }));
            iswait = true;
            new Thread(() =>
            {
                imageList1.Images.Clear();
                imageList1.Images.Add(Properties.Resources.aa1);
                imageList1.Images.Add(Properties.Resources.aa2);
                imageList1.Images.Add(Properties.Resources.aa3);
                imageList1.Images.Add(Properties.Resources.aa4);
                imageList1.Images.Add(Properties.Resources.aa5);
                imageList1.Images.Add(Properties.Resources.aa6);
                imageList1.Images.Add(Properties.Resources.aa7);
                imageList1.Images.Add(Properties.Resources.aa8);
                for (int k = 0; k < 8; k++)
                {
                    // Invoke blocks until the UI thread runs the delegate, so the captured k is
                    // still the current frame index when it is read.
                    picWait.Invoke(new EventHandler(delegate(object s, EventArgs args)
                    {
                        picWait.Image = imageList1.Images[k];
                    }));
                    if (!iswait)
                    {
                        picWait.Invoke(new EventHandler(delegate(object s, EventArgs args)
                        {
                            picWait.Visible = false;
                        }));
                        return;
                    }
                    System.Threading.Thread.Sleep(200);
                    // Setting k to -1 lets the loop's increment bring it back to 0, so the
                    // animation cycles with no end other than iswait.
                    if (k == 7)
                    {
                        k = -1;
                    }
                }


            })
            { IsBackground = true }.Start();
        }

        private void GpsDemo_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GpsDemo_3G_AGPS));
            this.btnGet = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.textBoxLa = new System.Windows.Forms.TextBox();
            this.lblLo = new System.Windows.Forms.Label();
            this.textBoxLo = new System.Windows.Forms.TextBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.labelCurr = new System.Windows.Forms.Label();
            this.lblUsed = new System.Windows.Forms.Label();
            this.textBoxsatellite = new System.Windows.Forms.TextBox();
            this.textBoxAll = new System.Windows.Forms.TextBox();
            this.lblAll = new System.Windows.Forms.Label();
            this.lblLa = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblBegin = new System.Windows.Forms.Label();
            this.textBoxBeginTime = new System.Windows.Forms.TextBox();
            this.lblAccess = new System.Windows.Forms.Label();
            this.textBoxAccess = new System.Windows.Forms.TextBox();
            this.lblSpend = new System.Windows.Forms.Label();
            this.textBoxSpend = new System.Windows.Forms.TextBox();
            this.labelSecond = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timerShowData = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.timerTCP = new System.Windows.Forms.Timer();
            this.picWait = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // btnGet
            // 
            this.btnGet.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnGet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnGet.Location = new System.Drawing.Point(1, 216);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(67, 25);
            this.btnGet.TabIndex = 3;
            this.btnGet.Text = "获取数据";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnStop.Enabled = false;
            this.btnStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnStop.Location = new System.Drawing.Point(72, 216);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(44, 25);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // textBoxLa
            // 
            this.textBoxLa.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxLa.Location = new System.Drawing.Point(67, 115);
            this.textBoxLa.Name = "textBoxLa";
            this.textBoxLa.Size = new System.Drawing.Size(79, 21);
            this.textBoxLa.TabIndex = 6;
            // 
            // lblLo
            // 
            this.lblLo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblLo.Location = new System.Drawing.Point(0, 95);
            this.lblLo.Name = "lblLo";
            this.lblLo.Size = new System.Drawing.Size(68, 20);
            this.lblLo.Text = "经度:";
            // 
            // textBoxLo
            // 
            this.textBoxLo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxLo.Location = new System.Drawing.Point(67, 93);
            this.textBoxLo.Name = "textBoxLo";
            this.textBoxLo.Size = new System.Drawing.Size(79, 21);
            this.textBoxLo.TabIndex = 12;
            // 
            // labelTime
            // 
            this.labelTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labelTime.Location = new System.Drawing.Point(0, 25);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(58, 17);
            this.labelTime.Text = "UTC:";
            // 
            // textBoxTime
            // 
            this.textBoxTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxTime.Location = new System.Drawing.Point(67, 24);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.Size = new System.Drawing.Size(79, 21);
            this.textBoxTime.TabIndex = 19;
            // 
            // textBoxDate
            // 
            this.textBoxDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxDate.Location = new System.Drawing.Point(67, 2);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new System.Drawing.Size(79, 21);
            this.textBoxDate.TabIndex = 20;
            // 
            // labelCurr
            // 
            this.labelCurr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelCurr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labelCurr.Location = new System.Drawing.Point(0, 250);
            this.labelCurr.Name = "labelCurr";
            this.labelCurr.Size = new System.Drawing.Size(245, 20);
            this.labelCurr.Text = "当前时间= UTC时间+当地时区\r\n";
            this.labelCurr.Visible = false;
            // 
            // lblUsed
            // 
            this.lblUsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblUsed.Location = new System.Drawing.Point(0, 160);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.Size = new System.Drawing.Size(113, 20);
            this.lblUsed.Text = "可用卫星";
            // 
            // textBoxsatellite
            // 
            this.textBoxsatellite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxsatellite.Location = new System.Drawing.Point(101, 159);
            this.textBoxsatellite.Name = "textBoxsatellite";
            this.textBoxsatellite.Size = new System.Drawing.Size(45, 21);
            this.textBoxsatellite.TabIndex = 27;
            // 
            // textBoxAll
            // 
            this.textBoxAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxAll.Location = new System.Drawing.Point(101, 137);
            this.textBoxAll.Name = "textBoxAll";
            this.textBoxAll.Size = new System.Drawing.Size(45, 21);
            this.textBoxAll.TabIndex = 27;
            // 
            // lblAll
            // 
            this.lblAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblAll.Location = new System.Drawing.Point(0, 138);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(113, 20);
            this.lblAll.Text = "可视卫星";
            // 
            // lblLa
            // 
            this.lblLa.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblLa.Location = new System.Drawing.Point(0, 116);
            this.lblLa.Name = "lblLa";
            this.lblLa.Size = new System.Drawing.Size(57, 20);
            this.lblLa.Text = "纬度:";
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblDate.Location = new System.Drawing.Point(0, 5);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(58, 20);
            this.lblDate.Text = "日期:";
            // 
            // lblBegin
            // 
            this.lblBegin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblBegin.Location = new System.Drawing.Point(0, 48);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(71, 20);
            this.lblBegin.Text = "开始时间";
            // 
            // textBoxBeginTime
            // 
            this.textBoxBeginTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxBeginTime.Location = new System.Drawing.Point(67, 47);
            this.textBoxBeginTime.Name = "textBoxBeginTime";
            this.textBoxBeginTime.ReadOnly = true;
            this.textBoxBeginTime.Size = new System.Drawing.Size(79, 21);
            this.textBoxBeginTime.TabIndex = 38;
            // 
            // lblAccess
            // 
            this.lblAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblAccess.Location = new System.Drawing.Point(0, 72);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(73, 24);
            this.lblAccess.Text = "获取时间";
            // 
            // textBoxAccess
            // 
            this.textBoxAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxAccess.Location = new System.Drawing.Point(67, 70);
            this.textBoxAccess.Name = "textBoxAccess";
            this.textBoxAccess.ReadOnly = true;
            this.textBoxAccess.Size = new System.Drawing.Size(79, 21);
            this.textBoxAccess.TabIndex = 40;
            // 
            // lblSpend
            // 
            this.lblSpend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblSpend.Location = new System.Drawing.Point(0, 182);
            this.lblSpend.Name = "lblSpend";
            this.lblSpend.Size = new System.Drawing.Size(101, 20);
            this.lblSpend.Text = "定位时间：";
            // 
            // textBoxSpend
            // 
            this.textBoxSpend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxSpend.Location = new System.Drawing.Point(101, 182);
            this.textBoxSpend.Name = "textBoxSpend";
            this.textBoxSpend.ReadOnly = true;
            this.textBoxSpend.Size = new System.Drawing.Size(45, 21);
            this.textBoxSpend.TabIndex = 42;
            // 
            // labelSecond
            // 
            this.labelSecond.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labelSecond.Location = new System.Drawing.Point(169, 197);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(34, 20);
            this.labelSecond.Text = "秒";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(120, 217);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(26, 24);
            this.button1.TabIndex = 53;
            this.button1.Text = "×";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timerShowData
            // 
            this.timerShowData.Interval = 500;
            this.timerShowData.Tick += new System.EventHandler(this.timerShowData_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(152, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(152, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(92, 267);
            this.textBox1.TabIndex = 65;
            // 
            // radioButton1
            // 
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.radioButton1.Location = new System.Drawing.Point(0, 251);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(156, 20);
            this.radioButton1.TabIndex = 91;
            this.radioButton1.Text = "Enable A-GPS";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // timerTCP
            // 
            this.timerTCP.Tick += new System.EventHandler(this.timerTCP_Tick);
            // 
            // picWait
            // 
            this.picWait.Image = ((System.Drawing.Image)(resources.GetObject("picWait.Image")));
            this.picWait.Location = new System.Drawing.Point(99, 97);
            this.picWait.Name = "picWait";
            this.picWait.Size = new System.Drawing.Size(41, 42);
            this.picWait.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(152, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // GpsDemo_3G_AGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(245, 270);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxSpend);
            this.Controls.Add(this.picWait);
            this.Controls.Add(this.textBoxAll);
            this.Controls.Add(this.textBoxsatellite);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.lblUsed);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.textBoxLo);
            this.Controls.Add(this.textBoxLa);
            this.Controls.Add(this.labelSecond);
            this.Controls.Add(this.lblSpend);
            this.Controls.Add(this.textBoxAccess);
            this.Controls.Add(this.textBoxBeginTime);
            this.Controls.Add(this.lblBegin);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblLa);
            this.Controls.Add(this.labelCurr);
            this.Controls.Add(this.textBoxDate);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.lblLo);
            this.Controls.Add(this.lblAccess);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GpsDemo_3G_AGPS";
            this.Text = "GPS";
            this.Load += new System.EventHandler(this.GpsDemo_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GpsDemo_Closing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
