/*
 * Runs a scan test screen for a 2D soft decoder, either one scan per request or repeated scans on
 * a timer, and shows each result decoded in the chosen text encoding. Single scans run on a
 * background thread that waits on waitScan. A second thread waits on waitStop and stops a scan
 * that is still running when the trigger key is released. The flags flag_Scan and flag_stop,
 * shared by both threads and the UI thread, keep scans and stops from overlapping. Continuous mode
 * instead runs GetBarcode on the UI thread from timerScan and counts each success that differs
 * from the first barcode read.
 */
namespace WincePda.Chinese
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class Barcode2D_S : Form
    {
        private System.Windows.Forms.Timer timerScan;
        private TextBox txt_barcode;
        private Label lblCount;
        private Label lblSuccessCount;
        private Label labelSum;
        private Label labelSuccess;
        private Button btnScan;
        private Label lblTime;
        private NumericUpDown numericUpDown1;
        private Label lblInterval;
        private LinkLabel llbMore;
        private Label lblFormat;
        private ComboBox comboBox1;
        private CheckBox chkContinuously;
        private ContextMenu contextMenu1;
        private MenuItem menuPhoto;
        private MenuItem menuCodeType;
        private MenuItem menuClean;
        private MenuItem menuItem1;
        private Label label2;
        private Label label4;
        private Label lblinitBarcode;
        /// <summary>
        /// Scan timeout in milliseconds, passed to every SoftDecoding_Scan call; the hidden timeout
        /// button sends this value less 1000, which is 2000.
        /// </summary>
        private static uint iTimeout = 3000;
        /// <summary>
        /// Receive buffer: the decoder is told it may fill 0x800 bytes, and the text starts after
        /// the first two bytes, so 0x802 leaves room for that prefix.
        /// </summary>
        private static byte[] barcodeData = new byte[0x802];
        private IContainer components = null;
        private List<string> codeTypeDefaultList = new List<string>();
        private ModelForUI.barcode_2D.m_fmBarcode2D_S ui = new ModelForUI.barcode_2D.m_fmBarcode2D_S();
        private string barcode = "";
        private int total = 0;
        private int Success = 0;
        private int ierror = 0;
        /// <summary>
        /// Only element 0 is used; the decoder writes the byte count of the read into it.
        /// </summary>
        private uint[] ReadDataSize = new uint[5];
        /// <summary>
        /// Set by F9 in MainForm_KeyDown and cleared on every other key and on every key-up, so the
        /// hidden-diagnostics toggle needs 9 pressed while F9 is still held.
        /// </summary>
        private bool f9Pressed = false;
        private Thread th_StartScan = null;
        private Thread th_StopScan = null;
        private AutoResetEvent waitScan = new AutoResetEvent(false);
        private AutoResetEvent waitStop = new AutoResetEvent(false);
        /// <summary>
        /// Set by th_Stop so both worker threads return the next time their event wakes them.
        /// </summary>
        private bool close = false;
        /// <summary>
        /// True while the scan thread is inside GetBarcode; it blocks new scan requests and tells
        /// stopScan there is a scan to stop.
        /// </summary>
        private bool flag_Scan = false;
        /// <summary>
        /// True while stopScan is waiting for or ending a scan; no new scan starts while it is set.
        /// </summary>
        private bool flag_stop = false;
        private Button btn_setTimeOut;
        private Button button1;
        private CheckBox checkBox1;
        private Button button2;
        private static bool reslut = false;
        private static int leng = 0;
        private static string data = "                                                                                                                                                                                          ";

        /// <summary>
        /// SetControlsLanguage reads this.ui, so it has to run after ui is loaded from the
        /// repository; the texts set in InitializeComponent are only defaults that it replaces.
        /// </summary>
        public Barcode2D_S()
        {
            this.InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            this.ui = Repository.ModelAdapter.ToModel<ModelForUI.barcode_2D.m_fmBarcode2D_S>();
            this.SetControlsLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btn_setTimeOut_Click(object sender, EventArgs e)
        {
            try
            {
                bool ok = CommonClass_2D_S.SoftDecoding_Set_Timeout(iTimeout - 0x3e8);
                MessageBox.Show("返回:" + ok);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// The button text doubles as the mode flag: it reads as the stop label only while
        /// continuous mode runs, so a click then turns the timer off and otherwise signals one
        /// threaded scan.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            if (this.btnScan.Text == this.ui.btnScan_Stop)
            {
                this.chkContinuously.Checked = false;
                this.chkContinuously_Click(null, null);
            }
            else
            {
                this.ScanBarcode();
            }
        }

        /// <summary>
        /// Both rates are per mille and rounded to three places. Example: total 1000 and Success
        /// 990 give 10 failures, so 10/1000*1000 = 10‰; with ierror 3 the error rate is 3/990*1000
        /// ≈ 3.030‰.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                int failures = this.total - this.Success;
                double failureRate = Math.Round((double) ((((float) failures) / this.total) * 1000f), 3);
                double errorRate = Math.Round((double) ((((float) this.ierror) / this.Success) * 1000f), 3);
                MessageBox.Show("失败率:" + failureRate + "‰   错误率:" + errorRate + "‰");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// A version of 1 checks the box and 0 clears it; any other value leaves the box as it is,
        /// and an exception is reported as the older library and clears the box.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                int decoderVersion = CommonClass_2D_S.SoftDecoding_vesion();
                if (decoderVersion == 1)
                {
                    MessageBox.Show("当前使用的是2014新解码库!");
                    this.checkBox1.Checked = true;
                }
                else if (decoderVersion == 0)
                {
                    MessageBox.Show("当前使用的是2012旧解码库!");
                    this.checkBox1.Checked = false;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("当前使用的是2012旧解码库!" + exception.Message);
                this.checkBox1.Checked = false;
            }
        }

        /// <summary>
        /// The box state has already flipped when Click fires, so a checked box asks for version 1
        /// and a cleared box for version 0; the message says the choice takes effect when the
        /// program is opened again.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            try
            {
                bool switched = false;
                if (this.checkBox1.Checked)
                {
                    switched = CommonClass_2D_S.SoftDecoding_set_vesion(1);
                }
                else
                {
                    switched = CommonClass_2D_S.SoftDecoding_set_vesion(0);
                }
                if (switched)
                {
                    MessageBox.Show("设置成功!重新打开程序后生效!");
                }
                else
                {
                    MessageBox.Show("设置失败!");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("当前环境只能使用旧解码库!" + exception.Message);
                this.checkBox1.Checked = false;
            }
        }

        /// <summary>
        /// While continuous mode runs, the interval box and the More menu are disabled, so the
        /// timer interval (300 to 5000 ms in steps of 100) stays fixed until the mode is turned
        /// off.
        /// </summary>
        private void chkContinuously_Click(object sender, EventArgs e)
        {
            if (this.chkContinuously.Checked)
            {
                this.btnScan.Text = this.ui.btnScan_Stop;
                this.numericUpDown1.Enabled = false;
                this.timerScan.Interval = (int) this.numericUpDown1.Value;
                this.timerScan.Enabled = true;
                this.llbMore.Enabled = false;
            }
            else
            {
                this.btnScan.Text = this.ui.btnScan;
                this.timerScan.Enabled = false;
                this.numericUpDown1.Enabled = true;
                this.llbMore.Enabled = true;
            }
        }

        /// <summary>
        /// Writes only when either CAM or SDL currently has Flags 4: both are then set to 0,
        /// CameraDriver is set to 4 and a message is shown. Missing values read as -1 and write
        /// nothing, and every exception is ignored.
        /// </summary>
        public void Enabled2D()
        {
            try
            {
                int camFlags = (int) Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CAM", "Flags", -1);
                int sdlFlags = (int) Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\SDL", "Flags", -1);
                if ((camFlags == 4) || (sdlFlags == 4))
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CAM", "Flags", 0);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\SDL", "Flags", 0);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CameraDriver", "Flags", 4);
                    MessageBox.Show(this.ui.Msg_2DEnable);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the timer first so no tick starts a scan after the decoder is shut down, then
        /// stops a running scan, ends both worker threads and only then deinitializes the decoder.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            this.timerScan.Enabled = false;
            if (this.flag_Scan)
            {
                CommonClass_2D_S.SoftDecoding_Scan_Stop();
            }
            this.th_Stop();
            CommonClass_2D_S.SoftDecoding_Deinit();
        }

        /// <summary>
        /// defaulEnableCodeType has two columns, so Length / 2 is its row count; column 1 holds the
        /// code IDs that MainForm_Load compares with column 1 of the saved file.
        /// </summary>
        private void getDefaultCodeType()
        {
            this.codeTypeDefaultList = new List<string>();
            for (int i = 0; i < (CommonClass_2D_S.defaulEnableCodeType.Length / 2); i++)
            {
                this.codeTypeDefaultList.Add(CommonClass_2D_S.defaulEnableCodeType[i, 1]);
            }
        }

        /// <summary>
        /// Returns an empty string on a failed or too-long read, which callers count as a scan
        /// without success. Example: ReadDataSize[0] = 12 gives leng 10, so bytes 2 to 11 are
        /// decoded; a length of 0x800 or more is rejected before decoding.
        /// </summary>
        private string GetBarcode(int FormatIndex)
        {
            // The size and buffer are cleared first so data from an earlier read cannot appear in
            // this one.
            this.ReadDataSize[0] = 0;
            Array.Clear(barcodeData, 0, barcodeData.Length);
            reslut = CommonClass_2D_S.SoftDecoding_Scan(iTimeout, barcodeData, 0x800, this.ReadDataSize);
            if (!reslut)
            {
                return string.Empty;
            }
            leng = ((int) this.ReadDataSize[0]) - 2;
            if (leng >= 0x800)
            {
                MessageBox.Show("Length is too big!: ");
                return string.Empty;
            }
            try
            {
                // The index follows the combo box order UTF8, Windows-1252, GB2312, Unicode; any
                // other index, such as -1 with nothing selected, falls back to UTF-8.
                switch (FormatIndex)
                {
                    case 0:
                        data = UTF8Encoding.UTF8.GetString(barcodeData, 2, leng);
                        break;

                    case 1:
                        data = Encoding.GetEncoding("Windows-1252").GetString(barcodeData, 2, leng);
                        break;

                    case 2:
                        data = Encoding.GetEncoding("GB2312").GetString(barcodeData, 2, leng);
                        break;

                    case 3:
                        data = UnicodeEncoding.Unicode.GetString(barcodeData, 2, leng);
                        break;

                    default:
                        data = UTF8Encoding.UTF8.GetString(barcodeData, 2, leng);
                        break;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("scan: " + exception.Message);
                return string.Empty;
            }
            // NUL characters are removed before returning, so a decode of only zero bytes yields
            // an empty string and counts as no barcode.
            return data.Replace("\0", "");
        }

        /// <summary>
        /// Builds every control, wires the timer, button, menu, key and form events, and hides the
        /// diagnostics controls (timeout, failure rate, version, library check box, error count,
        /// first barcode) until the F9+9 key combination shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.timerScan = new System.Windows.Forms.Timer();
            this.txt_barcode = new TextBox();
            this.lblCount = new Label();
            this.lblSuccessCount = new Label();
            this.labelSum = new Label();
            this.labelSuccess = new Label();
            this.btnScan = new Button();
            this.lblTime = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.lblInterval = new Label();
            this.llbMore = new LinkLabel();
            this.lblFormat = new Label();
            this.comboBox1 = new ComboBox();
            this.chkContinuously = new CheckBox();
            this.contextMenu1 = new ContextMenu();
            this.menuPhoto = new MenuItem();
            this.menuCodeType = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.menuClean = new MenuItem();
            this.label2 = new Label();
            this.label4 = new Label();
            this.lblinitBarcode = new Label();
            this.btn_setTimeOut = new Button();
            this.button1 = new Button();
            this.checkBox1 = new CheckBox();
            this.button2 = new Button();
            base.SuspendLayout();
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new EventHandler(this.timer1_Tick);
            this.txt_barcode.Location = new Point(3, 0x56);
            this.txt_barcode.Multiline = true;
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Size = new Size(0xe8, 0x58);
            this.txt_barcode.TabIndex = 3;
            this.lblCount.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.lblCount.Location = new Point(2, 0x3f);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(0x44, 20);
            this.lblCount.Text = "扫描次数：";
            this.lblSuccessCount.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.lblSuccessCount.Location = new Point(0x76, 0x3f);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.Size = new Size(0x44, 20);
            this.lblSuccessCount.Text = "成功次数：";
            this.labelSum.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.labelSum.Location = new Point(0x41, 0x3f);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new Size(0x40, 20);
            this.labelSum.Text = "1234567";
            this.labelSuccess.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.labelSuccess.Location = new Point(0xb5, 0x3f);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new Size(0x3a, 20);
            this.labelSuccess.Text = "1234567";
            this.btnScan.BackColor = Color.White;
            this.btnScan.Location = new Point(70, 180);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(0x58, 0x24);
            this.btnScan.TabIndex = 0x10;
            this.btnScan.Text = "扫描";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            this.lblTime.Location = new Point(0xcd, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(0x4c, 20);
            this.lblTime.Text = "毫秒";
            int[] bits = new int[4];
            bits[0] = 100;
            this.numericUpDown1.Increment = new decimal(bits);
            this.numericUpDown1.Location = new Point(0x9a, 4);
            int[] numArray2 = new int[4];
            numArray2[0] = 0x1388;
            this.numericUpDown1.Maximum = new decimal(numArray2);
            int[] numArray3 = new int[4];
            numArray3[0] = 300;
            this.numericUpDown1.Minimum = new decimal(numArray3);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new Size(0x36, 0x18);
            this.numericUpDown1.TabIndex = 0x1f;
            int[] numArray4 = new int[4];
            numArray4[0] = 0x3e8;
            this.numericUpDown1.Value = new decimal(numArray4);
            this.lblInterval.Location = new Point(0x3e, 7);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(0x5c, 20);
            this.lblInterval.Text = "间隔:";
            this.lblInterval.TextAlign = ContentAlignment.TopRight;
            this.llbMore.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            this.llbMore.ForeColor = Color.FromArgb(0, 0, 0xc0);
            this.llbMore.Location = new Point(190, 0xf2);
            this.llbMore.Name = "llbMore";
            this.llbMore.Size = new Size(0x42, 20);
            this.llbMore.TabIndex = 0x26;
            this.llbMore.Text = "更多...";
            this.llbMore.Click += new EventHandler(this.llbMore_Click);
            this.lblFormat.Location = new Point(5, 0x24);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(100, 20);
            this.lblFormat.Text = "编码格式:";
            this.comboBox1.Items.Add("UTF8");
            this.comboBox1.Items.Add("Windows-1252");
            this.comboBox1.Items.Add("GB2312");
            this.comboBox1.Items.Add("Unicode");
            this.comboBox1.Location = new Point(0x72, 0x22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 0x17);
            this.comboBox1.TabIndex = 40;
            this.chkContinuously.Location = new Point(1, 4);
            this.chkContinuously.Name = "chkContinuously";
            this.chkContinuously.Size = new Size(0x58, 0x1a);
            this.chkContinuously.TabIndex = 0x29;
            this.chkContinuously.Text = "连续扫描";
            this.chkContinuously.Click += new EventHandler(this.chkContinuously_Click);
            this.contextMenu1.MenuItems.Add(this.menuPhoto);
            this.contextMenu1.MenuItems.Add(this.menuCodeType);
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuClean);
            this.menuPhoto.Text = "2D拍照";
            this.menuPhoto.Click += new EventHandler(this.menuPhoto_Click);
            this.menuCodeType.Text = "条码类型设置";
            this.menuCodeType.Click += new EventHandler(this.menuCodeType_Click);
            this.menuItem1.Text = "Disable Decoding Illumination";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.menuClean.Text = "清空数据";
            this.menuClean.Click += new EventHandler(this.menuClean_Click);
            this.label2.Location = new Point(0x47, 0xf2);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x52, 20);
            this.label2.Text = "0000000000";
            this.label2.Visible = false;
            this.label4.Location = new Point(2, 0xf2);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 20);
            this.label4.Text = "错误次数:";
            this.label4.Visible = false;
            this.lblinitBarcode.Location = new Point(5, 0xdb);
            this.lblinitBarcode.Name = "lblinitBarcode";
            this.lblinitBarcode.Size = new Size(230, 20);
            this.lblinitBarcode.Visible = false;
            this.btn_setTimeOut.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            this.btn_setTimeOut.Location = new Point(-1, 180);
            this.btn_setTimeOut.Name = "btn_setTimeOut";
            this.btn_setTimeOut.Size = new Size(70, 0x12);
            this.btn_setTimeOut.TabIndex = 0x31;
            this.btn_setTimeOut.Text = "设置超时";
            this.btn_setTimeOut.Visible = false;
            this.btn_setTimeOut.Click += new EventHandler(this.btn_setTimeOut_Click);
            this.button1.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            this.button1.Location = new Point(-1, 0xc6);
            this.button1.Name = "button1";
            this.button1.Size = new Size(70, 0x13);
            this.button1.TabIndex = 50;
            this.button1.Text = "失败率";
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.checkBox1.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            this.checkBox1.Location = new Point(0x9f, 0xc7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x66, 20);
            this.checkBox1.TabIndex = 0x49;
            this.checkBox1.Text = "新解码库";
            this.checkBox1.Visible = false;
            this.checkBox1.Click += new EventHandler(this.checkBox1_Click);
            this.button2.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            this.button2.Location = new Point(0x9f, 180);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4f, 0x12);
            this.button2.TabIndex = 0x3d;
            this.button2.Text = "版本";
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0xee, 0x10e);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.btn_setTimeOut);
            base.Controls.Add(this.lblinitBarcode);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.llbMore);
            base.Controls.Add(this.btnScan);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.chkContinuously);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.lblFormat);
            base.Controls.Add(this.txt_barcode);
            base.Controls.Add(this.lblTime);
            base.Controls.Add(this.lblInterval);
            base.Controls.Add(this.labelSuccess);
            base.Controls.Add(this.lblSuccessCount);
            base.Controls.Add(this.labelSum);
            base.Controls.Add(this.lblCount);
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Barcode2D_S";
            this.Text = "Barcode2D_S";
            base.Load += new EventHandler(this.MainForm_Load);
            base.Closing += new CancelEventHandler(this.Form1_Closing);
            base.KeyUp += new KeyEventHandler(this.Barcode2D_S_KeyUp);
            base.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            base.ResumeLayout(false);
        }

        private void llbMore_Click(object sender, EventArgs e)
        {
            // The negative Y offset opens the menu above the link, one link height up.
            this.contextMenu1.Show(this.llbMore, new Point(0, -this.llbMore.Size.Height));
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 0xee and Enter both trigger a scan; Enter is skipped when the scan button
            // has focus so one press does not start the click twice.
            if (e.KeyValue == 0xee)
            {
                this.btnScan_Click(null, null);
            }
            else if ((e.KeyValue == 13) && !this.btnScan.Focused)
            {
                this.btnScan_Click(null, null);
            }
            // Focus returns to the scan button after every key, so Enter keeps reaching it.
            this.btnScan.Focus();
            if (PDA_Common.SystemHelper.isClose(e.KeyValue))
            {
                base.Close();
            }
            else
            {
                // Returning here keeps f9Pressed set past the reset at the end; every other key
                // clears it.
                if (e.KeyCode == Keys.F9)
                {
                    this.f9Pressed = true;
                    return;
                }
                // Toggles the diagnostics controls together, taking label4's new visibility as the
                // state for the rest; the library check box is toggled on its own and only on the
                // three listed device types.
                if ((e.KeyCode == Keys.D9) && this.f9Pressed)
                {
                    Button btn_setTimeOut = this.btn_setTimeOut;
                    Button button1 = this.button1;
                    Label lblinitBarcode = this.lblinitBarcode;
                    Label label2 = this.label2;
                    Label label3 = this.label4;
                    Button button2 = this.button2;
                    label3.Visible = !label3.Visible;
                    button2.Visible = label3.Visible;
                    label2.Visible = label3.Visible;
                    lblinitBarcode.Visible = label3.Visible;
                    button1.Visible = label3.Visible;
                    btn_setTimeOut.Visible = label3.Visible;
                    if (((PDA_Common.DeviceInfo.DeviceType.SYBT_24 == PDA_Common.DeviceInfo.CurrentDeviceType) || (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.MT22)) || (PDA_Common.DeviceInfo.DeviceType.SYBT_23 == PDA_Common.DeviceInfo.CurrentDeviceType))
                    {
                        this.checkBox1.Visible = !this.checkBox1.Visible;
                    }
                }
            }
            this.f9Pressed = false;
        }

        /// <summary>
        /// Releasing the scan key ends a scan that is still running by waking the stop thread, but
        /// only when a scan is active and no stop is already pending.
        /// </summary>
        private void Barcode2D_S_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0xee) || (e.KeyValue == 13))
            {
                if (!this.flag_stop && this.flag_Scan)
                {
                    this.waitStop.Set();
                }
            }
            this.f9Pressed = false;
        }

        /// <summary>
        /// The decoder is initialized and its scan mode selected before any code type is changed,
        /// and the worker threads start last, after all settings are applied.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CommonClass_2D_S.SoftDecoding_Init();
            CommonClass_2D_S.SoftDecoding_Select_ScanMode();
            this.menuItem1.Checked = false;
            this.btnScan.Focus();
            this.comboBox1.SelectedIndex = 0;
            this.chkContinuously.Checked = false;
            this.chkContinuously_Click(null, null);
            this.menuClean_Click(null, null);
            this.getDefaultCodeType();
            // The file name is appended to the static Path after the directory is created, so
            // later uses of Path name the file itself; a later open keeps it.
            if (!CommonClass_2D_S.Path.EndsWith(@"\2D_S_CodeType.txt"))
            {
                CommonClass_2D_S.CreaterDirectory(CommonClass_2D_S.Path);
                CommonClass_2D_S.Path = CommonClass_2D_S.Path + @"\2D_S_CodeType.txt";
            }
            if ((PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.SYBT_23) && (PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.other))
            {
                this.Enabled2D();
            }
            // If the settings file is missing, it is first written from strCodeType with every
            // type enabled ("name,id,1"), leaving out the "Composite CC-A/B" entry.
            if (!System.IO.File.Exists(CommonClass_2D_S.Path))
            {
                List<string> saveIn = new List<string>();
                for (int k = 0; k < (CommonClass_2D_S.strCodeType.Length / 3); k++)
                {
                    if (CommonClass_2D_S.strCodeType[k, 0, 0] != "Composite CC-A/B")
                    {
                        saveIn.Add(string.Concat(new object[] { CommonClass_2D_S.strCodeType[k, 0, 0], ",", CommonClass_2D_S.strCodeType[k, 0, 1], ",1" }));
                    }
                }
                CommonClass_2D_S.SaveFile(CommonClass_2D_S.Path, saveIn);
            }
            List<string> savedTypes = new List<string>();
            CommonClass_2D_S.ReadFile(CommonClass_2D_S.Path, ref savedTypes);
            // Each line is "name,id,state": state 1 enables the ID unless it is already in the
            // default list, state 0 disables it, and any other state is ignored.
            for (int i = 0; i < savedTypes.Count; i++)
            {
                if (savedTypes[i].Split(new char[] { ',' })[2] == "1")
                {
                    if (!this.codeTypeDefaultList.Contains(savedTypes[i].Split(new char[] { ',' })[1]))
                    {
                        CommonClass_2D_S.EnableCodeType(int.Parse(savedTypes[i].Split(new char[] { ',' })[1]));
                    }
                }
                else if (savedTypes[i].Split(new char[] { ',' })[2] == "0")
                {
                    CommonClass_2D_S.DisableCodeType(int.Parse(savedTypes[i].Split(new char[] { ',' })[1]));
                }
            }
            // These two fixed settings are applied after the file, so they are set the same way
            // whatever the file says.
            CommonClass_2D_S.SetCodeType(0x16, 0);
            CommonClass_2D_S.SetCodeType(0x17, 0x37);
            Cursor.Current = Cursors.Default;
            this.th_Start();
        }

        /// <summary>
        /// Clearing lblinitBarcode makes the next successful timed scan the new reference for
        /// counting mismatches.
        /// </summary>
        private void menuClean_Click(object sender, EventArgs e)
        {
            this.Success = 0;
            this.total = 0;
            this.labelSuccess.Text = this.labelSum.Text = "0";
            this.txt_barcode.Text = string.Empty;
            this.ierror = 0;
            this.label2.Text = this.lblinitBarcode.Text = this.lblinitBarcode.Text = string.Empty;
        }

        private void menuCodeType_Click(object sender, EventArgs e)
        {
            new CodeTypeForm().ShowDialog();
            this.btnScan.Focus();
        }

        /// <summary>
        /// Checking the item sends 0 for both parameters and clearing it sends 1; the check mark
        /// starts cleared in MainForm_Load.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            this.menuItem1.Checked = !this.menuItem1.Checked;
            if (this.menuItem1.Checked)
            {
                CommonClass_2D_S.SetCodeType(0x12a, 0);
                CommonClass_2D_S.SetCodeType(0x169, 0);
            }
            else
            {
                CommonClass_2D_S.SetCodeType(0x12a, 1);
                CommonClass_2D_S.SetCodeType(0x169, 1);
            }
        }

        private void menuPhoto_Click(object sender, EventArgs e)
        {
            new PhotoForm().ShowDialog();
            this.btnScan.Focus();
        }

        /// <summary>
        /// The loop blocks until ScanBarcode or th_Stop signals the event and exits only when close
        /// is set. Because it runs off the UI thread, the selected encoding is read and all labels
        /// are updated through Invoke.
        /// </summary>
        private void scan()
        {
            while (true)
            {
                this.waitScan.WaitOne(-1, false);
                if (this.close)
                {
                    return;
                }
                if (!this.flag_Scan && !this.flag_stop)
                {
                    int FormatIndex = 0;
                    this.flag_Scan = true;
                    this.comboBox1.Invoke(new EventHandler((object sender, EventArgs e) => {
                        FormatIndex = this.comboBox1.SelectedIndex;
                    }));
                    // Blocks for up to iTimeout milliseconds or until stopScan ends the scan;
                    // flag_Scan stays true for that whole time.
                    this.barcode = this.GetBarcode(FormatIndex);
                    this.total++;
                    this.labelSum.Invoke(new EventHandler(delegate (object sender, EventArgs e) {
                        this.labelSum.Text = this.total.ToString();
                        this.txt_barcode.Text = string.Empty;
                    }));
                    if (!string.IsNullOrEmpty(this.barcode))
                    {
                        this.Success++;
                        this.txt_barcode.Invoke(new EventHandler(delegate (object sender, EventArgs e) {
                            this.txt_barcode.Text = this.barcode;
                        }));
                        this.labelSuccess.Invoke(new EventHandler(delegate (object sender, EventArgs e) {
                            this.labelSuccess.Text = this.Success.ToString();
                        }));
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Warning);
                    }
                    this.flag_Scan = false;
                }
            }
        }

        /// <summary>
        /// The event resets itself, so requests made while a scan or stop is running are dropped
        /// rather than queued.
        /// </summary>
        private void ScanBarcode()
        {
            if (!this.flag_Scan && !this.flag_stop)
            {
                this.waitScan.Set();
            }
        }

        private void SetControlsLanguage()
        {
            this.Text = this.ui.FormText;
            this.menuCodeType.Text = this.ui.menuCodeType;
            this.menuPhoto.Text = this.ui.menuPhoto;
            this.lblFormat.Text = this.ui.menuFormat;
            this.chkContinuously.Text = this.ui.menuContinuously;
            this.llbMore.Text = this.ui.menuOther;
            this.lblCount.Text = this.ui.lblCount;
            this.lblSuccessCount.Text = this.ui.lblSuccessCount;
            this.menuClean.Text = this.ui.btnClean;
            this.btnScan.Text = this.ui.btnScan;
            this.lblInterval.Text = this.ui.lblInterval;
            this.lblTime.Text = this.ui.lblTime;
            if (PDA_Common.DeviceInfo.LanguageType.CHINESE_SIMPLIFIED == PDA_Common.DeviceInfo.CurrentLanguaeType)
            {
                this.menuItem1.Text = "禁用解码照明";
            }
            // The version query runs only on these device types, and an exception shows as the
            // older library with the box cleared.
            if (((PDA_Common.DeviceInfo.DeviceType.SYBT_24 == PDA_Common.DeviceInfo.CurrentDeviceType) || (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.MT22)) || (PDA_Common.DeviceInfo.DeviceType.SYBT_23 == PDA_Common.DeviceInfo.CurrentDeviceType))
            {
                try
                {
                    int decoderVersion = CommonClass_2D_S.SoftDecoding_vesion();
                    if (decoderVersion == 1)
                    {
                        this.checkBox1.Checked = true;
                    }
                    else if (decoderVersion == 0)
                    {
                        this.checkBox1.Checked = false;
                    }
                }
                catch (Exception)
                {
                    this.checkBox1.Checked = false;
                }
            }
        }

        /// <summary>
        /// After a stop request it sets flag_stop and polls up to 20 times at 10 ms, about 200 ms,
        /// so a scan that is already finishing can end by itself; SoftDecoding_Scan_Stop is called
        /// only if the scan is still running after that.
        /// </summary>
        private void stopScan()
        {
            while (true)
            {
                this.waitStop.WaitOne(-1, false);
                if (this.close)
                {
                    return;
                }
                if (!this.flag_stop && this.flag_Scan)
                {
                    this.flag_stop = true;
                    int num = 0;
                    while (true)
                    {
                        if (num >= 20)
                        {
                            break;
                        }
                        if (!this.flag_Scan)
                        {
                            break;
                        }
                        Thread.Sleep(10);
                        num++;
                    }
                    if (this.flag_Scan)
                    {
                        CommonClass_2D_S.SoftDecoding_Scan_Stop();
                    }
                    this.flag_stop = false;
                }
            }
        }

        /// <summary>
        /// Resets the shared flags and creates each thread only if it does not already exist, so
        /// calling this again does not start duplicate threads.
        /// </summary>
        private void th_Start()
        {
            this.close = false;
            this.flag_Scan = false;
            this.flag_stop = false;
            if (this.th_StartScan == null)
            {
                this.th_StartScan = new Thread(new ThreadStart(this.scan));
                this.th_StartScan.IsBackground = true;
                this.th_StartScan.Start();
            }
            if (this.th_StopScan == null)
            {
                this.th_StopScan = new Thread(new ThreadStart(this.stopScan));
                this.th_StopScan.IsBackground = true;
                this.th_StopScan.Start();
            }
        }

        /// <summary>
        /// Each thread is woken with close set so it can return by itself; after a 100 ms wait it
        /// is aborted in case it was still busy.
        /// </summary>
        private void th_Stop()
        {
            if (this.th_StartScan != null)
            {
                this.close = true;
                this.waitScan.Set();
                Thread.Sleep(100);
                this.th_StartScan.Abort();
                this.th_StartScan = null;
            }
            if (this.th_StopScan != null)
            {
                this.close = true;
                this.waitStop.Set();
                Thread.Sleep(100);
                this.th_StopScan.Abort();
                this.th_StopScan = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread and turns the timer off while the blocking scan runs, so ticks
        /// cannot pile up; the next interval starts only after this scan ends.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timerScan.Enabled = false;
            if (this.flag_Scan)
            {
                this.timerScan.Enabled = true;
                return;
            }
            int selectedIndex = this.comboBox1.SelectedIndex;
            this.barcode = this.GetBarcode(selectedIndex);
            this.total++;
            this.labelSum.Text = this.total.ToString();
            this.txt_barcode.Text = string.Empty;
            if (!string.IsNullOrEmpty(this.barcode))
            {
                // The first success after a clear becomes the reference; each later success that
                // differs raises ierror. Example: reads "A1", "A1", "B2" give Success 3 and ierror
                // 1.
                if (this.lblinitBarcode.Text == string.Empty)
                {
                    this.lblinitBarcode.Text = this.barcode;
                }
                if (this.lblinitBarcode.Text != this.barcode)
                {
                    this.ierror++;
                    this.label2.Text = this.ierror.ToString();
                }
                this.Success++;
                this.txt_barcode.Text = this.barcode;
                this.labelSuccess.Text = this.Success.ToString();
                PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Warning);
            }
            this.timerScan.Enabled = true;
        }
    }
}
