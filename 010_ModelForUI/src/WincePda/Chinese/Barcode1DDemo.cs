/*
 * Runs a one-dimensional barcode reading form. Loading it initializes the reader and starts two
 * background workers, and closing stops them and frees the reader. A scan request from the button,
 * Enter or key code 238 signals the scan worker, which performs one blocking read and hands the
 * result to the UI thread. There, a repeated barcode raises its count instead of adding a row.
 * Releasing either key during a read signals the stop worker, which gives the read about 200 ms
 * before calling scan_stop. The flags flag_Scan and flag_stop, shared by the UI and both workers,
 * refuse new reads while one runs or is being stopped.
 */
using PDA_Common;
using ModelForUI.barcode_1D;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;

namespace WincePda.Chinese
{
    public partial class Barcode1DDemo : Form
    {
        private delegate void myThread();
        private const bool barcode1DMode = true;
        /// <summary>
        /// Parallel lists: numBarcode[i] is the read count, kept as a decimal string, of
        /// BarcodeContent[i], so both must be cleared and grown together.
        /// </summary>
        List<string> BarcodeContent = new List<string>();
        List<string> numBarcode = new List<string>();
        private m_fmBarcode ui = new m_fmBarcode();
        Thread thScan = null;
        Thread th_StopScan = null;
        /// <summary>
        /// waitScan wakes the scan worker and waitStop the stop worker; being auto-reset, each Set
        /// releases one wait and then clears.
        /// </summary>
        AutoResetEvent waitScan = new AutoResetEvent(false);//通知
        AutoResetEvent waitStop = new AutoResetEvent(false);//通知
        /// <summary>
        /// close tells both workers to exit; flag_Scan is true while a native read runs and
        /// flag_stop while a stop is being handled.
        /// </summary>
        bool close = false;
        bool flag_Scan = false;
        bool flag_stop = false;
        public Barcode1DDemo()
        {
            InitializeComponent();
            // Replaces the default model before SetControlsLanguage reads it, so the control texts
            // come from the repository's instance.
            ui = Repository.ModelAdapter.ToModel<m_fmBarcode>();
            SetControlsLanguage();

        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            btnScan.Text = ui.btnScan;  //"Scan";
            lvwData.Columns[0].Text = ui.columnHeader1;// "Barcode Content";
            lvwData.Columns[1].Text = ui.columnHeader2;//"Sum";
            statusBar.Text = ui.stu_SingleScan;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The reader is initialized before th_Start creates the workers, so no read reaches
            // the device first.
            CLR_Barcode_1D.Init();

            lvwData.Items.Clear();
            BarcodeContent.Clear();
            numBarcode.Clear();
            statusBar.Text = string.Empty;
            btnScan.Focus();
            btnScan.Text =ui.btnScan;  //"Scan";
            statusBar.Text = ui.stu_SingleScan;
            Cursor.Current = Cursors.Default;
            th_Start();
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
            // The worker threads are stopped before the reader is freed, so no scan runs against
            // a freed device.
            th_Stop();
            CLR_Barcode_1D.Free();
        }

        /// <summary>
        /// Example: reading "A" twice gives ["A"] and ["1"] after the first call; the second call
        /// parses "1" at index 0, removes it and inserts "2" there.
        /// </summary>
        private void addBarcode(string str)
        {
            if (BarcodeContent.Contains(str))
            {
                int intIndex = BarcodeContent.IndexOf(str);
                int intNum = int.Parse(numBarcode.ElementAt(intIndex));
                numBarcode.RemoveAt(intIndex);
                numBarcode.Insert(intIndex, Convert.ToString(intNum + 1));
            }
            else
            {
                BarcodeContent.Add(str);
                string num = Convert.ToString(1);
                numBarcode.Add(num);
            }
        }

        /// <summary>
        /// Rebuilds every row from both lists on each call, so row i always shows BarcodeContent[i]
        /// with its count.
        /// </summary>
        private void showBarcode()
        {
            lvwData.Items.Clear();
            for (int i = 0; i < BarcodeContent.Count; i++)
            {
                ListViewItem listItem = new ListViewItem();
                listItem.SubItems[0].Text = BarcodeContent[i];
                listItem.SubItems.Add(numBarcode[i]);
                lvwData.Items.Add(listItem);
            }
        }

