/*
 * Resets a contactless CPU card and a PSAM card through native DeviceAPI.dll calls, then sends hex
 * commands to whichever card is chosen and shows the reply bytes in hex. FrmMain's Reset handler
 * requests and RATSes the CPU card and powers on the chosen PSAM slot. It sets two flags that Send
 * checks before it transmits anything. Commands are typed in FrmAdd, checked through
 * ByteHexConvertUtility.StringToByteArray, and kept as strings in the list box; Send converts the
 * selected one to bytes again. Callers read each native reply the same way: byte 0 is the count
 * and the data starts at byte 1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CeReader;

namespace ISO14443A_CPU_PSAM
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class FrmMain : System.Windows.Forms.Form
	{
		#region fields

		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.TextBox txtReturn;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.RadioButton rbnCPU;
		private System.Windows.Forms.RadioButton rbnPSAM;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.ComboBox cbxPSAM;
		private System.Windows.Forms.ComboBox cbxPower;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.ListBox lsbCmd;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set true only when the CPU RATS call returns 0; the CPU branch of Send refuses to run
		/// while it is false.
		/// </summary>
		private bool resetj = false;
		/// <summary>
		/// Set true only when the PSAM power-on call returns 0; the PSAM branch of Send refuses to
		/// run while it is false.
		/// </summary>
		private bool resetjPSAM = false;
		/// <summary>
		/// Filled once from isEnglish in the constructor, then passed to FrmAdd and used to choose
		/// message text.
		/// </summary>
		private bool english = false;

		#endregion

		#region FunctionsToDLL

		/// <summary>
		/// For each import, callers treat a return of 0 as success and read the reply from the
		/// passed buffer as a length byte followed by that many data bytes.
		/// </summary>
		[DllImport("DeviceAPI.dll")]
		public extern static int RF_ISO14443A_request_Ex(
			int iMode,
			byte[] pszData);

		[DllImport("DeviceAPI.dll")]
		public extern static int RF_ISO14443A_cpu_rats(byte[] pszData);

		[DllImport("DeviceAPI.dll")]
		public extern static int Psam_powerOn_Ex(int iSlot,
			int iPowerUp,
			int iBaudrate,
			byte[] pszData);

		[DllImport("DeviceAPI.dll")]
		public extern static int RF_ISO14443A_cpu_command(byte[] pszCOS,
			int iLenCOS,
			byte[] pszData);

		[DllImport("DeviceAPI.dll")]
		public extern static int Psam_select_Ex(int iSlot);

		[DllImport("DeviceAPI.dll")]
		public extern static int Psam_command_Ex(byte[] pszCOS,
			int iLenCOS,
			byte[] pszData);

		#endregion

		#region Constructor
		public FrmMain()
		{
			// Computed before InitializeComponent so that the value is ready when FrmMain_Load
			// relabels the controls.
			english=isEnglish();//判断系统是否为英文
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Functions

		void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The dialog fills command only after its own hex check passes, so only checked
			// strings reach the list.
			FrmAdd frmTemp=new FrmAdd(english);
			if(frmTemp.ShowDialog()==DialogResult.OK)
			{
				lsbCmd.Items.Add(frmTemp.command);
			}
		}

		/// <summary>
		/// Runs three native calls in a row on one 512-byte buffer; each call overwrites what the
		/// one before it left there.
		/// </summary>
		void btnReset_Click(object sender, System.EventArgs e)
		{
			int num = 0;
			string tempString = string.Empty;
			string retValueCPU = string.Empty;
			string retValuePSAM = string.Empty;
			
			byte[] pszDataCPU = new byte[512];

			// If the request fails, nothing is appended, but the RATS call below still runs.
			num = RF_ISO14443A_request_Ex(0, pszDataCPU);
			if (num == 0)
			{
				// Example: with pszDataCPU[0] = 2 and bytes 1 and 2 being 0x3B and 0x9F, the loop
				// appends "3B-9F-".
				for (int i = 0; i < pszDataCPU[0]; i++)
				{
					tempString = String.Format("{0:X2}-", pszDataCPU[i + 1]);
					retValueCPU += tempString;
				}
			}

			tempString = string.Empty;

			num = RF_ISO14443A_cpu_rats(pszDataCPU);
			if (num == 0)
			{
				for (int i = 0; i < pszDataCPU[0]; i++)
				{
					tempString = String.Format("{0:X2}-", pszDataCPU[i + 1]);
					retValueCPU += tempString;
				}

				// The request bytes and the RATS bytes end up in one string, behind the "CPU"
				// prefix.
				retValueCPU = "CPU"+retValueCPU;
				txtReturn.Text = retValueCPU;

				resetj = true;
			}
			else
			{
				resetj = false;

				if (english)
				{
					MessageBox.Show("CPU card reset failed!");
				}
				else
				{
					MessageBox.Show("CPU card reset failed!");
				}

			}

			// The combo index goes straight to iPowerUp, so it must stay in the same order as the
			// cbxPower items (5V, 3V, 1.8V).
			int Power;
			Power = cbxPower.SelectedIndex;
			// cbxPSAM index 0 selects slot 1 and index 1 selects slot 2; the reply reuses the CPU
			// buffer.
			if(cbxPSAM.SelectedIndex == 0)
			{
				num = Psam_powerOn_Ex(1, Power, 4, pszDataCPU);
			}
			if(cbxPSAM.SelectedIndex == 1)
			{
				num = Psam_powerOn_Ex(2, Power, 4, pszDataCPU);
			}
			tempString = string.Empty;
			retValuePSAM = string.Empty;
			if (num == 0)
			{
				for (int i = 0; i < pszDataCPU[0]; i++)
				{
					tempString = String.Format("{0:X2}-", pszDataCPU[i + 1]);
					retValuePSAM += tempString;
				}

				// "PSAM" is put in front of the whole CPU text, so after two successes the box
				// shows "PSAMCPU" followed by both byte runs.
				retValueCPU = "PSAM"+retValueCPU+retValuePSAM;
				txtReturn.Text = retValueCPU;

				resetjPSAM = true;

			}
			else
			{
				resetjPSAM = false;

				if (english)
				{
					MessageBox.Show("PSAM card reset failure!");
				}
				else
				{
					MessageBox.Show("PSAM card reset failed!");
				}

			}
		}

		/// <summary>
		/// The two branches are separate ifs; the CheckedChanged handlers keep only one radio
		/// button checked, so only one branch runs. Checks run in this order: reset flag, list
		/// selection, even length, hex parse.
		/// </summary>
		void btnSend_Click(object sender, System.EventArgs e)
		{

			if (rbnCPU.Checked)
			{
				#region CPU
				if (!resetj)
				{
					if (english)
					{
						MessageBox.Show("Please reset first!");
					}
					else
					{
						MessageBox.Show("Please reset first");
					}
					return;
				}
				string temp = string.Empty;
				string cmd = string.Empty;
				byte[] recDataCPU = new byte[512];
				string recData = string.Empty;
				string strTemp = string.Empty;
				//清空内容
				txtReturn.Text = string.Empty;

				//判断选项的合法性
				if (lsbCmd.SelectedIndex != -1)
				{
					temp = lsbCmd.SelectedItem.ToString();
				}
				else
				{
					if (english)
					{
						MessageBox.Show("Please select a command!");
					}
					else
					{
						MessageBox.Show("Please select a command!");
					}
					return;
				}

				//判断指令的合法性
				if (temp.Length % 2 != 0)
				{
					if (english)
					{
						MessageBox.Show("Orders for a string of two should be a hexadecimal number!");
					}
					else
					{
						MessageBox.Show("The command should be a string of legal hex!");
					}
					return;
				}

				// This array is replaced by the converter's result; its size only matters if the
				// conversion is skipped.
				Byte[] cmdData = new byte[temp.Length / 2];
				try
				{
					// Throws on empty, non-hex or odd-length text; the catch turns any exception
					// into a message box.
					cmdData = ByteHexConvertUtility.StringToByteArray(temp, 0, temp.Length, false);

				}
				catch
				{
					if (english)
					{
						MessageBox.Show("error format of command!");
					}
					else
					{
						MessageBox.Show("The format of the command is incorrect!");
					}
					return;
				}
				//发送指令
				int num = RF_ISO14443A_cpu_command(cmdData, cmdData.Length, recDataCPU);

				if (num == 0)
				{
					for (int i = 0; i < recDataCPU[0]; i++)
					{
						// Reply bytes are joined with spaces here, while reset output uses dashes.
						strTemp = String.Format("{0:X2} ", recDataCPU[i + 1]);
						recData += strTemp;
					}
					txtReturn.Text = recData;
				}
				else
				{
					if (english)
					{
						MessageBox.Show("The operation failure!");
					}
					else
					{
						MessageBox.Show("Operation failed!");
					}
				}
				#endregion
			}

			if(rbnPSAM.Checked)
			{
				#region PSAM
				if (!resetjPSAM)
				{
					if (english)
					{
						MessageBox.Show("PSAM card uninitialized!");
					}
					else
					{
						MessageBox.Show("PSAM uninitialized!");
					}
				}
				else
				{
					string temp = string.Empty;
					string cmd = string.Empty;
					byte[] recDataPSAM = new byte[512];
					string recData = string.Empty;
					string strTemp = string.Empty;
					//清空内容
					txtReturn.Text = string.Empty;

					//判断选项的合法性
					if (lsbCmd.SelectedIndex != -1)
					{
						temp = lsbCmd.SelectedItem.ToString();
					}
					else
					{
						if (english)
						{
							MessageBox.Show("Please select a command!");
						}
						else
						{
							MessageBox.Show("Please select one command!");
						}
						return;
					}

					//判断指令的合法性
					if (temp.Length % 2 != 0)
					{
						if (english)
						{
							MessageBox.Show("Orders for a string of two should be a hexadecimal number!");
						}
						else
						{
							MessageBox.Show("The command should be 2 hex!");
						}
					}
					else
					{
						Byte[] cmdData = new byte[temp.Length / 2];
						try
						{
							cmdData = ByteHexConvertUtility.StringToByteArray(temp, 0, temp.Length, false);

						}
						catch
						{
							MessageBox.Show("The format of the command is incorrect!");
							return;
						}

						// The slot is selected again before every command, using the same
						// index-to-slot mapping as reset.
						if(cbxPSAM.SelectedIndex == 0)
						{
							Psam_select_Ex(1);
						}
						if(cbxPSAM.SelectedIndex == 1)
						{
							Psam_select_Ex(2);
						}
						int num = Psam_command_Ex(cmdData, cmdData.Length, recDataPSAM);

						if (num == 0)
						{
							for (int i = 0; i < recDataPSAM[0]; i++)
							{
								strTemp = String.Format("{0:X2} ", recDataPSAM[i + 1]);
								recData += strTemp;
							}
							txtReturn.Text = recData;
						}
						else
						{
							if (english)
							{
								MessageBox.Show("The operation failure!");
							}
							else
							{
								MessageBox.Show("Operation failed!");
							}
						}
					}
				}
				#endregion
			}
		}

		//判断系统是否是英文
		public static bool isEnglish()
		{
			try
			{
				// Returns false only when the "Current" value equals that exact string. Any
				// exception, including a missing key, which leaves key null, gives true.
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("ControlPanel\\Appearance");
				if ("Windows Standared" == key.GetValue("Current").ToString())
					return false;
				else
					return true;
			}
			catch (Exception e)
			{
				return true;
			}
		}

		private void FrmMain_Load(object sender, System.EventArgs e)
		{
			// Initializes the reader module before any card call is possible; FrmMain_Closed
			// releases it.
			RFID_14443A.InitModule();
			// Default choices: index 0 of each combo means 5V and slot 1. Checking rbnCPU fires
			// its handler, which clears rbnPSAM.
			cbxPower.SelectedIndex=0;
			cbxPSAM.SelectedIndex=0;
			rbnCPU.Checked=true;

			if(english)
			{
				this.btnAdd.Text = "Add";
				this.btnReset.Text = "Reset";
				this.btnSend.Text = "Send";
				this.lbl1.Text = "Returned Data";
				this.lbl2.Text = "Select command";
				this.lbl4.Text="Power";
			}
		}

		private void rbnCPU_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each handler clears the other button, so exactly one card type stays selected.
			if (this.rbnCPU.Checked)
				this.rbnPSAM.Checked = false;
		}

		private void rbnPSAM_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbnPSAM.Checked)
				this.rbnCPU.Checked = false;
		}
		private void FrmMain_Closed(object sender, EventArgs e)
		{
			RFID_14443A.freeMode();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method
		/// with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl1 = new System.Windows.Forms.Label();
			this.txtReturn = new System.Windows.Forms.TextBox();
			this.lbl2 = new System.Windows.Forms.Label();
			this.rbnCPU = new System.Windows.Forms.RadioButton();
			this.rbnPSAM = new System.Windows.Forms.RadioButton();
			this.lbl3 = new System.Windows.Forms.Label();
			this.cbxPSAM = new System.Windows.Forms.ComboBox();
			this.cbxPower = new System.Windows.Forms.ComboBox();
			this.lbl4 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.lsbCmd = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lbl1
			// 
			this.lbl1.Location = new System.Drawing.Point(0, 0);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(238, 20);
			this.lbl1.Text = "Returned Data";
			// 
			// txtReturn
			// 
			this.txtReturn.Location = new System.Drawing.Point(0, 23);
			this.txtReturn.Multiline = true;
			this.txtReturn.Name = "txtReturn";
			this.txtReturn.ReadOnly = true;
			this.txtReturn.Size = new System.Drawing.Size(238, 59);
			this.txtReturn.TabIndex = 1;
			// 
			// lbl2
			// 
			this.lbl2.Location = new System.Drawing.Point(0, 85);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(238, 20);
			this.lbl2.Text = "Select Command";
			// 
			// rbnCPU
			// 
			this.rbnCPU.Location = new System.Drawing.Point(38, 174);
			this.rbnCPU.Name = "rbnCPU";
			this.rbnCPU.Size = new System.Drawing.Size(62, 20);
			this.rbnCPU.TabIndex = 5;
			this.rbnCPU.Text = "CPU";
			this.rbnCPU.CheckedChanged += new System.EventHandler(this.rbnCPU_CheckedChanged);
			// 
			// rbnPSAM
			// 
			this.rbnPSAM.Location = new System.Drawing.Point(143, 174);
			this.rbnPSAM.Name = "rbnPSAM";
			this.rbnPSAM.Size = new System.Drawing.Size(62, 20);
			this.rbnPSAM.TabIndex = 6;
			this.rbnPSAM.Text = "PSAM";
			this.rbnPSAM.CheckedChanged += new System.EventHandler(this.rbnPSAM_CheckedChanged);
			// 
			// lbl3
			// 
			this.lbl3.Location = new System.Drawing.Point(3, 200);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(43, 20);
			this.lbl3.Text = "PSAM";
			// 
			// cbxPSAM
			// 
			this.cbxPSAM.Items.Add("1");
			this.cbxPSAM.Items.Add("2");
			this.cbxPSAM.Location = new System.Drawing.Point(52, 197);
			this.cbxPSAM.Name = "cbxPSAM";
			this.cbxPSAM.Size = new System.Drawing.Size(55, 23);
			this.cbxPSAM.TabIndex = 8;
			// 
			// cbxPower
			// 
			this.cbxPower.Items.Add("5V");
			this.cbxPower.Items.Add("3V");
			this.cbxPower.Items.Add("1.8V");
			this.cbxPower.Location = new System.Drawing.Point(171, 197);
			this.cbxPower.Name = "cbxPower";
			this.cbxPower.Size = new System.Drawing.Size(65, 23);
			this.cbxPower.TabIndex = 10;
			// 
			// lbl4
			// 
			this.lbl4.Location = new System.Drawing.Point(113, 200);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(52, 20);
			this.lbl4.Text = "Voltage";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(6, 230);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(72, 24);
			this.btnAdd.TabIndex = 12;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(84, 230);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(72, 24);
			this.btnReset.TabIndex = 13;
			this.btnReset.Text = "Reset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(163, 230);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(72, 24);
			this.btnSend.TabIndex = 14;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// lsbCmd
			// 
			this.lsbCmd.Location = new System.Drawing.Point(0, 105);
			this.lsbCmd.Name = "lsbCmd";
			this.lsbCmd.Size = new System.Drawing.Size(238, 66);
			this.lsbCmd.TabIndex = 19;
			// 
			// FrmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 295);
			this.Controls.Add(this.lsbCmd);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cbxPower);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.cbxPSAM);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.rbnPSAM);
			this.Controls.Add(this.rbnCPU);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.txtReturn);
			this.Controls.Add(this.lbl1);
			this.MaximizeBox = false;
			this.Name = "FrmMain";
			this.Text = "ISO14443A-CPU-PSAM";
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.Closed += new System.EventHandler(this.FrmMain_Closed);
			this.ResumeLayout(false);

		}
		#endregion
	}

	#region Functions that changes string to bytes

	/// <summary>
	/// Converts hex text to bytes and checks characters, for both command entry and command
	/// sending.
	/// </summary>
	public static class ByteHexConvertUtility
	{
		/// <summary>
		/// Built once in the static constructor; it maps upper- and lower-case digits to the same
		/// values.
		/// </summary>
		private static Dictionary<char, int> hexBase;

		static ByteHexConvertUtility()
		{
			hexBase = new Dictionary<char, int>();
			hexBase.Add('0', 0);
			hexBase.Add('1', 1);
			hexBase.Add('2', 2);
			hexBase.Add('3', 3);
			hexBase.Add('4', 4);
			hexBase.Add('5', 5);
			hexBase.Add('6', 6);
			hexBase.Add('7', 7);
			hexBase.Add('8', 8);
			hexBase.Add('9', 9);
			hexBase.Add('A', 10);
			hexBase.Add('B', 11);
			hexBase.Add('C', 12);
			hexBase.Add('D', 13);
			hexBase.Add('E', 14);
			hexBase.Add('F', 15);
			hexBase.Add('a', 10);
			hexBase.Add('b', 11);
			hexBase.Add('c', 12);
			hexBase.Add('d', 13);
			hexBase.Add('e', 14);
			hexBase.Add('f', 15);
		}

		/// <summary>
		/// Returns the live dictionary, not a copy; StringToByteArray looks up digits through it.
		/// </summary>
		public static Dictionary<char, int> HexBase
		{
			get { return hexBase; }
		}

		/// <summary>
		/// Convert the string converted into the byte array.
		/// </summary>
		/// <param name="hexString">The string wait to convert.</param>
		/// <param name="start">The start position of the string in the matrix.</param>
		/// <param name="length">The length of the string wait to convert.</param>
		/// <param name="reverse">Is reverse the sequence after conversion. Default is false.</param>
		/// <returns></returns>
		public static byte[] StringToByteArray(string hexString, int start, int length, bool reverse)
		{
			// Argument checks run before any parsing: empty text, a start outside the string, and
			// a non-positive or overrunning length each throw.
			if (string.IsNullOrEmpty(hexString))
				throw new NullReferenceException("Conversion failed, the character string is blank!");
			if (start < 0 || start >= hexString.Length)
				throw new IndexOutOfRangeException("Conversion failed, starting address is out the the index border!");
			if (length <= 0 || (start + length > hexString.Length))
				throw new IndexOutOfRangeException("Conversion failed, the length is out of the index border!");

			string tempString = hexString.Substring(start, length);
			StringBuilder stringBuilder = new StringBuilder(tempString);
			// The hex-character check runs before the parity check, so "0G1" fails as non-hex
			// rather than as odd length.
			if (!IsHexString(stringBuilder.ToString()))
				throw new InvalidOperationException("Conversion failed, not matching hex character string!");

			if (stringBuilder.ToString().Length % 2 != 0)
				throw new InvalidOperationException("Conversion failed, the length should be the integral multiple of 2!");
			byte[] returnByte = new byte[stringBuilder.Length / 2];
			for (int i = 0; i < tempString.Length; i += 2)
			{
				// High digit times 16 plus low digit. Example: "1b" gives 1*16 + 11 = 27 = 0x1B.
				byte convertByte = (byte)((HexBase[tempString[i]] * 16) + HexBase[tempString[i + 1]]);
				returnByte[i / 2] = convertByte;
			}

			// Send and FrmAdd pass false, so bytes keep the order of the text.
			if (reverse)
				returnByte = ReverseArray(returnByte);
			return returnByte;
		}

		/// <summary>
		/// The sequence of passing the array into a matrix. 
		/// </summary>
		/// <typeparam name="T">The data type of the wait-to-reverse array.</typeparam>
		/// <param name="data">The wait-to-reverse array.</param>
		/// <returns></returns>
		public static T[] ReverseArray<T>(T[] data)
		{
			if (data == null)
				return null;
			// Swaps in place and returns the same array. Example: [1,2,3] swaps index 0 with 2,
			// then swaps index 1 with itself, giving [3,2,1].
			for (int i = 0, j = data.Length - 1; i <= j; i++, j--)
			{
				T tempData = data[i];
				data[i] = data[j];
				data[j] = tempData;
			}
			return data;
		}

		/// <summary>
		/// Is the specified character string Hex character string.
		/// It contains 10(from 0 to 9) decimal number and 6(A/a to F/f) English letter. 
		/// </summary>
		/// <param name="hexString">The specified character string.</param>
		/// <returns></returns>
		public static bool IsHexString(string hexString)
		{
			// An empty string returns true; StringToByteArray rejects empty input before calling
			// this.
			foreach (char item in hexString)
			{
				bool isHexChar = IsHexChar(item);
				if (!isHexChar)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Decide is the specified character is a part of Hex character string.
		/// It contains 10(from 0 to 9) decimal number and 6(A/a to F/f) English letter. 
		/// </summary>
		/// <param name="c">The specified character.</param>
		/// <returns></returns>
		public static bool IsHexChar(char c)
		{
			if ((c >= '0') && (c <= '9'))
				return true;
			if ((c >= 'A') && (c <= 'F'))
				return true;
			if ((c >= 'a') && (c <= 'f'))
				return true;
			return false;
		}

		/// <summary>
		/// Decide is the specified ASCII value is a part of Hex character string. 
		/// It contains 10(from 0 to 9) decimal number and 6(A/a to F/f) English letter. 
		/// </summary>
		/// <param name="keyvalue">The specified ASCII code.</param>
		/// <returns></returns>
		public static bool IsHexChar(int keyvalue)
		{
			// Same ranges as the char overload, given as code values: 48–57, 65–70 and 97–102.
			if ((keyvalue >= 48) && (keyvalue <= 57))
				return true;
			if ((keyvalue >= 65) && (keyvalue <= 70))
				return true;
			if ((keyvalue >= 97) && (keyvalue <= 102))
				return true;
			return false;
		}

	}

	#endregion

	#region Add

	/// <summary>
	/// Modal dialog that returns one checked hex command string through command when DialogResult
	/// is OK.
	/// </summary>
	public class FrmAdd : System.Windows.Forms.Form
	{
		#region fields
		private System.Windows.Forms.TextBox txtInput;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private bool english = false;
    /// <summary>
    /// Stays empty unless btnOK_Click accepts the input.
    /// </summary>
    public string command = string.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public FrmAdd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Chains to the parameterless constructor, so the controls exist before the flag is
		/// stored.
		/// </summary>
		public FrmAdd(bool english)
			: this()
		{
			this.english = english;
		}

		#endregion

    #region Functions

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Centers the dialog in a 240 by 320 area; for example, Width 238 gives x = 1.
			int x = (240 - this.Width) / 2;
			int y = (320 - this.Height) / 2;
			this.Location = new System.Drawing.Point(x, y);
			
			if (english)
			{
				this.Text = "Add instructions(hex string)";
				this.label1.Text = "Input instructions";
				this.btnOK.Text = "OK";
				this.btnCancel.Text = "Cancel";
			}
			else
			{
				this.Text = "add command";
				this.label1.Text = "input the command(hex)";
				this.btnOK.Text = "Confirm";
				this.btnCancel.Text = "Cancel";
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Trim removes only leading and trailing whitespace, so a space inside the text still
			// fails the hex check.
			if (this.txtInput.Text.Trim().Length <= 0)
			{
				if (english)
				{
					MessageBox.Show("Please input the command!");
				}
				else
				{
					MessageBox.Show("Please input the command!");
				}
			}
			else
			{
				try
				{
					string test = this.txtInput.Text.Trim();

					// The bytes are thrown away; the call only serves as a check, and any
					// exception it throws keeps the dialog open.
					Byte[] testData = ByteHexConvertUtility.StringToByteArray(test, 0, test.Length, false);
				}
				catch
				{
					if (english)
					{
						MessageBox.Show("error input!\r\n(the instructions must be hex string)");
					}
					else
					{
						MessageBox.Show("Incorrect input!\r\n(it should be hex, without the blank space in the middle)");
					}
					return;
				}

        command =this.txtInput.Text.Trim();
				// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
				this.DialogResult = DialogResult.OK;

			}

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}


		private void txtInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyChar selects the char overload; code 8 is backspace, which stays allowed so input
			// can be deleted.
			if ((!ByteHexConvertUtility.IsHexChar(e.KeyChar)) && (e.KeyChar != 8))
			{
				e.Handled = true;
			}
		}
    #endregion

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method
		/// with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtInput = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(1, 42);
			this.txtInput.Multiline = true;
			this.txtInput.Name = "txtInput";
			this.txtInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtInput.Size = new System.Drawing.Size(234, 74);
			this.txtInput.TabIndex = 0;
			this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(238, 39);
			this.label1.Text = "Input Command(it should be hex, without the blank space in the middle)";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(21, 128);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "Confirm";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(140, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FrmAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 163);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtInput);
			this.MaximizeBox = false;
			this.Name = "FrmAdd";
			this.Text = "Add Command";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion

	#region Program

	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// Runs FrmMain as the main form; the message loop ends when it closes, after its
			// Closed handler frees the module.
			Application.Run(new FrmMain());
		}
	}

	#endregion
}
