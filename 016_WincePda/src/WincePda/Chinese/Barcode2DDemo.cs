/*
 * A Windows Forms screen that drives a 2D barcode module. On load it initialises the module and
 * starts two background workers, and after a one-off delay from timer_init it accepts scans. A
 * single read is handled on the scan worker, which is woken through waitScan. Continuous mode
 * reads on the UI thread through timerScan instead. Each read's bytes are decoded with the
 * encoding chosen in the Format menu and shown with a total and a success counter. The stop
 * worker, woken through waitStop, cancels a read still running when the scan key is released; the
 * flags flag_Scan, flag_stop and close are shared between the two workers and the UI handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;
using System.Text;


using WincePda.UI.barcode;
using PDA_Common;
namespace WincePda.Chinese
{
    public class Barcode2DDemo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs stopScan; it is created once by th_Start and cleared by th_Stop.
        /// </summary>
        private Thread th_StopScan;

        private byte[] pszData = new byte[1024];
        private Label lblSucce;
        private Label lblSum;
        private Label lblSuccess;
        private Label lblTotal;
        private TextBox txtBarcodeData;
        private Label lblTime;
        private NumericUpDown numericUpDown1;
        private Label lblInterval;
        private ImageList imageList1;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.Timer timer_init;
        private Button btnScan;
        private StatusBar statusBar1;
        /// <summary>
        /// Stays false until timer_init has ticked once; until then the scan button and key presses
        /// are ignored.
        /// </summary>
        private bool isRead = false;
        private MainMenu mainMenu1;
        private MenuItem menuMode;
        private MenuItem menuSingle;
        private MenuItem menuContinuously;
        private MenuItem menuFormat;
        private MenuItem menuUTF8;
        private MenuItem menuWindows1252;
        private MenuItem menuGB2312;
        private MenuItem menuUnicode;

        /// <summary>
        /// Holds the localized texts; this default instance is replaced in the constructor.
        /// </summary>
        private ModelForUI.barcode_2D.m_fmBarcode2DDemo ui = new ModelForUI.barcode_2D.m_fmBarcode2DDemo();

        bool isSCAN = false;

        /// <summary>
        /// Filled by scan_data on each read; only the first code_Len bytes are valid. Both the scan
        /// worker and timerScan_Tick write into it.
        /// </summary>
        byte[] code_data = new byte[2048];
        private Button btnClear;
        int FormatIndex = 0;  //0: UTF8	1: Windows-1252	2: GB2312	3: Unicode

        public Barcode2DDemo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must come before SetControlsLanguage, which reads every text from ui.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.barcode_2D.m_fmBarcode2DDemo>();

            SetControlsLanguage();
            this.KeyPreview = true;

        }

        private void Barcode2DDemo_Activated(object sender, EventArgs e)
        {
            // Activated can fire many times; until isRead is set, each activation re-arms
            // timer_init.
            if (!isRead)
            {
                statusBar1.Text = ui.stu_Init;
                timer_init.Enabled = true;
                
            }
        }

        private void Barcode2DDemo_Load(object sender, EventArgs e)
        {
            // The workers started next block on their events, so no read happens until one is
            // signalled.
            Barcode2D.Barcode2D.InitModule();
            // The counters are kept as integer text because every handler parses them with
            // Convert.ToInt32.
            lblSum.Text = lblSucce.Text = "0";

            th_Start();
        }

        private void Barcode2DDemo_Closed(object sender, EventArgs e)
        {
            // The timer and the worker threads are stopped before the module is freed so neither
            // a pending tick nor a running scan calls into a released module.
            timerScan.Enabled = false;
            th_Stop();
            Barcode2D.Barcode2D.FreeModule();
        }

        //初始化物理触发
        private void timer_init_Tick(object sender, EventArgs e)
        {
            // Disabling first makes this tick run once; the 4500 ms sleep blocks the UI thread
            // before scanning is enabled.
            timer_init.Enabled = false;
            Thread.Sleep(4500);
            isRead = true;
            statusBar1.Text = ui.stu_Single;
            btnScan.Visible = true;
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            menuFormat.Text = ui.menuFormat;
            menuMode.Text = ui.menuMode;
            menuSingle.Text = ui.menuSingle;
            menuContinuously.Text = ui.menuContinuously;
            lblInterval.Text = ui.lblInterval;
            lblTime.Text = ui.lblTime;
            lblTotal.Text = ui.lblTotal;
            lblSuccess.Text = ui.lblSuccess;
            btnClear.Text = ui.btnClear;
            btnScan.Text = ui.btnScan;
        }


        /// <summary>
        /// Reads one code through scan_data, then decodes code_Len bytes by n: 0 is UTF-8, 1 is
        /// Windows-1252, 2 is GB2312 and 3 is UTF-16 little-endian, with any other value falling
        /// back to UTF-8. For example, 4 bytes with n = 3 give 2 characters. A length of zero or
        /// less, or a decoding exception, yields an empty string. Exceptions from scan_data are not
        /// caught, because that call sits before the try.
        /// </summary>
        public string getCodeByEncode(int n)
        {
            string bar_Code = string.Empty;
            int code_Len = 0;
            code_Len = Barcode2D.Barcode2D.scan_data(ref code_data);
            try
            {
                if (code_Len > 0)
                {
                    if (n == 0)
                    {
                        bar_Code = Encoding.UTF8.GetString(code_data, 0, code_Len);
                    }
                    else if (n == 1)
                    {
                        bar_Code = Encoding.GetEncoding("Windows-1252").GetString(code_data, 0, code_Len);
                    }
                    else if (n == 2)
                    {
                        bar_Code = Encoding.GetEncoding("GB2312").GetString(code_data, 0, code_Len);
                    }
                    else if (n == 3)
                    {
                        bar_Code = Encoding.Unicode.GetString(code_data, 0, code_Len);
                    }
                    else
                    {
                        bar_Code = Encoding.UTF8.GetString(code_data, 0, code_Len);
                    }
                }
                return bar_Code;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            if (!isRead) return;
            // The button text doubles as the mode flag: in continuous mode it reads btnScan_Stop,
            // and a click switches back to single mode.
            if (btnScan.Text == ui.btnScan_Stop)
            {
                menuSingle_Click(null, null);
            }
            else if (!flag_Scan && !flag_stop)
            {
                // Wakes the scan worker only when no read or stop is in progress.
                waitScan.Set();
            }
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // Turning the timer off during the read keeps a slow read from overlapping the next
            // tick. It is switched back on only while continuous mode is checked.
            timerScan.Enabled = false;
            txtBarcodeData.Text = getCodeByEncode(FormatIndex);
            // The total counts every attempt; the success count below counts only non-empty
            // results.
            lblSum.Text = Convert.ToString(Convert.ToInt32(lblSum.Text) + 1);
            if (!string.IsNullOrEmpty(txtBarcodeData.Text))
            {
                PDA_Common.SoundFile.PlaySound(SoundFile.SoundType.done);
                lblSucce.Text = Convert.ToString(Convert.ToInt32(lblSucce.Text) + 1);
            }
            timerScan.Enabled = menuContinuously.Checked;
        }

        private void Barcode2DDemo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == CommonClass.pda_SCAN_KEY || e.KeyCode == Keys.Enter)
            {
                // Releasing the scan key or Enter while a read runs wakes the stop worker, which
                // cancels a read that has not finished.
                if (!flag_stop && flag_Scan)
                {
                    waitStop.Set();
                }

            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void Barcode2DDemo_KeyDown(object sender, KeyEventArgs e)
        {
            if (!isRead) return;
            // && binds tighter than ||, so this matches the scan key, or Enter while btnScan is
            // not focused.
            if (e.KeyValue == CommonClass.pda_SCAN_KEY || e.KeyCode == Keys.Enter && !btnScan.Focused)
            {
                btnScan_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lblSum.Text = "0";
            lblSucce.Text = "0";
            txtBarcodeData.Text = string.Empty;
        }

        /// <summary>
        /// The four format handlers keep exactly one item checked, with FormatIndex matching the
        /// index used by getCodeByEncode.
        /// </summary>
        private void menuUTF8_Click(object sender, EventArgs e)
        {
            menuUTF8.Checked = true;
            menuWindows1252.Checked = false;
            menuGB2312.Checked = false;
            menuUnicode.Checked = false;
            FormatIndex = 0;
        }

        private void menuWindows1252_Click(object sender, EventArgs e)
        {
            menuUTF8.Checked = false;
            menuWindows1252.Checked = true;
            menuGB2312.Checked = false;
            menuUnicode.Checked = false;
            FormatIndex = 1;
        }

        private void menuGB2312_Click(object sender, EventArgs e)
        {
            menuUTF8.Checked = false;
            menuWindows1252.Checked = false;
            menuGB2312.Checked = true;
            menuUnicode.Checked = false;
            FormatIndex = 2;
        }

        private void menuUnicode_Click(object sender, EventArgs e)
        {
            menuUTF8.Checked = false;
            menuWindows1252.Checked = false;
            menuGB2312.Checked = false;
            menuUnicode.Checked = true;
            FormatIndex = 3;
        }

        /// <summary>
        /// Stops the continuous timer and unlocks the interval; it is also the path back from
        /// continuous mode.
        /// </summary>
        private void menuSingle_Click(object sender, EventArgs e)
        {
            menuContinuously.Checked = false;
            menuSingle.Checked = true;
            btnScan.Text = ui.btnScan;
            timerScan.Enabled = false;
            statusBar1.Text = ui.stu_Single;
            this.numericUpDown1.Enabled = true;
        }


        private void menuContinuously_Click(object sender, EventArgs e)
        {
            menuContinuously.Checked = true;
            menuSingle.Checked = false;
            // The menu checks are set before the prompt and restored on Cancel, which leaves
            // single mode unchanged.
            if (MessageBox.Show(ui.Msg_Continuously, ui.Msg_Tips, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                menuContinuously.Checked = false;
                menuSingle.Checked = true;
                return;
            }
            // Each continuous run starts with the counters at zero.
            lblSum.Text = lblSucce.Text = "0";
            statusBar1.Text = ui.stu_Continuously;
            btnScan.Text = ui.btnScan_Stop;
            this.numericUpDown1.Enabled = false;
            // The interval is in milliseconds; the designer limits it to 300–5000 in steps of 100,
            // with a default of 1000. The control stays disabled while the run lasts.
            timerScan.Interval = System.Convert.ToInt32(numericUpDown1.Value);
            timerScan.Enabled = true;
        }


        #region 线程


        /// <summary>
        /// Runs scan; it is created once by th_Start.
        /// </summary>
        private Thread thScan = null;

        //连续扫描
        private AutoResetEvent waitScan = new AutoResetEvent(false);
        //停止扫描
        private AutoResetEvent waitStop = new AutoResetEvent(false);

        /// <summary>
        /// Checked by both workers each time they wake; when true they return.
        /// </summary>
        private Boolean close = false;

        /// <summary>
        /// flag_Scan is true while the scan worker is reading, and flag_stop is true while the stop
        /// worker is waiting for that read to end.
        /// </summary>
        private Boolean flag_Scan = false;
        private Boolean flag_stop = false;


        private IContainer components = null;

        //启动线程
        private void th_Start()
        {
            // Threads are created only when their reference is null, so a repeated call starts no
            // duplicates.
            close = false;
            flag_Scan = false;
            flag_stop = false;
            if (thScan == null)
            {
                thScan = new Thread(scan);
                thScan.IsBackground = true;
                thScan.Start();
            }

            if (th_StopScan == null)
            {
                th_StopScan = new Thread(stopScan);
                th_StopScan.IsBackground = true;
                th_StopScan.Start();
            }
        }

        /// <summary>
        /// Sets close and wakes each worker so it can return. After 100 ms it aborts the worker in
        /// case it is still blocked, for example inside scan_data. Nulling the references lets
        /// th_Start create fresh threads.
        /// </summary>
        private void th_Stop()
        {
            if (thScan != null)
            {
                close = true;
                waitScan.Set();
                System.Threading.Thread.Sleep(100);
                thScan.Abort();
                thScan = null;
            }

            if (th_StopScan != null)
            {
                close = true;
                waitStop.Set();
                System.Threading.Thread.Sleep(100);
                th_StopScan.Abort();
                th_StopScan = null;
            }
        }

        //连续扫码
        private void scan()
        {
            while (true)
            {
                waitScan.WaitOne();
                if (close) return;
                // Ignores a wake-up that arrives while a read or stop is already under way.
                if (!flag_Scan && !flag_stop)
                {
                    flag_Scan = true;

                    string barcode = this.getCodeByEncode(FormatIndex);
                    // Invoke runs the update on the UI thread and waits for it, so the controls
                    // are updated in this order.
                    this.txtBarcodeData.Invoke((EventHandler)
                        delegate { txtBarcodeData.Text = barcode; });
                    this.lblSum.Invoke((EventHandler)
                        delegate { lblSum.Text = Convert.ToString(Convert.ToInt32(lblSum.Text) + 1); });
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        PDA_Common.SoundFile.PlaySound(SoundFile.SoundType.done);
                        this.lblSucce.Invoke((EventHandler)
                            delegate
                            {
                                lblSucce.Text = Convert.ToString(Convert.ToInt32(lblSucce.Text) + 1);
                            });
                    }

                    // Cleared only after the UI updates; the stop worker polls this flag.
                    flag_Scan = false;
                }
            }
        }

        //当点击停止按钮时,执行该线程中的任务
        private void stopScan()
        {
            while (true)
            {
                waitStop.WaitOne();
                if (close) return;
                if (!flag_stop && flag_Scan)
                {
                    flag_stop = true;

                    // Polls up to 20 times at 10 ms, about 200 ms, for the read to finish by
                    // itself.
                    for (int iIndex = 0; iIndex < 20; iIndex++)
                    {
                        if (!flag_Scan)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                    }

                    // If the read is still running, scan_stop ends it in the module so that
                    // scan_data returns.
                    if (flag_Scan) Barcode2D.Barcode2D.scan_stop();

                    flag_stop = false;
                }
            }
        }


        #endregion 连续扫码


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components when disposing is true, and then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        ///此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barcode2DDemo));
            this.lblSucce = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtBarcodeData = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.timerScan = new System.Windows.Forms.Timer();
            this.timer_init = new System.Windows.Forms.Timer();
            this.btnScan = new System.Windows.Forms.Button();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuMode = new System.Windows.Forms.MenuItem();
            this.menuSingle = new System.Windows.Forms.MenuItem();
            this.menuContinuously = new System.Windows.Forms.MenuItem();
            this.menuFormat = new System.Windows.Forms.MenuItem();
            this.menuUTF8 = new System.Windows.Forms.MenuItem();
            this.menuWindows1252 = new System.Windows.Forms.MenuItem();
            this.menuGB2312 = new System.Windows.Forms.MenuItem();
            this.menuUnicode = new System.Windows.Forms.MenuItem();
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblSucce
            //
            this.lblSucce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.lblSucce, "lblSucce");
            this.lblSucce.Name = "lblSucce";
            //
            // lblSum
            //
            this.lblSum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.lblSum, "lblSum");
            this.lblSum.Name = "lblSum";
            //
            // lblSuccess
            //
            this.lblSuccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.lblSuccess, "lblSuccess");
            this.lblSuccess.Name = "lblSuccess";
            //
            // lblTotal
            //
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            //
            // txtBarcodeData
            //
            this.txtBarcodeData.AcceptsTab = true;
            resources.ApplyResources(this.txtBarcodeData, "txtBarcodeData");
            this.txtBarcodeData.Name = "txtBarcodeData";
            this.txtBarcodeData.ReadOnly = true;
            //
            // lblTime
            //
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            //
            // numericUpDown1
            //
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            //
            // lblInterval
            //
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            //
            // imageList1
            //
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            //
            // timerScan
            //
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            //
            // timer_init
            //
            this.timer_init.Tick += new System.EventHandler(this.timer_init_Tick);
            //
            // btnScan
            //
            this.btnScan.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            //
            // statusBar1
            //
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            //
            // mainMenu1
            //
            this.mainMenu1.MenuItems.Add(this.menuMode);
            this.mainMenu1.MenuItems.Add(this.menuFormat);
            //
            // menuMode
            //
            this.menuMode.MenuItems.Add(this.menuSingle);
            this.menuMode.MenuItems.Add(this.menuContinuously);
            resources.ApplyResources(this.menuMode, "menuMode");
            //
            // menuSingle
            //
            this.menuSingle.Checked = true;
            resources.ApplyResources(this.menuSingle, "menuSingle");
            this.menuSingle.Click += new System.EventHandler(this.menuSingle_Click);
            //
            // menuContinuously
            //
            resources.ApplyResources(this.menuContinuously, "menuContinuously");
            this.menuContinuously.Click += new System.EventHandler(this.menuContinuously_Click);
            //
            // menuFormat
            //
            this.menuFormat.MenuItems.Add(this.menuUTF8);
            this.menuFormat.MenuItems.Add(this.menuWindows1252);
            this.menuFormat.MenuItems.Add(this.menuGB2312);
            this.menuFormat.MenuItems.Add(this.menuUnicode);
            resources.ApplyResources(this.menuFormat, "menuFormat");
            //
            // menuUTF8
            //
            this.menuUTF8.Checked = true;
            resources.ApplyResources(this.menuUTF8, "menuUTF8");
            this.menuUTF8.Click += new System.EventHandler(this.menuUTF8_Click);
            //
            // menuWindows1252
            //
            resources.ApplyResources(this.menuWindows1252, "menuWindows1252");
            this.menuWindows1252.Click += new System.EventHandler(this.menuWindows1252_Click);
            //
            // menuGB2312
            //
            resources.ApplyResources(this.menuGB2312, "menuGB2312");
            this.menuGB2312.Click += new System.EventHandler(this.menuGB2312_Click);
            //
            // menuUnicode
            //
            resources.ApplyResources(this.menuUnicode, "menuUnicode");
            this.menuUnicode.Click += new System.EventHandler(this.menuUnicode_Click);
            //
            // btnClear
            //
            this.btnClear.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            //
            // Barcode2DDemo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblSucce);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.txtBarcodeData);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Barcode2DDemo";
            this.Load += new System.EventHandler(this.Barcode2DDemo_Load);
            this.Closed += new System.EventHandler(this.Barcode2DDemo_Closed);
            this.Activated += new System.EventHandler(this.Barcode2DDemo_Activated);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Barcode2DDemo_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Barcode2DDemo_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
