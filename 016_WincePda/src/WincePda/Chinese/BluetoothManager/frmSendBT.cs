/*
 * A Windows CE form sends and receives raw bytes over a Bluetooth link to one device, either
 * through a virtual COM port opened as a SerialPort or through a BluetoothClient socket, as chosen
 * by the radio buttons. The Connect button toggles: Connection tears down any old objects, builds
 * an endpoint from the device address, opens the chosen transport and relabels the button, or
 * calls CloseConnection when already connected. Received data arrives through the serial
 * DataReceived event or a background socket reader thread and is shown as hex in txtRe. Power
 * notifications close the link on one status value and reconnect on another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Ports;
using InTheHand.Net.Bluetooth;
using PDA_Common;
using WincePda.Chinese.GPRS;

namespace WincePda.Chinese.BluetoothManager
{
    /// <summary>
    /// Created with the device name and address. Connection, teardown and UI updates share the
    /// isConnect, IsSelectPort and port/client fields, which are touched from both the UI thread
    /// and worker threads.
    /// </summary>
    public class frmSendBT : Form
    {
        /// <summary>
        /// Unregisters a device handle through the CE core library. CloseConnection and the closing
        /// handler call it on the Bluetooth virtual port's handle after Close and before Dispose.
        /// </summary>
        [DllImport("CoreDll.dll")]
        extern static bool DeregisterDevice(IntPtr handle);//销毁COM

        #region 构造函数
        /// <summary>
        /// strAddress is parsed into the Bluetooth address each time Connection runs, so it must
        /// stay as passed to the constructor.
        /// </summary>
        private string strName = string.Empty;
        private string strAddress = string.Empty;


        public frmSendBT(string strName, string strAddress)
        {
            InitializeComponent();
            // ui supplies every localized caption and message, so it is loaded before
            // SetControlsLanguage reads from it.
            this.ui = Repository.ModelAdapter.ToModel<ModelForUI.Bluetooth.m_fmfrmSendBT>();
            SetControlsLanguage();
            //串口在窗体初始化中绑定
            serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
            this.strName = strName;
            this.strAddress = strAddress;

            // Shows the device as "name|address" in the header label.
            lblName.Text = strName + "|" + strAddress;

            //动态调整控件大小和位置
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }
        #endregion

        #region 多语言接口引用
        /// <summary>
        /// Copies localized captions from ui onto the labels and buttons; the designer texts in
        /// InitializeComponent are only placeholders overwritten here.
        /// </summary>
        private void SetControlsLanguage()
        {
            lblSend.Text = ui.lblSend;
            lblReceive.Text = ui.lblReceive;
            lblPort.Text = ui.lblPort;
            lblBaudRate.Text = ui.lblBaudRate;
            lblParityBit.Text = ui.lblParityBit;
            lblBataBit.Text = ui.lblBataBit;
            lblStopBit.Text = ui.lblStopBit;
            lblSendType.Text = ui.lblSendType;
            rdoSerial.Text = ui.rdoSerial;
            btnConn.Text = ui.btnConn;
            btnSend.Text = ui.btnSend;
        }
        #endregion
        #region 定义变量

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Thread started by StartConnect; CloseConnection sets it back to null so the next power
        /// resume can start a fresh one.
        /// </summary>
        private Thread thConnection = null;
        private InTheHand.Net.Ports.BluetoothSerialPort bluetoothSerialPort = null;
        /// <summary>
        /// Name of the virtual COM port that serialPort opens; it keeps its last value across
        /// reconnects.
        /// </summary>
        private string portName = string.Empty;    //端口号

        private InTheHand.Net.Sockets.BluetoothClient client = null;
        private bool connectPrint = false;

        private BluetoothEndPoint endPoint;

        /// <summary>
        /// Tracks the power state seen by ManageConnection so each close or reconnect runs once per
        /// transition.
        /// </summary>
        private bool IsOpenBluetooth = true;
        private bool IsSelectPort = true;   //true串口，false为socket
        private bool isConnect = false;

        /// <summary>
        /// Keeps ReceiveSocketProc looping; it is set together with isConnect when the socket
        /// connects.
        /// </summary>
        private bool isRun = false;
        private Thread thrReceiveSocket = null;    //入线程

        /// <summary>
        /// Serial settings filled in by SelectParity from the combo boxes just before the port is
        /// opened; the initial values match the selections made in frmSendBT_Load.
        /// </summary>
        private System.IO.Ports.Parity tempParity = System.IO.Ports.Parity.None;
        private System.IO.Ports.StopBits tempStopBits = System.IO.Ports.StopBits.One;
        private int tempbaudrate = 38400;
        private int tempdatabits = 8;

        /// <summary>
        /// Receive buffer for the socket path; its 256-byte length matches the count passed to Read
        /// in ReceiveSocketProc.
        /// </summary>
        private byte[] readBuffer = new byte[256];
        private System.IO.Stream socketStream = null;
        private int readCount = 0;

        /// <summary>
        /// One SerialPort instance is reused for every connection; only its settings change and it
        /// is opened and closed each time.
        /// </summary>
        System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort();

        #region Form窗体字段
        private ModelForUI.Bluetooth.m_fmfrmSendBT ui = new ModelForUI.Bluetooth.m_fmfrmSendBT();
        #endregion
        #endregion

        #region 窗体控件
        private System.Windows.Forms.Label lblSend;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Label lblReceive;
        private System.Windows.Forms.TextBox txtRe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbbd;
        private System.Windows.Forms.TextBox txtCom;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbparity;
        private System.Windows.Forms.ComboBox cmbstopbit;
        private System.Windows.Forms.Label lblParityBit;
        private System.Windows.Forms.ComboBox cmbdatabits;
        private System.Windows.Forms.Label lblStopBit;
        private System.Windows.Forms.Label lblBataBit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoSocket;
        private System.Windows.Forms.RadioButton rdoSerial;
        private System.Windows.Forms.Label lblSendType;
        private System.Windows.Forms.Button btnConn;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblName;

        private void InitializeComponent()
        {
            this.lblSend = new System.Windows.Forms.Label();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.lblReceive = new System.Windows.Forms.Label();
            this.txtRe = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbparity = new System.Windows.Forms.ComboBox();
            this.cmbstopbit = new System.Windows.Forms.ComboBox();
            this.lblParityBit = new System.Windows.Forms.Label();
            this.cmbdatabits = new System.Windows.Forms.ComboBox();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.cmbbd = new System.Windows.Forms.ComboBox();
            this.lblBataBit = new System.Windows.Forms.Label();
            this.txtCom = new System.Windows.Forms.TextBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoSocket = new System.Windows.Forms.RadioButton();
            this.rdoSerial = new System.Windows.Forms.RadioButton();
            this.lblSendType = new System.Windows.Forms.Label();
            this.btnConn = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSend
            // 
            this.lblSend.Location = new System.Drawing.Point(3, 30);
            this.lblSend.Name = "lblSend";
            this.lblSend.Size = new System.Drawing.Size(72, 14);
            this.lblSend.Text = "发送:";
            // 
            // txtSend
            // 
            this.txtSend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtSend.Location = new System.Drawing.Point(56, 30);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSend.Size = new System.Drawing.Size(178, 45);
            this.txtSend.TabIndex = 1;
            // 
            // lblReceive
            // 
            this.lblReceive.Location = new System.Drawing.Point(3, 76);
            this.lblReceive.Name = "lblReceive";
            this.lblReceive.Size = new System.Drawing.Size(72, 14);
            this.lblReceive.Text = "接收:";
            // 
            // txtRe
            // 
            this.txtRe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtRe.Location = new System.Drawing.Point(56, 76);
            this.txtRe.Multiline = true;
            this.txtRe.Name = "txtRe";
            this.txtRe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRe.Size = new System.Drawing.Size(177, 46);
            this.txtRe.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.cmbparity);
            this.panel1.Controls.Add(this.cmbstopbit);
            this.panel1.Controls.Add(this.lblParityBit);
            this.panel1.Controls.Add(this.cmbdatabits);
            this.panel1.Controls.Add(this.lblStopBit);
            this.panel1.Controls.Add(this.cmbbd);
            this.panel1.Controls.Add(this.lblBataBit);
            this.panel1.Controls.Add(this.txtCom);
            this.panel1.Controls.Add(this.lblBaudRate);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Location = new System.Drawing.Point(0, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 74);
            // 
            // cmbparity
            // 
            this.cmbparity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbparity.Items.Add("None");
            this.cmbparity.Items.Add("Odd");
            this.cmbparity.Items.Add("Even");
            this.cmbparity.Items.Add("Mark");
            this.cmbparity.Items.Add("Space");
            this.cmbparity.Location = new System.Drawing.Point(56, 48);
            this.cmbparity.Name = "cmbparity";
            this.cmbparity.Size = new System.Drawing.Size(62, 21);
            this.cmbparity.TabIndex = 3;
            // 
            // cmbstopbit
            // 
            this.cmbstopbit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbstopbit.Items.Add("1");
            this.cmbstopbit.Items.Add("1.5");
            this.cmbstopbit.Items.Add("2");
            this.cmbstopbit.Location = new System.Drawing.Point(167, 24);
            this.cmbstopbit.Name = "cmbstopbit";
            this.cmbstopbit.Size = new System.Drawing.Size(69, 21);
            this.cmbstopbit.TabIndex = 3;
            // 
            // lblParityBit
            // 
            this.lblParityBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblParityBit.Location = new System.Drawing.Point(3, 51);
            this.lblParityBit.Name = "lblParityBit";
            this.lblParityBit.Size = new System.Drawing.Size(67, 14);
            this.lblParityBit.Text = "校验位:";
            // 
            // cmbdatabits
            // 
            this.cmbdatabits.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbdatabits.Items.Add("5");
            this.cmbdatabits.Items.Add("6");
            this.cmbdatabits.Items.Add("7");
            this.cmbdatabits.Items.Add("8");
            this.cmbdatabits.Location = new System.Drawing.Point(167, 0);
            this.cmbdatabits.Name = "cmbdatabits";
            this.cmbdatabits.Size = new System.Drawing.Size(69, 21);
            this.cmbdatabits.TabIndex = 3;
            // 
            // lblStopBit
            // 
            this.lblStopBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblStopBit.Location = new System.Drawing.Point(118, 27);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(67, 14);
            this.lblStopBit.Text = "停止位:";
            // 
            // cmbbd
            // 
            this.cmbbd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbbd.Items.Add("9600");
            this.cmbbd.Items.Add("19200");
            this.cmbbd.Items.Add("38400");
            this.cmbbd.Items.Add("57600");
            this.cmbbd.Items.Add("115200");
            this.cmbbd.Location = new System.Drawing.Point(56, 24);
            this.cmbbd.Name = "cmbbd";
            this.cmbbd.Size = new System.Drawing.Size(62, 21);
            this.cmbbd.TabIndex = 3;
            // 
            // lblBataBit
            // 
            this.lblBataBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblBataBit.Location = new System.Drawing.Point(118, 3);
            this.lblBataBit.Name = "lblBataBit";
            this.lblBataBit.Size = new System.Drawing.Size(67, 14);
            this.lblBataBit.Text = "数据位:";
            // 
            // txtCom
            // 
            this.txtCom.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtCom.Location = new System.Drawing.Point(56, 1);
            this.txtCom.Name = "txtCom";
            this.txtCom.ReadOnly = true;
            this.txtCom.Size = new System.Drawing.Size(62, 21);
            this.txtCom.TabIndex = 1;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblBaudRate.Location = new System.Drawing.Point(1, 27);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(67, 14);
            this.lblBaudRate.Text = "波特率:";
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblPort.Location = new System.Drawing.Point(1, 4);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(67, 14);
            this.lblPort.Text = "端口号:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.rdoSocket);
            this.panel2.Controls.Add(this.rdoSerial);
            this.panel2.Controls.Add(this.lblSendType);
            this.panel2.Location = new System.Drawing.Point(0, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 27);
            // 
            // rdoSocket
            // 
            this.rdoSocket.Location = new System.Drawing.Point(161, 3);
            this.rdoSocket.Name = "rdoSocket";
            this.rdoSocket.Size = new System.Drawing.Size(73, 20);
            this.rdoSocket.TabIndex = 0;
            this.rdoSocket.TabStop = false;
            this.rdoSocket.Text = "SOCKET";
            this.rdoSocket.CheckedChanged += new System.EventHandler(this.rbsocket_CheckedChanged);
            // 
            // rdoSerial
            // 
            this.rdoSerial.Checked = true;
            this.rdoSerial.Location = new System.Drawing.Point(71, 3);
            this.rdoSerial.Name = "rdoSerial";
            this.rdoSerial.Size = new System.Drawing.Size(93, 20);
            this.rdoSerial.TabIndex = 0;
            this.rdoSerial.Text = "串口";
            this.rdoSerial.CheckedChanged += new System.EventHandler(this.rbport_CheckedChanged);
            // 
            // lblSendType
            // 
            this.lblSendType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblSendType.Location = new System.Drawing.Point(2, 5);
            this.lblSendType.Name = "lblSendType";
            this.lblSendType.Size = new System.Drawing.Size(67, 14);
            this.lblSendType.Text = "发送方式:";
            // 
            // btnConn
            // 
            this.btnConn.BackColor = System.Drawing.Color.White;
            this.btnConn.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnConn.Location = new System.Drawing.Point(12, 232);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(102, 38);
            this.btnConn.TabIndex = 5;
            this.btnConn.Text = "连接";
            this.btnConn.Click += new System.EventHandler(this.btnconn_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.White;
            this.btnSend.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnSend.Location = new System.Drawing.Point(125, 232);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(102, 38);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnsend_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblName.Location = new System.Drawing.Point(1, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(237, 20);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmSendBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtRe);
            this.Controls.Add(this.lblReceive);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.lblSend);
            this.Name = "frmSendBT";
            this.Text = "frmSendBT";
            this.Load += new System.EventHandler(this.frmSendBT_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSendBT_Closing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        //重写窗体释放
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; ports and the client are released in
            // CloseConnection and the closing handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 串口端口设置
        /// <summary>
        /// Maps each combo box index to a serial setting. Every read goes through Invoke because
        /// Connection calls this from the message form's worker. An index past the listed cases,
        /// including -1 when nothing is selected, falls into the final else: Space parity, two stop
        /// bits, 115200 baud, 8 data bits.
        /// </summary>
        private void SelectParity()
        {
            try
            {
                cmbparity.Invoke(new EventHandler(delegate
                {
                    if (cmbparity.SelectedIndex == 0)
                        tempParity = System.IO.Ports.Parity.None;
                    else if (cmbparity.SelectedIndex == 1)
                        tempParity = System.IO.Ports.Parity.Odd;
                    else if (cmbparity.SelectedIndex == 2)
                        tempParity = System.IO.Ports.Parity.Even;
                    else if (cmbparity.SelectedIndex == 3)
                        tempParity = System.IO.Ports.Parity.Mark;
                    else
                        tempParity = System.IO.Ports.Parity.Space;
                }));
                cmbstopbit.Invoke(new EventHandler(delegate
                {
                    if (cmbstopbit.SelectedIndex == 0)
                        tempStopBits = System.IO.Ports.StopBits.One;
                    else if (cmbstopbit.SelectedIndex == 1)
                        tempStopBits = System.IO.Ports.StopBits.OnePointFive;
                    else
                        tempStopBits = System.IO.Ports.StopBits.Two;
                }));

                cmbbd.Invoke(new EventHandler(delegate
                {
                    if (cmbbd.SelectedIndex == 0)
                        tempbaudrate = 9600;
                    else if (cmbbd.SelectedIndex == 1)
                        tempbaudrate = 19200;
                    else if (cmbbd.SelectedIndex == 2)
                        tempbaudrate = 38400;
                    else if (cmbbd.SelectedIndex == 3)
                        tempbaudrate = 57600;
                    else
                        tempbaudrate = 115200;

                }));

                cmbdatabits.Invoke(new EventHandler(delegate
                {
                    if (cmbdatabits.SelectedIndex == 0)
                        tempdatabits = 5;
                    else if (cmbdatabits.SelectedIndex == 1)
                        tempdatabits = 6;
                    else if (cmbdatabits.SelectedIndex == 2)
                        tempdatabits = 7;
                    else
                        tempdatabits = 8;
                }));


            }
            catch { }
        }

        /// <summary>
        /// Serial receive handler, raised on a port thread. Data is ignored until isConnect is
        /// true, which only happens after the port has opened.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (!isConnect) 
            {
                return;
            }
            if(!serialPort.IsOpen) 
            {
            }
            else
            {
                try
                {
                    // The 200 ms pause lets more bytes of the same message arrive, so one reply is
                    // read in a single pass instead of in fragments.
                    Thread.Sleep(200);
                    int intdatacount = serialPort.BytesToRead;
                    byte[] buffer = new byte[intdatacount];
                    // A zero count returns before Read; the zero-length buffer is simply dropped.
                    if (intdatacount == 0) return;
                    serialPort.Read(buffer, 0, intdatacount);
                    txtRe.Invoke(new EventHandler(delegate
                    {

                        // Replaces rather than appends, so txtRe holds only the last chunk read.
                        // For bytes 0x0A 0xFF the text becomes "0AFF" after the spaces are
                        // stripped.
                        txtRe.Text = ByteArrayToHexString(buffer).Replace(" ", "");
                    }));
                }
                catch (Exception) { }
            }
        }


        #endregion

        #region 接收数据

        /// <summary>
        /// Body of the socket reader thread. While isConnect is false the loop keeps checking
        /// without reading; a read of 0 bytes ends the thread, as does any exception, including the
        /// abort raised by CloseConnection.
        /// </summary>
        private void ReceiveSocketProc()
        {
            try
            {

                while (isRun)
                {
                    if (isConnect)
                    {
                        socketStream = client.GetStream();
                        // Blocks until data arrives; at most 256 bytes are read per pass, so
                        // longer messages appear in txtRe as successive chunks.
                        readCount = socketStream.Read(readBuffer, 0, 256);
                        if (readCount == 0) return;
                        // Copies only the received bytes so the UI delegate does not share
                        // readBuffer with the next read.
                        byte[] tempdata = new byte[readCount];
                        Array.Copy(readBuffer, tempdata, readCount);
                        txtRe.Invoke(new EventHandler(delegate
                        {
                            txtRe.Text = ByteArrayToHexString(tempdata).Replace(" ", "");
                        }));
                    }
                }
            }
            catch (Exception) { }

        }
        #endregion
        #region 窗体事件
        /// <summary>
        /// Selects the defaults 38400 baud, no parity, 8 data bits and 1 stop bit, then starts
        /// power notifications and routes them to ManageConnection.
        /// </summary>
        private void frmSendBT_Load(object sender, EventArgs e)
        {
            cmbbd.SelectedIndex = 2;        //38400
            cmbparity.SelectedIndex = 0;    //None
            cmbdatabits.SelectedIndex = 3;  //8
            cmbstopbit.SelectedIndex = 0;   //1
            PowerNotifications.Instance.Start();
            PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);
        }
        private void ManageConnection(uint PowerStatus)
        {

            try
            {
                // The close branch runs only while IsOpenBluetooth is true and the reconnect
                // branch only while it is false, so repeated notifications of the same value do
                // nothing.
                if (IsOpenBluetooth && PowerStatus == 0x00200000u)  //挂起
                {
                    IsOpenBluetooth = false;
                    // CloseConnection is run on the UI thread through Invoke because the
                    // notification arrives on another thread.
                    this.Invoke(new EventHandler(delegate { CloseConnection(); }));   //关闭蓝牙连接
                }
                else if (!IsOpenBluetooth && PowerStatus == 0x00010000u)  //唤醒
                {
                    IsOpenBluetooth = true;
                    // StartConnect runs Connection on a new thread; since CloseConnection cleared
                    // isConnect, Connection takes its connect branch.
                    StartConnect();
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the release work inside the message form: it first detaches and stops power
        /// notifications so no reconnect can start during shutdown, then closes the serial port,
        /// the virtual port and the socket client.
        /// </summary>
        private void frmSendBT_Closing(object sender, CancelEventArgs e)
        {
            DorvaTor.ControlLib.AsyncExecuteForm.Instance.ShowMessage(ui.Msg_Tips, string.Empty, exe =>
            {
                exe.ChangeMessage(ui.Msg_released);
                PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
                PowerNotifications.Instance.Stop();
                try
                {
                    if (serialPort != null)
                    {
                        if (serialPort.IsOpen)
                        {
                            serialPort.Close();
                        }
                    }
                    if (bluetoothSerialPort != null)
                    {
                        bluetoothSerialPort.Close();
                        DeregisterDevice(bluetoothSerialPort.Handle);
                        bluetoothSerialPort.Dispose();
                        bluetoothSerialPort = null;
                    }
                    if (client != null)
                    {
                        client.Close();
                        client.Dispose();
                        client = null;
                    }
                }
                catch (Exception) { }
                // Short pause after releasing the devices before the form finishes closing.
                Thread.Sleep(500);
            }, null, true);
        }


        #endregion

        #region 函数
        /// <summary>
        /// The Connect button and StartConnect both come here. The body runs on the UI thread
        /// through Invoke and acts as a toggle: disconnected starts the connect work in the message
        /// form, connected calls CloseConnection.
        /// </summary>
        private void Connection()
        {

            this.Invoke(new EventHandler(delegate
            {
                if (!isConnect)
                {
                    DorvaTor.ControlLib.AsyncExecuteForm.Instance.ShowMessage(ui.Msg_Tips, string.Empty, exe =>
                    {
                        exe.ChangeMessage(ui.Msg_initialize);
                        try
                        {
                            // Tears down only the objects of the currently selected mode before
                            // reconnecting; errors are ignored so a stale port cannot block the
                            // new attempt.
                            if (IsSelectPort)
                            {
                                if (serialPort != null)
                                {
                                    if (serialPort.IsOpen)
                                    {
                                        serialPort.Close();
                                    }
                                }
                                if (bluetoothSerialPort != null)
                                {
                                    bluetoothSerialPort.Close();

                                    bluetoothSerialPort.Dispose();
                                    bluetoothSerialPort = null;
                                }
                            }
                            else
                            {
                                if (client != null)
                                {
                                    client.Close();
                                    client.Dispose();
                                    client = null;
                                }
                            }
                        }
                        catch (Exception e1)
                        {
                        }
                        Thread.Sleep(1000);

                        exe.ChangeMessage(ui.Msg_connecting);
                        try
                        {
                            // Together with the one-second pause above, this waits four seconds
                            // before creating the endpoint.
                            Thread.Sleep(3000);
                            byte[] address = ByteHexConvertUtility.StringToByteArray(strAddress, 0, strAddress.Length, true);
                            BluetoothAddress strAddress1 = new BluetoothAddress(address);
                            // Both transports use the same endpoint with the serial port service;
                            // only the way it is opened differs.
                            endPoint = new BluetoothEndPoint(strAddress1, BluetoothService.SerialPort);
                            if (IsSelectPort)
                            {
                                try
                                {
                                    // First choice lets the library pick the COM port and report
                                    // its name.
                                    bluetoothSerialPort = BluetoothSerialPort.CreateClient(endPoint);

                                    portName = bluetoothSerialPort.PortName;
                                }
                                catch (Exception e1)
                                {
                                    string strportnameerr = e1.Message;

                                    exe.ChangeMessage(ui.Msg_Reinitialize);
                                    string strportname = string.Empty;
                                    // Fallback tries COM0 to COM9 in turn and keeps the first name
                                    // the library accepts. If none succeeds and portName was never
                                    // set, it falls back to COM9.
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        strportname = string.Format("COM{0}", i);
                                        try
                                        {
                                            bluetoothSerialPort = BluetoothSerialPort.CreateClient(strportname, endPoint);
                                            portName = strportname;
                                            break;
                                        }
                                        catch { }
                                    }
                                    if (string.IsNullOrEmpty(portName))
                                    {
                                        portName = "COM9";
                                    }
                                    Thread.Sleep(1500);
                                }

                                try
                                {
                                    // Settings are read from the combo boxes right before opening,
                                    // so changes made while disconnected take effect on the next
                                    // connect.
                                    SelectParity();
                                    serialPort.PortName = portName;//设置端口
                                    serialPort.BaudRate = tempbaudrate;// 设置波特率
                                    serialPort.Parity = tempParity;//设置检验位
                                    serialPort.DataBits = tempdatabits;//设置的数据位
                                    serialPort.StopBits = tempStopBits;//设置停止位
                                    serialPort.WriteTimeout = 2000;
                                    serialPort.Open();
                                    txtCom.Invoke(new EventHandler(delegate
                                    {
                                        txtCom.Text = serialPort.PortName;
                                    }));
                                }
                                catch (Exception e2)
                                {
                                    string strportname1 = e2.Message;
                                    exe.ChangeMessage(ui.Msg_Reconnection);
                                    string strportname = string.Empty;
                                    // If opening the named port fails, the same settings are tried
                                    // on COM0 to COM9 and the first port that opens is kept;
                                    // txtCom is not updated on this path.
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        strportname = string.Format("COM{0}", i);
                                        try
                                        {
                                            SelectParity();
                                            serialPort.PortName = strportname;//设置端口
                                            serialPort.BaudRate = tempbaudrate;// 设置波特率
                                            serialPort.Parity = tempParity;//设置检验位
                                            serialPort.DataBits = tempdatabits;//设置的数据位
                                            serialPort.StopBits = tempStopBits;//设置停止位
                                            serialPort.WriteTimeout = 2000;
                                            serialPort.Open();
                                            break;
                                        }
                                        catch { }
                                    }

                                    Thread.Sleep(1500);
                                }
                            }
                            else
                            {
                                client = new BluetoothClient();
                                client.Connect(endPoint);

                                if (client.Connected)
                                {
                                    // isRun and isConnect are both set before the receive thread
                                    // starts; otherwise ReceiveSocketProc would exit or spin
                                    // without reading.
                                    isConnect = true;
                                    isRun = true;

                                    // A thread object left from an earlier connection is started
                                    // again instead of being recreated.
                                    if (thrReceiveSocket == null)
                                    {
                                        thrReceiveSocket = new Thread(new ThreadStart(ReceiveSocketProc));
                                        thrReceiveSocket.IsBackground = true;
                                        thrReceiveSocket.Start();
                                    }
                                    else
                                    {
                                        thrReceiveSocket.Start();
                                    }
                                }
                            }
                            // The serial path is connected only when one of the ports opened. The
                            // socket path has already set the flag above.
                            if (IsSelectPort) isConnect = serialPort.IsOpen;
                            if (isConnect)
                            btnConn.Invoke(new EventHandler(delegate
                            {
                                btnConn.Text = ui.btnConn_Disconnection;
                            }));

                        }
                        catch (Exception e1)
                        {
                            // Shows the restart message with the exception text and keeps it
                            // visible for three seconds.
                            exe.ChangeMessage(ui.Msg_Restart + e1.Message);

                            Thread.Sleep(3000);
                        }
                    }
                    , new DorvaTor.ControlLib.WorkCompleteHandler(() => { }), true);
                }
                else
                {
                    CloseConnection();
                }
            }));
        }

        /// <summary>
        /// Starts Connection on a background thread only when none is recorded, so a second resume
        /// notification while one is pending starts nothing.
        /// </summary>
        private void StartConnect()
        {
            if (thConnection == null)
            {

                thConnection = new Thread(new ThreadStart(Connection));
                thConnection.IsBackground = true;
                thConnection.Priority = ThreadPriority.Highest;
                thConnection.Start();
            }
        }
        /// <summary>
        /// Releases the transport of the selected mode, clears thConnection, restores the Connect
        /// caption and empties txtCom. The UI updates go through Invoke so it works from both the
        /// UI thread and the power handler.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                if (IsSelectPort)
                {
                    if (serialPort != null)
                    {
                        if (serialPort.IsOpen)
                        {
                            serialPort.Close();
                        }
                    }
                    if (bluetoothSerialPort != null)
                    {
                        bluetoothSerialPort.Close();
                        DeregisterDevice(bluetoothSerialPort.Handle);
                        bluetoothSerialPort.Dispose();
                        bluetoothSerialPort = null;
                    }

                }
                else
                {
                    // Cleared first so the socket reader stops reading before the client is closed
                    // beneath it.
                    isConnect = false;

                    if (client != null)
                    {
                        client.Close();
                        client.Dispose();
                        client = null;
                    }

                    if (thrReceiveSocket != null)
                    {
                        thrReceiveSocket.Abort();
                        thrReceiveSocket = null;
                    }
                }

                if (thConnection != null) thConnection = null;

                btnConn.Invoke(new EventHandler(delegate
                {
                    btnConn.Text = ui.btnConn;
                }));

                txtCom.Invoke(new EventHandler(delegate
                {
                    txtCom.Text = "";
                }));

                // For the serial path this is the point where DataReceived starts ignoring input.
                isConnect = false;
            }
            catch { }
        }
        #region BLE路径文件
        /// <summary>
        /// 把字符串转为二进制数组
        /// 类似于这样的结果：55 AA 2D D1 20 F1 1F 59 1B BF 30 CD 2F
        /// 或者55AA2DD120F11F591BBF30CD2F
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(string s)
        {
            // Spaces are removed first, so "55 AA" and "55AA" both give { 0x55, 0xAA }. Non-hex
            // characters make Convert.ToByte throw, and an odd length makes the last Substring
            // throw, both of which btnsend_Click reports in a message box.
            s = s.Replace(" ", "");

            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// 字节数组转16进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ByteArrayToHexString(byte[] data)
        {
            // Each byte takes three characters: two hex digits padded with a leading zero plus a
            // space. For { 0x0A, 0xFF } the result is "0A FF " after ToUpper.
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));		//16进制数中间加空格
            return sb.ToString().ToUpper();
        }
        #endregion
        #endregion

        #region 控件事件
        /// <summary>
        /// Same handler for connect and disconnect; Connection decides which from isConnect.
        /// </summary>
        private void btnconn_Click(object sender, EventArgs e)
        {
            Connection();
        }

        //发送数据
        private void btnsend_Click(object sender, EventArgs e)
        {
            // Sending is refused until a connection is recorded; the serial path requires the port
            // to have opened.
            if (!isConnect)
            {
                MessageBox.Show(ui.Msg_Disconnection);
                return;
            }
            if (IsSelectPort)
            {
                // Empty input is ignored only on the serial path; on the socket path it parses to
                // an empty array and sends zero bytes.
                if (txtSend.Text.Trim() == "") return;
                // Waits one second on the UI thread before writing; the write itself is limited by
                // the 2000 ms WriteTimeout set in Connection.
                Thread.Sleep(1000);
                try
                {
                    byte[] tempdata = HexStringToByteArray(txtSend.Text.Trim());
                    serialPort.Write(tempdata, 0, tempdata.Length);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }
            }
            else
            {
                try
                {
                    byte[] tempdata = HexStringToByteArray(txtSend.Text.Trim());
                    // Sends through the client's underlying socket; the reader thread receives
                    // replies on the same connection through the client's stream.
                    client.Client.Send(tempdata, 0, tempdata.Length, System.Net.Sockets.SocketFlags.None);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }
            }
        }

        /// <summary>
        /// Both radio handlers keep IsSelectPort in sync with the checked button; the mode is read
        /// at connect, close and send time.
        /// </summary>
        private void rbport_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSerial.Checked) IsSelectPort = true;
            else IsSelectPort = false;
        }

        private void rbsocket_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSocket.Checked) IsSelectPort = false;
            else IsSelectPort = true;
        }
        #endregion
    }
}
