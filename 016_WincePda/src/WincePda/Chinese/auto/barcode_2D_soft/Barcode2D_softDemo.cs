/*
 * Runs a repeated scan test of the 2D soft decoder and records the outcome. Loading starts and
 * configures the decoder, reads the target attempt count, and enables each barcode type listed in
 * the decoder's file. A toggle key starts or stops a timer, and each tick makes one scan with the
 * chosen text encoding, adds to the counters and appends the result. The form closes itself once
 * the attempt count reaches the target. Closing stops the timer, builds a summary, sends it to the
 * web service when testing is active, writes or deletes the local log, and shuts the decoder down.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using System.Threading;
using PDA_Common;

namespace WincePda.Chinese.auto.barcode_2D_soft
{
    /// <summary>
    /// 二维软解码测试ui
    /// </summary>
    public class Barcode2D_softDemo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblScan;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSetNumber;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.NumericUpDown numericUpDown1;

        /// <summary>
        /// Set in Load to a file name stamped with the start time. Closed either appends the
        /// summary to it or deletes it.
        /// </summary>
        private string log_file = "";
        /// <summary>
        /// Load replaces this placeholder with the start time, which Closed writes into the
        /// summary.
        /// </summary>
        private string beginTime = "起始时间";

        //次数
        WincePda.auto.auto_baseWebClass WebSetNumber = new WincePda.auto.auto_baseWebClass();
        /// <summary>
        /// The target number of attempts. The timer stops the test when it reaches this count, and
        /// Closed compares the success count against it to decide pass or fail.
        /// </summary>
        private int SetNumber = 0;
        private ModelForUI.Auto.Barcode2D.m_fmBarcode2D_softDemo ui = new ModelForUI.Auto.Barcode2D.m_fmBarcode2D_softDemo();

        private System.ComponentModel.IContainer components = null;

        public Barcode2D_softDemo()
        {
            InitializeComponent();

            // The adapter's model replaces the instance created by the field initializer, and its
            // texts overwrite the designer defaults below.
            ui = Repository.ModelAdapter.ToModel <ModelForUI.Auto.Barcode2D.m_fmBarcode2D_softDemo>();
                
            this.Text = ui.FormText;

            lblCount.Text = ui.lblCount;
            lblFormat.Text = ui.lblFormat;
            lblScan.Text = ui.lblScan;

            lblSuccess.Text = ui.lblSuccess;

            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            Enabled2D();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            //初始化
            CommonClass_2D_S.SoftDecoding_Init();
            //选择扫描模式
            CommonClass_2D_S.SoftDecoding_Select_ScanMode();

            // Blocks the UI thread for three seconds after decoder setup, before any of the rest
            // of loading runs.
            System.Threading.Thread.Sleep(3000);

            SetNumber = WebSetNumber.Read_Test_Number("2D_Soft");
            // A zero from the web lookup falls back to a target of 15 attempts.
            if (SetNumber == 0)
            {
                SetNumber = 15;

            }
            lblSetNumber.Text = SetNumber.ToString();

            // Index 0 is the first combo entry, UTF-8. The index itself is what each scan
            // receives.
            comboBox1.SelectedIndex = 0;

            labelSuccess.Text = "0";
            labelSum.Text = "0";

            WincePda.Service.baseweb webSer = new WincePda.Service.baseweb();
            webSer.testStatus(Win32.getMac(), "正在测试二维软解码..");

            beginTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
           

            string temp = SystemHelper.getCurPath() + "\\Data record\\条码";

            if (!Directory.Exists(temp))
            {
                Directory.CreateDirectory(temp);
            }
            // The seconds-level timestamp gives each test session its own log file.
            log_file = temp + "\\条码_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";

            // Six-byte buffer sent once per listed barcode type. Four bytes of the integer fill
            // slots 0–3 in the machine's byte order, and slots 4 and 5 are set to 1, so every pass
            // rewrites all six bytes.
            byte[] readyEnable2D = new byte[6];
          
            List<string> myList = new List<string>();
            CommonClass_2D_S.ReadFile(CommonClass_2D_S.Path, ref myList);
            for (int i = 0; i < myList.Count; i++)
            {
                // Each line must hold a comma and an integer in its second field. Otherwise Split
                // indexing or int.Parse throws and loading stops. On a little-endian device,
                // "x,32" gives the bytes 32,0,0,0,1,1.
                byte[] myInts = BitConverter.GetBytes(int.Parse(myList[i].Split(',')[1]));
                for (int x = 0; x < myInts.Length; x++)
                {
                    readyEnable2D[x] = myInts[x];
                }
                readyEnable2D[4] = 1;
                readyEnable2D[5] = 1;
                WincePda.Chinese.barcode_2D_soft.Barcode_soft.SoftDecoding_BarcodeType_OnOff(readyEnable2D, readyEnable2D.Length);
                // Short pause between consecutive per-type calls to the decoder.
                System.Threading.Thread.Sleep(10);
            }

        }

        private void Form1_Closed(object sender, System.EventArgs e)
        {
            // The timer is stopped first so no further tick scans or closes while the summary is
            // built and the decoder is shut down.
            timerScan.Enabled = false;
            timerScan.Dispose();

            // Every scan attempt appends a line, whether it succeeds or fails. Empty text
            // therefore means no attempt was made.
            if (!string.IsNullOrEmpty(txt_barcode.Text))
            {
                string log = "---*-----*-------\r\n";
                log += "测试项目:二维软解码\r\n";

                log += "设备MAC:" + Win32.getMac() + "\r\n";
                log += "起始时间:" + beginTime + "\r\n" + "结束时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                log += "扫描总数:" + labelSum.Text + "\r\n" + "成功次数：" + labelSuccess.Text + "\r\n";

                log += "---^_^-----^_^-------\r\n";
                log += txt_barcode.Text + "\r\n";

                log += "----_-------_--------\r\n";

                if (Win32.TestActivate)
                {
                    WincePda.Service.baseweb webSer = new WincePda.Service.baseweb();
                    webSer.add_log(Win32.getMac(), log, "二维软解码自检");
                    // A pass requires the success label to match the target exactly as text. For
                    // example, with a target of 15 and 12 successes, the else branch reports 3
                    // failures.
                    if (labelSuccess.Text == SetNumber.ToString())
                    {
                        webSer.testStatus(Win32.getMac(), "二维软解码测试成功");
                    }
                    else
                    {

                        // Zero successes gets the plain failure status, not a failure count.
                        if (labelSuccess.Text == "0")
                        {
                            webSer.testStatus(Win32.getMac(), "二维软解码测试失败");
                        }
                        else
                        {
                            webSer.testStatus(Win32.getMac(), "二维软解码测试失败次数为" + (SetNumber - Convert.ToInt32(labelSuccess.Text)).ToString() + "次");
                        }
                    }

                }
                // The local log is written whether or not the web upload ran.
                pcSqlite.myFile.Add_New_Note(log_file, log);
            }
            else
            {
                string log = "---*-----*-------\r\n";
                log += "测试项目:二维软解码\r\n";

                log += "设备MAC:" + Win32.getMac() + "\r\n";
               
                log += "二维软解码失败\r\n";

                log += "---^_^-----^_^-------\r\n";

                if (Win32.TestActivate)
                {
                    WincePda.Service.baseweb webSer = new WincePda.Service.baseweb();
                    webSer.add_log(Win32.getMac(), log, "二维软解码自检");
                    webSer.testStatus(Win32.getMac(), "二维软解码测试失败");
                }
                // With no attempts there is nothing to keep, so the session's file is removed.
                pcSqlite.myFile.deleteFile(log_file);
            }

            // Decoder shutdown comes last, after the timer can no longer call scan.
            CommonClass_2D_S.SoftDecoding_Deinit();
        }



        /// <summary>
        /// 扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            string result = WincePda.Chinese.barcode_2D_soft.Barcode_soft.scan(comboBox1.SelectedIndex);
            labelSum.Text = Convert.ToString(Convert.ToInt32(labelSum.Text) + 1);

            if (!string.IsNullOrEmpty(result))
            {
                txt_barcode.Text = txt_barcode.Text + result;
                txt_barcode.Text = txt_barcode.Text + "\r\n";

                labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1);
                PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
            }
            else
            {
                txt_barcode.Text = txt_barcode.Text + ui.txt_barcode_ScanFailed ;
                txt_barcode.Text = txt_barcode.Text + "\r\n";
            }

        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // The encoding index goes straight to the decoder. A null or empty result counts as a
            // failed scan.
            string result = WincePda.Chinese.barcode_2D_soft.Barcode_soft.scan(comboBox1.SelectedIndex);
            // The attempt is counted before the result is checked. Both counters live only as
            // label text and are parsed and rewritten on each update.
            labelSum.Text = Convert.ToString(Convert.ToInt32(labelSum.Text) + 1);

            if (!string.IsNullOrEmpty(result))
            {
                txt_barcode.Text = txt_barcode.Text + result;
                txt_barcode.Text = txt_barcode.Text + "\r\n";

                labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1);
                PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
            }
            else
            {
                txt_barcode.Text = txt_barcode.Text + ui.txt_barcode_ScanFailed ;
                txt_barcode.Text = txt_barcode.Text + "\r\n";

               
            }
            // Manual scans also raise labelSum, so the timer closes the form on the first tick
            // where the attempt count has reached SetNumber.
            if (Convert.ToInt32(labelSum.Text) >= SetNumber)
            {
                this.Close();

            }

        }
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            
            // F6, Tab and key value 238 toggle scanning on any device. Enter (13) toggles it only
            // on the IData40E and GOSUNCE001 device types.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Tab || e.KeyValue == 238 || (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.IData40E && e.KeyValue == 13) || (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.GOSUNCE001  && e.KeyValue == 13) )
            {
                    // The label text doubles as the running-state flag: the default text means the
                    // timer is off, so the next press starts it.
                    if (label5.Text == "F6/Tab/Scan")
                    {
                        label5.Text = ui.lable_Stop;
                        timerScan.Enabled = true;

                    }
                    else
                    {
                        label5.Text = "F6/Tab/Scan";
                        timerScan.Enabled = false;
                    }
            }

        }

        public void Enabled2D()
        {
            try
            {
                if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.C5000||PDA_Common.DeviceInfo.CurrentDeviceType ==  PDA_Common.DeviceInfo.DeviceType.C6000)
                {
                    
                }
                


            }
            catch (Exception)
            {
            }
        }
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The interval is in milliseconds and follows the spinner, which runs from 0 to 3000
            // in steps of 100 and starts at 1000. Changing it takes effect while the timer runs.
            // A zero value leaves the current interval in place.
            if (numericUpDown1.Value > 0)
            {
                timerScan.Interval = (int)numericUpDown1.Value;
            }

        }

        /// <summary>
        /// Releases the designer component container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the combo items sets the indexes 0–3 passed to scan.
        /// KeyPreview lets the form see toggle keys before the focused control does. The spinner is
        /// read-only, so it changes only through its up and down arrows.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblScan = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.timerScan = new System.Windows.Forms.Timer();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSetNumber = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // txt_barcode
            // 
            this.txt_barcode.Location = new System.Drawing.Point(3, 29);
            this.txt_barcode.Multiline = true;
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.ReadOnly = true;
            this.txt_barcode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_barcode.Size = new System.Drawing.Size(232, 113);
            this.txt_barcode.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("UTF-8");
            this.comboBox1.Items.Add("Windows-1252");
            this.comboBox1.Items.Add("GB2312");
            this.comboBox1.Items.Add("Unicode");
            this.comboBox1.Location = new System.Drawing.Point(38, 5);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(114, 23);
            this.comboBox1.TabIndex = 2;
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(1, 7);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(35, 20);
            this.lblFormat.Text = "格式";
            // 
            // lblScan
            // 
            this.lblScan.Location = new System.Drawing.Point(5, 210);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(68, 20);
            this.lblScan.Text = "扫描次数";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(75, 209);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(44, 20);
            this.labelSum.Text = "0";
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(192, 209);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(44, 20);
            this.labelSuccess.Text = "0";
            // 
            // lblSuccess
            // 
            this.lblSuccess.Location = new System.Drawing.Point(120, 210);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(68, 20);
            this.lblSuccess.Text = "成功次数";
            // 
            // timerScan
            // 
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(54, 229);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 41);
            this.label5.Text = "F6/Tab/Scan";
            // 
            // lblSetNumber
            // 
            this.lblSetNumber.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.lblSetNumber.ForeColor = System.Drawing.Color.Black;
            this.lblSetNumber.Location = new System.Drawing.Point(127, 174);
            this.lblSetNumber.Name = "lblSetNumber";
            this.lblSetNumber.Size = new System.Drawing.Size(75, 33);
            this.lblSetNumber.Text = "0";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Location = new System.Drawing.Point(14, 174);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(105, 33);
            this.lblCount.Text = "设置次数:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(157, 143);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new System.Drawing.Size(78, 24);
            this.numericUpDown1.TabIndex = 9;
            this.numericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // Barcode2D_softDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lblSetNumber);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lblScan);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.txt_barcode);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Barcode2D_softDemo";
            this.Text = "二维软解码测试";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);

        }

    }
}
