/*
 * Runs a self-test of the positioning receiver from the moment the form loads, and ends it either
 * when the first fix arrives or when the time limit runs out. The constructor powers the receiver
 * and reads the time limit. Loading opens the serial link and starts the timers. timer1 and
 * timerTcp fetch assistance data over TCP and pass it to the receiver. timerShowData parses
 * receiver output and records the first fix in textBoxSpend. timerGet and timerClose both watch
 * that field, and whichever one decides the outcome writes the log and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using PDA_Common;
using WincePda.auto;
using WincePda.Chinese.auto;
using WincePda.Chinese.GPS;
using WincePda.Service;
using pcSqlite;

namespace WincePda.Chinese.auto.GPS
{
	public class GpsDemo : Form
	{
		private Container components = null;
		/// <summary>
		/// Both hold Environment.TickCount values in milliseconds, so their difference is the
		/// elapsed time to the first fix.
		/// </summary>
		private double beginTime = 0.0;
		private double endTime = 0.0;
		/// <summary>
		/// Set only when the serial link opened, and it gates reads in timerShowData_Tick.
		/// </summary>
		private bool isOpen = false;
		private CLR_GPS.gpsItem gpsData = new CLR_GPS.gpsItem();
		private string strReceive = string.Empty;
		private string ip_str = "";
		private int port = 46434;
		private Button btnGet;
		private Button btnStop;
		private TextBox textBoxLa;
		private Label lblLo;
		private TextBox textBoxLo;
		private Label lblTime;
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
		private Label lblSecond;
		private Button button1;
		private Timer timer1;
		private Timer timerTcp;
		/// <summary>
		/// Raw bytes of the assistance server's reply. timerTcp_Tick fills it, and timer1_Tick
		/// forwards it to the receiver.
		/// </summary>
		public static List<byte> data_Recs = new List<byte>();
		private Timer timerShowData;
		private Timer timerGet;
		private Timer timerClose;
		private Label lblSetNumber;
		private Label lblSetTime;
		private Label lblS;
		private WincePda.Chinese.GPS.CLR_GPS myGPS;
		private auto_baseWebClass WebSetNumber = new auto_baseWebClass();
		/// <summary>
		/// Test time limit in seconds. It also sets the interval of timerClose.
		/// </summary>
		private int SetNumber = 0;
		private ModelForUI.Auto.GPS.m_fmGpsDemo ui = new ModelForUI.Auto.GPS.m_fmGpsDemo();
		private IPAddress myIP;
		private IPEndPoint MyServer;
		private Socket MySocket;
		/// <summary>
		/// State of timer1: 0 means the request is not sent yet, 1 means it was sent and the reply
		/// is being collected.
		/// </summary>
		private int currState = 0;
		private int num_timer = 0;
		/// <summary>
		/// ASCII copy of the reply, searched for the content-type marker before forwarding.
		/// </summary>
		private string dataRecStr = string.Empty;
		private string log_file = "";
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.btnGet = new Button();
			this.btnStop = new Button();
			this.textBoxLa = new TextBox();
			this.lblLo = new Label();
			this.textBoxLo = new TextBox();
			this.lblTime = new Label();
			this.textBoxTime = new TextBox();
			this.textBoxDate = new TextBox();
			this.labelCurr = new Label();
			this.lblUsed = new Label();
			this.textBoxsatellite = new TextBox();
			this.textBoxAll = new TextBox();
			this.lblAll = new Label();
			this.lblLa = new Label();
			this.lblDate = new Label();
			this.lblBegin = new Label();
			this.textBoxBeginTime = new TextBox();
			this.lblAccess = new Label();
			this.textBoxAccess = new TextBox();
			this.lblSpend = new Label();
			this.textBoxSpend = new TextBox();
			this.lblSecond = new Label();
			this.button1 = new Button();
			this.timer1 = new Timer();
			this.timerTcp = new Timer();
			this.timerShowData = new Timer();
			this.timerGet = new Timer();
			this.timerClose = new Timer();
			this.lblSetNumber = new Label();
			this.lblSetTime = new Label();
			this.lblS = new Label();
			base.SuspendLayout();
			this.btnGet.Location = new Point(31, 216);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new Size(80, 31);
			this.btnGet.TabIndex = 3;
			this.btnGet.Text = "获取数据";
			this.btnGet.Click += new EventHandler(this.btnGet_Click);
			this.btnStop.Enabled = false;
			this.btnStop.Location = new Point(133, 216);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(80, 31);
			this.btnStop.TabIndex = 4;
			this.btnStop.Text = "停止";
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			this.textBoxLa.Location = new Point(55, 152);
			this.textBoxLa.Multiline = true;
			this.textBoxLa.Name = "textBoxLa";
			this.textBoxLa.Size = new Size(55, 23);
			this.textBoxLa.TabIndex = 6;
			this.lblLo.Location = new Point(5, 129);
			this.lblLo.Name = "lblLo";
			this.lblLo.Size = new Size(49, 20);
			this.lblLo.Text = "经度:";
			this.lblLo.TextAlign = ContentAlignment.MiddleLeft;
			this.textBoxLo.Location = new Point(55, 127);
			this.textBoxLo.Name = "textBoxLo";
			this.textBoxLo.Size = new Size(56, 23);
			this.textBoxLo.TabIndex = 12;
			this.lblTime.Location = new Point(-30, 34);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new Size(94, 17);
			this.lblTime.Text = "UTC时间:";
			this.lblTime.TextAlign = ContentAlignment.MiddleLeft;
			this.textBoxTime.Location = new Point(64, 31);
			this.textBoxTime.Name = "textBoxTime";
			this.textBoxTime.Size = new Size(78, 23);
			this.textBoxTime.TabIndex = 19;
			this.textBoxDate.Location = new Point(46, 3);
			this.textBoxDate.Name = "textBoxDate";
			this.textBoxDate.Size = new Size(96, 23);
			this.textBoxDate.TabIndex = 20;
			this.labelCurr.Dock = DockStyle.Bottom;
			this.labelCurr.Location = new Point(0, 250);
			this.labelCurr.Name = "labelCurr";
			this.labelCurr.Size = new Size(238, 20);
			this.labelCurr.Text = "current time=UTC time +local time zone";
			this.lblUsed.Location = new Point(1, 90);
			this.lblUsed.Name = "lblUsed";
			this.lblUsed.Size = new Size(126, 20);
			this.lblUsed.Text = "可用卫星数量:";
			this.textBoxsatellite.Location = new Point(107, 89);
			this.textBoxsatellite.Name = "textBoxsatellite";
			this.textBoxsatellite.Size = new Size(36, 23);
			this.textBoxsatellite.TabIndex = 27;
			this.textBoxAll.Location = new Point(107, 60);
			this.textBoxAll.Name = "textBoxAll";
			this.textBoxAll.Size = new Size(36, 23);
			this.textBoxAll.TabIndex = 27;
			this.lblAll.Location = new Point(1, 63);
			this.lblAll.Name = "lblAll";
			this.lblAll.Size = new Size(109, 20);
			this.lblAll.Text = "可视卫星数量:";
			this.lblLa.Location = new Point(7, 153);
			this.lblLa.Name = "lblLa";
			this.lblLa.Size = new Size(46, 20);
			this.lblLa.Text = "纬度:";
			this.lblLa.TextAlign = ContentAlignment.MiddleLeft;
			this.lblDate.Location = new Point(3, 6);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new Size(40, 20);
			this.lblDate.Text = "日期:";
			this.lblDate.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBegin.Location = new Point(151, 34);
			this.lblBegin.Name = "lblBegin";
			this.lblBegin.Size = new Size(71, 20);
			this.lblBegin.Text = "开始时间:";
			this.lblBegin.TextAlign = ContentAlignment.MiddleLeft;
			this.textBoxBeginTime.Location = new Point(154, 53);
			this.textBoxBeginTime.Name = "textBoxBeginTime";
			this.textBoxBeginTime.ReadOnly = true;
			this.textBoxBeginTime.Size = new Size(82, 23);
			this.textBoxBeginTime.TabIndex = 38;
			this.lblAccess.Location = new Point(133, 79);
			this.lblAccess.Name = "lblAccess";
			this.lblAccess.Size = new Size(89, 24);
			this.lblAccess.Text = "获取时间:";
			this.lblAccess.TextAlign = ContentAlignment.MiddleLeft;
			this.textBoxAccess.Location = new Point(154, 102);
			this.textBoxAccess.Name = "textBoxAccess";
			this.textBoxAccess.ReadOnly = true;
			this.textBoxAccess.Size = new Size(81, 23);
			this.textBoxAccess.TabIndex = 40;
			this.lblSpend.Location = new Point(133, 128);
			this.lblSpend.Name = "lblSpend";
			this.lblSpend.Size = new Size(114, 20);
			this.lblSpend.Text = "有效定位时间：";
			this.textBoxSpend.Location = new Point(141, 149);
			this.textBoxSpend.Name = "textBoxSpend";
			this.textBoxSpend.ReadOnly = true;
			this.textBoxSpend.Size = new Size(46, 23);
			this.textBoxSpend.TabIndex = 42;
			this.lblSecond.Location = new Point(191, 151);
			this.lblSecond.Name = "lblSecond";
			this.lblSecond.Size = new Size(43, 20);
			this.lblSecond.Text = "秒";
			this.button1.Font = new Font("Tahoma", 16f, FontStyle.Regular);
			this.button1.Location = new Point(204, 2);
			this.button1.Name = "button1";
			this.button1.Size = new Size(32, 24);
			this.button1.TabIndex = 53;
			this.button1.Text = "×";
			this.button1.Click += new EventHandler(this.button1_Click);
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.timerTcp.Interval = 500;
			this.timerTcp.Tick += new EventHandler(this.timerTcp_Tick);
			this.timerShowData.Interval = 500;
			this.timerShowData.Tick += new EventHandler(this.timerShowData_Tick);
			this.timerGet.Interval = 1000;
			this.timerGet.Tick += new EventHandler(this.timerGet_Tick);
			this.timerClose.Interval = 60000;
			this.timerClose.Tick += new EventHandler(this.timerClose_Tick);
			this.lblSetNumber.Font = new Font("Tahoma", 15f, FontStyle.Regular);
			this.lblSetNumber.ForeColor = Color.Black;
			this.lblSetNumber.Location = new Point(134, 178);
			this.lblSetNumber.Name = "lblSetNumber";
			this.lblSetNumber.Size = new Size(75, 33);
			this.lblSetNumber.Text = "0";
			this.lblSetTime.Font = new Font("Tahoma", 15f, FontStyle.Regular);
			this.lblSetTime.ForeColor = Color.Black;
			this.lblSetTime.Location = new Point(22, 178);
			this.lblSetTime.Name = "lblSetTime";
			this.lblSetTime.Size = new Size(105, 33);
			this.lblSetTime.Text = "设置时间:";
			this.lblS.Font = new Font("Tahoma", 15f, FontStyle.Regular);
			this.lblS.ForeColor = Color.Black;
			this.lblS.Location = new Point(197, 178);
			this.lblS.Name = "lblS";
			this.lblS.Size = new Size(41, 33);
			this.lblS.Text = "秒";
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(238, 270);
			base.ControlBox = false;
			base.Controls.Add(this.lblS);
			base.Controls.Add(this.lblSetNumber);
			base.Controls.Add(this.lblSetTime);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.lblSecond);
			base.Controls.Add(this.textBoxSpend);
			base.Controls.Add(this.lblSpend);
			base.Controls.Add(this.textBoxAccess);
			base.Controls.Add(this.textBoxBeginTime);
			base.Controls.Add(this.lblBegin);
			base.Controls.Add(this.lblDate);
			base.Controls.Add(this.lblLa);
			base.Controls.Add(this.textBoxAll);
			base.Controls.Add(this.textBoxsatellite);
			base.Controls.Add(this.lblUsed);
			base.Controls.Add(this.labelCurr);
			base.Controls.Add(this.textBoxDate);
			base.Controls.Add(this.textBoxTime);
			base.Controls.Add(this.lblTime);
			base.Controls.Add(this.textBoxLo);
			base.Controls.Add(this.textBoxLa);
			base.Controls.Add(this.btnStop);
			base.Controls.Add(this.btnGet);
			base.Controls.Add(this.lblLo);
			base.Controls.Add(this.lblAll);
			base.Controls.Add(this.lblAccess);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "GpsDemo";
			this.Text = "GPS";
			base.Load += new EventHandler(this.GpsDemo_Load);
			base.Closed += new EventHandler(this.MainForm_Closed);
			base.ResumeLayout(false);
		}
		private void SetControlsLanguage()
		{
			this.Text = this.ui.FormText;
			this.lblDate.Text = this.ui.lblDate;
			this.lblTime.Text = this.ui.lblTime;
			this.lblAll.Text = this.ui.lblAll;
			this.lblBegin.Text = this.ui.lblBegin;
			this.lblUsed.Text = this.ui.lblUsed;
			this.lblAccess.Text = this.ui.lblAccess;
			this.lblLo.Text = this.ui.lblLo;
			this.lblLa.Text = this.ui.lblLa;
			this.lblSpend.Text = this.ui.lblSpend;
			this.lblSecond.Text = this.ui.lblSecond;
			this.btnGet.Text = this.ui.btnGet;
			this.btnStop.Text = this.ui.btnStop;
			this.lblS.Text = this.ui.lblS;
			this.lblSetTime.Text = this.ui.lblSetTime;
		}
		/// <summary>
		/// InitializeComponent must run first so the language texts and resizing have controls to
		/// act on. A stored limit of 0 falls back to 60, which gives timerClose an interval of 60 ×
		/// 1000 = 60000 ms.
		/// </summary>
		public GpsDemo()
		{
			this.InitializeComponent();
			this.ui = Repository.ModelAdapter.ToModel<ModelForUI.Auto.GPS.m_fmGpsDemo>();
			this.SetControlsLanguage();
			ChangeControls_Size.SetControl_Point_Size(this);
			this.initGpsData();
			this.myGPS = new CLR_GPS();
			this.myGPS.PowerOn();
			this.SetNumber = this.WebSetNumber.Read_Test_Number("GPS");
			if (this.SetNumber == 0)
			{
				this.SetNumber = 60;
			}
			this.lblSetNumber.Text = this.SetNumber.ToString();
			this.timerClose.Interval = this.SetNumber * 1000;
		}
		/// <summary>
		/// Returns the first resolved address as text, or an empty string on any resolution error;
		/// timer1_Tick treats empty as the signal to stop.
		/// </summary>
		private string getServerIP(string url)
		{
			string result;
			try
			{
				IPHostEntry hostEntry = Dns.GetHostEntry(url);
				result = hostEntry.AddressList[0].ToString();
			}
			catch (Exception)
			{
				result = string.Empty;
			}
			return result;
		}
		private void initGpsData()
		{
			this.gpsData.allSatellite = "0";
			this.gpsData.altitude = "0";
			this.gpsData.currDate = "00-00-00";
			this.gpsData.lati = 0f;
			this.gpsData.longi = 0f;
			this.gpsData.useSatellite = "0";
			this.gpsData.UTC_time = "000000";
		}
		/// <summary>
		/// Resets the parsed data to zeros, so the display shows defaults until real output
		/// arrives. If opening the serial link throws, it shows a message and returns before any
		/// timer starts.
		/// </summary>
		private void btnGet_Click(object sender, EventArgs e)
		{
			this.initGpsData();
			this.strReceive = string.Empty;
			try
			{
				if (this.myGPS.Gps_OpenSerial())
				{
					this.isOpen = true;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this.ui.Msg_OpenGPSFailed);
				return;
			}
			this.btnStop.Enabled = true;
			this.btnGet.Enabled = false;
			this.btnStop.Focus();
			this.currState = 0;
			this.timer1.Enabled = true;
			// Starting point for the time-to-first-fix measurement in timerShowData_Tick.
			this.beginTime = Environment.TickCount;
			this.textBoxBeginTime.Text = Convert.ToString(DateTime.Now.TimeOfDay.ToString());
			// Emptying textBoxAccess re-arms the first-fix capture, and emptying textBoxSpend
			// keeps timerGet waiting.
			this.textBoxAccess.Text = string.Empty;
			this.textBoxSpend.Text = string.Empty;
			this.timerShowData.Enabled = true;
		}
		/// <summary>
		/// Exceptions while closing are ignored, so the buttons always return to the idle state.
		/// </summary>
		private void btnStop_Click(object sender, EventArgs e)
		{
			try
			{
				this.myGPS.Gps_CloseSerial();
				this.isOpen = false;
			}
			catch (Exception)
			{
			}
			this.btnGet.Enabled = true;
			this.btnStop.Enabled = false;
			this.btnGet.Focus();
		}
		/// <summary>
		/// Stops and disposes every timer so no tick runs against a closed form.
		/// </summary>
		private void MainForm_Closed(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;
			this.timer1.Dispose();
			this.timerTcp.Enabled = false;
			this.timerTcp.Dispose();
			if (this.MySocket != null)
			{
				this.MySocket.Close();
			}
			this.timerShowData.Enabled = false;
			this.timerShowData.Dispose();
			this.timerGet.Enabled = false;
			this.timerGet.Dispose();
			this.timerClose.Enabled = false;
			this.timerClose.Dispose();
		}
		/// <summary>
		/// Powers the receiver off and, if a read session is active, closes the serial link and
		/// pauses 100 ms before closing the form. Both result timers use this path to end the test.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.myGPS.PowerOff();
			if (this.btnStop.Enabled)
			{
				this.btnStop_Click(null, null);
				System.Threading.Thread.Sleep(100);
			}
			base.Close();
		}
		/// <summary>
		/// Two-step state machine driven by 1000 ms ticks. In state 0 it resolves the server,
		/// connects, sends the request and starts timerTcp to collect the reply. Any failure stops
		/// timer1, so the test carries on without assistance. In state 1 it counts four ticks and
		/// then, on the fifth, forwards the buffer if it holds the marker, which is about five
		/// seconds after sending.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (this.currState == 0)
			{
				string text = "cmd=aid;";
				text += "user=agps.user@mail.example;";
				text += "pwd=<PASSWORD>;";
				text += "lat=22.21;";
				text += "lon=114.11;";
				text += "pacc=100000\r\n";
				try
				{
					this.ip_str = this.getServerIP(ServerAddress.Get("agps.u-blox.com"));
					if (this.ip_str.Length > 0)
					{
						this.myIP = IPAddress.Parse(this.ip_str);
						this.MyServer = new IPEndPoint(this.myIP, this.port);
						this.MySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						this.MySocket.Connect(this.MyServer);
						// Cleared before sending so the buffer holds only this reply.
						GpsDemo.data_Recs.Clear();
						byte[] bytes = ASCIIEncoding.ASCII.GetBytes(text);
						this.dataRecStr = string.Empty;
						this.MySocket.Send(bytes);
						this.timerTcp.Enabled = true;
						this.num_timer = 0;
						this.currState = 1;
					}
					else
					{
						this.timer1.Enabled = false;
					}
				}
				catch (Exception)
				{
					this.timer1.Enabled = false;
					if (this.MySocket != null)
					{
						this.MySocket.Close();
					}
				}
				return;
			}
			if (this.currState == 1)
			{
				if (this.num_timer < 4)
				{
					this.num_timer++;
				}
				else
				{
					this.timer1.Enabled = false;
					if (this.dataRecStr.Contains("application/ubx"))
					{
						byte[] data = GpsDemo.data_Recs.ToArray();
						bool sent = this.SendData(data);
					}
				}
				return;
			}
			this.timer1.Enabled = false;
		}
		/// <summary>
		/// Writes the whole array to the receiver, and returns false instead of throwing if the
		/// write fails.
		/// </summary>
		public bool SendData(byte[] data)
		{
			bool result;
			try
			{
				this.myGPS.Gps_SendData(data, data.Length);
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Every 500 ms it checks the socket for 100 microseconds and reads at most 1024 bytes. The
		/// bytes are appended to both the raw buffer and the string copy, so a long reply arrives
		/// over several ticks. An error stops timer1, and then nothing is forwarded.
		/// </summary>
		private void timerTcp_Tick(object sender, EventArgs e)
		{
			try
			{
				byte[] buffer = new byte[1024];
				if (this.MySocket.Poll(100, SelectMode.SelectRead))
				{
					int count = this.MySocket.Receive(buffer);
					if (count >= 1)
					{
						byte[] received = new byte[count];
						for (int i = 0; i < received.Length; i++)
						{
							received[i] = buffer[i];
						}
						for (int j = 0; j < received.Length; j++)
						{
							GpsDemo.data_Recs.Add(received[j]);
						}
						string text = ASCIIEncoding.ASCII.GetString(received, 0, received.Length);
						this.dataRecStr += text;
					}
				}
			}
			catch (Exception)
			{
				this.timer1.Enabled = false;
			}
		}
		/// <summary>
		/// Reads one 1024-byte block, keeps the newest 1000 characters received so a sentence split
		/// across two reads reaches the parser whole, and parses them into gpsData in place. Read
		/// or parse errors are ignored, so the last parsed values stay on screen.
		/// </summary>
		private void timerShowData_Tick(object sender, EventArgs e)
		{
			try
			{
				if (this.isOpen)
				{
					byte[] buffer = new byte[1024];
					this.myGPS.Gps_ReceiveData(buffer, buffer.Length);
					int length = Array.IndexOf(buffer, (byte)0);
					if (length < 0)
					{
						length = buffer.Length;
					}
					this.strReceive += ASCIIEncoding.ASCII.GetString(buffer, 0, length);
					if (this.strReceive.Length > 1000)
					{
						this.strReceive = this.strReceive.Substring(this.strReceive.Length - 1000);
					}
					this.myGPS.AnalysisGPSData(this.strReceive, ref this.gpsData);
				}
			}
			catch (Exception)
			{
			}
			this.textBoxDate.Text = this.gpsData.currDate;
			// Needs UTC_time to be at least six characters, for example "123456" becomes
			// "12:34:56".
			this.textBoxTime.Text = string.Concat(new string[]
			{
				this.gpsData.UTC_time.Substring(0, 2),
				":",
				this.gpsData.UTC_time.Substring(2, 2),
				":",
				this.gpsData.UTC_time.Substring(4, 2)
			});
			this.textBoxAll.Text = this.gpsData.allSatellite;
			this.textBoxsatellite.Text = this.gpsData.useSatellite;
			// Takes the first fix only once, when both coordinates are nonzero and no fix time is
			// set yet. For example, beginTime 10000 and endTime 42500 give 32500 ms, which
			// truncates to 32 seconds.
			if (string.IsNullOrEmpty(this.textBoxAccess.Text) && this.gpsData.lati != 0f && this.gpsData.longi != 0f)
			{
				this.textBoxAccess.Text = Convert.ToString(DateTime.Now.TimeOfDay.ToString());
				this.endTime = Environment.TickCount;
				int num = (int)((this.endTime - this.beginTime) / 1000.0);
				this.textBoxSpend.Text = num.ToString();
			}
			this.textBoxLa.Text = this.gpsData.lati.ToString();
			this.textBoxLo.Text = this.gpsData.longi.ToString();
		}
		/// <summary>
		/// Writes nothing unless both values are non-empty. It posts to the server only when test
		/// activation is on, but always appends to the local file.
		/// </summary>
		private void save_log(string log_str, string long_str1)
		{
			if (!string.IsNullOrEmpty(log_str) && !string.IsNullOrEmpty(long_str1))
			{
				string text = "---*-----*-------\r\n";
				text += "测试项目:GPS\r\n";
				text = text + "设备MAC:" + Win32.getMac() + "\r\n";
				text = text + "起始时间:" + this.textBoxBeginTime.Text + "\r\n结束时间:" + this.textBoxAccess.Text + "\r\n";
				text += "---^_^-----^_^-------\r\n";
				text = text + "开始时间：" + this.textBoxBeginTime.Text + "\r\n";
				text = text + "经度：" + log_str + "\r\n";
				text = text + "纬度：" + long_str1 + "\r\n";
				text = text + "结束时间：" + this.textBoxAccess.Text + "\r\n";
				text += "----_-------_---------\r\n";
				if (Win32.TestActivate)
				{
					baseweb baseweb = new baseweb();
					baseweb.add_log(Win32.getMac(), text, "GPS自检");
				}
				myFile.Add_New_Note(this.log_file, text);
			}
		}
		/// <summary>
		/// Starts the test without user input. The log file name carries the load time in
		/// yyyyMMddHHmmss form, so each run gets its own file.
		/// </summary>
		private void GpsDemo_Load(object sender, EventArgs e)
		{
			baseweb baseweb = new baseweb();
			baseweb.testStatus(Win32.getMac(), "正在测试GPS..");
			this.btnGet_Click(null, null);
			this.timerGet.Enabled = true;
			this.timerClose.Enabled = true;
			string text = SystemHelper.getCurPath() + "\\Data record\\GPS";
			if (!System.IO.Directory.Exists(text))
			{
				System.IO.Directory.CreateDirectory(text);
			}
			this.log_file = text + "\\GPS_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
		}
		/// <summary>
		/// A non-empty textBoxSpend means a fix was recorded. The timer is disabled first so the
		/// success log is written only once, and then the form closes.
		/// </summary>
		private void timerGet_Tick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.textBoxSpend.Text))
			{
				this.timerGet.Enabled = false;
				this.timerGet.Dispose();
				string text = "---*-----*-------\r\n";
				text += "测试项目:GPS\r\n";
				text = text + "设备MAC:" + Win32.getMac() + "\r\n";
				text = text + "起始时间:" + this.textBoxBeginTime.Text + "\r\n";
				text = text + "结束时间:" + DateTime.Now.ToString("HH:mm:ss") + "\r\n";
				text += "---^_^-----^_^-------\r\n";
				text = text + "开始时间：" + this.textBoxBeginTime.Text + "\r\n";
				text = text + "经度：" + this.textBoxLo.Text.Trim() + "\r\n";
				text = text + "纬度：" + this.textBoxLa.Text.Trim() + "\r\n";
				text = text + "结束时间：" + this.textBoxAccess.Text + "\r\n";
				text = text + "有效定位时间：" + this.textBoxSpend.Text + "秒\r\n";
				text += "----_-------_---------\r\n";
				if (Win32.TestActivate)
				{
					baseweb baseweb = new baseweb();
					baseweb.add_log(Win32.getMac(), text, "GPS自检");
					baseweb.testStatus(Win32.getMac(), "GPS测试完毕");
				}
				myFile.Add_New_Note(this.log_file, text);
				this.button1_Click(null, null);
			}
		}
		/// <summary>
		/// Fires once, SetNumber seconds after load. If a fix was already recorded it does nothing
		/// and leaves the close to timerGet; otherwise it logs the failure and closes the form.
		/// </summary>
		private void timerClose_Tick(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.textBoxSpend.Text))
			{
				this.timerClose.Enabled = false;
				this.timerClose.Dispose();
				string text = "---*-----*-------\r\n";
				text += "测试项目:GPS\r\n";
				text = text + "设备MAC:" + Win32.getMac() + "\r\n";
				text = text + "起始时间:" + this.textBoxBeginTime.Text + "\r\n";
				text = text + "结束时间:" + DateTime.Now.ToString("HH:mm:ss") + "\r\n";
				text += "---^_^-----^_^-------\r\n";
				text = text + this.SetNumber.ToString() + "秒未获取到GPS内容,测试失败\r\n";
				text += "----_-------_---------\r\n";
				if (Win32.TestActivate)
				{
					baseweb baseweb = new baseweb();
					baseweb.add_log(Win32.getMac(), text, "GPS自检");
					baseweb.testStatus(Win32.getMac(), "GPS测试失败," + this.SetNumber.ToString() + "秒未获取到GPS内容");
				}
				myFile.Add_New_Note(this.log_file, text);
				this.button1_Click(null, null);
			}
		}
	}
}
