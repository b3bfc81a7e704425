/*
 * A Windows CE form reads 2D barcodes through CommonClass_2D_S in soft-decoding mode and shows the
 * decoded text with attempt and success counters. On load it starts the driver, writes a code-type
 * file on first run, applies that file, and starts two background threads. A button or trigger key
 * press wakes the scan thread through waitScan, and releasing the key wakes the stop thread
 * through waitStop. Continuous mode uses timerScan on the UI thread instead. Both paths share
 * flag_Scan, flag_stop, the counters and the static decode buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;


namespace WincePda.Chinese
{
    public partial class Barcode2D_S : Form
    {
        public Barcode2D_S()
        {
            InitializeComponent();

            //便携式终端分辨率适配
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            // The ui model must be loaded before SetControlsLanguage, and btnScan_Click later
            // compares the button text against it.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.barcode_2D.m_fmBarcode2D_S>();
            SetControlsLanguage();
        }
        private static uint iTimeout = 3000;//扫描时间(ms)
        /// <summary>
        /// The buffer is 2050 bytes, but the scan call is given a limit of 2048.
        /// </summary>
        private static byte[] barcodeData = new byte[2050];
        private static bool reslut = false;
        private static int leng = 0;
        /// <summary>
        /// This value is overwritten on every successful decode before GetBarcode returns it.
        /// </summary>
        private static string data = "                                                                                                                                                                                          ";


        private void MainForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The driver is initialised and switched to soft decoding before any code-type call or
            // scan uses it.
            CommonClass_2D_S.SoftDecoding_Init();//初始化2D驱动
            CommonClass_2D_S.SoftDecoding_Select_ScanMode();//设置2D驱动扫描模式(软解码)

            btnScan.Focus();


            // Index 0 is UTF8. Calling chkContinuously_Click with the box unchecked puts the
            // button, timer and spinner into single-scan state. menuClean replaces the designer
            // placeholder counter text with zeros.
            comboBox1.SelectedIndex = 0;
            chkContinuously.Checked = false;
            chkContinuously_Click(null, null);
            menuClean_Click(null, null);
            // This must run before the loop below, which checks ids against codeTypeDefaultList.
            getDefaultCodeType();
            
            CommonClass_2D_S.CreaterDirectory(CommonClass_2D_S.Path);
            // Path starts as a directory name. It becomes the file path only after the directory
            // has been created.
            CommonClass_2D_S.Path = CommonClass_2D_S.Path + "\\2D_S_CodeType.txt";

            if (PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.Zebra_TC50 && PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.Cakcom_MT970)
                Enabled2D();

            // On first run, each code type except Composite CC-A/B is written as a "name,id,1"
            // line, so every listed type starts enabled.
            if (!System.IO.File.Exists(CommonClass_2D_S.Path))
            {
                List<string> code = new List<string>();
                for (int i = 0; i < CommonClass_2D_S.strCodeType.Length / 3; i++)
                {
                    if (CommonClass_2D_S.strCodeType[i, 0, 0] != "Composite CC-A/B")//非2D码组合暂时禁用
                    {
                        code.Add(CommonClass_2D_S.strCodeType[i, 0, 0] + "," + CommonClass_2D_S.strCodeType[i, 0, 1] + ",1");
                    }
                }
                CommonClass_2D_S.SaveFile(CommonClass_2D_S.Path, code);
            }


            byte[] tempbyte = new byte[6];
            List<string> content = new List<string>();
            CommonClass_2D_S.ReadFile(CommonClass_2D_S.Path, ref content);//读配置文件
            // Each line is "name,id,flag". A flag of "1" enables the id unless it is in the
            // default list, and "0" disables it. Any other flag is ignored. A line with fewer than
            // three fields throws here.
            for (int i = 0; i < content.Count; i++)
            {
                if (content[i].Split(',')[2] == "1")
                {
                    if (codeTypeDefaultList.Contains(content[i].Split(',')[1]))//排除默认的状态
                    { }
                    else
                        CommonClass_2D_S.EnableCodeType(int.Parse(content[i].Split(',')[1]));//启用
                }
                else
                {
                    if (content[i].Split(',')[2] == "0")
                        CommonClass_2D_S.DisableCodeType(int.Parse(content[i].Split(',')[1]));//禁用：0
                    else { }
                }
            }
            // These fixed settings are applied after the file, so they take effect whatever the
            // file says.
            CommonClass_2D_S.SetCodeType(22, 0x00);//Postal Code
            CommonClass_2D_S.SetCodeType(23, 0x37);//RSS Expanded Stacked, RSS Expanded omnidirectional
            Cursor.Current = Cursors.Default;

            // The worker threads start last, once the driver is configured.
            th_Start();
        }
        
        /// <summary>
        /// The timer turns itself off while working so ticks cannot pile up. When the scan thread
        /// holds flag_Scan, this tick is skipped and the timer is re-armed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timerScan.Enabled = false;
            if (flag_Scan)
            {
                timerScan.Enabled = true;
                return;
            }

            int temp_codeType = comboBox1.SelectedIndex;

            barcode = GetBarcode(temp_codeType);
            total++;
            labelSum.Text = total.ToString();
            if (!string.IsNullOrEmpty(barcode))
            {
                Success++;
                txt_barcode.Text = barcode;
                labelSuccess.Text = Success.ToString();
                PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.ScanSucess);
            }
            timerScan.Enabled = true;
        }

        /// <summary>
        /// Shutdown order: stop the timer, cancel any scan in progress, end the worker threads,
        /// then deinitialise the driver.
        /// </summary>
        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timerScan.Enabled = false;//关闭不再读取
            if (flag_Scan)
                CommonClass_2D_S.SoftDecoding_Scan_Stop();
            th_Stop();
            CommonClass_2D_S.SoftDecoding_Deinit();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The button text shows the mode. In continuous mode a click switches continuous
            // scanning off instead of scanning.
            if (btnScan.Text == ui.btnScan_Stop)//连续扫描时按钮为：停止
            {
                chkContinuously.Checked = false;
                chkContinuously_Click(null, null);
            }
            else
                ScanBarcode();
        }

        private void ScanBarcode()
        {
            // The scan thread is woken only when it is idle and no stop is pending. Presses during
            // a scan are dropped.
            if (!flag_Scan && !flag_stop)
            {
                waitScan.Set();
            }
        }

        private string GetBarcode(int FormatIndex)
        {
            // The size slot and buffer are cleared so a failed or short read leaves no data from
            // the previous scan.
            ReadDataSize[0] = 0;
            Array.Clear(barcodeData, 0, barcodeData.Length);
            reslut = CommonClass_2D_S.SoftDecoding_Scan(iTimeout, barcodeData, 2048, ReadDataSize);//创建一个触发扫描线程并扫条码
            if (reslut)
            {
                // The first two bytes of the buffer are skipped, so the text length is the
                // reported size minus 2. For example, a size of 12 decodes bytes 2 to 11, which is
                // 10 bytes. A size below 2 gives a negative length, GetString then throws, and the
                // catch returns empty.
                leng = (int)(ReadDataSize[0]) - 2;
                if (leng >= 2048)
                {
                    MessageBox.Show("Length is too big!: ");
                    return string.Empty;
                }
                try
                {
                    // FormatIndex follows the comboBox1 item order: UTF8, Windows-1252, GB2312,
                    // Unicode. Any other index falls back to UTF8.
                    if (FormatIndex == 0)
                    {
                        data = Encoding.UTF8.GetString(barcodeData, 2, leng);
                    }
                    else if (FormatIndex == 1)
                    {
                        data = Encoding.GetEncoding("Windows-1252").GetString(barcodeData, 2, leng);
                    }
                    else if (FormatIndex == 2)
                    {
                        data = Encoding.GetEncoding("GB2312").GetString(barcodeData, 2, leng);
                    }
                    else if (FormatIndex == 3)
                    {
                        data = Encoding.Unicode.GetString(barcodeData, 2, leng);
                    }
                    else
                    {
                        data = Encoding.UTF8.GetString(barcodeData, 2, leng);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("scan: " + ex.Message);
                    return string.Empty;
                }
                // NUL characters are removed. An empty result counts as a failed attempt in both
                // callers.
                return data.Replace("\0", "");
            }
            else
            {
                return string.Empty;
            }
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;

            this.menuCodeType.Text = ui.menuCodeType;
            this.menuPhoto.Text = ui.menuPhoto;
            this.lblFormat.Text = ui.menuFormat;
            this.chkContinuously.Text = ui.menuContinuously;
            this.llbMore.Text = ui.menuOther;
            this.lblCount.Text = ui.lblCount;
            this.lblSuccessCount.Text = ui.lblSuccessCount;
            this.menuClean.Text = ui.btnClean;
            this.btnScan.Text = ui.btnScan;
            this.lblInterval.Text = ui.lblInterval;
            this.lblTime.Text = ui.lblTime;
        }

        /// <summary>
        /// 针对装有RHM-330及RHM-330B的PDA开启2D拍照功能
        /// </summary>
        public void Enabled2D()
        {
            try
            {
                // Registry.GetValue returns the default -1 when the value is missing and null when
                // the key is missing. A missing key makes the int cast throw, and the empty catch
                // swallows that.
                int cameraFlags = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", -1);
                int sdlFlags = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", -1);
                // If either CAM or SDL has Flags 4, both are set to 0, CameraDriver is set to 4,
                // and the user is told.
                if (cameraFlags == 4 || sdlFlags == 4)
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CAM", "Flags", 0);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\SDL", "Flags", 0);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CameraDriver", "Flags", 4);

                    MessageBox.Show(ui.Msg_2DEnable);
                }
            }
            catch (Exception) { }
        }

        private void getDefaultCodeType()
        {
            codeTypeDefaultList = new List<string>();
            // Column 1 of each row holds the id, and the array is treated as two columns per row.
            for (int i = 0; i < CommonClass_2D_S.defaulEnableCodeType.Length / 2; i++)
            {
                codeTypeDefaultList.Add(CommonClass_2D_S.defaulEnableCodeType[i, 1]);
            }
        }

        private void menuCodeType_Click(object sender, EventArgs e)
        {
            // Both menu dialogs are modal. Focus goes back to btnScan afterwards so key presses
            // keep reaching the scan handling.
            CodeTypeForm codeTypeForm = new CodeTypeForm();
            codeTypeForm.ShowDialog();

            this.btnScan.Focus();
        }

        private void menuPhoto_Click(object sender, EventArgs e)
        {
            PhotoForm photoForm = new PhotoForm();
            photoForm.ShowDialog();

            this.btnScan.Focus();
        }

        private void menuClean_Click(object sender, EventArgs e)
        {
            Success = 0;
            total = 0;
            // This clears only the counters and text; scanning state is left alone.
            labelSum.Text = labelSuccess.Text = "0";
            txt_barcode.Text = string.Empty;
        }

        private void chkContinuously_Click(object sender, EventArgs e)
        {
            if (chkContinuously.Checked)
            {
                // The interval comes from the spinner, which the designer limits to 300–5000 ms in
                // steps of 100 (1000 by default). The spinner and the menu link stay locked while
                // the timer runs.
                btnScan.Text = ui.btnScan_Stop;
                numericUpDown1.Enabled = false;
                timerScan.Interval = (int)numericUpDown1.Value;
                timerScan.Enabled = true;
                llbMore.Enabled = false;
            }
            else
            {
                btnScan.Text = ui.btnScan;
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;
                llbMore.Enabled = true;
            }

        }

        private void llbMore_Click(object sender, EventArgs e)
        {
            // A negative Y equal to the link's height opens the menu above the link.
            contextMenu1.Show(llbMore, new Point(0, -llbMore.Size.Height));
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Key 238 starts a scan. Enter starts one only when btnScan is not focused, so a
            // focused button does not get a second trigger.
            if (e.KeyValue == 238)//781isAuto：扫描触发
            {
                btnScan_Click(null, null);
            }
            else if (e.KeyValue == (int)Keys.Enter)
            {
                if (!btnScan.Focused)
                    btnScan_Click(null, null);
            }
            btnScan.Focus();
        }

        private void Barcode2D_S_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing the trigger or Enter (13) during a running scan wakes the stop thread,
            // which gives hold-to-scan behaviour.
            if (e.KeyValue == 238 || e.KeyValue == 13)
            {
                if (!flag_stop && flag_Scan)
                    waitStop.Set();
            }
        }

        private void th_Start()
        {
            close = false;
            flag_Scan = false;
            flag_stop = false;
            // Threads are created only if absent and are marked background, so they never keep the
            // process alive.
            if (th_StartScan == null)
            {
                th_StartScan = new System.Threading.Thread(scan);
                th_StartScan.IsBackground = true;
                th_StartScan.Start();
            }
            if (th_StopScan == null)
            {
                th_StopScan = new System.Threading.Thread(stopScan);
                th_StopScan.IsBackground = true;
                th_StopScan.Start();
            }

        }

        private void th_Stop()
        {
            if (th_StartScan != null)
            {
                // close is set before signalling, so the woken loop exits. The 100 ms sleep lets
                // it return before Abort handles a thread still inside a scan.
                close = true;
                waitScan.Set();
                System.Threading.Thread.Sleep(100);
                th_StartScan.Abort();
                th_StartScan = null;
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

        private void scan()
        {
            while (true)
            {
                // The wait is unlimited; only waitScan, from ScanBarcode or th_Stop, releases it.
                this.waitScan.WaitOne(-1, false);
                if (close)
                    break;
                if (!flag_Scan && !flag_stop)
                {
                    // flag_Scan is set before scanning so ScanBarcode and the timer stay out until
                    // the scan ends.
                    flag_Scan = true;
                    int FormatIndex = 0;
                    // Controls belong to the UI thread, so the format is read and the results are
                    // written through Invoke. The lambda writes into the captured FormatIndex.
                    comboBox1.Invoke(new EventHandler((o, e) => { FormatIndex = comboBox1.SelectedIndex; }));
                    barcode = GetBarcode(FormatIndex);
                    total++;
                    labelSum.Invoke(new EventHandler((o, e) => { labelSum.Text = total.ToString(); }));
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        Success++;
                        txt_barcode.Invoke(new EventHandler((o, e) => { txt_barcode.Text = barcode; }));
                        labelSuccess.Invoke(new EventHandler((o, e) => { labelSuccess.Text = Success.ToString(); }));
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.ScanSucess);
                    }
                    flag_Scan = false;
                }
            }
        }

        private void stopScan()
        {
            while (true)
            {
                this.waitStop.WaitOne(-1, false);
                if (close)
                    break;
                if (!flag_stop && flag_Scan)
                {
                    // flag_stop blocks new scans while the stop is in progress. The loop gives the
                    // current scan up to 20 × 10 ms = 200 ms to finish on its own before the
                    // driver scan is stopped.
                    flag_stop = true;
                    for (int i = 0; i < 20; i++)
                    {
                        if (!flag_Scan) { break; }
                        System.Threading.Thread.Sleep(10);
                    }
                    if (flag_Scan)
                        CommonClass_2D_S.SoftDecoding_Scan_Stop();
                    flag_stop = false;
                }
            }
        }
    }
}
