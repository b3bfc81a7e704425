/*
 * Runs a timed 2D barcode scan self-test. The constructor loads localized texts and initializes
 * the scanner module, Load arms a one-shot start timer, and a key press switches a repeating scan
 * timer on or off. Each tick takes a fresh scan, decodes the bytes with the encoding chosen in the
 * combo box, and counts total scans, successful reads and reads per barcode. When the total
 * reaches the target the form closes. Closed then builds a text log, sends status and the log to
 * the web service if testing is active, keeps or deletes the local log file, and frees the module.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WincePda.Chinese.Barcode2D;
using PDA_Common;

namespace WincePda.Chinese.auto
{
    /// <summary>
    /// 二维条码自检
    /// </summary>
    public partial class Barcode2DDemo : Form
    {
        #region Fields
        private string log_file = "";
        private string beginTime = "起始时间";
        /// <summary>
        /// Kept in step with tiaoma_num: entry i holds a decoded barcode text, and tiaoma_num[i]
        /// holds how many times it was read.
        /// </summary>
        private List<string> tiaoma_list = new List<string>();
        private WincePda.auto.auto_baseWebClass WebSetNumber = new WincePda.auto.auto_baseWebClass();
        /// <summary>
        /// Target number of scans. The scan timer closes the form once the total reaches it, and
        /// Closed compares the success count against it.
        /// </summary>
        private int SetNumber = 0;
        private WincePda.Service.baseweb mySer = new WincePda.Service.baseweb();

        private ModelForUI.Auto.Barcode2D.m_fmBarcode2DDemo ui = new ModelForUI.Auto.Barcode2D.m_fmBarcode2DDemo();
        /// <summary>
        /// Raw buffer that scan_data fills by reference. code_length records how many bytes are
        /// valid, and 0 means no scan has been taken yet for the current read.
        /// </summary>
        private byte[] code_data = new byte[2048];
        private int code_length = 0;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Barcode2DDemo()
        {
            InitializeComponent();
            this.ui = Repository.ModelAdapter.ToModel<ModelForUI.Auto.Barcode2D.m_fmBarcode2DDemo>();
            this.Text = ui.FormText;
            this.lblCount.Text = ui.lblCount;
            this.lblSuccess.Text = ui.lblSuccess;
            this.lblScan.Text = ui.lblScan;
            // The module stays initialized for the form's lifetime and is released only at the end
            // of Barcode2DDemo_Closed.
            Barcode2D.Barcode2D.InitModule();
        }
        /// <summary>
        /// 加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Barcode2DDemo_Load(object sender, EventArgs e)
        {
            this.timerStart.Enabled = true;
        }

        /// <summary>
        /// 进入后只加载一次 ，类似于报头，用于判断是否符合常规测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this setup run once, about 1500 ms after Load.
            // KeyPreview is set only at the end, so scan keys are ignored until setup is done.
            this.timerStart.Enabled = false;
            this.comboBox1.SelectedIndex = 0;
            this.timerScan.Interval = (int)this.numericUpDown1.Value;
            this.labelSum.Text = "0";
            this.labelSuccess.Text = "0";
            SetNumber = WebSetNumber.Read_Test_Number("2D");
            if (SetNumber == 0) SetNumber = 20;
            this.lblSetNumber.Text = SetNumber.ToString();
            tiaoma_list = new List<string>();
            tiaoma_num = new List<int>();
            //记录程序开始运行的时间
            beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mySer.testStatus(Win32.getMac(), "正在测试二维条码..");
            string foldername = SystemHelper.getCurPath() + "\\Data record\\条码";
            if (!System.IO.Directory.Exists(foldername)) System.IO.Directory.CreateDirectory(foldername);
            // One log file per run, named by the start time in yyyyMMddHHmmss form inside the
            // folder created above.
            log_file = foldername + "\\条码_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            this.KeyPreview = true;
        }
        /// <summary>
        /// 条码测试扫描记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Barcode2DDemo_Closed(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a tick from changing the counters while the log is
            // being built.
            this.timerScan.Enabled = false;
            string v_Log_p = "---*-----*-------\r\n";
            v_Log_p += "测试项目:二维条码\r\n";
            v_Log_p += "设备MAC:" + Win32.getMac() + "\r\n";
            v_Log_p += "起始时间:" + this.beginTime + "\r\n" + "结束时间:" +
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            v_Log_p += "扫描总数:" + labelSum.Text + "\r\n" + "成功次数：" + labelSuccess.Text + "\r\n";
            v_Log_p += "---^_^----^_^-------\r\n";
            // Writes each distinct barcode with its read count, which depends on the two lists
            // staying index-aligned.
            for (int i = 0; i < tiaoma_list.Count; i++)
            {
                v_Log_p += (tiaoma_list[i] + "," + tiaoma_num[i] + "\r\n");
            }
            v_Log_p += "---^_^----^_^-------\r\n";
            //写入日志
            if (Win32.TestActivate)
            {
                WincePda.Service.baseweb mySer = new WincePda.Service.baseweb();
                mySer.add_log(Win32.getMac(), v_Log_p, "二维条码自检");
                // The outcome comes from comparing the success label text with the target. Equal
                // saves the log file, zero deletes it, and anything else saves it and reports the
                // shortfall; for example, a target of 20 with 17 successes reports 3 failures.
                if (labelSuccess.Text == SetNumber.ToString())
                {
                    mySer.testStatus(Win32.getMac(), "二维条码测试成功");
                    pcSqlite.myFile.Add_New_Note(log_file, v_Log_p);
                }
                else if (labelSuccess.Text == "0")
                {
                    mySer.testStatus(Win32.getMac(), "二维条码测试失败");
                    pcSqlite.myFile.deleteFile(log_file);
                }
                else
                {
                    mySer.testStatus(Win32.getMac(), "二维条码测试失败次数为" +
                   (SetNumber - Convert.ToInt32(labelSuccess.Text)) + "次");
                    pcSqlite.myFile.Add_New_Note(log_file, v_Log_p);
                }
            }
            Barcode2D.Barcode2D.FreeModule();
        }

        /// <summary>
        /// Returns the last scan decoded with encoding index n: 0 is UTF-8, 1 is Windows-1252, 2 is
        /// GB2312, 3 is UTF-16 little-endian, and any other value is UTF-8. A new hardware scan is
        /// taken only when code_length is 0, so callers reset it to force a read. A non-positive
        /// length or a decoding exception gives an empty string.
        /// </summary>
        public string getCodeByEncode(int n)
        {
            string msg = string.Empty;
            if (code_length == 0)
            {
                code_length = WincePda.Chinese.Barcode2D.Barcode2D.scan_data(ref code_data);
            }
            try
            {
                if (code_length > 0)
                {
                    if (n == 0)
                    {
                        msg = System.Text.Encoding.UTF8.GetString(code_data, 0, code_length);
                    }
                    else if (n == 1)
                    {
                        msg = System.Text.Encoding.GetEncoding("Windows-1252").GetString(code_data, 0, code_length);
                    }
                    else if (n == 2)
                    {
                        msg = System.Text.Encoding.GetEncoding("GB2312").GetString(code_data, 0, code_length);
                    }
                    else if (n == 3)
                    {
                        msg = System.Text.Encoding.Unicode.GetString(code_data, 0, code_length);
                    }
                    else
                    {
                        msg = System.Text.Encoding.UTF8.GetString(code_data, 0, code_length);
                    }
                }
                return msg;
            }
            catch (Exception)
            { return string.Empty; }
        }
        /// <summary>
        /// 显示扫描条码成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScan_Click(object sender, EventArgs e)
        {
            // Counts a scan and a success the same way timerScan_Tick does, but adds nothing to
            // the per-barcode lists.
            code_length = 0;
            textBox1.Text = getCodeByEncode(comboBox1.SelectedIndex);
            try
            {
                labelSum.Text = Convert.ToString(Convert.ToInt32(labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(textBox1.Text))
                {
                    SoundFile.PlaySound(SoundFile.SoundType.Message);
                    this.labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1);
                }
            }
            catch (Exception)
            { }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        // 存储条码次数
        private List<Int32> tiaoma_num = null;
        private void timerScan_Tick(object sender, EventArgs e)
        {
            // Resetting the cached length makes getCodeByEncode take a new scan instead of reusing
            // the previous bytes.
            code_length = 0;
            textBox1.Text = this.getCodeByEncode(comboBox1.SelectedIndex);
            try
            {
                labelSum.Text = Convert.ToString(Convert.ToInt32(labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(textBox1.Text))
                {
                    SoundFile.PlaySound(SoundFile.SoundType.Message);
                    // 如果列表里已有条码，则测试次数累加

                    int find_index = tiaoma_list.IndexOf(this.textBox1.Text);
                    if (find_index >= 0)
                    {
                        // The count is replaced in place by removing it and reinserting at the
                        // same index, which keeps tiaoma_num aligned with tiaoma_list.
                        int count_num = tiaoma_num[find_index] + 1;
                        tiaoma_num.RemoveAt(find_index);
                        tiaoma_num.Insert(find_index, count_num);
                    }
                    else
                    {
                        tiaoma_list.Add(textBox1.Text);
                        tiaoma_num.Add(1);
                    }
                    this.labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1);
                }
            }
            catch (Exception)
            {
                // Any exception while counting resets both counters to 0, which restarts the run
                // toward the target.
                labelSuccess.Text = "0"; labelSum.Text = "0";
            }

            // Checked on every tick, whether or not the read succeeded: with a target of 20, the
            // twentieth tick closes the form and so triggers the logging in Closed.
            if (Convert.ToInt32(labelSum.Text) >= this.SetNumber) this.Close();
        }

        private void Barcode2DDemo_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F6 || e.KeyCode == Keys.Tab || e.KeyValue == 238) || (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.Optimus && e.KeyValue == '\r') || (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.yaxon && e.KeyValue == '\r'))
            {
                // The label text itself holds the start/stop state: while it shows the key prompt,
                // the scan timer is off.
                if (this.label7.Text == "F6/Tab/Scan")
                {
                    this.label7.Text = ui.lable_Stop;
                    this.timerScan.Enabled = true;
                }
                else
                {
                    this.label7.Text = "F6/Tab/Scan";
                    this.timerScan.Enabled = false;
                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaves code_length as it is, so a change of encoding re-decodes the last scanned
            // bytes without scanning again. Only when no scan has been taken yet does the 0 length
            // make this call scan.
            textBox1.Text = this.getCodeByEncode(comboBox1.SelectedIndex);
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect at once, even while scanning. The designer limits the value to 300–5000
            // in steps of 100.
            this.timerScan.Interval = (int)this.numericUpDown1.Value;
        }
    }
}
