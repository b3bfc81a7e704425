/*
 * Tests an ISO 15693 RFID reader. On load the form clears its counters and starts a 10 ms timer
 * whose first tick initializes the module, so the form is shown before that call runs. A scan can
 * be started by tapping the picture, pressing a key with value 238 or 13, or by the repeating
 * timer once continuous mode is confirmed. Each scan raises the total, calls ScanSingleTag, and
 * puts the tag's hex or a failure text at the top of the result box. Closing stops the timer and
 * then frees the module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDA_Common;
using Repository;
using System.ComponentModel;
using WincePda.Chinese.ISO5693;

namespace WincePda.Chinese.ISO15693
{
    /// <summary>
    ///  射频卡检测模块
    /// </summary>
    public partial class FmIOS15693TestCard : Form
    {
        /// <summary>
        /// 扫描总次数
        /// </summary>
        private long scan_total_num = 0;

        /// <summary>
        /// Holds the localized UI strings; the constructor replaces this instance with the one from
        /// ModelAdapter before any text is applied.
        /// </summary>
        ModelForUI.RFID_15693.m_fmFmIOS15693TestCard ui = new ModelForUI.RFID_15693.m_fmFmIOS15693TestCard();
        /// <summary>
        /// 射频卡检测
        /// </summary>
        public FmIOS15693TestCard()
        {
            InitializeComponent();
            ui = ModelAdapter.ToModel<ModelForUI.RFID_15693.m_fmFmIOS15693TestCard>();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Must run after InitializeComponent and after ui is assigned, since it writes the
            // Text of controls that are created there.
            SetControlsLanguage();
        }
        /// <summary>
        /// 设置控件语言
        /// </summary>
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.chbMul.Text = ui.chbMul;
            this.lbl_span.Text = ui.lbl_span;
            this.lbl_msecond.Text = ui.lbl_msecond;
            this.lbl_total.Text = ui.lbl_total;
            this.lbl_success.Text = ui.lbl_success;
            this.linkLabel_help.Text = ui.linkLabel_help;
            this.linkLabel_more.Text = ui.linkLabel_more;

            this.menuReadWrite.Text = ui.menuReadWrite;
            this.menuClear.Text = ui.menuClear;
            this.menuSave.Text = ui.menuSave;
        }

        private void FmIOS15693TestCard_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ClearData();
            chbMul.Checked = false;
            // Module initialization is deferred to the first tick of timer_Load rather than done
            // here.
            timer_Load.Enabled = true;
            pictureBox1.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void FmIOS15693TestCard_Closing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        ///  检测射频卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Passed by ref, so the hex text below uses whatever array ScanSingleTag leaves in it,
            // not this one-byte placeholder.
            byte[] card_sn = new byte[1];
            try
            {
                scan_total_num++;
            }
            catch (Exception)
            {
                scan_total_num = 1;
                labelSuccess.Text = "0";
            }

            // On every 100th scan (100, 200, ...) the log is emptied first, so that scan's line
            // starts a fresh list.
            if (scan_total_num % 100 == 0)
            {
                textBoxRes.Text = "";
            }
            labelSum.Text = scan_total_num.ToString();
            bool b_ret = RFID_15693.ScanSingleTag(ref card_sn);
            if (b_ret == true)
            {
                // Newest result goes on top; the dashes from BitConverter are removed, so bytes
                // 0x01, 0x02 become "0102".
                textBoxRes.Text = BitConverter.ToString(card_sn, 0, card_sn.Length).Replace("-", "")
                + Environment.NewLine
                + textBoxRes.Text;
                // The success count is kept only as label text and parsed back on each hit;
                // ClearData resets it to "0".
                labelSuccess.Text = Convert.ToString(Convert.ToInt64(labelSuccess.Text) + 1);
                SoundFile.PlaySound(SoundFile.SoundType.成功的声音短);
            }
            else
            {
                textBoxRes.Text = ui.textBoxRes_ScanFailed
                + Environment.NewLine
                + textBoxRes.Text;
            }
        }



        private void btnhelp_Click(object sender, EventArgs e)
        {
            // Opens the menu 20 pixels above the link label's top-left corner.
            this.contextMenu1.Show(this.linkLabel_more, new Point(0, -20));
        }

        /// <summary>
        ///  连续扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            if (chbMul.Checked == true)
            {
                // Continuous scanning starts only after the user confirms; Cancel unchecks the
                // box, which raises this handler again and runs the stop branch.
                DialogResult b_Cls = MessageBox.Show(ui.Msg_Continuous, ui.Msg_Tips
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Question
                    , MessageBoxDefaultButton.Button1);
                if (b_Cls == DialogResult.OK)
                {
                    pictureBox1.Enabled = false;
                    // The interval is read once when scanning starts; the spinner is locked so it
                    // cannot change while the timer runs (range 100–1000 ms, step 100, default
                    // 300).
                    this.timerScan.Interval = (int)this.numericUpDown1.Value;
                    this.numericUpDown1.Enabled = false;
                    timerScan.Enabled = true;
                }
                else
                {
                    chbMul.Checked = false;
                }
            }
            else
            {
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;
                pictureBox1.Enabled = true;
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            ISO15693Test f = new ISO15693Test();
            f.ShowDialog();
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // Reuses the manual scan path; the handler does not read its arguments, so null is
            // fine.
            btnTest_Click(null, null);
        }

        private void FmIOS15693TestCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Either key value runs one scan, the same as tapping the picture.
            if (e.KeyValue == 238 || e.KeyValue == 13)//扫描按键
            {
                btnTest_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FmIOS15693TestCard_Closed(object sender, EventArgs e)
        {
            // The timer is stopped before the module is freed so no tick scans after release.
            timerScan.Enabled = false;//关闭时停止扫描
            RFID_15693.freeMode(); //释放RFID
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            scan_total_num = 0;
            labelSum.Text = "0";
            labelSuccess.Text = "0";
            textBoxRes.Text = string.Empty;
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        private void linkLabel_help_Click(object sender, EventArgs e)
        {
            FmHelp f = new FmHelp();
            f.ShowDialog();
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            // Only a non-empty log is saved; an empty or null path from SaveTestData is treated as
            // failure.
            if (!string.IsNullOrEmpty(this.textBoxRes.Text))
            {
                string filePath = pcSqlite.myFile.SaveTestData("15693", this.textBoxRes.Text);
                if (string.IsNullOrEmpty(filePath))
                {
                    MessageBox.Show(ui.Msg_SaveFailed);
                }
                else
                {
                    MessageBox.Show(ui.Msg_SaveSuccess + filePath);
                }
            }
            else
            {
                MessageBox.Show(ui.Msg_DataNull);
            }
        }

        private void timer_Load_Tick(object sender, EventArgs e)
        {
            // Disabled first so the module is initialized once, not on every 10 ms tick.
            timer_Load.Enabled = false;
            RFID_15693.InitModule();
        }

   
    }
}
