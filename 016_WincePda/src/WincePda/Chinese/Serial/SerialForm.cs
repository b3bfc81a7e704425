/*
 * Main serial window. Its constructor builds the controls, loads localized strings into ui and
 * resizes the controls, and SetControlsLanguage copies those strings onto the labels, the send
 * button and the menu items. The llbSet menu opens and closes the port chosen in SerialSetForm,
 * sends the send box's text, and clears either box; a timer adds what the port receives to the
 * receive box while it is open.
 */
#region using

using System;
using System.Windows.Forms;
using System.IO.Ports;

using PDA_Common;
using ModelForUI.Serial;
using Repository;

#endregion

namespace WincePda.Chinese.Serial
{
    public partial class SerialForm : Form
    {
        public SerialForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent so the controls exist when ChangeControls_Size
            // resizes them on the next line.
            ui = ModelAdapter.ToModel<m_fmSerialForm>();
            ChangeControls_Size.SetControl_Point_Size(this);

        }

        /// <summary>
        /// The constructor replaces this instance with the result of ModelAdapter.ToModel.
        /// </summary>
        private m_fmSerialForm ui = new m_fmSerialForm();
        #region 把窗体上的文字转换为指定的语言


        //把指定控件的文字转化为语言包中指定的语言
        private   void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            //// 发送数据
            Serialform_label_Send.Text = ui.lblSend;
            Serialform_button1.Text = ui.btnSend;

            //// 接收数据
            Serialform_label_Rec.Text = ui.lblRec;

            //// 串口操作
            Serialform_Open.Text = ui.menuOpen;
            Serialform_Close.Text = ui.menuClose;
            Serialform_menuSerialSet.Text = ui.menuSet;

            Serialform_ClearSend.Text = ui.menuClearSend;
            Serialform_ClearReceive.Text = ui.menuClearReceive;
            this.llbSet.Text = ui.llbSet;
        }
        #endregion

        #region 串口操作

        /// <summary>
        /// 串口设置（SerialSetForm 确定时写入）
        /// </summary>
        public string portName = "COM1";
        public string sBaud = "9600";
        public string sCheckBits = "None";
        public string sDataBits = "8";
        public string sStopBits = "1";

        private SerialPort port = new SerialPort();

        private void SerialForm_Load(object sender, EventArgs e)
        {
            SetControlsLanguage();
        }

        private void llbSet_Click(object sender, EventArgs e)
        {
            contextMenu1.Show(this.llbSet, new System.Drawing.Point(0, -100));
        }

        //打开串口
        private void Serialform_Open_Click(object sender, EventArgs e)
        {
            try
            {
                port.PortName = portName;
                port.BaudRate = int.Parse(sBaud);
                port.Parity = (Parity)Enum.Parse(typeof(Parity), sCheckBits, true);
                port.DataBits = int.Parse(sDataBits);
                port.StopBits = sStopBits == "2" ? StopBits.Two : (sStopBits == "1.5" ? StopBits.OnePointFive : StopBits.One);
                port.Open();
                timerRec.Enabled = true;
                Serialform_Open.Enabled = false;
                Serialform_Close.Enabled = true;
                lblStatus.Text = ui.Stu_OpenSuccess;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //关闭串口
        private void Serialform_Close_Click(object sender, EventArgs e)
        {
            timerRec.Enabled = false;
            port.Close();
            Serialform_Open.Enabled = true;
            Serialform_Close.Enabled = false;
            lblStatus.Text = ui.Stu_CloseSuccess;
        }

        //串口设置
        private void Serialform_menuSerialSet_Click(object sender, EventArgs e)
        {
            using (SerialSetForm fm = new SerialSetForm(this))
            {
                fm.ShowDialog();
            }
        }

        //发送
        private void Serialform_button1_Click(object sender, EventArgs e)
        {
            try
            {
                port.Write(txtSend.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //接收
        private void timerRec_Tick(object sender, EventArgs e)
        {
            if (port.IsOpen && port.BytesToRead > 0)
            {
                txtReceive.Text += port.ReadExisting();
            }
        }

        private void Serialform_ClearSend_Click(object sender, EventArgs e)
        {
            txtSend.Text = "";
        }

        private void Serialform_ClearReceive_Click(object sender, EventArgs e)
        {
            txtReceive.Text = "";
        }

        private void SerialForm_Closed(object sender, EventArgs e)
        {
            timerRec.Enabled = false;
            if (port.IsOpen)
            {
                port.Close();
            }
        }
        #endregion

    }
}
