/*
 * Connects to one Bluetooth serial-port printer, whose name and address come from the caller, and
 * sends it text that the user types, loads from a file or fills in from a template. Connection
 * hands its retry loop to an AsyncExecuteForm handler and keeps the connected BluetoothClient in
 * the client field, and btnPrint_Click writes encoded bytes straight to that client's socket.
 * Power notifications are subscribed on Load and removed on Closing. They drive ManageConnection,
 * which closes the link on suspend and starts a background thread to reconnect on resume.
 * CloseConnection disposes and clears client and clears thConnection, so a later StartConnection
 * can create a new thread. After each connect attempt, print socket failure or suspend, the button
 * states and the status label are set again from the link state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using ModelForUI.Bluetooth;
using Repository;
using PDA_Controls;
using PDA_Common;
using WincePda.Chinese.GPRS;

namespace WincePda.Chinese.BluetoothManager
{
    /// <summary>
    /// Bluetooth print
    /// </summary>
    public class FrmPrintBT : Form
    {
        private IContainer components = null;
        private Button btnOpenFile;
        private TextBox txtContent;
        private Button btnPrint;
        private Button btnConn;
        private Label lblName;
        private Label lblAddress;
        private Label lblStatus;
        private Label lblStatus2;
        private Label lblTemplates;                 //Print Template
        private ComboBox cbxTemplate;
        private string strName = string.Empty;      //Bluetooth device Name
        private string strAddress = string.Empty;  //BT Address
        private Thread thConnection = null;
        private BluetoothClient client = null;     //Communications client
        private BluetoothEndPoint endPoint;         //communications endpoint
        private string portName = string.Empty;    // port name
        /// <summary>
        /// Starts true, so the first suspend event is acted on. It is flipped on each transition,
        /// so repeated suspend or resume events act only once until the opposite event arrives.
        /// </summary>
        bool IsOpenBluetooth = true;
        /// <summary>
        /// This default instance is replaced in the constructor by the model that ModelAdapter
        /// builds. All later texts and messages come from that model.
        /// </summary>
        private m_fmFrmPrintBT ui = new m_fmFrmPrintBT();         //UI model

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOpenFile = new Button();
            this.txtContent = new TextBox();
            this.btnPrint = new Button();
            this.btnConn = new Button();
            this.lblName = new Label();
            this.lblAddress = new Label();
            this.lblStatus = new Label();
            this.lblStatus2 = new Label();
            this.lblTemplates = new Label();
            this.cbxTemplate = new ComboBox();
            this.SuspendLayout();
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = Color.White;
            this.btnOpenFile.Location = new Point(86, 244);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new Size(71, 23);
            this.btnOpenFile.TabIndex = 19;
            this.btnOpenFile.Text = "打开文件";
            this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
            // 
            // txtContent
            // 
            this.txtContent.Location = new Point(5, 3);
            this.txtContent.MaxLength = 32767000;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Both;
            this.txtContent.Size = new Size(228, 115);
            this.txtContent.TabIndex = 18;
            this.txtContent.GotFocus += new EventHandler(this.txtContent_GotFocus);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.White;
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new Point(163, 244);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(71, 23);
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnConn
            // 
            this.btnConn.BackColor = Color.White;
            this.btnConn.Location = new Point(5, 244);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new Size(71, 23);
            this.btnConn.TabIndex = 16;
            this.btnConn.Text = "连接";
            this.btnConn.Click += new EventHandler(this.btnConn_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new Point(4, 154);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(229, 20);
            this.lblName.Text = "设备名称:";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new Point(4, 180);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(228, 20);
            this.lblAddress.Text = "蓝牙地址:";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(4, 209);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(70, 20);
            this.lblStatus.Text = "连接状态:";
            // 
            // lblStatus2
            // 
            this.lblStatus2.Location = new Point(70, 210);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new Size(148, 20);
            this.lblStatus2.Text = "未连接";
            // 
            // lblTemplates
            // 
            this.lblTemplates.Location = new Point(4, 125);
            this.lblTemplates.Name = "lblTemplates";
            this.lblTemplates.Size = new Size(70, 20);
            this.lblTemplates.Text = "打印模板:";
            // 
            // cbxTemplate
            // 
            this.cbxTemplate.Items.Add("超市小票");
            this.cbxTemplate.Items.Add("汽车票");
            this.cbxTemplate.Items.Add("自定义");
            this.cbxTemplate.Location = new Point(79, 121);
            this.cbxTemplate.Name = "cbxTemplate";
            this.cbxTemplate.Size = new Size(153, 23);
            this.cbxTemplate.TabIndex = 29;
            this.cbxTemplate.SelectedIndexChanged += new EventHandler(this.cbxTemplate_SelectedIndexChanged_1);
            // 
            // FrmPrintBT
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(239, 270);
            this.Controls.Add(this.lblTemplates);
            this.Controls.Add(this.cbxTemplate);
            this.Controls.Add(this.lblStatus2);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.lblName);
            this.Name = "FrmPrintBT";
            this.Text = "蓝牙打印";
            this.Load += new EventHandler(this.FrmPrintBT_Load);
            this.Closing += new CancelEventHandler(this.FrmPrintBT_Closing);
            this.ResumeLayout(false);
        }

        public FrmPrintBT(string strName, string strAddress)
        {
            InitializeComponent();
            // The model must be loaded before the labels below and SetControlsLanguage read its
            // strings.
            ui = ModelAdapter.ToModel<m_fmFrmPrintBT>();
            this.strName = strName;
            this.strAddress = strAddress;
            // The name and address labels are set only here, as model caption, colon and value;
            // SetControlsLanguage does not touch them.
            this.lblName.Text = ui.lblName + ":" + strName;
            this.lblAddress.Text = ui.lblAddress + ":" + strAddress;
 
           //Set controls display language
            this.SetControlsLanguage();

        }

        private void btnConn_Click(object sender, EventArgs e)
        {
            //connect to the Bluetooth printer
            this.Connection();         
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnPrint.Enabled = false;
                this.btnOpenFile.Enabled = false;
                // Both buttons are disabled first so a second tap cannot start another send, and
                // the finally block enables them again.
                if (client.Connected)
                {
                    // Three CR/LF pairs are appended after the text. For example, a 10-character
                    // ASCII text becomes 16 bytes.
                    string strPrint = this.txtContent.Text + "\r\n\r\n\r\n";
                    byte[] tmpByte;
                    // With the Chinese language setting, GB2312 is used, which encodes each
                    // Chinese character as two bytes. Otherwise ASCII is used, which turns any
                    // non-ASCII character into '?'.
                    if (DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.Chinese)
                        tmpByte = Encoding.GetEncoding("GB2312").GetBytes(strPrint);
                    else
                        tmpByte = Encoding.ASCII.GetBytes(strPrint);

                    int len = tmpByte.Length;
                    // The bytes go to the underlying socket in a single Send call, with no further
                    // framing.
                    client.Client.Send(tmpByte, 0, tmpByte.Length, SocketFlags.None);
                }
                else
                {
                    MessageBox.Show(ui.Msg_PleaseConnect);
                }
            }
            catch (SocketException)
            {
                // A socket error is treated as a lost link. The UI is set to the not-connected
                // state and the client is closed, so the finally block then leaves Print disabled.
                MessageBox.Show(ui.Msg_Reconnect);
                this.lblStatus2.Text = ui.lblStatus_NotConnected;
                this.lblStatus2.ForeColor = Color.Red;
                this.btnConn.Enabled = true;
                this.btnPrint.Enabled = false;
                if (client != null)
                    client.Close();
            }
            catch (Exception ex)
            {
                // Other errors only show the message, and the connection state is left as it is.
                MessageBox.Show(ui.Msg_PrintFailed + ex.Message);
            }
            finally
            {
                // Runs after the socket catch too, so Print is enabled again only while the link
                // is still up.
                this.btnPrint.Enabled = client != null && client.Connected;
                this.btnOpenFile.Enabled = true;
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = "\\";
            dialog.Filter = "text files (*.txt)|*.txt";
            dialog.FilterIndex = 1;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Encoding.Default decodes the file with the device's default code page and not as
                // UTF-8.
                using (StreamReader sr = new StreamReader(dialog.FileName, System.Text.Encoding.Default))
                {
                    string s = sr.ReadToEnd();
                    this.txtContent.Text = s;
                }
            }
        }

        private void FrmPrintBT_Closing(object sender, CancelEventArgs e)
        {
            WorkingHandler workingHandler = null;
            try
            {

                AsyncExecuteForm loadingForm = AsyncExecuteForm.Instance;
                string message = ui.Msg_tips;
                string caption = string.Empty;

                // workingHandler is always null at this point, so a new handler is built every
                // time the form closes.
                if (workingHandler == null)
                    workingHandler = new WorkingHandler(delegate(AsyncExecuteForm exe)
                    {
                        exe.ChangeMessage(ui.Msg_released);
                        PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
                        // The power handler is removed before notifications stop, so a late power
                        // event cannot act on a form that is closing.
                        PowerNotifications.Instance.Stop();
                        try { CloseConnection(); }
                        catch (Exception) { }
                        // After closing, the handler waits one second before it finishes.
                        Thread.Sleep(1000);
                    });
                loadingForm.ShowMessage(message, caption, workingHandler, null, true);
            }
            catch (Exception)
            {
                // If showing the progress form fails, the connection is still released directly,
                // and any error from that is ignored.
                try { CloseConnection(); }
                catch { }
            }
        }

        private void FrmPrintBT_Load(object sender, EventArgs e)
        {
            //Monitor power state
            PowerNotifications.Instance.Start();
            // Start is called before subscribing; Closing undoes both, unsubscribing first and
            // then calling Stop.
            PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);

            ChangeControls_Size.SetControl_Point_Size(this);
        }

        //Power event
        private void ManageConnection(uint PowerStatus)
        {
            try
            {
                if (IsOpenBluetooth && PowerStatus == 0x00200000)//Device suspended
                {
                    //Disable Bluetooth
                    IsOpenBluetooth = false;
                    // Invoke runs the close and the control updates on the form's UI thread.
                    this.Invoke(new EventHandler(delegate
                    {
                        CloseConnection();
                        /*
                         * Bluetooth off, the control displays the disconnect status
                         */
                        this.lblStatus2.Text = ui.lblStatus_NotConnected;
                        this.lblStatus2.ForeColor = Color.Red;
                        this.btnConn.Enabled = true;
                        this.btnPrint.Enabled = false;
                    }));
                }
                else if (!IsOpenBluetooth && PowerStatus == 0x00010000) //Device powered on again
                {
                    //Enable Bluetooth
                    IsOpenBluetooth = true;
                    // Resume only starts a background thread. That thread calls Connection, which
                    // marshals back to the UI thread itself.
                    StartConnection();
                }
            }
            catch
            {
            }
        }

        private void txtContent_GotFocus(object sender, EventArgs e)
        {
            // The box is cleared only when its text equals ui.txtContent exactly. Any other
            // content, such as a loaded file or a template, is kept.
            if (this.txtContent.Text == ui.txtContent)
            {
                this.txtContent.Text = "";
            }
        }

        /// <summary>
        /// Set controls display language
        /// </summary>
        private void SetControlsLanguage()
        {
            lblStatus2.Text = ui.lblStatus_NotConnected;
            lblStatus2.ForeColor = Color.Red;
            btnPrint.Enabled = false;
            this.Text = ui.FormText;
            this.btnConn.Text = ui.btnConn;
            this.btnOpenFile.Text = ui.btnOpenFile;
            this.btnPrint.Text = ui.btnPrint;
            this.lblStatus.Text = ui.lblStatus;
            this.txtContent.Text = ui.txtContent + "\r\n" + ui.lblPrompted;

            //Print Template
            this.lblTemplates.Text = ui.lblTemplates;
            // The three designer items are replaced with the model's captions, so indexes 0 to 2
            // still match the cases in GetTemplateString.
            this.cbxTemplate.Items.Clear();
            this.cbxTemplate.Items.Add(ui.cbxTemplate_1);
            this.cbxTemplate.Items.Add(ui.cbxTemplate_2);
            this.cbxTemplate.Items.Add(ui.cbxTemplate_3);

            // For languages other than Chinese, the template picker is hidden and the text box
            // grows 25 pixels into the space it leaves.
            if (DeviceInfo.CurrentLanguaeType != DeviceInfo.LanguageType.Chinese)
            {
                this.txtContent.Size = new Size(this.txtContent.Size.Width, this.txtContent.Size.Height + 25);
                this.lblTemplates.Visible = this.cbxTemplate.Visible = false;
            }

        }

        /// <summary>
        /// Start connection bluetooth device
        /// </summary>
        private void StartConnection()
        {
            // A new thread is created only while thConnection is null, which CloseConnection
            // ensures after a suspend.
            if (thConnection == null)
            {
                thConnection = new Thread(Connection);
                thConnection.IsBackground = true;
                thConnection.Priority = System.Threading.ThreadPriority.Highest;
                thConnection.Start();
            }
        }

        /// <summary>
        /// Close bluetooth connect
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                if (client != null)
                {
                    client.Close();
                    client.Dispose();
                    client = null;
                }
                // Clearing the field does not stop the thread. It only allows StartConnection to
                // create a new one later.
                if (thConnection != null)
                    thConnection = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Connect to the Bluetooth printer
        /// </summary>
        private void Connection()
        {
               // Invoke runs the whole body on the UI thread. From btnConn_Click it runs at once,
               // and from the thread started by StartConnection it waits for the UI thread.
               this.Invoke(new EventHandler(delegate
               {
                WorkingHandler workingHandler = null;
               try
               {
                   this.btnConn.Enabled = false;   //Set connection button is not available
                   this.btnOpenFile.Focus();       //Open File button gets focus (prevent Printer pop tips "PONTING")
                   // When already connected, no dialog is shown, and the finally block only
                   // refreshes the controls.
                   if (client == null || client.Connected == false)
                   {
                       AsyncExecuteForm loadingForm = AsyncExecuteForm.Instance;
                       string message = ui.Msg_tips;
                       string caption = string.Empty;

                       if (workingHandler == null)
                           workingHandler = new WorkingHandler(delegate(AsyncExecuteForm exe)
                           {
                               exe.ChangeMessage(ui.Msg_ConnctingBT);
                               // The handler waits two seconds before the first attempt. At most
                               // ten attempts follow, one second apart, so with instant failures
                               // the handler gives up after about 12 seconds.
                               Thread.Sleep(2000);
                               int i;
                               for (i = 0; i < 10; i++)
                               {
                                   try
                                   {
                                       //BT address
                                       byte[] data = ByteHexConvertUtility.StringToByteArray(strAddress, 0, strAddress.Length, true);
                                       InTheHand.Net.BluetoothAddress ba = new InTheHand.Net.BluetoothAddress(data);
                                       //Create Bluetooth endpoint
                                       endPoint = new BluetoothEndPoint(ba, BluetoothService.SerialPort);
                                       // A new client is made on every attempt; earlier failed
                                       // clients are closed first.
                                       if (client != null)
                                           client.Close();
                                       client = new BluetoothClient();
                                       client.Connect(endPoint);      //Start connect printer
                                   }
                                   catch (Exception) { }
                                   // The first successful attempt records the device name and
                                   // address through XmlUtility and leaves the loop.
                                   if (client != null && client.Connected)
                                   {
                                       Chinese.BluetoothManager.XmlUtility.AddCurrentRecord(strName, strAddress);
                                       return;
                                   }
                                   Thread.Sleep(1000);
                               }
                           });
                       loadingForm.ShowMessage(message, caption, workingHandler, null, true);
                   }
               }
               catch
               {
               }
               finally
               {
                   // The controls are set from whatever connection state exists when ShowMessage
                   // returns. This also happens when an exception is swallowed above.
                   if (client != null && client.Connected)
                   {
                       this.btnPrint.Enabled = true;
                       this.btnConn.Enabled = false;
                       this.lblStatus2.Text = ui.lblStatus_Conncted;//"Connected";
                       lblStatus2.ForeColor = Color.Green;
                   }
                   else
                   {
                       this.btnConn.Enabled = true;
                       this.btnPrint.Enabled = false;
                       this.lblStatus2.Text = ui.lblStatus_NotConnected;//"Not connected";
                       lblStatus2.ForeColor = Color.Red;
                   }
               }
               }
               ));
        }

        private void cbxTemplate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and GetTemplateString then returns an
            // empty string.
            int Index = this.cbxTemplate.SelectedIndex;           //Get Template index
            this.txtContent.Text = GetTemplateString(Index);      //Set the BT content  
        }

        private string GetTemplateString(int index)
        {
            //maximum column per line (Print font 2, width 58MM,column 32)
            int ColumnNum = 32;
            string tempText = string.Empty;
            // Only indexes 0 and 1 have templates. Any other index, including the third, custom
            // item, returns string.Empty and clears the text box.
            switch (index)
            {
                case 0: //Supermarket Receipt
                    StringBuilder tempTS = new StringBuilder();
                    tempTS.Append("            超市小票            \r\n");
                    tempTS.Append(string.Format("工号:{0} 终端号:{1}", "00001", "12345") + "\r\n");
                    // The "010" after the time fields is copied literally, so the order number is
                    // S followed by 14 date and time digits and then 010. hh is the 12-hour clock.
                    tempTS.Append(string.Format("单号:S{0}\r\n", DateTime.Now.ToString("yyyyMMddhhmmss010")) + "\r\n");
                    tempTS.Append("商品\t数量\t单价\t金额\r\n");
                    // A row of ColumnNum asterisks, 32, fills one printed line as a separator.
                    tempTS.Append(new string('*', ColumnNum));
                    tempTS.Append("白糖\t1\t1.0\t1.0\r\n");
                    tempTS.Append("红糖\t2\t2.5\t5.0\r\n");
                    tempTS.Append("方便面\t2\t3.0\t6.0\r\n");
                    tempTS.Append(new string('*', ColumnNum));
                    tempTS.Append(string.Format("合计:   数量:{0}\t金额:{1}\r\n", 6.5, 12.0));
                    tempTS.Append(string.Format("时间:{0}\n", DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss")));
                    tempTS.Append("          请保留好小票!        ");
                    tempText = tempTS.ToString();
                    break;
                case 1: //Bus ticket
                    StringBuilder tempT = new StringBuilder();
                    tempT.Append("              车票              \r\n");
                    tempT.Append(string.Format("车票代码:{0}\r\n", "244031118472"));
                    tempT.Append(string.Format("线路:{0}\t至\t{1}\r\n", "宝安", "南宁"));
                    tempT.Append(string.Format("乘车站:{0}\t到达站:{1}\r\n", "宝安", "南宁"));
                    tempT.Append(string.Format("乘车时间:{0}\r\n", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss")));
                    tempT.Append(string.Format("车型:{0}\t座号:{1}\r\n", "全票", 10));
                    tempT.Append(string.Format("票价:{0}元\t检票口:{1}\r\n", "350.00", 10));
                    tempT.Append(string.Format("售票点:{0}站\t班次:{1}\r\n", "宝安", "T2012"));
                    tempT.Append("       当次有效,凭票乘车!       ");
                    tempText = tempT.ToString();
                    break;
            }
            return tempText;
        }

    
    }
}
