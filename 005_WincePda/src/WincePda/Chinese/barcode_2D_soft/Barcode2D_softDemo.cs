/*
 * Runs a software 2D barcode decoder from a form. The constructor starts the decoding engine,
 * points CommonClass.Path at the code-type settings file and fills in localized control text; on
 * devices other than C3000 it may also rewrite driver registry flags. Load writes a default
 * settings file if none exists, then sends each entry's on/off value to the engine. Scans come
 * from the Scan button, from device keys that call the same click handler, or from a one-second
 * timer in uninterrupted mode. Each scan updates the text box and the total and success counters,
 * which are kept as label text; closing the form frees the engine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using WincePda.Chinese.Barcode2D;//引入读写文件方法类
namespace WincePda.Chinese.barcode_2D_soft
{
    public partial class Barcode2D_softDemo : Form
    {
        /// <summary>
        /// Looked up by key and form name to get every caption and message string this form shows.
        /// </summary>
        private UIInfo.ControlName controlName = new UIInfo.ControlName();

        #region 窗体构造函数
        public Barcode2D_softDemo()
        {
            InitializeComponent();
            Barcode_soft.mode_init();//初始化2D引擎
            CommonClass.GetSystemVersion();//获得操作系统版本
            // The directory is created from Path before the file name is appended on the next
            // line; from then on Path names the settings file that Load reads and writes.
            CommonClass.CreaterDirectory(CommonClass.Path);//在对应操作系统的exe路径下创建文件夹和文件
            CommonClass.Path += "\\2D_S_CodeType.txt";
            UIInfo.GetControlName("_2D_soft", "Barcode2D_softDemo");
            // This must come after InitializeComponent, because it sets the Text of controls
            // created there.
            InitializationControlsName();
            if (CommonClass.pdaDeviceType != CommonClass.PDADeviceType.C3000)
            {
                Enabled2D();
            }
        }
        #endregion
        #region 调入文件函数
        private void Form1_Load(object sender, EventArgs e)
        {
            if (!File.Exists(CommonClass.Path))
            {
                List<String> newKeyValue = new List<string>();
                // Length counts elements across all three dimensions, and dividing it by 3 is used
                // here as the row count.
                for (int i = 0; i < CommonClass.strCodeType.Length / 3; i++)
                {
                    if (CommonClass.strCodeType[i, 0, 0] != "Composite CC-A/B")//从条码类型数组赋值到集合
                    {
                        // Each line has the form "name,value,1", taken from the row's first two
                        // entries; the composite entry is left out.
                        newKeyValue.Add(CommonClass.strCodeType[i, 0, 0] + "," + CommonClass.strCodeType[i, 0, 1] + ",1");
                    }
                }
                CommonClass.SaveFile(CommonClass.Path, newKeyValue);//保存数据到文件
            }
            // Index 0 is "UTF-8"; the selected index is what gets passed to scan as the output
            // format.
            comboBox1.SelectedIndex = 0;//设置默认文件格式
            labelSuccess.Text = "0";
            labelSum.Text = "0";
            lblMode.Text = controlName["lblMode_1", "Barcode2D_softDemo"];
            btnScan.Focus();//扫描按钮获得焦点
            #region 1.初始化条码类型
            byte[] data = new byte[6];
            List<String> list = new List<string>();
            CommonClass.ReadFile(CommonClass.Path, ref list);//读文件，获得条码类型开关值
            for (int i = 0; i < list.Count; i++)
            {
                // Field 1 is parsed as an int and split into its 4 bytes in machine order, so on a
                // little-endian device 258 gives 02 01 00 00. A non-numeric field throws out of
                // Load.
                Byte[] onOff = BitConverter.GetBytes(int.Parse(list[i].Split(',')[1]));
                for (int j = 0; j < onOff.Length; j++)
                {
                    data[j] = onOff[j];
                }
                // Bytes 0 to 3 are overwritten on every pass, and the two trailing bytes are fixed
                // at 1, so each call gets a 6-byte packet.
                data[4] = 1;
                data[5] = 1;
                Barcode_soft.SoftDecoding_BarcodeType_OnOff(data, data.Length);
                // Spaces consecutive engine calls 10 ms apart.
                System.Threading.Thread.Sleep(10);
            }
            #endregion
        }
        #endregion
        #region 窗体关闭事件
        //窗体关闭
        private void Form1_Closed(object sender, EventArgs e)
        {
            // Releases the engine that was started in the constructor.
            Barcode_soft.mode_free();
        }
        #endregion
        #region 扫描按钮
        private void button1_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the synchronous scan call runs, and is enabled again
            // after the counters are updated.
            btnScan.Enabled = false;
            txt_barcode.Text = Barcode_soft.scan(comboBox1.SelectedIndex);
            try
            {
                // Total goes up on every attempt, but success only when the result is non-empty.
                // If either label text fails to parse, the catch resets both counters to 0.
                this.labelSum.Text = Convert.ToString(Convert.ToInt32(this.labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(txt_barcode.Text))
                {
                    CommonClass.PlaySound();
                    this.labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1).Trim();
                }
            }
            catch (Exception ex)
            {
                this.labelSuccess.Text = "0";
                this.labelSum.Text = "0";
            }
            btnScan.Enabled = true;
        }
        #endregion
        #region 连续扫描事件，用不同的标志判断启动和关闭
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // OK resets the counters and starts the timer, while Cancel unticks the box and leaves
            // the mode as it was.
            if (this.chkScan.Checked)
            {
                ///提示是否进入连续扫描模式
                if (System.Windows.Forms.MessageBox.Show(controlName["MSG_1", "Barcode2D_softDemo"], controlName["MSG_2", "Barcode2D_softDemo"], System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                {
                    this.labelSuccess.Text = this.labelSum.Text = "0";
                    lblMode.Text = controlName["lblMode_2", "Barcode2D_softDemo"];//设置当前工作方式
                    this.timerScan.Enabled = true;
                }
                else
                {
                    this.chkScan.Checked = false;
                }
            }
            else
            {
                ///退出连续扫描
                this.timerScan.Enabled = false;
                System.Windows.Forms.MessageBox.Show(controlName["MSG_3", "Barcode2D_softDemo"] + "\n" + controlName["MSG_5", "Barcode2D_softDemo"] + labelSum.Text + "\n" + controlName["MSG_4", "Barcode2D_softDemo"] + labelSuccess.Text,
                    controlName["MSG_2", "Barcode2D_softDemo"],
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                lblMode.Text = controlName["lblMode_1", "Barcode2D_softDemo"];//返回当前工作方式
                btnScan.Focus();//扫描按钮获得焦点
                this.labelSuccess.Text = this.labelSum.Text = "0";
            }
        }
        private void timerScan_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during the scan and restarting it afterwards means the next tick
            // comes 1000 ms after this scan finishes.
            this.timerScan.Enabled = false;
            txt_barcode.Text = Barcode_soft.scan(comboBox1.SelectedIndex);
            try
            {
                this.labelSum.Text = Convert.ToString(Convert.ToInt32(this.labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(txt_barcode.Text))
                {
                    CommonClass.PlaySound();
                    this.labelSuccess.Text = Convert.ToString(Convert.ToInt32(this.labelSuccess.Text) + 1);
                }
            }
            catch (Exception ex)
            {
                this.labelSuccess.Text = "0";
                this.labelSum.Text = "0";
            }
            timerScan.Enabled = true;
        }
        #endregion
        #region 触发扫描事件，不同硬件编号不同
        //触发扫描（C5000的13键，C2000的238扫描键）
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C5000)
            {
                // Enter is ignored while btnScan has focus, because Enter on a focused button
                // already raises its Click and would scan twice; focus then moves to btnScan in
                // either case.
                if (e.KeyValue == 13 && !btnScan.Focused)
                {
                    button1_Click(null, null);
                }
                btnScan.Focus();
            }
            else if (CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C2000)
            {
                // The form gets these keys first because KeyPreview is set; C3000 uses the same
                // code, but it is handled on KeyUp instead.
                if (e.KeyValue == 238)
                {
                    button1_Click(null, null);
                }
            }
        }
        #endregion
        #region 初始化Registry数值
        //判断手持机是否开启2D功能
        public void Enabled2D()
        {
            try
            {
                // GetValue returns the default -1 when the value is missing, but null when the key
                // is missing; the int cast then throws, and the empty catch swallows it.
                object Camera = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CAM", "Flags", -1);
                object SDL = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\SDL", "Flags", -1);
                // If either flag is 4, CAM and SDL are set to 0, CameraDriver is set to 4, and the
                // user is shown a message.
                if (((int)Camera) == 4 || ((int)SDL) == 4)
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CAM", "Flags", 0);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\SDL", "Flags", 0);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\CameraDriver", "Flags", 4);
                    MessageBox.Show(controlName["MSG_6", "Barcode2D_softDemo"]);
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        private void labelSum_ParentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 启动条码类型设定窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCodeType_Click(object sender, EventArgs e)
        {
            CodeTypeForm codeform = new CodeTypeForm();
            // The dialog is modal; focus returns to Scan once it closes.
            codeform.ShowDialog();
            btnScan.Focus();
        }

        private void Barcode2D_softDemo_KeyUp(object sender, KeyEventArgs e)
        {
            if (CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C3000)
            {
                if (e.KeyValue == 238)
                {
                    button1_Click(null, null);
                }
            }
        }
        /// <summary>
        /// 初始化控件名称
        /// </summary>
        public void InitializationControlsName()
        {
            this.Text = controlName["FormText", "Barcode2D_softDemo"];
            lblformat.Text = controlName["lblformat", "Barcode2D_softDemo"];
            btnCodeType.Text = controlName["btnCodeType", "Barcode2D_softDemo"];
            lblCount.Text = controlName["lblCount", "Barcode2D_softDemo"];
            lblSuccessCount.Text = controlName["lblSuccessCount", "Barcode2D_softDemo"];
            chkScan.Text = controlName["chkScan", "Barcode2D_softDemo"];
            btnScan.Text = controlName["btnScan", "Barcode2D_softDemo"];
            // Load later overwrites this with the "lblMode_1" text.
            lblMode.Text = controlName["lblMode", "Barcode2D_softDemo"];
            btnPhoto.Text = controlName["Photo", "Barcode2D_softDemo"];
        }
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            // Opened as a modal dialog, so this form stays blocked until the photo form closes.
            PhotoForm photo = new PhotoForm ();
            photo.ShowDialog();
        }
    }
}
