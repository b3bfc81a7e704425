/*
 * Lets the user choose a serial port name, baud rate, parity, data bits and stop bits, then writes
 * the chosen texts into public fields of the SerialForm that opened it. The constructor builds the
 * controls, loads localized strings into ui and replaces the designer's fixed port list with the
 * ports the system reports. Load then applies those strings and picks the defaults. Values are
 * passed on as raw combo box text, so SerialForm does any parsing.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.IO.Ports;
using System.Windows.Forms;

using PDA_Common;
using ModelForUI.Serial;
using Repository;

#endregion

namespace WincePda.Chinese.Serial
{
    public  class SerialSetForm : Form
    {
        /// <summary>
        /// Owner window whose fields receive the selection when OK is clicked.
        /// </summary>
        private SerialForm parent;
        private Label lblBaud;
        private Label lblCheckBits;
        private Label lblDataBits;
        private Label lblStopBits;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private Button btnOk;
        private Button btnCancel;
        private Label lblPortName;
        private ComboBox comboBoxName;
        private m_fmSerialSetForm ui = new m_fmSerialSetForm();
        private IContainer components = null;

        public SerialSetForm(SerialForm parent)
        {
            InitializeComponent();
            ui = ModelAdapter.ToModel<m_fmSerialSetForm>();
            ChangeControls_Size.SetControl_Point_Size(this);

            this.parent = parent;
            // Must come after InitializeComponent, which fills this list with COM1 to COM20;
            // clearing it leaves only the ports that exist.
            comboBoxName.Items.Clear();
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                comboBoxName.Items.Add(s);
            }
        }

        private void SerialSetForm_Load(object sender, EventArgs e)
        {
            SetControlsLanguage();

            // Index 3 in the data bits list is "8"; the other lists start at 9600 baud, no parity
            // and one stop bit.
            this.comboBox3.SelectedIndex = 3;
            comboBox1.SelectedIndex = comboBox2.SelectedIndex = comboBox4.SelectedIndex = 0;
            // When no ports are found nothing is selected, so OK passes an empty port name.
            if (this.comboBoxName.Items.Count > 0)
            {
                this.comboBoxName.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes with DialogResult.OK; Cancel skips this and leaves the
            // parent's fields unchanged.
            parent.portName = comboBoxName.Text;
            parent.sBaud = comboBox1.Text;
            parent.sCheckBits = comboBox2.Text;
            parent.sDataBits = comboBox3.Text;
            parent.sStopBits = comboBox4.Text;
        }

        #region 把窗体上的文字转换为指定的语言


        //把指定控件的文字转化为语言包中指定的语言
        private  void SetControlsLanguage()
        {
            this.Text = ui.FormText;

            this.lblBaud.Text=ui.lblBaud;
            this.lblCheckBits.Text = ui.lblCheckBits;
            this.lblDataBits.Text  = ui.lblDataBits;
            this.lblStopBits.Text  = ui.lblStopBits;
            this.btnOk.Text=ui.btnOk;
            this.btnCancel.Text=ui.btnCancel;

        }
        #endregion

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
            this.lblBaud = new Label();
            this.lblCheckBits = new Label();
            this.lblDataBits = new Label();
            this.lblStopBits = new Label();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.lblPortName = new Label();
            this.comboBoxName = new ComboBox();
            this.SuspendLayout();
            // 
            // lblBaud
            // 
            this.lblBaud.Location = new Point(26, 61);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new Size(100, 20);
            this.lblBaud.Text = "波特率：";
            // 
            // lblCheckBits
            // 
            this.lblCheckBits.Location = new Point(26, 98);
            this.lblCheckBits.Name = "lblCheckBits";
            this.lblCheckBits.Size = new Size(100, 20);
            this.lblCheckBits.Text = "校验位：";
            // 
            // lblDataBits
            // 
            this.lblDataBits.Location = new Point(26, 137);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new Size(100, 20);
            this.lblDataBits.Text = "数据位：";
            // 
            // lblStopBits
            // 
            this.lblStopBits.Location = new Point(26, 173);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new Size(100, 20);
            this.lblStopBits.Text = "停止位：";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("9600");
            this.comboBox1.Items.Add("19200");
            this.comboBox1.Items.Add("38400");
            this.comboBox1.Items.Add("43000");
            this.comboBox1.Items.Add("56000");
            this.comboBox1.Items.Add("57600");
            this.comboBox1.Items.Add("115200");
            this.comboBox1.Location = new Point(97, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(117, 23);
            this.comboBox1.TabIndex = 4;
            // 
            // comboBox2
            // 
            this.comboBox2.Items.Add("None");
            this.comboBox2.Items.Add("Odd");
            this.comboBox2.Items.Add("Even");
            this.comboBox2.Items.Add("Mark");
            this.comboBox2.Items.Add("Space");
            this.comboBox2.Location = new Point(97, 95);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(117, 23);
            this.comboBox2.TabIndex = 5;
            // 
            // comboBox3
            // 
            this.comboBox3.Items.Add("5");
            this.comboBox3.Items.Add("6");
            this.comboBox3.Items.Add("7");
            this.comboBox3.Items.Add("8");
            this.comboBox3.Location = new Point(97, 132);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(117, 23);
            this.comboBox3.TabIndex = 6;
            // 
            // comboBox4
            // 
            this.comboBox4.Items.Add("1");
            this.comboBox4.Items.Add("1.5");
            this.comboBox4.Items.Add("2");
            this.comboBox4.Location = new Point(97, 169);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(117, 23);
            this.comboBox4.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.White;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(31, 206);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 26);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.button1_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(122, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            // 
            // lblPortName
            // 
            this.lblPortName.BackColor = Color.White;
            this.lblPortName.Location = new Point(26, 24);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new Size(100, 20);
            this.lblPortName.Text = "COM：";
            // 
            // comboBoxName
            // 
            this.comboBoxName.Items.Add("COM1");
            this.comboBoxName.Items.Add("COM2");
            this.comboBoxName.Items.Add("COM3");
            this.comboBoxName.Items.Add("COM4");
            this.comboBoxName.Items.Add("COM5");
            this.comboBoxName.Items.Add("COM6");
            this.comboBoxName.Items.Add("COM7");
            this.comboBoxName.Items.Add("COM8");
            this.comboBoxName.Items.Add("COM9");
            this.comboBoxName.Items.Add("COM10");
            this.comboBoxName.Items.Add("COM11");
            this.comboBoxName.Items.Add("COM12");
            this.comboBoxName.Items.Add("COM13");
            this.comboBoxName.Items.Add("COM14");
            this.comboBoxName.Items.Add("COM15");
            this.comboBoxName.Items.Add("COM16");
            this.comboBoxName.Items.Add("COM17");
            this.comboBoxName.Items.Add("COM18");
            this.comboBoxName.Items.Add("COM19");
            this.comboBoxName.Items.Add("COM20");
            this.comboBoxName.Location = new Point(97, 24);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new Size(117, 23);
            this.comboBoxName.TabIndex = 15;
            // 
            // SerialSetForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(238, 270);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblStopBits);
            this.Controls.Add(this.lblDataBits);
            this.Controls.Add(this.lblCheckBits);
            this.Controls.Add(this.lblBaud);
            this.Location = new Point(0, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialSetForm";
            this.Text = "串口设置";
            this.Load += new EventHandler(this.SerialSetForm_Load);
            this.ResumeLayout(false);
        }
    }
}
