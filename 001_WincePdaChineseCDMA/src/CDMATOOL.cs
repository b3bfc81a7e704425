/*
 * Runs a dial-up form for a CDMA modem. The constructor creates the cdma wrapper, loads localized
 * control text and sets up a tray icon, then picks the starting state. If a connection already
 * exists, the form shows the connected layout. Otherwise it opens the serial port, resets the
 * modem and starts timerCREG, whose ticks use Send_data to move CLR_CDMA.cdma_Status from SIM
 * check to registration. That static cdma_Status is the state shared by the timers, the dial
 * thread and the power handler. autoSet writes a dial entry under Comm\RasBook when no connection
 * names are found.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using OpenNETCF.Windows.Forms;
using WincePda.Chinese.GPRS;
using Microsoft.Win32;
using WincePda.Chinese.Properties;

namespace WincePda.Chinese.CDMA
{
    public partial class CDMATOOL : Form
    {
        #region 字段
		/// <summary>
		/// Created in initMode before initFormText or any handler uses it.
		/// </summary>
		private CLR_CDMA cdma;
		/// <summary>
		/// Connection names from CLR_CDMA.AllNames. isThereConnect scans them in order, and
		/// buttonCon_Click dials the first one.
		/// </summary>
		private List<string> currCreat = new List<string>();
		private UIInfo.ControlName controlName = new UIInfo.ControlName();
		/// <summary>
		/// Shown when the form is hidden, so a click on it can bring the form back.
		/// </summary>
		private OpenNETCF.Windows.Forms.NotifyIcon icon = new OpenNETCF.Windows.Forms.NotifyIcon();

		private string HardwareVersion = string.Empty;
		/// <summary>
		/// Environment.TickCount when the SIM check began. Zero means not started yet, and
		/// timerCREG_Tick gives up once more than 5000 ms have passed.
		/// </summary>
		private int beginTime = 0;
		/// <summary>
		/// Send_data calls since the last registration outcome. If the count reaches exactly 60 and
		/// the reply matches nothing, the status becomes Registration_Failed.
		/// </summary>
		private int count = 0;
		private Boolean run = false;
		private Thread dialThread = null;
		/// <summary>
		/// Consecutive failed dial attempts. At 2, DialThread disconnects and resets this to 0.
		/// </summary>
		private int ErrorNetwork = 0;
		/// <summary>
		/// Lets Dialtime_Tick cut short the 3 second pause between dial attempts.
		/// </summary>
		private AutoResetEvent waitEvent = new AutoResetEvent(false);
		/// <summary>
		/// Set by Dialtime_Tick from tick 120 on, so DialThread returns after its current pause.
		/// </summary>
		private bool Quit = false;
		/// <summary>
		/// True only while DialThread waits on waitEvent, which tells Dialtime_Tick that the thread
		/// is parked.
		/// </summary>
		private bool Complete = false;
		/// <summary>
		/// Counts Dialtime ticks since StartDialThread. At 500 ms per tick, 120 ticks is 60 s and
		/// 140 ticks is 70 s.
		/// </summary>
		private int n = 0;
		private string nameC = string.Empty;//<-当前连接的狗子网名称

		/// <summary>
		/// Set on suspend while connected, so the next power-on redials.
		/// </summary>
		private bool AutoConnect;
		/// <summary>
		/// Tells StartDialThread to disconnect nameC before dialing again.
		/// </summary>
		private bool Disconnected;
		#endregion

		#region 构造函数
		public CDMATOOL()
		{
			// Must run first, because every later step reads or changes controls. initMode must
			// also come before initFormText, which uses cdma and currCreat.
			InitializeComponent();//窗体控件的初始化

			//初始CDMA拨号工具
			initMode();

			//获取控件名
			UIInfo.GetControlName("CDMA", "CDMA");

			//给窗体上的控件设置名称
			InitializationControlsName();

			initNocify(icon);

			//设置文本信息
			initFormText();
		}

		private void initNocify(OpenNETCF.Windows.Forms.NotifyIcon notify)
		{
			// A tray click calls ShowCDMA_Form_Click, which undoes HideCDMA_Form_Click.
			notify.Click += new EventHandler(ShowCDMA_Form_Click);
			notify.Icon = Resources.favicon;
		}
		#endregion

		#region 窗体初始化时的显示文本内容
		/// <summary>
		/// Also called again by buttonCon_Click when the button shows the register text, so it
		/// repeats the whole detection.
		/// </summary>
		private void initFormText()
		{
			//判断是否已有连接
			bool flag = isThereConnect();
			if (flag)
			{
				//如果是有连接则做以下操作
				Initial.Text = controlName["MSG_AlreadyConnected", "CDMA"];
				buttonCon.Enabled = false;
				buttonDisCon.Enabled = true;
				// Setting the shared status tells the timers and the help handler that the link is
				// up.
				CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Connected;
			}
			else
			{
				CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.CheckSIMCard;
				Initial.Text = controlName["MSG_NotConnected", "CDMA"];

				// If the port fails to open, the button gets the register label. buttonCon_Click
				// compares its Text with that label to decide whether to run this method again
				// instead of dialing.
				flag = CLR_CDMA.OpenSerialortPort();

				if (!flag)
				{
					buttonCon.Text = controlName["MSG_Register", "CDMA"];
					return;
				}
				//判断注册完成之后，打开CDMA
				beginTime = 0;
				pictureBox1.Visible = false;
				buttonCon.Enabled = false;
				buttonDisCon.Enabled = false;

				cdma.resetMode();
				timerCREG.Enabled = true;
			}

			// With no names, a default entry named "CDMA" is written and the list is read again.
			if (currCreat.Count == 0)
			{
				autoSet("CDMA");
				currCreat = CLR_CDMA.AllNames();
			}
		}
		#endregion

		#region 向CDMA发送数据指令
		/// <summary>
		/// 发送数据指令
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private Boolean Send_data(string str)
		{
			// Writes the command as ASCII, waits 100 ms and reads up to 128 bytes, then maps the
			// reply text to cdma_Status. The checks run in order: a reply containing "READY"
			// counts as SIM OK even if it also contains "0,1". For example, "+CREG: 0,5" contains
			// "0,5" and gives Registration_OK. Read errors are swallowed, and false comes back
			// only if encoding or writing throws.
			count++;
			try
			{
				byte[] b = Encoding.ASCII.GetBytes(str);

				int i = CLR_CDMA.WriteSyncPort(b);
				Thread.Sleep(100);
				try
				{
					byte[] buffer = new byte[128];
					int readCount = CLR_CDMA.ReadSyncPort(buffer);
					string str1 = Encoding.ASCII.GetString(buffer, 0, readCount);
					if (str1.Contains("AT+CIMI") && str1.Contains("OK"))
					{
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.CheckSIMCard_OK;
					}
					else if (str1.Contains("READY"))
					{
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.CheckSIMCard_OK;
					}
					else if (str1.Contains("0,1") || str1.Contains("0,5"))
					{
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Registration_OK;
					}
					else if (count == 60)
					{
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Registration_Failed;
					}
				}
				catch
				{
					if (count == 60)
					{
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Registration_Failed;
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region 表示当前灯上亮起的灯
		private delegate void myTest(int flag);
		/// <summary>
		/// 连接状态
		/// </summary>
		private void showRes(CLR_CDMA.CDMAStatus flag)
		{
			// Uses Invoke, so DialThread can call it from its background thread. Statuses other
			// than these three leave the controls unchanged, and exceptions are ignored.
			try
			{
				if (flag == CLR_CDMA.CDMAStatus.Connecting)
				{
					Invoke(new EventHandler(delegate
					{
						buttonCon.Enabled = false;
						buttonDisCon.Enabled = false;
						btnExit.Enabled = false;
						pictureBox1.Visible = false;
						progressBarEx1.Visible = true;
						Initial.Text = controlName["MSG_Connecting", "CDMA"];
					}));
				}
				else if (flag == CLR_CDMA.CDMAStatus.Connected)
				{
					Invoke(new EventHandler(delegate
					{
						buttonCon.Enabled = false;
						buttonDisCon.Enabled = true;
						btnExit.Enabled = true;
						pictureBox1.Visible = true;
						progressBarEx1.Visible = false;
						Initial.Text = controlName["MSG_ConnectSuccessfully", "CDMA"];
					}));
				}
				else if (flag == CLR_CDMA.CDMAStatus.Disconnected)
				{
					Invoke(new EventHandler(delegate
					{
						buttonCon.Enabled = true;
						buttonDisCon.Enabled = false;
						btnExit.Enabled = true;
						pictureBox1.Visible = true;
						progressBarEx1.Visible = false;
						Initial.Text = controlName["MSG_ConnectFailure", "CDMA"];
					}));
				}
			}
			catch (Exception)
			{

			}
		}
		#endregion

		#region 设置内网和互联网连接到工具
		/// <summary>
		/// 设置内网和互联网连接到工具
		/// </summary>
		/// <param name="_name"></param>
		/// <returns></returns>
		private Boolean autoSet(string _name)
		{
			// The resource text has its '-' and CRLF removed, leaving hex digits that are parsed
			// into bytes. These become DevCfg and Entry, with an empty EapConnData, under
			// HKCU\Comm\RasBook\_name. If RasBook is missing, OpenSubKey returns null,
			// CreateSubKey then throws, and the method returns false.
			try
			{
				string devcfg = "";
				string entry = "";
				if (UIInfo.languaeType == UIInfo.LanguageType.CN)
				{
					devcfg = Resources.DevCfg_CN_CDMA.Replace("-", "").Replace("\r\n", "");
					entry = Resources.Entry_CN_CDMA.Replace("-", "").Replace("\r\n", "");
				}
				else
				{
					devcfg = Resources.DevCfg_EN_CDMA.Replace("-", "").Replace("\r\n", "");
					entry = Resources.Entry_EN_CDMA.Replace("-", "").Replace("\r\n", "");
				}

				//把写满字符的字符串转化成字节数组
				byte[] d = GprsSet.ByteHexConvertUtility.StringToByteArray(devcfg, 0, devcfg.Length, false);
				byte[] e = GprsSet.ByteHexConvertUtility.StringToByteArray(entry, 0, entry.Length, false);

				//在注册表里创建键
				RegistryKey key1 = Registry.CurrentUser.OpenSubKey("Comm\\RasBook", true);
				// CreateSubKey opens an existing key, so calling this again overwrites the values.
				RegistryKey key2 = key1.CreateSubKey(_name);

				key2.SetValue("EapConnData", new byte[] { });
				key2.SetValue("DevCfg", d);
				key2.SetValue("Entry", e);

				//关闭所打开的键
				key2.Close();
				key1.Close();

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region 程序加载后初始化CDMA模块
		/// <summary>
		/// 程序加载后初始化CDMA模块
		/// </summary>
		private void initMode()
		{
			cdma = new CLR_CDMA();
			cdma.initMode();

			//获取当前已安装的supSys的网络连接名
			currCreat = CLR_CDMA.AllNames();
		}
		#endregion

		#region 给窗体控件设置名称
		/// <summary>
		/// 给窗体控件设置名称
		/// </summary>
		public void InitializationControlsName()
		{
			this.Text = controlName["FormText", "CDMA"];
			buttonCon.Text = controlName["buttonCon", "CDMA"];
			buttonDisCon.Text = controlName["buttonDisCon", "CDMA"];
			Initial.Text = controlName["Initial", "CDMA"];
		}
		#endregion

		#region 右上角隐形按钮处理
		/// <summary>
		/// 隐藏图片右上角点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HideCDMA_Form_Click(object sender, EventArgs e)
		{
			// The icon is made visible before hiding, otherwise there is no way back to the form.
			// ShowCDMA_Form_Click does not hide it again.
			icon.Visible = true;
			Hide();
		}

		/// <summary>
		/// 显示窗体图片右上角点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ShowCDMA_Form_Click(object sender, EventArgs e)
		{
			Show();
		}
		#endregion

		#region 窗体事件处理
		//窗体加载后自动监测休眠唤醒事件
		private void CDMATOOL_Load(object sender, EventArgs e)
		{
			// Subscribed on Load and removed in Closing, so ManageConnection only runs while the
			// form is open.
			PowerNotifications.Instance.Start();
			PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);
		}

		//窗体关闭前取消休眠唤醒事件监听
		private void CDMATOOL_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Removal works with a new delegate instance because delegates compare by target and
			// method.
			PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
			PowerNotifications.Instance.Stop();
		}
		#endregion
    }
}
