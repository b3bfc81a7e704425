/*
 * Runs a one-dimensional barcode screen: it counts each distinct scanned barcode, lists the
 * counts, saves and reloads them as text, and uploads or downloads them through a web service. A
 * single scan is requested by setting waitScan, which wakes a background thread that calls the
 * scanner and hands the result to the UI thread with Invoke. A second thread, woken through
 * waitStop, can halt a scan that is still running. Continuous mode instead polls the scanner from
 * timer_scan on the UI thread. Uploads and downloads advance one step per tick of timer1 and
 * timer2.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PDA_Common;
using PDA_Controls;
using ModelForUI.barcode_1D;
using Repository;



namespace WincePda.Chinese
{
    public class Barcode1DDemo : Form
    {

        #region 自动生成
        private IContainer components = null;
        private Button btnScan;
        private MainMenu mainMenu1;
        private MenuItem menuData;
        private MenuItem menuSaveData;
        private ListView lvwData;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label lblInterval;
        private NumericUpDown numericUpDown1;
        private Label lbltime;
        private MenuItem menuMode;
        private MenuItem menuSingle;
        private MenuItem menuCon;
        private MenuItem menuHelp;
        private MenuItem menuClear;
        private MenuItem menuReadData;
        private MenuItem menuCloud;
        private MenuItem menuUpload;
        private MenuItem menuDownload;
        /// <summary>
        /// Drives an upload: each tick sends one entry.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Drives a download: each tick fetches one batch of rows.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private MenuItem menuCloudHelp;
        private Label statusBar;

        /// <summary>
        /// Polls the scanner in continuous mode; its interval is taken from numericUpDown1 only
        /// when continuous mode is confirmed.
        /// </summary>
        private System.Windows.Forms.Timer timer_scan;

        /// <summary>
        /// Shows the count of empty continuous-mode scans; it stays hidden until the Down key is
        /// pressed.
        /// </summary>
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. timer_scan starts at 300 ms, the same as
        /// numericUpDown1's default, which ranges from 100 to 5000 in steps of 100. timer1 ticks
        /// every 50 ms and timer2 every 20 ms. KeyPreview lets the form's key handlers see keys
        /// before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Barcode1DDemo));
            this.btnScan = new Button();
            this.mainMenu1 = new MainMenu();
            this.menuData = new MenuItem();
            this.menuClear = new MenuItem();
            this.menuSaveData = new MenuItem();
            this.menuReadData = new MenuItem();
            this.menuMode = new MenuItem();
            this.menuSingle = new MenuItem();
            this.menuCon = new MenuItem();
            this.menuCloud = new MenuItem();
            this.menuUpload = new MenuItem();
            this.menuDownload = new MenuItem();
            this.menuCloudHelp = new MenuItem();
            this.menuHelp = new MenuItem();
            this.lvwData = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.lblInterval = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.lbltime = new Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.timer2 = new System.Windows.Forms.Timer();
            this.statusBar = new Label();
            this.timer_scan = new System.Windows.Forms.Timer();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(73, 207);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(90, 33);
            this.btnScan.TabIndex = 6;
            this.btnScan.Text = "SCAN";
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuData);
            this.mainMenu1.MenuItems.Add(this.menuMode);
            this.mainMenu1.MenuItems.Add(this.menuCloud);
            this.mainMenu1.MenuItems.Add(this.menuHelp);
            // 
            // menuData
            // 
            this.menuData.MenuItems.Add(this.menuClear);
            this.menuData.MenuItems.Add(this.menuSaveData);
            this.menuData.MenuItems.Add(this.menuReadData);
            this.menuData.Text = "Data";
            // 
            // menuClear
            // 
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new EventHandler(this.menuClear_Click);
            // 
            // menuSaveData
            // 
            this.menuSaveData.Text = "Save Data";
            this.menuSaveData.Click += new EventHandler(this.menuSaveData_Click);
            // 
            // menuReadData
            // 
            this.menuReadData.Text = "Read Data";
            this.menuReadData.Click += new EventHandler(this.menuReadData_Click);
            // 
            // menuMode
            // 
            this.menuMode.MenuItems.Add(this.menuSingle);
            this.menuMode.MenuItems.Add(this.menuCon);
            this.menuMode.Text = "Mode";
            // 
            // menuSingle
            // 
            this.menuSingle.Checked = true;
            this.menuSingle.Text = "Single scan";
            this.menuSingle.Click += new EventHandler(this.menuSingle_Click);
            // 
            // menuCon
            // 
            this.menuCon.Text = "Continuously";
            this.menuCon.Click += new EventHandler(this.menuCon_Click);
            // 
            // menuCloud
            // 
            this.menuCloud.MenuItems.Add(this.menuUpload);
            this.menuCloud.MenuItems.Add(this.menuDownload);
            this.menuCloud.MenuItems.Add(this.menuCloudHelp);
            this.menuCloud.Text = "Cloud";
            // 
            // menuUpload
            // 
            this.menuUpload.Text = "Upload";
            this.menuUpload.Click += new EventHandler(this.menuItemUpload_Click);
            // 
            // menuDownload
            // 
            this.menuDownload.Text = "Download";
            this.menuDownload.Click += new EventHandler(this.menuItemDownload_Click);
            // 
            // menuCloudHelp
            // 
            this.menuCloudHelp.Text = "CloudHelp";
            this.menuCloudHelp.Click += new EventHandler(this.menuItemCloudHelp_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Text = "Help";
            this.menuHelp.Click += new EventHandler(this.menuHelp_Click);
            // 
            // lvwData
            // 
            this.lvwData.BackColor = Color.White;
            this.lvwData.Columns.Add(this.columnHeader1);
            this.lvwData.Columns.Add(this.columnHeader2);
            this.lvwData.ForeColor = SystemColors.HotTrack;
            this.lvwData.FullRowSelect = true;
            this.lvwData.Location = new Point(7, 58);
            this.lvwData.Name = "lvwData";
            this.lvwData.Size = new Size(228, 143);
            this.lvwData.TabIndex = 8;
            this.lvwData.View = View.Details;
            this.lvwData.ItemActivate += new EventHandler(this.listViewData_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "1D Content";
            this.columnHeader1.Width = 165;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "sum";
            this.columnHeader2.Width = 60;
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new Point(6, 31);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(100, 20);
            this.lblInterval.Text = "Time interval:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown1.Location = new Point(96, 28);
            this.numericUpDown1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(88, 24);
            this.numericUpDown1.TabIndex = 12;
            this.numericUpDown1.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // lbltime
            // 
            this.lbltime.Location = new Point(188, 31);
            this.lbltime.Name = "lbltime";
            this.lbltime.Size = new Size(36, 20);
            this.lbltime.Text = "ms";
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 20;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // statusBar
            // 
            this.statusBar.BackColor = Color.FromArgb(190, 190, 180);
            this.statusBar.Location = new Point(0, 249);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(238, 20);
            // 
            // timer_scan
            // 
            this.timer_scan.Interval = 300;
            this.timer_scan.Tick += new EventHandler(this.timer_scan_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(192, 224, 255);
            this.label1.Location = new Point(169, 213);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 20);
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // Barcode1DDemo
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(238, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.lbltime);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.lvwData);
            this.Controls.Add(this.btnScan);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Barcode1DDemo";
            this.Text = "1Dbarcode";
            this.Load += new EventHandler(this.MainForm_Load);
            this.Closed += new EventHandler(this.MainForm_Closed);
            this.KeyUp += new KeyEventHandler(this.Barcode_KeyUp);
            this.KeyDown += new KeyEventHandler(this.Barcode_KeyDown);
            this.ResumeLayout(false);
        }


        #endregion

        /// <summary>
        /// 定义一维条码类型为真 true
        /// </summary>
        private const bool barcode1DMode = true;
        private bool isThread = false;
        /// <summary>
        /// Interval in milliseconds from numericUpDown1; copied into timer_scan.Interval only in
        /// menuCon_Click.
        /// </summary>
        private int iTime = 100;

        /// <summary>
        /// Parallel to numBarcode: index i here is a barcode, and numBarcode[i] is its count as a
        /// decimal string. Every add, insert or remove must keep both lists the same length and
        /// order.
        /// </summary>
        private List<string> BarcodeContent = new List<string>();
        private List<string> numBarcode = new List<string>();
        /// <summary>
        /// Counts empty results from timer_scan_Tick; reset by Clear.
        /// </summary>
        private int fail = 0;

        /// <summary>
        /// The initializer is replaced in the constructor by the model from ModelAdapter, which
        /// supplies every text shown on this form.
        /// </summary>
        ModelForUI.barcode_1D.m_fmBarcode ui = new ModelForUI.barcode_1D.m_fmBarcode();
        private baseWebSer mySer = new baseWebSer();
        /// <summary>
        /// Index in BarcodeContent of the next entry timer1_Tick will upload.
        /// </summary>
        private int cloud_num_now = 0;
        /// <summary>
        /// Cloud record id shared by upload and download; timer1_Tick stops when it is empty.
        /// </summary>
        private string cloudid_now = "";
        /// <summary>
        /// Reset to "0" before each download, then set to the ID of the last row of each non-empty
        /// batch and passed to getLogByID on the next tick.
        /// </summary>
        private string down_num = "0";


        #region 线程管理
        private Thread thScan = null;
        private Thread th_StopScan = null;
        /// <summary>
        /// AutoResetEvents: each Set releases one waiting thread and then resets, so a Set made
        /// while no thread waits is held for the next wait.
        /// </summary>
        private AutoResetEvent waitScan = new AutoResetEvent(false);
        private AutoResetEvent waitStop = new AutoResetEvent(false);
        /// <summary>
        /// 关闭线程
        /// </summary>
        private bool close = false;
        /// <summary>
        /// True while the scan thread is inside CLR_Barcode_1D.Scan; stopScan polls it, and new
        /// scan requests are ignored while it is set.
        /// </summary>
        private bool flag_Scan = false;
        /// <summary>
        /// True while stopScan is waiting for or stopping a scan; new scan and stop requests are
        /// ignored meanwhile.
        /// </summary>
        private bool flag_stop = false;
        #endregion

        public Barcode1DDemo()
        {
            // The controls must exist before this form is given to ChangeControls_Size and
            // SetControlsLanguage.
            InitializeComponent();
            ChangeControls_Size.SetControl_Point_Size(this);
            ui = ModelAdapter.ToModel<m_fmBarcode>();
            SetControlsLanguage();
        }

        /// <summary>
        /// 设置控件语言
        /// </summary>
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.menuData.Text = ui.menuData;
            this.menuReadData.Text = ui.menuReadData;
            this.menuSaveData.Text = ui.menuSaveData;
            this.menuClear.Text = ui.menuClear;
            this.menuMode.Text = ui.menuMode;
            this.menuSingle.Text = ui.menuSingle;
            this.menuCon.Text = ui.menuCon;
            this.menuCloud.Text = ui.menuCloud;
            this.menuUpload.Text = ui.menuUpload;
            this.menuDownload.Text = ui.menuDownload;
            this.menuCloudHelp.Text = ui.menuCloudHelp;
            this.menuHelp.Text = ui.menuHelp;
            this.lblInterval.Text = ui.lblInterval;
            this.lbltime.Text = ui.lbltime;
            this.btnScan.Text = ui.btnScan;
            this.lvwData.Columns[0].Text = ui.columnHeader1;
            this.lvwData.Columns[1].Text = ui.columnHeader2;
            if (this.menuSingle.Checked)
                this.statusBar.Text = ui.stu_SingleScan;
            else
                this.statusBar.Text = ui.stu_ContinuousScan;

        }

        #region 窗体操作
        /// <summary>
        /// Initialises the scanner, resets to single-scan mode with empty data, and only then
        /// starts the two threads, so no scan can be requested before Init.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CLR_Barcode_1D.Init();
            this.menuSingle.Checked = true;
            this.menuCon.Checked = false;
            this.Clear();
            this.btnScan.Focus();

            this.btnScan.Text = ui.btnScan;
            // Set after Clear, because Clear empties the status bar.
            this.statusBar.Text = ui.stu_SingleScan;
            Cursor.Current = Cursors.Default;
            th_Start();
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
            // Stops the threads before the scanner is freed, so no scan still running at close
            // calls into a freed device.
            th_Stop();
            CLR_Barcode_1D.Free();
        }
        #endregion

        #region 扫描
        /// <summary>
        /// The button text tells the modes apart: continuous mode shows btnScan_Stop, so a click
        /// returns to single mode. Otherwise a scan is signalled only when neither a scan nor a
        /// stop is in progress, so presses made during one are dropped. Key handlers call this with
        /// null arguments.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            if (this.btnScan.Text == ui.btnScan_Stop)
            {
                this.menuSingle_Click(sender, e);
            }
            else
            {
                if (flag_Scan == false && flag_stop == false)
                {
                    waitScan.Set();
                }
            }
        }

        /// <summary>
        /// Counts repeats instead of adding rows: scanning "A" three times leaves BarcodeContent
        /// ["A"] and numBarcode ["3"]. The old count is read with int.Parse, so a count that is not
        /// a number throws here.
        /// </summary>
        private void addBarcode(string str)
        {
            if (BarcodeContent.Contains(str))
            {
                int lit = BarcodeContent.IndexOf(str);
                int num = int.Parse(numBarcode.ElementAt(lit));
                // Removing and inserting at the same index replaces the count without shifting the
                // parallel lists.
                numBarcode.RemoveAt(lit);
                numBarcode.Insert(lit, Convert.ToString(num + 1));
            }
            else
            {
                BarcodeContent.Add(str);
                string str_num = Convert.ToString(1);
                this.numBarcode.Add(str_num);
            }
        }

        /// <summary>
        /// Rebuilds every row from both lists on each call, so row i always shows BarcodeContent[i]
        /// and numBarcode[i].
        /// </summary>
        private void showBarcode()
        {
            this.lvwData.Items.Clear();
            for (int i = 0; i < BarcodeContent.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems[0].Text = BarcodeContent[i];
                item.SubItems.Add(numBarcode[i]);
                this.lvwData.Items.Add(item);
            }
        }
        #endregion

        #region Save/Read Data
        /// <summary>
        /// 保存数据
        /// </summary>
        private void menuSaveData_Click(object sender, EventArgs e)
        {
            // With nothing scanned or loaded, only a message is shown.
            if (BarcodeContent.Count == 0)
            {
                MessageBox.Show(ui.Msg_DataNull);
                return;
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "text(*.txt)|*.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)//设置文件类型   
                {
                    // Any name containing a dot is kept as it is: "data" becomes "data.txt", while
                    // "a.b" stays "a.b".
                    if (saveFileDialog.FileName.Contains("."))
                        saveFile(saveFileDialog.FileName);
                    else
                        saveFile(saveFileDialog.FileName + ".txt");//设置文件名称     
                    // Shown once saveFile returns without throwing.
                    MessageBox.Show(ui.Msg_SaveSuccess);
                }
            }
        }
        /// <summary>
        /// 保存文本
        /// </summary>
        /// <param name="filePath"></param>
        private void saveFile(string filePath)
        {
            string strContent = string.Empty;
            for (int i = 0; i < numBarcode.Count; i++)
            {
                strContent = strContent + BarcodeContent[i] + "," + numBarcode[i] + "\r\n";
            }
            CLR_Barcode_1D.SaveFile(filePath, strContent);

        }
        /// <summary>
        /// 读取文档
        /// </summary>
        private void menuReadData_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "text(*.txt)|*.txt";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string filePath = openFileDialog.FileName;
            // A blank file name leaves the current data untouched.
            if (filePath.Trim() == string.Empty)
                return;
            // The lists are emptied once a file is chosen; cancelling keeps them and the rows.
            BarcodeContent.Clear();
            numBarcode.Clear();
            try
            {
                // Read with Encoding.Default, the device's default code page.
                using (StreamReader sr = new StreamReader(openFileDialog.FileName, Encoding.Default))
                {
                    while (!sr.EndOfStream)
                    {
                        // A line without a comma throws at the second split and is skipped without
                        // ending the read. Both fields are taken before either Add, so a bad line
                        // adds to neither list and the lists stay aligned. Counts are not checked
                        // to be numbers.
                        try
                        {
                            string str = sr.ReadLine();
                            string num = str.Split(',')[0].Trim();
                            string cs = str.Split(',')[1].Trim();
                            BarcodeContent.Add(num);
                            numBarcode.Add(cs);
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                    sr.Close();
                    sr.Dispose();
                }
                // Rows are rebuilt only when the whole file was read.
                showBarcode();
            }
            catch (Exception ex)
            {
                // If opening or reading the file throws, both lists are emptied before the message
                // is shown.
                BarcodeContent.Clear();
                numBarcode.Clear();
                MessageBox.Show(ui.Msg_ContentFailure);
            }
        }
        #endregion

        #region 清除内容
        /// <summary>
        /// Resets all scan results: rows, both lists, the status text, the failure label and the
        /// failure counter.
        /// </summary>
        private void Clear()
        {
            this.lvwData.Items.Clear();
            BarcodeContent.Clear();
            numBarcode.Clear();
            this.statusBar.Text = string.Empty;
            this.label1.Text = string.Empty;
            fail = 0;
        }
        private void menuClear_Click(object sender, EventArgs e)
        {
            Clear();
        }
        #endregion

        #region 自动扫描
        /// <summary>
        /// Runs on the UI thread. The timer is disabled during the scan so ticks cannot pile up
        /// behind a slow Scan call. The real period is therefore the scan time plus the interval.
        /// </summary>
        private void timer_scan_Tick(object sender, EventArgs e)
        {
            timer_scan.Enabled = false;

            string str = CLR_Barcode_1D.Scan();
            if (!string.IsNullOrEmpty(str))
            {
                this.addBarcode(str);
                this.showBarcode();
                SoundFile.PlaySound(SoundFile.SoundType.Laser);
            }
            else
            {
                // An empty result counts as a failure; label1 shows the running total.
                fail++;
                this.label1.Text = fail.ToString();
            }
            timer_scan.Enabled = true;




        }

        #region 菜单:扫描设置
        #region 单次扫描
        /// <summary>
        /// Stops continuous polling and restores the normal button text, so btnScan_Click once
        /// again signals the scan thread.
        /// </summary>
        private void menuSingle_Click(object sender, EventArgs e)
        {
            menuSingle.Checked = true;
            menuCon.Checked = false;
            timer_scan.Enabled = false;
            this.btnScan.Text = ui.btnScan;
            this.statusBar.Text = this.ui.stu_SingleScan;
            btnScan.Focus();
        }
        #endregion

        #region 连续扫描
        /// <summary>
        /// The check marks move before the confirmation; Cancel puts them and the status text back
        /// to single mode. On OK the stop text on the button is what btnScan_Click uses to detect
        /// continuous mode.
        /// </summary>
        private void menuCon_Click(object sender, EventArgs e)
        {
            menuCon.Checked = true;
            menuSingle.Checked = false;
            DialogResult result = MessageBox.Show(ui.Msg_ContinuousScan, ui.Msg_Tips, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.OK)
            {
                this.statusBar.Text = ui.stu_SingleScan;
                menuSingle.Checked = true;
                menuCon.Checked = false;
                return;
            }
            this.statusBar.Text = ui.stu_ContinuousScan;
            btnScan.Text = ui.btnScan_Stop;

            // The interval is read only here; a later change in numericUpDown1 updates iTime
            // alone, until continuous mode is entered again.
            this.iTime = (int)this.numericUpDown1.Value;
            this.timer_scan.Interval = this.iTime;
            timer_scan.Enabled = true;


        }
        #endregion
        #endregion

        #endregion

        #region 快捷键实现
        /// <summary>
        /// Works with Barcode_KeyDown: pressing Enter or key value 238 starts a scan, and releasing
        /// it wakes stopScan, but only while a scan is running and no stop is already in progress.
        /// </summary>
        private void Barcode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 238 || e.KeyValue == 13)
            {
                //停止扫描
                if (flag_stop == false && flag_Scan == true)
                {
                    waitStop.Set();
                }
            }
        }
        /// <summary>
        /// Enter while the list has focus moves focus to the button and scans. Enter elsewhere
        /// scans too, unless the button itself has focus; then this handler does not call
        /// btnScan_Click.
        /// </summary>
        private void Barcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                if (this.lvwData.Focused)
                {

                    this.btnScan.Focus();
                    this.btnScan_Click(null, null);
                    return;
                }
                if (!this.btnScan.Focused)
                {
                    this.btnScan_Click(null, null);
                }
            }
            // Key value 238 always goes to btnScan_Click, whatever has focus.
            if (e.KeyValue == 238)
            {
                this.btnScan_Click(null, null);
            }
            // The Down arrow reveals the failure counter; nothing in this form hides it again.
            if (e.KeyCode == Keys.Down)
            {
                this.label1.Visible = true;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改数量
        /// </summary>
        private void listViewData_ItemActivate(object sender, EventArgs e)
        {
            if (this.lvwData.FocusedItem != null)
            {
                var nitem = this.lvwData.FocusedItem;
                Fm_Numcs f = new Fm_Numcs(nitem);
                string str = this.lvwData.FocusedItem.SubItems[0].Text.Trim();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    int lit = BarcodeContent.IndexOf(str);
                    int num = int.Parse(numBarcode.ElementAt(lit));
                    numBarcode.RemoveAt(lit);
                    numBarcode.Insert(lit, Convert.ToString(nitem.SubItems[1].Text));

                    this.lvwData.Refresh();
                }
            }
        }
        #endregion

        #region 帮助
        /// <summary>
        /// 帮助
        /// </summary>
        private void menuHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ui.Msg_Help);
        }
        #endregion

        #region 上传数据
        /// <summary>
        /// 上传数据
        /// </summary>
        private void menuItemUpload_Click(object sender, EventArgs e)
        {
            if (BarcodeContent.Count == 0)
            {
                MessageBox.Show(ui.Msg_BarcodeNull);
            }
            else
            {
                if (CheckNet.checkNet())
                {
                    Fm_tel fd = new Fm_tel();
                    fd.ShowDialog();
                    if (fd.isOk)
                    {
                        try
                        {
                            cloudid_now = mySer.getCloudId(fd.nID);
                            if (string.IsNullOrEmpty(cloudid_now))
                            {
                                MessageBox.Show(ui.Msg_ServerNotResponding);
                                return;
                            }
                            cloud_num_now = 0;
                            statusBar.Text = ui.stu_Uploading;
                            timer1.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            // An exception from getCloudId is reported as no network.
                            MessageBox.Show(ui.Msg_NoNetWork);
                        }

                    }

                }
                else
                {
                    MessageBox.Show(ui.Msg_NoNetWork_2);
                }
            }
        }
        #endregion

        #region 下载
        /// <summary>
        /// 下载数据
        /// </summary>
        private void menuItemDownload_Click(object sender, EventArgs e)
        {
            if (CheckNet.checkNet())
            {
                Fm_tel fm_t = new Fm_tel();
                fm_t.ShowDialog();
                if (fm_t.isOk)
                {
                    try
                    {
                        DataTable dt = mySer.get_dt_cloudid(fm_t.nID);
                        if (dt.Rows.Count == 0)
                        {
                            MessageBox.Show(ui.Msg_NoRecords);
                            return;
                        }
                        if (dt.Rows.Count == 1)
                        {
                            cloudid_now = dt.Rows[0]["ID"].ToString();
                        }
                        else
                        {
                            Fm_dt fmdt = new Fm_dt(dt);
                            fmdt.ShowDialog();
                            if (fmdt.isOK)
                            {
                                cloudid_now = fmdt.nCloundid;
                            }
                            else
                            {
                                return;
                            }
                        }
                        lvwData.Items.Clear();
                        BarcodeContent.Clear();
                        numBarcode.Clear();
                        down_num = "0";
                        // Each timer2 tick then fetches and appends a batch.
                        timer2.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ui.Msg_NoNetWork);
                    }
                }

            }
            else
            {
                MessageBox.Show(ui.Msg_NoNetWork_2);
            }
        }
        #endregion

        #region 上传
        /// <summary>
        /// Sends one entry per tick. With three entries, ticks send indexes 0, 1 and 2, and the
        /// fourth tick shows success and stops. An empty list or an empty cloud id stops the upload
        /// and resets the index.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (BarcodeContent.Count == 0)
            {
                this.timer1.Enabled = false;
                cloud_num_now = 0;
                return;
            }
            if (cloud_num_now < BarcodeContent.Count)
            {
                this.statusBar.Text = BarcodeContent[cloud_num_now] + ui.stu_Uploading;
                if (String.IsNullOrEmpty(cloudid_now))
                {
                    this.timer1.Enabled = false;
                    cloud_num_now = 0;
                    return;
                }
                bool b = false;
                // Each entry is tried up to three times; if all fail, a line is appended to a log
                // file and the upload moves on. A server that can't be reached stops the upload,
                // as it stops a download.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        // int.Parse runs inside the try, so a count that is not a number also ends
                        // the upload with the server message.
                        b = mySer.add_cloud_log(cloudid_now, BarcodeContent[cloud_num_now], int.Parse(numBarcode[cloud_num_now]));
                    }
                    catch (Exception)
                    {
                        this.timer1.Enabled = false;
                        cloud_num_now = 0;
                        MessageBox.Show(ui.Msg_ServerNotResponding);
                        return;
                    }
                    if (b)
                    {
                        break;
                    }
                }
                if (!b)
                {
                    // The log line is the timestamp, the barcode and the failure text joined with
                    // no separator, appended to a fixed path.
                    CLR_Barcode_1D.SaveFile(@"\Flash Disk\barcore_cloud.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + BarcodeContent[cloud_num_now] + ui.UploadFailed + "\r\n");

                }
                cloud_num_now++;
            }
            else
            {
                statusBar.Text = ui.stu_UploadSuccess;
                this.timer1.Enabled = false;
            }
        }
        #endregion

        #region 下载
        /// <summary>
        /// Runs on the UI thread, so a slow getLogByID call holds back the next tick. Example: a
        /// first call with "0" returns rows with IDs 5 and 9, so the next call passes "9". An empty
        /// batch ends the download. Rows are appended without merging repeats.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = mySer.getLogByID(down_num, cloudid_now);
                if (dt.Rows.Count > 0)
                {
                    down_num = dt.Rows[dt.Rows.Count - 1]["ID"].ToString();
                }
                else
                {
                    timer2.Enabled = false;
                    MessageBox.Show(ui.Msg_DownloadSuccess);
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BarcodeContent.Add(dt.Rows[i]["barcode"].ToString());
                    numBarcode.Add(dt.Rows[i]["num"].ToString());
                    lvwData.Items.Add(new ListViewItem(new string[] { dt.Rows[i]["barcode"].ToString(), dt.Rows[i]["num"].ToString() }));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing column, stops the download.
                timer2.Enabled = false;
                MessageBox.Show(ui.Msg_ServerNotResponding);
            }
        }
        #endregion

        #region 设置上传帮助文档
        private void menuItemCloudHelp_Click(object sender, EventArgs e)
        {
            Fm_Helps fm_l = new Fm_Helps();
            fm_l.ShowDialog();

        }
        #endregion

        /// <summary>
        /// Only iTime changes here; timer_scan keeps its interval until menuCon_Click copies the
        /// value again.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                iTime = (int)numericUpDown1.Value;
            }
            catch (Exception ex)
            {

            }
        }

        #region 线程管理

        /// <summary>
        /// Clears the flags and creates each thread only if its reference is null, so repeated
        /// calls start no duplicates. Background threads do not keep the process alive.
        /// </summary>
        private void th_Start()
        {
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
        /// Sets close and signals each event so the waiting loop wakes and returns. It sleeps 100
        /// ms to give the loop time to return, then Abort ends a thread still blocked, for example
        /// inside Scan. The references are cleared so th_Start can create new threads.
        /// </summary>
        private void th_Stop()
        {
            if (thScan != null)
            {
                close = true;
                waitScan.Set();
                Thread.Sleep(100);
                thScan.Abort();
                thScan = null;
            }
            if (th_StopScan != null)
            {
                close = true;
                waitStop.Set();
                Thread.Sleep(100);
                th_StopScan.Abort();
                th_StopScan = null;
            }
        }

        private delegate void myThread();

        /// <summary>
        /// 扫描线程
        /// </summary>
        private void scan()
        {
            while (true)
            {
                waitScan.WaitOne(-1, false);
                if (close)
                    return;

                if (flag_Scan == false && flag_stop == false)
                {
                    EventHandler eventHandler = null;
                    flag_Scan = true;
                    string strBarcode = CLR_Barcode_1D.Scan();
                    if (!string.IsNullOrEmpty(strBarcode))
                    {
                        #region 添加UI线程
                        eventHandler += delegate(object c, EventArgs e)
                        {
                            this.addBarcode(strBarcode);
                            this.showBarcode();
                            this.statusBar.Text = this.ui.stu_ScanSuccess;
                        };
                        base.Invoke(eventHandler);
                        #endregion
                        // The sound plays on this thread, after the UI update has finished.
                        SoundFile.PlaySound(SoundFile.SoundType.Laser);
                    }
                    else
                    {
                        #region UI线程
                        if (eventHandler == null) eventHandler = delegate(object c, EventArgs e) { this.statusBar.Text = ui.stu_ScanFailed; };
                        base.Invoke(eventHandler);
                        #endregion
                    }
                    flag_Scan = false;
                }
            }

        }

        /// <summary>
        /// 停止扫描
        /// </summary>
        private void stopScan()
        {

            while (true)
            {
                waitStop.WaitOne(-1, false);

                if (close)
                    return;

                if (flag_stop == false && flag_Scan == true)
                {
                    flag_stop = true;
                    for (int i = 0; i < 20; i++)
                    {
                        if (flag_Scan == false)
                        {
                            break;
                        }
                        Thread.Sleep(10);
                    }
                    if (flag_Scan)
                        CLR_Barcode_1D.scan_stop();
                    flag_stop = false;
                }
            }
        }


        private void sl(object c, EventArgs e)
        {
            this.statusBar.Text = ui.stu_ScanFailed;
        }
        #endregion
    }
}