        /// <summary>
        /// 按键抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Barcode_KeyUp(object sender, KeyEventArgs e)
        {
            //停止扫描
            if (e.KeyValue == 238 || e.KeyValue == 13)
            {
                // Signals the stop worker only when a read runs and no stop is already underway.
                if (!flag_stop && flag_Scan) waitStop.Set();
            }
        }

        private void Barcode_KeyDown(object sender, KeyEventArgs e)
        {
            //开始扫描
            if (e.KeyValue == 13)
            {
                // When the list has focus, focus moves to the button before the scan request; when
                // the button itself is focused, nothing is called here.
                if (lvwData.Focused)
                {
                    btnScan.Focus();
                    btnScan_Click(null, null);
                }
                else if (!btnScan.Focused)
                    btnScan_Click(null, null);
            }
            else if (e.KeyValue == 238)
            {
                btnScan_Click(null, null);
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // Drops the request while a read is running or being stopped; otherwise one Set queues
            // a single read on the scan worker.
            if (!flag_Scan & !flag_stop)
                waitScan.Set();
        }

        /// <summary>
        /// Resets the flags and starts each worker only if it does not exist yet; background
        /// threads do not keep the process alive.
        /// </summary>
        private void th_Start()
        {
            close = false;
            flag_Scan = false;
            flag_stop = false;
            if (null == thScan)
            {
                thScan = new Thread(new ThreadStart(scan));
                thScan.IsBackground = true;
                thScan.Start();
            }
            if (null == th_StopScan)
            {
                th_StopScan = new Thread(new ThreadStart(stopScan));
                th_StopScan.IsBackground = true;
                th_StopScan.Start();
            }
        }

        /// <summary>
        /// For each worker: set close, wake it so it sees close and returns, wait 100 ms, then
        /// abort it in case it has not returned yet.
        /// </summary>
        private void th_Stop()
        {
            if (null != thScan)
            {
                close = true;
                waitScan.Set();
                Thread.Sleep(100);
                thScan.Abort();
                thScan = null;
            }
            if (null != th_StopScan)
            {
                close = true;
                waitStop.Set();
                Thread.Sleep(100);
                th_StopScan.Abort();
                th_StopScan = null;
            }
        }

        /// <summary>
        /// 扫描
        /// </summary>
        private void scan()
        {
            while (true)
            {
                // close is checked right after waking, so the Set from th_Stop ends the loop
                // instead of starting a read.
                waitScan.WaitOne(-1, false);
                if (close) return;
                if (!flag_Scan && !flag_stop)
                {
                    flag_Scan = true;
                    // Blocks until the native call returns; meanwhile the stop worker may call
                    // scan_stop.
                    string strBarcode = CLR_Barcode_1D.Scan();
                    if (!string.IsNullOrEmpty(strBarcode))
                    {
                        // Invoke runs the updates on the UI thread and waits for them before the
                        // sound plays.
                        this.Invoke(new EventHandler(delegate
                        {
                            addBarcode(strBarcode);
                            showBarcode();
                            statusBar.Text = ui.stu_ScanSuccess;
                        }));
                        SoundFile.PlaySound(SoundFile.SoundType.Info);
                    }
                    else
                    {
                        this.Invoke(new EventHandler(delegate{statusBar.Text = ui.stu_ScanFailed;}));
                    }
                    // Cleared only after the UI update, so a request arriving during that update
                    // is dropped.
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
                if (close) return;
                if (!flag_stop && flag_Scan)
                {
                    flag_stop = true;
                    // Gives the read up to 20 polls of 10 ms, about 200 ms, to end by itself;
                    // scan_stop runs only if flag_Scan is still set afterwards.
                    for (int i = 0; i < 20; i++)
                    {
                        if (!flag_Scan)
                        {
                            break;
                        }
                        Thread.Sleep(10);
                    }
                    if (flag_Scan) CLR_Barcode_1D.scan_stop();
                    // Cleared last, so scan requests stay refused until the stop handling is over.
                    flag_stop = false;
                }
            }
        }        
    }    
}
