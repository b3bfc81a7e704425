/*
 * Runs the low-frequency 125K card reader self-test in a form that counts read attempts and
 * successful reads, then reports the result. The constructor loads the localized text and the
 * target read count (SetNumber), and the Load handler opens the reader and picks a log file. A
 * scan key toggles timerScan, and each tick calls btnScan_Click; the timer handler closes the form
 * once the attempt count reaches SetNumber. Closing stops the timer, calls save_log with the
 * accumulated text, then frees the reader. The counters exist only as the text of labelTolTime and
 * labelSucceTime.
 */
namespace WincePda.Chinese.auto
{
	using System;
	using System.Windows.Forms;
	using PDA_Common;


	///<summary>
	/// 低频125K读卡自检窗口
	///</summary>
	public class Form125K : System.Windows.Forms.Form
	{

        private const int IDcard = 0;
        private const int AnimalTags = 2;
        private const int Hitag = 1;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxMul;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbType; //读卡类型
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.Label lblScanCount;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Label labelTolTime;
        private System.Windows.Forms.Label labelSucceTime;
        private System.ComponentModel.IContainer components = null;
        private string log_file = "";
        string beginTime = "起始时间";


        /// <summary>
        /// Holds the localized control text and messages; the constructor replaces this instance
        /// with the one from Repository.ModelAdapter.ToModel.
        /// </summary>
        ModelForUI.Auto.LF.m_fmLF_Demo ui = new ModelForUI.Auto.LF.m_fmLF_Demo();
        private System.Windows.Forms.Label label5;


        WincePda.auto.auto_baseWebClass WebSetNumber = new WincePda.auto.auto_baseWebClass();
        /// <summary>
        /// Target number of read attempts before the form closes itself; it is also compared
        /// against the success count in save_log.
        /// </summary>
        int SetNumber = 0;
        private System.Windows.Forms.Label lblSetNumber;
        private System.Windows.Forms.Label lblCount;

        public Form125K()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //根据不同分辨率，控件大小不会变形
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            // Must run before SetControlsLanguage, which reads every caption from ui.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Auto.LF.m_fmLF_Demo>();
            SetControlsLanguage();
            textBox1.Text = string.Empty;
            // Set after SetControlsLanguage rebuilds the items, so index 0 is the first localized
            // type; btnScan_Click switches on this index.
            this.cmbType.SelectedIndex = 0; //默认IDcard
            SetNumber = WebSetNumber.Read_Test_Number("125K");
            // A configured count of 0 is treated as unset, so the test falls back to 15 attempts.
            if (SetNumber == 0)
            {
                SetNumber = 15;
            }
            this.lblSetNumber.Text = SetNumber.ToString();

