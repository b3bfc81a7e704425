/*
 * Runs registration polling, dialing and teardown for the form. timerCREG_Tick polls the modem
 * through Send_data and acts on cdma_Status: a SIM check with a 5 s limit, then registration, then
 * closing the serial port on either outcome. The connect button starts DialThread on a background
 * thread, which makes up to three dial attempts with 3 s pauses. Meanwhile Dialtime_Tick watches
 * the same status and, at 120 and 140 ticks, makes the thread quit or stops it. Disconnect and
 * exit hand their work to one-shot timers, so their handlers return first.
 */
using System;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using System.Windows.Forms;

namespace WincePda.Chinese.CDMA
{
	public partial class CDMATOOL : Form
	{
		#region 定时时间到后获取查询的连接状态
		//定时时间到后完成连接
		private void timerCREG_Tick(object sender, EventArgs e)
		{
			// CheckSIMCard_Failed is polled too, so a click on the register button after a failure
			// retries the SIM check.
			if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.CheckSIMCard || CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.CheckSIMCard_Failed)
			{
				if (beginTime == 0)
				{
					// The first tick only stores the start, and later ticks measure the elapsed
					// time against it.
					beginTime = Environment.TickCount;
				}
				else if (Environment.TickCount - beginTime > 5000)
				{
					//如果检测到SIM卡的连接出现错误，则多次判断检测
					for (int i = 0; i < 2; i++)
					{
						try
						{
							//检测系统，如果失败则再次检测一次
							RegistryKey key = Registry.LocalMachine;
							using (RegistryKey key1 = key.OpenSubKey("ControlPanel"))
							using (RegistryKey key2 = key1.OpenSubKey("SystemVersion"))
							{
								if (i == 0)
									HardwareVersion = key2.GetValue("MainBoard").ToString();
								else if (i == 1)
									HardwareVersion = key2.GetValue("HardwareVersion").ToString();
							}

							if (HardwareVersion == "60")
							{
								Initial.Text = controlName["MSG_2", "CDMA"];
								break;
							}
							else
							{
								Initial.Text = controlName["MSG_3", "CDMA"];
								break;
							}
						}
						catch (Exception)
						{
							Initial.Text = controlName["MSG_4", "CDMA"];
						}
					}
					// After the timeout the register label goes back on the button, so the next
					// click runs initFormText again. The port is closed and polling stops.
					buttonCon.Text = controlName["MSG_Register", "CDMA"];
					CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.CheckSIMCard_Failed;
					CLR_CDMA.CloseSerialortPort();
					timerCREG.Enabled = false;
					buttonCon.Enabled = true;
					pictureBox1.Visible = true;
					return;
				}
				Initial.Text = controlName["MSG_CheckSIM", "CDMA"];//"正在检测SIM卡……";
				// Send_data moves the status to CheckSIMCard_OK when the reply contains "READY".
				Send_data("AT+CPIN?\r");
			}
			else if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.CheckSIMCard_OK)
			{
				Initial.Text = controlName["MSG_5", "CDMA"];//"正在注册……";
				// Polled each tick until the reply contains "0,1" or "0,5", or until count reaches
				// 60.
				Send_data("AT+CREG?\r");
			}
			else if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Registration_OK)
			{
				buttonCon.Text = controlName["buttonCon", "CDMA"];
				Initial.Text = controlName["MSG_6", "CDMA"];//"注册成功！";
				CLR_CDMA.CloseSerialortPort(); //<-注册成功，关闭串口
				timerCREG.Enabled = false;
				buttonCon.Enabled = true;
				pictureBox1.Visible = true;
				// Reset so the next registration round counts from zero again.
				count = 0;
			}
			else if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Registration_Failed)
			{
				Initial.Text = controlName["MSG_RegistrationFailure", "CDMA"];//"注册失败！";
				buttonCon.Text = controlName["MSG_Register", "CDMA"];
				CLR_CDMA.CloseSerialortPort(); //<-注册失败，关闭串口
				timerCREG.Enabled = false;
				buttonCon.Enabled = true;
				pictureBox1.Visible = true;
				count = 0;
			}
		}
		#endregion

		#region 点击连接按钮后
		/// <summary>
		/// 点击连接按钮后
		/// </summary>
		private void buttonCon_Click(object sender, EventArgs e)
		{
			// The button text serves as a mode flag: the register label means detect again,
			// anything else means dial.
			if (buttonCon.Text == controlName["MSG_Register", "CDMA"])
			{
				initFormText();
			}
			else
			{
				// The names are read again on each click, in case an entry was added or removed.
				currCreat = CLR_CDMA.AllNames();
				if (currCreat.Count == 0)
				{
					autoSet("CDMA");
					currCreat = CLR_CDMA.AllNames();
				}
				if (currCreat.Count > 0)
				{
					nameC = currCreat[0];
					StartDialThread();
				}
				else
				{
					MessageBox.Show(controlName["MSG_1", "CDMA"]);
				}
			}
		}
		#endregion

		#region 开始拨号执行线程
		private void StartDialThread()
		{
			// Only one dial thread runs at a time. Calls made while one exists do nothing.
			if (dialThread == null)
			{
				CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Connecting;
				showRes(CLR_CDMA.CDMAStatus.Connecting);
				// Goes through Invoke, like showRes, because this method is also reached from
				// ManageConnection.
				Invoke(new EventHandler(delegate { Dialtime.Enabled = true; }));
				// Restarts the 120 and 140 tick limits for this dial.
				n = 0;
				// After a suspend cut the link, the old entry is disconnected before redialing.
				if (Disconnected)
					cdma.disConnect(nameC);
				dialThread = new Thread(new ThreadStart(DialThread));
				dialThread.IsBackground = true;
				dialThread.Start();
			}
		}
		#endregion

		#region 拨号执行线程
		/// <summary>
		/// 拨号执行线程
		/// </summary>
		private void DialThread()
		{
			Quit = false;
			Complete = false;
			int i = 1;
			try
			{
				bool flag = isThereConnect();
				if (!flag)
				{
					// A success breaks out at once. A failure pauses 3 s, and the third failure
					// also waits before reporting. For example: fail (ErrorNetwork 1), fail (2,
					// which disconnects and resets to 0), fail (1), giving Disconnected.
					for (i = 1; i <= 3; i++)
					{
						run = cdma.CDMAConnectNet(nameC);
						if (run)
						{
							ErrorNetwork = 0;
							break;
						}
						else
						{
							ErrorNetwork++;
							if (ErrorNetwork >= 2)
							{
								cdma.disConnect(nameC);
								ErrorNetwork = 0;
							}
						}
						Complete = true;
						waitEvent.WaitOne(1000 * 3, false);
						Complete = false;
						// Returning here leaves cdma_Status at Connecting. Dialtime_Tick then ends
						// the attempt through StopDialThread.
						if (Quit)
						{
							return;
						}//结束本线程
					}
					// run holds the result of the last attempt only.
					if (run)
					{
						showRes(CLR_CDMA.CDMAStatus.Connected);
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Connected;
					}
					else
					{
						showRes(CLR_CDMA.CDMAStatus.Disconnected);
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Disconnected;
					}
				}
				else
				{
					showRes(CLR_CDMA.CDMAStatus.Connected);
					CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Connected;
					return;
				}
			}
			catch (Exception)
			{
				showRes(CLR_CDMA.CDMAStatus.Disconnected);
				CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Disconnected;
			}
		}
		#endregion

		/// <summary>
		/// 关闭拨号执行线程
		/// </summary>
		private bool StopDialThread()
		{
			// Aborts the thread, waits 500 ms, disconnects nameC and shows the disconnected
			// layout. It does not change cdma_Status. Both branches return true.
			if (dialThread != null)
			{
				dialThread.Abort();
				dialThread = null;
				Thread.Sleep(500);
				cdma.disConnect(nameC);
				showRes(CLR_CDMA.CDMAStatus.Disconnected);
				return true;
			}
			else
			{
				Dialtime.Enabled = false;
				return true;
			}
		}

		private void Dialtime_Tick(object sender, EventArgs e)
		{
			n++;
			// Once DialThread has set a final status, the thread reference is cleared and the
			// timer stops.
			if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Connected || CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Disconnected)
			{
				if (dialThread != null)
					dialThread.Abort();
				dialThread = null;
				Dialtime.Enabled = false;
			}
			else
			{
				// At 70 s the thread is stopped whether or not it is paused.
				if (n >= 140)
				{
					if (StopDialThread())
					{
						Dialtime.Enabled = false;
						ErrorNetwork = 0;
					}
				}
				else if (n >= 120)
				{
					// At 60 s DialThread is told to quit. If it is parked in its pause, it is
					// woken and stopped at once.
					Quit = true;
					if (Complete)
					{
						waitEvent.Set();
						if (StopDialThread())
						{
							Dialtime.Enabled = false;
							ErrorNetwork = 0;
						}
					}
				}
			}
		}

		//判断是否连网
		private Boolean isThereConnect()
		{
			//加判断是否能连网
			if (isCDMANet())
			{
				// The entries are checked in order. The first one CDMAIsCon reports as connected
				// becomes nameC, and the loop stops.
				bool judge = false;
				for (int i = 0; !judge && i < currCreat.Count; i++)
				{
					judge = cdma.CDMAIsCon(currCreat[i]);
					if (judge)
					{
						nameC = currCreat[i];
					}
				}
				return judge;
			}
			else
			{
				// Without a routable address, the first entry reported as connected is
				// disconnected, and the result is still false.
				bool judge = false;
				for (int i = 0; !judge && i < currCreat.Count; i++)
				{
					judge = cdma.CDMAIsCon(currCreat[i]);
					if (judge)
					{
						cdma.disConnect(currCreat[i]);
					}
				}
				return false;
			}
		}

		private Boolean isCDMANet()
		{
			//获取本地的IP地址
			string hostname = Dns.GetHostName();
			IPHostEntry ipEntry = Dns.GetHostEntry(hostname);
			IPAddress[] addr = ipEntry.AddressList;
			if (addr.Length == 0)
			{
				return false;
			}
			else if (addr[0].ToString() == "127.0.0.1")
			{
				return false;
			}
			else
			{
				int j = 0;
				for (int i = 0; i < addr.Length; i++)
				{
					if (addr[i].ToString().StartsWith("192.168"))
					{
						j++;
					}
				}
				if (j == addr.Length)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		private void buttonDisCon_Click(object sender, EventArgs e)
		{
			// The disconnect itself runs in timerUpdateUI's tick, after this handler returns.
			Initial.Text = "正在断开...";
			EnabledButton(false);
			timerUpdateUI.Enabled = true;
		}

		private void timerUpdateUI_Tick(object sender, EventArgs e)
		{
			// Disabled first so the tick runs only once per click.
			timerUpdateUI.Enabled = false;
			cdma.disConnect(nameC);//断开连接
			CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Disconnected;
			Initial.Text = controlName["MSG_NotConnected", "CDMA"];//"未连接";
			// buttonDisCon stays disabled after EnabledButton(false).
			buttonCon.Enabled = true;
			btnExit.Enabled = true;
			pictureBox1.Visible = true;
		}

		//帮助按钮点击事件
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			// After the modal help closes, the labels are refreshed from the status. Connected and
			// Connecting leave the form unchanged.
			CDMAHelp frmHelp = new CDMAHelp();
			frmHelp.ShowDialog();

			//检测CDMA是否连接
			if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.CheckSIMCard_Failed || CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Registration_Failed || CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.CheckSIMCard)
			{
				buttonCon.Text = controlName["MSG_Register", "CDMA"];
				buttonDisCon.Enabled = false;
				Initial.Text = controlName["MSG_NotConnected", "CDMA"];//未连接
			}
			else if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Disconnected)
			{
				buttonCon.Text = controlName["buttonCon", "CDMA"];
				buttonDisCon.Enabled = false;
				buttonCon.Enabled = true;
				Initial.Text = controlName["MSG_NotConnected", "CDMA"];//("未连接");
			}
		}

		#region 退出按钮点击事件
		private void button1_Click(object sender, EventArgs e)
		{
			// The shutdown runs in timerClose_Tick after this handler returns.
			Initial.Text = controlName["MSG_Exiting", "CDMA"];
			EnabledButton(false);
			timerClose.Enabled = true;
		}

		private void timerClose_Tick(object sender, EventArgs e)
		{
			// Timers stop and the dial thread is stopped before disconnecting, then the modem is
			// freed and the form closes.
			timerClose.Enabled = false;
			timerCREG.Enabled = false;
			icon.Visible = false;
			StopDialThread();
			if (isThereConnect())
			{
				cdma.disConnect(nameC);//断开连接
			}
			cdma.freeMode();
			Close();
		}
		#endregion
	}
}
