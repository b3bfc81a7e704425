/*
 * Runs an ISO 14443A card test on a handheld device. The constructor applies the localized strings
 * and reads the target count from a web helper; Load defaults that count to 15, initializes the
 * RFID module and picks a timestamped log file. F6, Tab, key value 238, or Enter on two PDA43
 * device types toggles timerScan. The first tick runs WriteTest, which makes two
 * authenticate-and-write attempts, and every later tick reads one tag ID through btnTest_Click.
 * The Text of labelSum and labelSuccess serves as the counters: when labelSum reaches SetNumber
 * the form closes, and closing saves the log, uploads it if Win32.TestActivate is set, and frees
 * the module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDA_Common;
using WincePda.Chinese.ISO14443A;
using System.Threading;
using WincePda.Service;

namespace WincePda.Chinese.auto.ISO14443A
{
    public class TestCardForm:Form
    {
        /// <summary>
        /// btnTest, checkBox1, label3, label4 and buttonClear are made invisible in
        /// InitializeComponent, so their handlers run only when code calls them, as timerScan_Tick
        /// does with btnTest_Click.
        /// </summary>
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label4;
        private Label lblScan;
        private Label lblSuccess;
        /// <summary>
        /// labelSum and labelSuccess double as the attempt and success counters: code parses their
        /// Text, adds one and writes it back, so that Text must stay numeric.
        /// </summary>
        private Label labelSum;
        private Label labelSuccess;
        private TextBox textBoxRes;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The timer's Interval comes from numericUpDown1, which ranges from 100 to 2000 ms in
        /// steps of 100 and defaults to 1000.
        /// </summary>
        private System.Windows.Forms.Timer timerScan;
        private Button buttonClear;
        private Label label1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components are disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTest = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.lblScan = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.timerScan = new System.Windows.Forms.Timer();
            this.buttonClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSetNumber = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(31, 3);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(36, 19);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "扫描";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(3, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 20);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "连续扫描";
            this.checkBox1.Visible = false;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(49, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 20);
            this.label3.Text = "间隔";
            this.label3.Visible = false;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(174, 146);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 24);
            this.numericUpDown1.TabIndex = 9;
            this.numericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(146, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 20);
            this.label4.Text = "毫秒";
            this.label4.Visible = false;
            // 
            // lblScan
            // 
            this.lblScan.Location = new System.Drawing.Point(6, 208);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(83, 20);
            this.lblScan.Text = "扫描次数:";
            // 
            // lblSuccess
            // 
            this.lblSuccess.Location = new System.Drawing.Point(120, 208);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(100, 20);
            this.lblSuccess.Text = "成功次数:";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(77, 207);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(43, 20);
            this.labelSum.Text = "0";
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(191, 208);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(48, 20);
            this.labelSuccess.Text = "0";
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(3, 0);
            this.textBoxRes.MaxLength = 999999;
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(231, 146);
            this.textBoxRes.TabIndex = 15;
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(73, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(36, 19);
            this.buttonClear.TabIndex = 16;
            this.buttonClear.Text = "清空记录";
            this.buttonClear.Visible = false;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(52, 237);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 27);
            this.label1.Text = "F6/Tab/Scan";
            // 
            // lblSetNumber
            // 
            this.lblSetNumber.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.lblSetNumber.ForeColor = System.Drawing.Color.Black;
            this.lblSetNumber.Location = new System.Drawing.Point(145, 171);
            this.lblSetNumber.Name = "lblSetNumber";
            this.lblSetNumber.Size = new System.Drawing.Size(75, 33);
            this.lblSetNumber.Text = "0";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Location = new System.Drawing.Point(34, 171);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(105, 33);
            this.lblCount.Text = "设置次数:";
            // 
            // TestCardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblSetNumber);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lblScan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.buttonClear);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCardForm";
            this.Text = "RFID_14443A测试DEMO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TestCardForm_Load);
            this.Closed += new System.EventHandler(this.TestCardForm_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestCardForm_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Stays empty until Load builds the file path, and a new path is built each time Load
        /// runs.
        /// </summary>
        private string log_file = "";//LOG日志文件
        /// <summary>
        /// Holds placeholder text until Load overwrites it with the load time; save_log writes it
        /// as the start time.
        /// </summary>
        private string beginTime = "起始时间";//记录开始时间
        //多语言资源
        ModelForUI.Auto.RFID_14443A.m_fmTestCardForm ui = new ModelForUI.Auto.RFID_14443A.m_fmTestCardForm();
        /// <summary>
        /// Supplies the target count for the "14443A" test; Load replaces a returned 0 with 15.
        /// </summary>
        WincePda.auto.auto_baseWebClass WebSetNumber = new WincePda.auto.auto_baseWebClass();
        /// <summary>
        /// The target attempt count: timerScan_Tick closes the form once labelSum reaches it, and
        /// save_log compares it with labelSuccess.
        /// </summary>
        private int SetNumber = 0;
        private Label lblSetNumber;
        private Label lblCount;
        //密码
        private string key = "FFFFFFFFFFFF";
        //写入数据
        private string dataWrite = "0000000000000000";
        //是否已完成写入测试
        private bool flag = false;
        /// <summary>
        /// InitializeComponent must run before SetControlsLanguage assigns the labels, and the
        /// adapter's model replaces the field-initialized one before its strings are read.
        /// </summary>
        public TestCardForm()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Auto.RFID_14443A.m_fmTestCardForm>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            SetNumber = this.WebSetNumber.Read_Test_Number("14443A");
            lblSetNumber.Text = SetNumber.ToString();
        }
        /// <summary>
        /// 设置按钮或窗体 的标题和提示信息选择语言
        /// </summary>
        private void SetControlsLanguage()
        {
            // label1 is not localized here, because the key handler compares it against the
            // literal "F6/Tab/Scan" to decide whether to start or stop.
            this.Text = ui.FormText;
            this.lblCount.Text = ui.lblCount;
            this.lblScan.Text = ui.lblScan;
            this.lblSuccess.Text = ui.lblSuccess;
        }

        private void TestCardForm_Load(object sender, EventArgs e)
        {
            // This also runs again from buttonClear_Click, so the start time in a log covers only
            // the period since the last clear.
            beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//起始时间
            WincePda.Service.baseweb web = new WincePda.Service.baseweb();
            web.testStatus(Win32.getMac(), "正在测试14443A");
            // When the server supplies no count, the default is 15. This only happens in Load, so
            // lblSetNumber is updated here to show the default.
            if (SetNumber == 0)
            {
                SetNumber = 15;
                lblSetNumber.Text = SetNumber.ToString();
            }
            RFID_14443A.InitModule();
            this.btnTest.Focus();
            // A disabled button still lets btnTest_Click run when it is called directly, which is
            // how timerScan_Tick uses it.
            btnTest.Enabled = false;
            timerScan.Interval = Convert.ToInt32(numericUpDown1.Value);

            //datalog 文件夹
            string dataFolder = SystemHelper.getCurPath() + "\\Data record\\HF_14443A";
            if (!System.IO.Directory.Exists(dataFolder))
            {
                System.IO.Directory.CreateDirectory(dataFolder);
            }
            // The yyyyMMddHHmmss stamp gives a new 14-digit file name on each Load, so a clear
            // starts a new log file.
            log_file = dataFolder + "\\HF14443A_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // GetTagID fills this buffer by ref; the whole array is hex-formatted with the
                // dashes removed, so eight bytes print as 16 hex characters.
                byte[] tagId = new byte[8];
                RFID_14443A.tagType tag_type = RFID_14443A.tagType.Unknow;
                // This local flag is separate from the field flag that timerScan_Tick checks.
                bool flag = RFID_14443A.GetTagID(ref tagId, ref tag_type);
                // A failed read still counts as an attempt, but an exception thrown by GetTagID
                // skips this increment.
                labelSum.Text = Convert.ToString(Convert.ToInt16(labelSum.Text) + 1);
                if (flag)
                {
                    // Text over 99999 characters is cleared before appending, which keeps it under
                    // MaxLength 999999; the cleared text is not in the log saved at close.
                    if (this.textBoxRes.Text.Length > 99999) {//清空
                        this.textBoxRes.Text = string.Empty;
                    }
                    this.textBoxRes.Text += "ID:" + BitConverter.ToString(tagId, 0, tagId.Length).Replace("-", "") + ui.textBoxRes_Type + tag_type.ToString() + "\r\n";
                    labelSuccess.Text = Convert.ToString(Convert.ToInt16(labelSuccess.Text) + 1);
                    SoundFile.PlaySound(SoundFile.SoundType.right);
                }
                else
                {
                    this.textBoxRes.Text += ui.textBoxRes_RradFailed + "\r\n";
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged as a failed read, and the success counter is not
                // changed.
                this.textBoxRes.Text += ui.textBoxRes_RradFailed + "\r\n";
            }
        }

        private void TestCardForm_Closed(object sender, EventArgs e)
        {
            // The timer is stopped and disposed first, so no tick runs while the log is saved and
            // freeMode releases the module.
            timerScan.Enabled = false;
            timerScan.Dispose();
            //测试log记录结果文件
            save_log(textBoxRes.Text.Trim());
            RFID_14443A.freeMode();
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                if (MessageBox.Show(ui.Msg_Scan, ui.Msg_Tips, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    btnTest.Enabled = false;
                    timerScan.Interval = Convert.ToInt32(numericUpDown1.Value);
                    numericUpDown1.Enabled = false;
                    timerScan.Enabled = true;
                }
                else
                {
                    // Cancelling unchecks the box again, so the checkbox state matches the stopped
                    // timer.
                    checkBox1.Checked = false;
                }
            }
            else
            {
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;
                btnTest.Enabled = true;
            }
        }
        /// <summary>
        /// 判断是否为12位的16进制编码
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool checkKeyValue(string key)
        {   
            // Returns false after showing a message when the length is not 12, and otherwise
            // returns CheckData.isHex; WriteTest shows a second message on false.
            bool flag = false;
            if (key.Length != 12)
            {
                MessageBox.Show(ui.Msg_PasswordLeng12);//校验失败，密码应该为十二位16进制
                return flag;
            }
            flag = CheckData.isHex(key);
            return flag;
        }
        private void WriteTest()
        {
            // Makes two attempts, passing 1 and then 2 as the second argument of M1_WriteData, and
            // each attempt adds one to labelSum, so the first tick adds 2.
            for (int i = 0; i < 2; i++)
            {
                // tagId is later reused as the output of M1_GetBlockData, so after a read it holds
                // the bytes that are written and printed.
                byte[] tagId = new byte[1];
                labelSum.Text = Convert.ToString(Convert.ToInt16(labelSum.Text) + 1);
                RFID_14443A.tagType tag_type = RFID_14443A.tagType.Unknow;
                bool flag = RFID_14443A.GetTagID(ref tagId, ref tag_type);
                if (flag)
                {
                    string tag = BitConverter.ToString(tagId, 0, tagId.Length).Replace("-", "");
                    this.textBoxRes.Text += ui.textBoxRes_Success + ",ID：" + tag;
                    this.textBoxRes.Text += ui.textBoxRes_Type_2 + tag_type.ToString();
                    if (checkKeyValue(key))
                    {
                        RFID_14443A.KeyType type = RFID_14443A.KeyType.TypeA;
                        // The write is tried only after VerifySector accepts key as a Type A key
                        // for sector 0.
                        flag = RFID_14443A.VerifySector(0, key, type, 0);
                        if (flag)
                        {
                            this.textBoxRes.Text += ui.textBoxRes_PasswordSuccess;
                            RFID_14443A.M1_GetBlockData(dataWrite, out tagId);
                            flag = RFID_14443A.M1_WriteData(0, i + 1, tagId);
                            if (flag)
                            {
                                this.textBoxRes.Text += ui.textBoxRes_WriteSuccess + (i + 1) + ui.textBoxRes_Content + BitConverter.ToString(tagId, 0, tagId.Length).Replace("-", "");
                                // labelSuccess counts only successful writes here, so after the
                                // write test it is between 0 and 2.
                                labelSuccess.Text = Convert.ToString(Convert.ToInt16(labelSuccess.Text) + 1);
                            }
                            else
                                this.textBoxRes.Text += ui.textBoxRes_WriteFailed;
                        }
                        else
                            this.textBoxRes.Text += ui.textBoxRes_PasswordFailed;
                    }
                    else
                    {
                        MessageBox.Show(ui.Msg_Hex);
                    }
                    // The success sound plays whenever a tag ID was read, even if verification or
                    // the write then failed.
                    SoundFile.PlaySound(SoundFile.SoundType.right);
                }
                else
                {
                    this.textBoxRes.Text += ui.textBoxRes_Failed;
                }
                // Sleeping blocks the UI thread, so the first tick takes at least two intervals,
                // for example 2000 ms at the default of 1000.
                Thread.Sleep((int)numericUpDown1.Value);
            }
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            //第一次写入测试
            if (!this.flag)
            {
                // The field flag is set only here and is never reset, not even by buttonClear's
                // call to Load, so the write test runs once per form instance.
                WriteTest();
            //写入第一次标志
                this.flag = true;//第一次写入一次标志位

            }
            else
            {
                // The handler ignores its arguments, so passing null is enough.
                btnTest_Click(null, null);
            }
            // The test stops once the counter has reached the target, even when the write test
            // adds 2 in a single tick.
            if (Convert.ToInt32(labelSum.Text) >= SetNumber)
            {
                timerScan.Enabled = false;
                // Closing raises Closed, which saves the log and frees the module.
                this.Close();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            //log 记录
            save_log(textBoxRes.Text.Trim());
            labelSum.Text = "0";
            labelSuccess.Text = "0";
            textBoxRes.Text = "";
            // Running Load again gives a new beginTime and log file and calls InitModule again.
            TestCardForm_Load(null, null);
        }

        private void save_log(string log_str)
        {
            //如果输出结果不为空，则说明读卡成功
            if (!string.IsNullOrEmpty(log_str))
            {
                #region Log LOG记录[写LOG 必须]

                // Any non-empty text takes this branch, even text made only of failure lines; the
                // counts come from the labels at the time of the call.
                string msg_log = "";
                msg_log = "---*-----*-------\r\n";
                msg_log += "测试项目:RFID_14443A\r\n";
                msg_log += "设备MAC:" + Win32.getMac() + "\r\n";
                msg_log += "起始时间:" + beginTime + "\r\n" + "结束时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                msg_log += "扫描总数:" + labelSum.Text + "\r\n" + "成功次数：" + labelSuccess.Text + "\r\n";
                msg_log += "---^_^-----^_^-------\r\n";
                msg_log += log_str + "\r\n";
                msg_log += "---_-----_-------\r\n";
                if (Win32.TestActivate) { 
                    WincePda.Service.baseweb web = new WincePda.Service.baseweb();
                    web.add_log(Win32.getMac(), msg_log, "14443A自检");
                    // The string compare means "all successful" only when labelSuccess equals
                    // SetNumber exactly; for example, with SetNumber 15 and 13 successes the
                    // status reports 2 failures.
                    if (labelSuccess.Text == SetNumber.ToString())
                    {
                        web.testStatus(Win32.getMac(), "14443A测试,全部成功");
                    }
                    else
                    {
                        web.testStatus(Win32.getMac(), "14443A测试,失败次数为"+(SetNumber-Convert.ToInt32(labelSuccess.Text)).ToString()+"次");
                    }
                }
                // The local file is written in this branch whether or not TestActivate is set; the
                // empty-text branch writes no local file.
                pcSqlite.myFile.Add_New_Note(log_file, msg_log);
                #endregion

            }
            else//读卡全部失败
            {
                #region Log LOG记录[写LOG 必须]

                string msg_log = "";
                msg_log = "---*-----*-------\r\n";
                msg_log += "测试项目:RFID_14443A\r\n";
                msg_log += "设备MAC:" + Win32.getMac() + "\r\n";
                msg_log += "起始时间:" + beginTime + "\r\n" + "结束时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                msg_log += "扫描总数:" + labelSum.Text + "\r\n" + "成功次数：" + labelSuccess.Text + "\r\n";
                msg_log += "---^_^-----^_^-------\r\n";
                msg_log += "14443A测试失败\r\n";
                msg_log += "---_-----_-------\r\n";
                if (Win32.TestActivate) 
                { 
                    WincePda.Service.baseweb web = new WincePda.Service.baseweb();
                    web.add_log(Win32.getMac(), msg_log, "14443A自检");
                    web.testStatus(Win32.getMac(), "14443A测试,全部读卡失败");
                }
                #endregion

            }
        }

        private void TestCardForm_KeyDown(object sender, KeyEventArgs e)
        {
            //F6键
            if ((e.KeyCode == Keys.F6) || (e.KeyCode == Keys.Tab) || (e.KeyValue == 238)
                || ((DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA43block) && (e.KeyValue == 13))
                || ((DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.PDA43) && (e.KeyValue == 13))
                )
            {
                // label1's text serves as the run state: the literal means stopped, and
                // ui.label1_Stop means running.
                if (label1.Text == "F6/Tab/Scan")
                {
                    label1.Text = ui.label1_Stop;
                    // Starting from the keyboard leaves numericUpDown1 enabled, so its
                    // ValueChanged handler can retune the running timer.
                    this.timerScan.Enabled = true;
                }
                else
                {
                    label1.Text = "F6/Tab/Scan";
                    this.timerScan.Enabled = false;
                }
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The control's range keeps the interval between 100 and 2000 ms.
            timerScan.Interval = Convert.ToInt32(numericUpDown1.Value);
        }
    }
}