            // Captured at construction and written into both branches of the save_log header as
            // the start time.
            beginTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnScan = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxMul = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.timerScan = new System.Windows.Forms.Timer();
            this.lblScanCount = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.labelTolTime = new System.Windows.Forms.Label();
            this.labelSucceTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSetNumber = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.Transparent;
            this.btnScan.Location = new System.Drawing.Point(105, 1);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(50, 28);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "扫描";
            this.btnScan.Visible = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Location = new System.Drawing.Point(161, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(73, 28);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "清空数据";
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(2, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(233, 118);
            this.textBox1.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(105, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.Text = "间隔";
            // 
            // checkBoxMul
            // 
            this.checkBoxMul.Location = new System.Drawing.Point(2, 3);
            this.checkBoxMul.Name = "checkBoxMul";
            this.checkBoxMul.Size = new System.Drawing.Size(100, 20);
            this.checkBoxMul.TabIndex = 16;
            this.checkBoxMul.Text = "连续扫描";
            this.checkBoxMul.Visible = false;
            this.checkBoxMul.Click += new System.EventHandler(this.checkBoxMul_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown1.Location = new System.Drawing.Point(171, 124);
            this.numericUpDown1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(55, 24);
            this.numericUpDown1.TabIndex = 17;
            this.numericUpDown1.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(198, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 20);
            this.label2.Text = "毫秒";
            // 
            // cmbType
            // 
            this.cmbType.Items.Add("ID 卡");
            this.cmbType.Items.Add("动物标签");
            this.cmbType.Items.Add("HiTag");
            this.cmbType.Location = new System.Drawing.Point(3, 124);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(145, 23);
            this.cmbType.TabIndex = 19;
            // 
            // timerScan
            // 
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // lblScanCount
            // 
            this.lblScanCount.Location = new System.Drawing.Point(5, 200);
            this.lblScanCount.Name = "lblScanCount";
            this.lblScanCount.Size = new System.Drawing.Size(82, 20);
            this.lblScanCount.Text = "扫描次数：";
            // 
            // lblSuccess
            // 
            this.lblSuccess.Location = new System.Drawing.Point(133, 199);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(82, 20);
            this.lblSuccess.Text = "成功次数：";
            // 
            // labelTolTime
            // 
            this.labelTolTime.Location = new System.Drawing.Point(74, 199);
            this.labelTolTime.Name = "labelTolTime";
            this.labelTolTime.Size = new System.Drawing.Size(47, 20);
            this.labelTolTime.Text = "0";
            // 
            // labelSucceTime
            // 
            this.labelSucceTime.Location = new System.Drawing.Point(197, 198);
            this.labelSucceTime.Name = "labelSucceTime";
            this.labelSucceTime.Size = new System.Drawing.Size(40, 20);
            this.labelSucceTime.Text = "0";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(61, 226);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(139, 33);
            this.label5.Text = "F6/TAB/Scan";
            // 
            // lblSetNumber
            // 
            this.lblSetNumber.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.lblSetNumber.ForeColor = System.Drawing.Color.Black;
            this.lblSetNumber.Location = new System.Drawing.Point(137, 155);
            this.lblSetNumber.Name = "lblSetNumber";
            this.lblSetNumber.Size = new System.Drawing.Size(75, 33);
            this.lblSetNumber.Text = "0";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Location = new System.Drawing.Point(25, 155);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(105, 33);
            this.lblCount.Text = "设置次数:";
            // 
            // Form125K
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblSetNumber);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelSucceTime);
            this.Controls.Add(this.labelTolTime);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.lblScanCount);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.checkBoxMul);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnScan);
            this.KeyPreview = true;
            this.Name = "Form125K";
            this.Text = "低频RFID";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Closed += new System.EventHandler(this.FormMain_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form125K_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.lblCount.Text = ui.lblCount;
            this.lblScanCount.Text = ui.lblScanCount;
            this.lblSuccess.Text = ui.lblSuccess;
            // Clearing first replaces the three designer items rather than appending to them,
            // keeping the order 0 = ID, 1 = animal, 2 = HiTag that btnScan_Click expects.
            this.cmbType.Items.Clear();
            this.cmbType.Items.Add(ui.cmbType_ID);
            this.cmbType.Items.Add(ui.cmbType_Animals);
            this.cmbType.Items.Add(ui.cmbType_HiTag);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScan_Click(object sender, System.EventArgs e)
        {
            // Each call is one read attempt; the running counts are parsed from and written back
            // to label text every time.
            string s = string.Empty;
            string test = string.Empty;
            byte[] cardnum = new byte[1];
            //扫描次数说明

            this.labelTolTime.Text = (int.Parse(this.labelTolTime.Text) + 1).ToString();
            // The attempt counter was already incremented above, so a failed read or an unselected
            // index (-1) still counts toward SetNumber but not toward successes.
            switch (this.cmbType.SelectedIndex)
            {
                case 0:
                    if (WincePda.Chinese.LF.RFID_LF.ReadIDCard(ref cardnum))
                    {
                        //success
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.IOSuccess);
                        // BitConverter.ToString yields "AB-CD-EF" and Replace strips the dashes to
                        // "ABCDEF"; the new line is prepended so the latest read is on top.
                        textBox1.Text = ui.cmbType_ID + ":" + BitConverter.ToString(cardnum, 0, cardnum.Length).Replace("-", "") + "\r\n" + textBox1.Text;
                        this.labelSucceTime.Text = (int.Parse(this.labelSucceTime.Text) + 1).ToString();
                    }

                    break;
                case 1:
                    WincePda.Chinese.LF.RFID_LF.animalCard card = new WincePda.Chinese.LF.RFID_LF.animalCard();
                    if (WincePda.Chinese.LF.RFID_LF.readAnimalTags_FDX(ref card))
                    {
                        //success  
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.IOSuccess);
                        // Zero-pads NationalID to 12 digits, e.g. 123 becomes "000000000123".
                        s = string.Format("{0:000000000000}", card.NationalID);
                        string message = "CountryID:" + card.CountryID.ToString() + "\r\n";
                        message += "NationalID:" + s + "\r\n";
                        message += "Reserved:" + card.Reserved.ToString() + "\r\n";
                        message += "DataBlock:" + card.DataBlock.ToString() + "\r\n";
                        textBox1.Text = message + textBox1.Text;
                        this.labelSucceTime.Text = (int.Parse(this.labelSucceTime.Text) + 1).ToString();
                    }
                    break;
                case 2:
                    if (WincePda.Chinese.LF.RFID_LF.ReadHiTag(ref cardnum))
                    {
                        //success  
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.IOSuccess);
                        textBox1.Text = "HiTag:" + BitConverter.ToString(cardnum, 0, cardnum.Length).Replace("-", "") + "\r\n" + textBox1.Text;
                        this.labelSucceTime.Text = (int.Parse(this.labelSucceTime.Text) + 1).ToString();
                    }
                    break;
            }

        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Resets the display and both counters, but not SetNumber or beginTime.
            textBox1.Text = string.Empty;
            this.labelSucceTime.Text = "0";
            this.labelTolTime.Text = "0";
        }

        private void FormMain_Closed(object sender, System.EventArgs e)
        {
            // The timer is stopped before logging so no further tick changes the counts that
            // save_log writes.
            this.timerScan.Enabled = false;
            // Trimmed text that is empty sends save_log into its failure-only branch.
            save_log(this.textBox1.Text.Trim());
            // Releases the module opened by InitModule in FormMain_Load.
            WincePda.Chinese.LF.RFID_LF.freeMode();
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            WincePda.Service.baseweb bs = new WincePda.Service.baseweb();
            bs.testStatus(Win32.getMac(), "正在测试125K..");
            btnScan.Enabled = false;
            // Starts at the spinner default of 1000 ms (range 0–1000, step 100); disabling the
            // spinner keeps the interval fixed for the run.
            timerScan.Interval = (int)numericUpDown1.Value;
            numericUpDown1.Enabled = false;
            //Save_Log初始化
            string file_path = SystemHelper.getCurPath() + "\\Data record\\LF_125K";
            if (!System.IO.Directory.Exists(file_path))
            {
                System.IO.Directory.CreateDirectory(file_path);
            }
            // The file name carries a yyyyMMddHHmmss stamp taken at load, so each opening of the
            // form writes a separate log file.
            log_file = file_path + "\\LF_125K_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            // Initialized last, after the log path is ready; FormMain_Closed pairs this with
            // freeMode.
            WincePda.Chinese.LF.RFID_LF.InitModule();

        }

        /// <summary>
        /// 连续扫描按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxMul_Click(object sender, System.EventArgs e)
        {
            if (this.checkBoxMul.Checked)//连续扫描
            {
                // Continuous scanning starts only after OK; Cancel unchecks the box again.
                if (MessageBox.Show(ui.Msg_Scan, ui.Msg_Tips, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    btnScan.Enabled = false;
                    // A spinner value of 0 is skipped, leaving the previous interval in place.
                    if (numericUpDown1.Value > 0)
                        timerScan.Interval = (int)numericUpDown1.Value;
                    numericUpDown1.Enabled = false;
                    timerScan.Enabled = true;
                }
                else  //不选,停止循环扫描
                {
                    checkBoxMul.Checked = false;
                }
            }
            else  //允许连续搜索未选中，不扫描
            {
                // Unchecking stops the loop and gives back manual scanning and interval editing.
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;
                btnScan.Enabled = true;
            }

        }

        /// <summary>
        /// 循环扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerScan_Tick(object sender, System.EventArgs e)
        {
            // btnScan_Click does not use sender or e, so passing nulls is enough to perform one
            // read.
            btnScan_Click(null, null);
            // The form closes once the total read count has reached SetNumber; it is checked
            // after the read, so the last tick still counts.
            if (int.Parse(this.labelTolTime.Text) >= SetNumber) //只扫描SetNumber次,然后关闭窗口
            {
                this.timerScan.Enabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// Builds a text block with the attempt and success counts plus the read results, and sends
        /// it to the web service when Win32.TestActivate is set.
        /// </summary>
        private void save_log(string log_str)
        {
            if (String.IsNullOrEmpty(log_str) == false)
            {
                string message = "---*-----*-------\r\n";
                message += "测试项目:RFID_125K\r\n";
                message += "设备MAC:" + Win32.getMac() + "\r\n";
                message += "起始时间:" + beginTime + "\r\n" + "结束时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                message += "扫描总数:" + this.labelTolTime.Text + "\r\n" + "成功次数：" + this.labelSucceTime.Text + "\r\n";
                message += "---^_^-----^_^-------\r\n";
                message += log_str + "\r\n";
                message += "---_-----_-------\r\n";
                if (Win32.TestActivate)
                {
                    WincePda.Service.baseweb bs = new WincePda.Service.baseweb();
                    bs.add_log(Win32.getMac(), message, "LF_125K自检");
                    // Compares strings, so it matches only when the success count equals SetNumber
                    // exactly; e.g. 15 of 15 succeeded.
                    if (this.labelSucceTime.Text == SetNumber.ToString())
                    {
                        bs.testStatus(Win32.getMac(), "LF_125K测试,全部读卡成功");
                    }
                    else
                    {
                        // Failures are attempts minus successes; e.g. 15 attempts with 13
                        // successes reports 2.
                        bs.testStatus(Win32.getMac(), "LF_125K测试,失败次数为" + System.Convert.ToString(System.Convert.ToInt32(this.labelTolTime.Text.Trim()) - System.Convert.ToInt32(this.labelSucceTime.Text.Trim())) + "次");
                    }
                }
                // Appends the block to the per-session file chosen in FormMain_Load.
                pcSqlite.myFile.Add_New_Note(log_file, message);
            }
            else
            {
                // With no read text, the block records the test as failed.
                string message = "---*-----*-------\r\n";
                message += "测试项目:RFID_125K\r\n";
                message += "设备MAC:" + Win32.getMac() + "\r\n";
                message += "起始时间:" + beginTime + "\r\n" + "结束时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                message += "扫描总数:" + this.labelTolTime.Text + "\r\n" + "成功次数：" + this.labelSucceTime.Text + "\r\n";
                message += "---^_^-----^_^-------\r\n";
                message += "125K,测试失败\r\n";
                message += "---_-----_-------\r\n";
                if (Win32.TestActivate)
                {
                    WincePda.Service.baseweb bs = new WincePda.Service.baseweb();
                    bs.add_log(Win32.getMac(), message, "LF_125K自检");
                    // In this branch the status reported to the service is always a full failure.
                    bs.testStatus(Win32.getMac(), "LF_125K测试,全部失败");
                }
            }
        }

        private void Form125K_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F6, Tab and key value 238 always toggle scanning; key value 13 toggles only on the
            // two listed device types.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Tab || e.KeyValue == 238 || (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.PTMall && e.KeyValue == 13) || (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.PTB50 && e.KeyValue == 13))
            {
                // label5's caption serves as the on/off state. SetControlsLanguage leaves label5
                // alone, so the first press starts the timer, and the next press restores the
                // caption and stops it.
                if (this.label5.Text == "F6/TAB/Scan")
                {
                    this.label5.Text = ui.lable5_Stop;
                    timerScan.Enabled = true;
                }
                else
                {
                    this.label5.Text = "F6/TAB/Scan";
                    timerScan.Enabled = false;
                }
            }
        }

        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            // Same zero guard as checkBoxMul_Click, so changing the spinner retimes the running
            // timer only with a positive value.
            if (numericUpDown1.Value > 0)
                this.timerScan.Interval = (int)numericUpDown1.Value;
        }


    }
}
