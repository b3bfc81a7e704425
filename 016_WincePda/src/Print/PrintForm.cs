/*
 * Drives a printer over a serial port from a form with three modes picked in cmbType: text, image
 * and barcode. Margins, line spacing, gray and a style byte built from the checkboxes go out as
 * command bytes through CommonClass, are stored through SetParameters, and are read back by
 * SetPirnt at load and after a power resume. A status timer polls the printer and sets isDataFull
 * and isPause, which the background text thread checks before each chunk. isStop and isSleep, set
 * by Stop, closing and power suspend, make the print loops return early. The constructor powers
 * the printer and opens the port; Form1_Closing closes the port and powers the printer off.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using ModelForUI.Print;
using Repository;
using PDA_Common;
using WincePda.Chinese.GPRS;

namespace Print
{
    /// <summary>
    /// 打印机类
    /// </summary>
    public partial class PrintForm : Form
    {
        /// <summary>
        /// 图片最大打印高度
        /// </summary>
        private const int HEIGHT = 311;
        /// <summary>
        /// 图片最大打印宽度
        /// </summary>
        private const int WIDTH = 348;
        /// <summary>
        /// 打印机配置文件
        /// </summary>
        private byte[] PrintStyle = new byte[3];
        /// <summary>
        /// 配置文件参数临时存储
        /// </summary>
        private Hashtable ht = new Hashtable();
        /// <summary>
        /// 暂存行距
        /// </summary>
        private int RowSpacing = 0;
        /// <summary>
        /// 存储状态
        /// </summary>
        private int[] status = new int[8];
        /// <summary>
        /// 状态缓冲区
        /// </summary>
        private byte[] statusBuff = new byte[10];
        /// <summary>
        /// 是否中止打印
        /// </summary>
        private bool isStop = false;
        /// <summary>
        /// 是否暂停打印
        /// </summary>
        private bool isPause = false;
        /// <summary>
        /// 数据缓冲区是否满
        /// </summary>
        private bool isDataFull = false;
        /// <summary>
        /// True once a suspend notification has been handled, so repeated suspend codes are ignored
        /// and a resume code is acted on only after a suspend.
        /// </summary>
        private bool SupendStatu = false;
        /// <summary>
        /// Localized UI strings; replaced in the constructor by the model from ModelAdapter before
        /// SetControlsLanguage reads it.
        /// </summary>
        m_fmPrintForm ui = new m_fmPrintForm();
        /// <summary>
        /// Set on power suspend and cleared only by btnPrint_Click, so after a resume the next
        /// print starts normally; PrintPic and PrintString return early while it is true.
        /// </summary>
        private bool isSleep = false;

        public PrintForm()
        {
            InitializeComponent();
            // The text model must be loaded before SetControlsLanguage, which copies its strings
            // onto the controls.
            ui = ModelAdapter.ToModel<m_fmPrintForm>();
            SetControlsLanguage();

            CommonClass.GetLanguageType();
            // Starts status polling right away, so isDataFull and isPause are kept current before
            // any print starts.
            timer_status.Enabled = true;
            // The printer is powered before the port is opened, and the same order is used on
            // resume in ManageConnection.
            CommonClass.Printer_power_control(true);
            CommonClass.Printer_open_serial();
            byte[] a = { 0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x03, 0x31 };
            // Sends this fixed command once at startup, before any settings are applied.
            CommonClass.Printer_send_data(a, a.Length);

            if (CommonClass.LanguageType.CN == CommonClass.languaeType)
            {
                // In Chinese mode the bold checkbox is moved 20 pixels to the right; nothing else
                // in the layout changes.
                chk_Bold.Location = new System.Drawing.Point(chk_Bold.Location.X + 20, chk_Bold.Location.Y);
            }

            // SetControlsLanguage has refilled cmbType, so index 0 is the localized text mode.
            // Moving from no selection to 0 fires cmbType_SelectedIndexChanged; RowSpacing is
            // still 0 then, so nudownRow drops to 0 until SetPirnt loads stored values in
            // Form1_Load.
            cmbType.SelectedIndex = 0;
            // Fires comboBox1_SelectedIndexChanged, which fills txtBarcode with the sample UPC-A
            // value and sets its length limit.
            cmb_Barcode.SelectedIndex = 0;
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            lblRow.Text = ui.lblRow;
            lblGray.Text = ui.lblGray;
            lblRight.Text = ui.lblRight;
            lblLeft.Text = ui.lblLeft;
            chk_Italics.Text = ui.chk_Italics;
            chk_Bold.Text = ui.chk_Bold;
            chk_height.Text = ui.chk_height;
            chk_width.Text = ui.chk_width;
            btnSave.Text = ui.btnSave;
            btnSave.Text = ui.btnSave;
            btn_Reset.Text = ui.btn_Reset;
            btn_File.Text = ui.btn_File;
            btn_Stop.Text = ui.btn_Stop;
            btnPrint.Text = ui.btnPrint;
            btn_Img.Text = ui.btn_Img;
            lblStatus_1.Text = ui.lblStatus_1;
            lblNote.Text = ui.lblNote;
            lblBarcodeData.Text = ui.lblBarcodeData;
            lblBarcodeType.Text = ui.lblBarcodeType;
            lblPrintType.Text = ui.lblPrintType;
            // The designer's English items are cleared first so the list holds only the three
            // localized entries, in the order that the index checks throughout the form rely on.
            cmbType.Items.Clear();
            cmbType.Items.Add(ui.cmbType_Str);
            cmbType.Items.Add(ui.cmbType_Img);
            cmbType.Items.Add(ui.cmbType_Barcode);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            PowerNotifications.Instance.Start();
            // ManageConnection handles suspend and resume; Form1_Closing removes this handler and
            // stops the notifications.
            PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);
            SetPirnt();          
        }
        /// <summary>
        /// 从数据库中获取打印机配置信息
        /// </summary>
        public void SetPirnt()
        {
            try
            {
                // Returns null when nothing is stored, and the control values then stay as they
                // are. An out-of-range stored value makes the assignment throw, and the empty
                // catch then skips btnSave_Click.
                Hashtable htPrinter = CommonClass.GetPrintParameters();
                if (htPrinter != null)
                {
                    nudownRow.Value = Convert.ToInt32(htPrinter["RowSpacing"]);                   
                    nudownGray.Value = Convert.ToInt32(htPrinter["Gray"]);
                    // Right is set before left; each ValueChanged handler keeps left+right ≤ 47 by
                    // lowering the right margin. Example: stored left 30 and right 20 give right
                    // 20, then left 30, then right becomes 17.
                    nudownRight.Value = Convert.ToInt32(htPrinter["RightMargins"]);
                    nudownLeft.Value = Convert.ToInt32(htPrinter["LeftMargins"]);

                    int[] iStyle = new int[8];
                    for (int i = 0; i < 8; i++)
                    {
                        // Shift binds tighter than &, so this is (value >> i) & 1. Example: a
                        // stored 40 (binary 00101000) gives iStyle[3]=1 and iStyle[5]=1, which
                        // checks Bold and Width. Bit 0 is never used.
                        iStyle[i] = int.Parse(htPrinter["CharParameters"].ToString())>> i & 1;
                    }
                    // Changing Checked fires chk_CheckStateChanged, which rebuilds PrintStyle. A
                    // box that already has the stored state fires nothing.
                    chk_Italics.Checked = iStyle[1] == 1 ? true : false;
                    chk_Frame.Checked = iStyle[2] == 1 ? true : false;
                    chk_Bold.Checked = iStyle[3] == 1 ? true : false;
                    chk_height.Checked = iStyle[4] == 1 ? true : false;
                    chk_width.Checked = iStyle[5] == 1 ? true : false;
                    checkBox5.Checked = iStyle[6] == 1 ? true : false;
                    chk_Underline.Checked = iStyle[7] == 1 ? true : false;
                }
                // Pushes the loaded values, and PrintStyle if it was built, to the printer and
                // writes them back to storage.
                btnSave_Click(null, null);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 打印事件，依据判断不同的打印类型
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            isStop = false;
            // Clears the flags that an earlier Stop or suspend left set; otherwise the print would
            // return at once.
            isSleep = false;
            //字符
            if (cmbType.SelectedIndex == 0)
            {
                PrintString();
            }
            //图片
            else if (cmbType.SelectedIndex == 1)
            {
                if (pictureBox1.Image != null)
                {
                    // Prints a copy of the displayed image, so pictureBox1.Image itself is not
                    // passed to the printing code.
                    PrintPic(new Bitmap(pictureBox1.Image));
                    // This local shadows the RowSpacing field. In image mode nudownRow was set to
                    // 0 by cmbType_SelectedIndexChanged, so 0 is the value restored below.
                    Byte RowSpacing = (Byte)nudownRow.Value;
                    // Sends the same command that btnSave_Click uses for nudownRow, here with 0xC8
                    // (200), feeds one line, then restores the panel's value.
                    byte[] line = { 0x1B, 0x33, 0xC8 };
                    CommonClass.Printer_send_data(line, line.Length);
                    byte[] newLine = new byte[] { 0x0D, 0x0A };
                    CommonClass.Printer_send_data(newLine, newLine.Length);
                    byte[] nRowSpacing = new byte[] { 0x1B, 0x33, RowSpacing };
                    CommonClass.Printer_send_data(nRowSpacing, nRowSpacing.Length);
                }
            }
            //条码
            else
            {
                PrintBarcode();
            }
        }

        #region 计时器事件
        /// <summary>
        /// 查询状态
        /// </summary>
        private void timer_status_Tick(object sender, EventArgs e)
        {
            // Disabled while running so a new tick cannot start during the 50 ms sleep and serial
            // reads, and enabled again on every exit path.
            timer_status.Enabled = false;
            // Cleared before the read, so a read that returns nothing leaves 0 here instead of a
            // stale byte.
            statusBuff[0] = 0x00;
            CommonClass.Printer_receive_data(statusBuff, statusBuff.Length);
            // An unprompted 0x11 or 0x13 byte only switches isDataFull, which PrintString and
            // timer_auto_Tick wait on; the status query is skipped for that tick.
            if (statusBuff[0] == 0x11)
            {
                isDataFull = false;
                timer_status.Enabled = true;
                return;
            }
            else if (statusBuff[0] == 0x13)
            {
                isDataFull = true;
                timer_status.Enabled = true;
                return;
            }

            statusBuff[0] = 0x00;
            byte[] b = { 0x10, 0x04, 0x05 };
            CommonClass.Printer_send_data(b, b.Length);
            // Gives the printer time to answer the query before the buffer is read.
            Thread.Sleep(50);
            CommonClass.Printer_receive_data(statusBuff, statusBuff.Length);
            lblStatus.Text = ui.lblStatus_Normal;
            for (int i = 0; i < 8; i++)
            {
                // Unpacks each bit of the reply byte; any set bit blanks the normal text so that
                // only fault texts are shown.
                status[i] = statusBuff[0] >> i & 0x01;
                if (status[i] == 1)
                {
                    lblStatus.Text = "";
                }
            }

            // isPause is cleared only by an all-zero reply; a reply with only other bits set (e.g.
            // bit 1) leaves isPause as it was.
            if (statusBuff[0] == 0)
            {
                isPause = false;
            }


            if (status[0] == 1)
            {
                lblStatus.Text = ui.lblStatus_Overpressure;
                isPause = true;
            }
            if (status[2] == 1)
            {
                // Texts are prepended. Example: reply 0x0C sets bits 2 and 3, and the label ends
                // as Overheating,OutOfPaper, with a trailing comma.
                lblStatus.Text = ui.lblStatus_OutOfPaper + "," + lblStatus.Text;
                isPause = true;
            }
            if (status[3] == 1)
            {
                lblStatus.Text = ui.lblStatus_Overheating + "," + lblStatus.Text;
                isPause = true;
            }
            timer_status.Enabled = true;
         }
        #endregion

        #region 重设置打印机事件
        /// <summary>
        /// 重置打印机为默认样式
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            byte[] Reset = { 0x1B, 0x40 };
            CommonClass.Printer_send_data(Reset, Reset.Length);
            // Setting these values fires the margin ValueChanged handlers; with both margins 0 the
            // sum rule changes nothing.
            nudownRow.Value = 33;//默认33点
            nudownGray.Value = 4;//默认4级
            nudownRight.Value = 0;
            nudownLeft.Value = 0;
            // Clearing a box fires chk_CheckStateChanged only if it was checked, so PrintStyle
            // becomes a zero style byte only when at least one box changes.
            chk_Underline.Checked = false;
            chk_Italics.Checked = false;
            chk_width.Checked = false;
            chk_Frame.Checked = false;
            checkBox5.Checked = false;
            chk_Bold.Checked = false;
            chk_height.Checked = false;
            //重置后参数处理
            List<byte[]> lBuff = new List<byte[]>();

            // Sends the reset control values with the same four commands btnSave_Click uses, so
            // the printer matches the panel.
            lBuff.Add(new byte[] { 0x1B, 0x6C, (Byte)nudownLeft.Value });
            lBuff.Add(new byte[] { 0x1B, 0x51, (Byte)nudownRight.Value });
            lBuff.Add(new byte[] { 0x1B, 0x33, (Byte)nudownRow.Value });
            lBuff.Add(new byte[] { 0x1B, 0x6D, (Byte)nudownGray.Value });
            for (int i = 0; i < lBuff.Count; i++)
            {
                CommonClass.Printer_send_data(lBuff[i], lBuff[i].Length);
            }
            // Stores the defaults in SetParameters order (left, right, line space, gray, style);
            // the style is stored as 0 whatever PrintStyle holds.
            var l = new string[] { "0", "0", "33", "4", "0" };
            SetParameters(l);
          
        }
        #endregion

        #region 保存参数事件
        /// <summary>
        /// 保存打印设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            List<byte[]> lBuff = new List<byte[]>();
            lBuff.Add(new byte[] { 0x1B, 0x6C, (Byte)nudownLeft.Value });
            lBuff.Add(new byte[] { 0x1B, 0x51, (Byte)nudownRight.Value });
            lBuff.Add(new byte[] { 0x1B, 0x33, (Byte)nudownRow.Value });
            lBuff.Add(new byte[] { 0x1B, 0x6D, (Byte)nudownGray.Value });
            // PrintStyle stays all zero until some checkbox has changed, and an all-zero array is
            // not sent as a command.
            if (PrintStyle[0] != 0)
            {
                lBuff.Add(PrintStyle);
            }
            for (int i = 0; i < lBuff.Count; i++)
            {
                CommonClass.Printer_send_data(lBuff[i], lBuff[i].Length);
            }
            // The last entry is the style byte alone, and SetPirnt unpacks it bit by bit.
            var l = new string[] { nudownLeft.Value.ToString(), nudownRight.Value.ToString(), nudownRow.Value.ToString(), nudownGray.Value.ToString(), PrintStyle[2].ToString() };
            SetParameters(l);
        }
        #region 参数存储
        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="Parameters"></param>
        private void SetParameters(string[] Parameters)
        {
            // ht keeps one entry per key across calls; each call overwrites all five values before
            // the whole table is handed to UpdatePrintParameters.
            if (ht["LeftMargins"] == null) ht.Add("LeftMargins", Parameters[0]); else ht["LeftMargins"] = Parameters[0];
            if (ht["RightMargins"] == null) ht.Add("RightMargins", Parameters[1]); else ht["RightMargins"] = Parameters[1];
            if (ht["RowSpacing"] == null) ht.Add("RowSpacing", Parameters[2]); else ht["RowSpacing"] = Parameters[2];
            if (ht["Gray"] == null) ht.Add("Gray", Parameters[3]); else ht["Gray"] = Parameters[3];
            if (ht["CharParameters"] == null) ht.Add("CharParameters", Parameters[4]); else ht["CharParameters"] = Parameters[4];
            CommonClass.UpdatePrintParameters(ht);
        }
        #endregion
        /// <summary>
        /// 选择打印样式
        /// </summary>
        private void chk_CheckStateChanged(object sender, EventArgs e)
        {
            int iUnderline = 0;
            int iItalics = 0;
            int iFrame = 0;
            int iBold = 0;
            int iHeight = 0;
            int iWidth = 0;
            int iInverse = 0;
            if (chk_Italics.Checked)
            {
                iItalics = 1;
            }
            if (chk_Frame.Checked)
            {
                iFrame = 1;
            }
            if (chk_Bold.Checked)
            {
                iBold = 1;
            }
            if (chk_height.Checked)
            {
                iHeight = 1;
            }
            if (chk_width.Checked)
            {
                iWidth = 1;
            }
            if (checkBox5.Checked)
            {
                iInverse = 1;
            }
            if (chk_Underline.Checked)
            {
                iUnderline = 1;
            }
            // Appended from the highest bit down and parsed in base 2, giving Underline=bit 7,
            // Inverse=6, Width=5, Height=4, Bold=3, Frame=2, Italics=1, bit 0 always 0. Example:
            // Bold and Width checked give "00101000", which is 40.
            StringBuilder sb = new StringBuilder();
            sb.Append(iUnderline);
            sb.Append(iInverse);
            sb.Append(iWidth);
            sb.Append(iHeight);
            sb.Append(iBold);
            sb.Append(iFrame);
            sb.Append(iItalics);
            sb.Append(0);
            // Only the buffer is updated here; the printer gets the style on the next
            // btnSave_Click.
            PrintStyle[0] = 0x1B;
            PrintStyle[1] = 0x21;
            PrintStyle[2] = Convert.ToByte(sb.ToString(), 2);

        }
        #endregion
        /// <summary>
        /// 中止打印
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // The text thread sees isStop at its next chunk or wait loop and returns without
            // touching the controls, so they are re-enabled here.
            isStop = true;
            // Cleared so that a stale full flag does not hold up the next print.
            isDataFull = false;
            // Closing and reopening the port with a 300 ms pause starts the next job on a fresh
            // connection.
            CommonClass.Printer_close_serial();
            Thread.Sleep(300);
            CommonClass.Printer_open_serial();
            panel_str.Enabled = true;
            panel4.Enabled = true;
            btnPrint.Enabled = true;
        }
        #region 打印图片实现
        /// <summary>
        /// 打印图片
        /// </summary>
        public void PrintPic(Bitmap bmp)
        {
            if (bmp == null)
                return;
            //等待图形卷动
            Cursor.Current = Cursors.WaitCursor;
            byte[] mybuff = { 0x1b, 0x33, 0x00 };
            // Images are cut to 348×311 dots from the top-left; larger pixels are never read.
            int m_height = bmp.Height > HEIGHT ? HEIGHT : bmp.Height; //图片的实际高
            int m_width = bmp.Width > WIDTH ? WIDTH : bmp.Width;  //图片的实际宽

            mybuff[0] = 0x00;
            mybuff[1] = 0x00;
            mybuff[2] = 0x00;
            //命令：宽度%256+宽度/256+图形数据
            byte[] bTitle = new byte[] { 0x1B, 0x2A, 33, (byte)(m_width % 256), (byte)(m_width / 256) };
            // Prints bands 24 dots tall; m_height/24+1 bands are sent. Example: height 311 gives
            // 13 bands; band 12 covers rows 288–310, and rows from 311 on are skipped by the check
            // below.
            for (int i = 0; i < m_height / 24 + 1; i++)
            {
                CommonClass.Printer_send_data(bTitle, bTitle.Length);
                // Each column of a band is sent as 3 bytes, one bit per row, with the top row in
                // the high bit of byte 0.
                for (int x = 0; x < m_width; ++x)
                {
                    for (int k = 0; k < 24; ++k)
                    {
                        if (((i * 24) + k) < m_height) //判断图像数据是否小于图像实际高度
                        {
                            Color pixelColor = bmp.GetPixel(x, (i * 24) + k);
                            //对图像进行灰度处理
                            int m = (pixelColor.R + pixelColor.G + pixelColor.B) / 3;
                            // A pixel prints when the mean of R, G and B is below 130. Example:
                            // k=10 sets mask 0x20 in byte 1.
                            if (m < 130)
                            {
                                mybuff[k / 8] += (byte)(0x80 >> (k % 8));
                            }
                        }
                    }
                    // Checked once per column, so a suspend stops the image partway through a
                    // band.
                    if (isSleep)
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    CommonClass.Printer_send_data(mybuff, mybuff.Length);
                    // Cleared after every column because the bits above are added into the buffer.
                    mybuff[0] = 0x00;
                    mybuff[1] = 0x00;
                    mybuff[2] = 0x00;
                }
                byte[] newLine = new byte[] { 0x0D, 0x0A };
                CommonClass.Printer_send_data(newLine, newLine.Length);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 条码打印
        /// <summary>
        /// 条码打印功能
        /// </summary>
        private void PrintBarcode()
        {
            string strBarcode = txtBarcode.Text;
            // CODE39 keeps leading and trailing spaces because a space is an allowed CODE39 byte;
            // the other types are trimmed.
            if (cmb_Barcode.SelectedItem.ToString() != "CODE39")
                strBarcode = txtBarcode.Text.Trim();
            // Tests the trimmed text for every type, so a CODE39 entry of only spaces is also
            // rejected here.
            if (string.IsNullOrEmpty(txtBarcode.Text.Trim()))
            {
                MessageBox.Show(ui.Msg_BarcodeNotNull);
                return;
            }

            //判断条码长度并作出处理
            else
            {
                if (cmb_Barcode.SelectedItem.ToString() == "UPC-A")
                {
                    // The required lengths (11, 6, 12, 7) match the MaxLength values set in
                    // comboBox1_SelectedIndexChanged.
                    if (strBarcode.Length != 11)
                    {
                        MessageBox.Show(ui.Msg_UPC_A_Length11);
                        return;
                    }
                    if (!Regex.IsMatch(strBarcode, @"^\d+$"))
                    {
                        MessageBox.Show(ui.Msg_UPC_A_IsNum);
                        return;
                    }
                }
                else if (cmb_Barcode.SelectedItem.ToString() == "UPC-E")
                {
                    if (strBarcode.Length != 6)
                    {
                        MessageBox.Show(ui.Msg_UPC_E_Length6);
                        return;
                    }
                    if (!Regex.IsMatch(strBarcode, @"^\d+$"))
                    {
                        MessageBox.Show(ui.Msg_UPC_E_IsNum);
                        return;
                    }
                }
                else if (cmb_Barcode.SelectedItem.ToString() == "JAN13(EAN13)")
                {
                    if (strBarcode.Length != 12)
                    {
                        MessageBox.Show(ui.Msg_JAN13_Length12);
                        return;
                    }
                    if (!Regex.IsMatch(strBarcode, @"^\d+$"))
                    {
                        MessageBox.Show(ui.Msg_JAN13_IsNum);
                        return;
                    }
                }
                else if (cmb_Barcode.SelectedItem.ToString() == "JAN8(EAN8)")
                {
                    if (strBarcode.Length != 7)
                    {
                        MessageBox.Show(ui.Msg_JAN8_Length7);
                        return;
                    }
                    if (!Regex.IsMatch(strBarcode, @"^\d+$"))
                    {
                        MessageBox.Show(ui.Msg_JAN8_IsNum);
                        return;
                    }
                }
                else if (cmb_Barcode.SelectedItem.ToString() == "CODE39")
                {
                    if (strBarcode.Length == 0)
                    {
                        MessageBox.Show(ui.Msg_Code39LengNot0);
                        return;
                    }
                    byte[] temp = Encoding.ASCII.GetBytes(strBarcode);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        int k = temp[i];
                        // Accepts only byte values 43–90, 32 and 37. Example: the sample CODE-39
                        // gives 67,79,68,69,45,51,57, all in range; any lowercase letter (97 and
                        // up) fails.
                        if ((k < 43 || k > 90) && k != 32 && k != 37)
                        {
                            MessageBox.Show(ui.Msg_Code39_);
                            return;
                        }
                    }
                }
            }
            byte[] data = Encoding.ASCII.GetBytes(strBarcode);
            // The type byte is taken from the list position. Example: UPC-A (index 0) gives 65 and
            // CODE39 (index 4) gives 69, so the order of cmb_Barcode's items must not change.
            byte flag = (byte)(cmb_Barcode.SelectedIndex + 65);
            // The length goes in one byte; the CODE39 MaxLength of 255 is the most it can hold.
            byte[] Barcode = { 0x1d, 0x6b, flag, (byte)data.Length };
            
            CommonClass.Printer_send_data(Barcode, Barcode.Length);
            CommonClass.Printer_send_data(data, data.Length);
            byte[] newLine = new byte[] { 0x0d, 0x0a };            
            CommonClass.Printer_send_data(newLine, newLine.Length);
            
                
        }
        #endregion

        #region 文字打印
        /// <summary>
        /// 文字打印功能
        /// </summary>
        private void PrintString()
        {
            btnPrint.Enabled = false;
            panel4.Enabled = false;
            panel_str.Enabled = false;
            int remainder = 0;
            // Text and interval are read on the UI thread before the worker starts, so the worker
            // does not read controls itself.
            var strData = txt_Data.Text.ToString();
            // numericUpDown1 defaults to 130 ms and is hidden until F10 is pressed.
            int jg = (int)numericUpDown1.Value;
            new Thread(() =>
            {

                byte[] writeBuffer = null;
                int strDataLen = strData.Length;  //获取字符数据长度
                string strSub = string.Empty;     //打印子字符串，每次打印大小50个字符

                int subLength = 50;  //每次发送50个字符；
                try
                {
                    if (strDataLen > 0) //字符打印长度不为0
                    {
                        
                        // Sends 50 characters at a time. Before each chunk the loop returns if
                        // stopped, and waits in 100 ms steps while the status timer reports a
                        // pause or a full buffer.
                        for (int i = 0; i < strDataLen; i = i + subLength)
                        {
                            if (isStop) return;
                            if (isPause || isDataFull)
                            {
                                while (true)
                                {
                                    if (!isPause && !isDataFull) break;
                                    if (isStop) return;
                                    Thread.Sleep(100);
                                }
                            }
                            if ((strDataLen - i) >= subLength)
                            {
                                strSub = strData.Substring(i, subLength);
                            }
                            else
                            {
                                strSub = strData.Substring(i, strDataLen - i);
                            }
                            if (CommonClass.LanguageType.CN == CommonClass.languaeType)
                            {
                                // GB2312 can encode one character into more than one byte, so a
                                // 50-character chunk can exceed 50 bytes.
                                writeBuffer = System.Text.Encoding.GetEncoding("gb2312").GetBytes(strSub); //将要打印的子字符串转换为byet数组以便于打印
                            }
                            else
                            {
                                writeBuffer = System.Text.Encoding.ASCII.GetBytes(strSub); //将要打印的子字符串转换为byet数组以便于打印
                            }
                            // Adds the bytes over 50 in each chunk and sleeps jg more once a full
                            // 50 extra bytes have built up. Example: 50 Chinese characters give
                            // 100 bytes, remainder 50, one extra sleep. A short final chunk makes
                            // it negative.
                            remainder = remainder + writeBuffer.Length - 50;
                            if (remainder >= 50)
                            {
                                remainder = remainder - 50;
                                Thread.Sleep(jg);
                            }
                            if (isSleep)
                            {
                                // Controls and the printer call run on the UI thread through
                                // Invoke; the job ends with the same command as a normal finish.
                                this.Invoke(new EventHandler(delegate
                                {
                                    byte[] modc = { 0x1B, 0x64, 0x07 };
                                    CommonClass.Printer_send_data(modc, modc.Length);
                                    panel_str.Enabled = true;
                                    panel4.Enabled = true;
                                    btnPrint.Enabled = true;
                                }));
                                return;
                            }
                            CommonClass.Printer_send_data(writeBuffer, writeBuffer.Length);//发送打印数据
                            // Texts under 200 characters get a fixed 60 ms pause per chunk; longer
                            // texts use the configurable interval.
                            if (strData.Length < 200)
                                Thread.Sleep(60);//等待60毫秒再打下一行
                            else
                                Thread.Sleep(jg);
                        }
                    }
                    // Runs after the last chunk, or at once for empty text, and re-enables the
                    // controls that PrintString disabled.
                    this.Invoke(new EventHandler(delegate
                    {
                        byte[] mod = { 0x1B, 0x64, 0x07 };
                        CommonClass.Printer_send_data(mod, mod.Length);
                        panel_str.Enabled = true;
                        panel4.Enabled = true;
                        btnPrint.Enabled = true;
                    }));
                }
                catch
                {

                }
                finally
                {
                   
                }
            }) { IsBackground = true }.Start();
        }
        #endregion
        #region 图片与txt文字加载
        /// <summary>
        /// 图片加载
        /// </summary>
        private void btn_Img_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // Starts the dialog at the device's root folder.
            openFileDialog.InitialDirectory = "\\";
            openFileDialog.Filter = "img files (*.img)|*.gif;*.jpg;*.bmp;*.png;*.jpeg;*.exif;*.tiff";

            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(openFileDialog.FileName))
                {
                    string strImgdPath = openFileDialog.FileName;
                    // The Bitmap stays loaded in pictureBox1 and is the source that btnPrint_Click
                    // copies for printing.
                    pictureBox1.Image = new Bitmap(strImgdPath);
                    txt_pathImg.Text = openFileDialog.FileName;
                    
                }
            }
        }
        private void btn_File_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.InitialDirectory = "\\";
            openFileDialog.Filter = "text files (*.txt)|*.txt";

            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(openFileDialog.FileName))
                {
                    string strFilePath = openFileDialog.FileName;
                    // Reads with the system default encoding; the text is printed with GB2312 or
                    // ASCII later, depending on the language.
                    StreamReader strRead = new StreamReader(strFilePath, System.Text.Encoding.Default);
                    string data = strRead.ReadToEnd();
                    txt_Data.Text = data;
                    txtPath.Text = openFileDialog.FileName;
                }
            }
        }
        #endregion

        private void nudownRight_ValueChanged(object sender, EventArgs e)
        {
            int iLeft = int.Parse(nudownLeft.Value.ToString());
            int iRight = int.Parse(nudownRight.Value.ToString());
            // Keeps left+right ≤ 47 by lowering the right margin. Example: left 40 with right 10
            // makes right 7. The new value fires this handler again with a sum of exactly 47,
            // which changes nothing.
            if (iLeft + iRight > 47)
            {
                nudownRight.Value = 47 - iLeft;
            }
        }

        private void nudownLeft_ValueChanged(object sender, EventArgs e)
        {
            int iLeft = int.Parse(nudownLeft.Value.ToString());
            int iRight = int.Parse(nudownRight.Value.ToString());
            // Same rule as nudownRight_ValueChanged: the right margin gives way even when left was
            // the one changed, and left 47 forces right to 0.
            if (iLeft + iRight > 47)
            {
                nudownRight.Value = 47 - iLeft;
            }
        }

        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The 300 ms sleep below gives the text thread time to see isStop before the port
            // closes.
            isStop = true;
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in Form1_Load.
            PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
            PowerNotifications.Instance.Stop();
            Thread.Sleep(300);
            timer_status.Enabled = false;
            CommonClass.Printer_close_serial();
            CommonClass.Printer_power_control(false);
        }

        private void timer_auto_Tick(object sender, EventArgs e)
        {
            // When the buffer is full this tick is skipped but the timer stays on, so the send is
            // retried on the next tick.
            if (isDataFull) return;
            // Off while sending the whole text, so ticks do not pile up during a long send.
            timer_auto.Enabled = false;
            if (CommonClass.LanguageType.CN == CommonClass.languaeType)
            {
                byte[] buff = System.Text.Encoding.GetEncoding("gb2312").GetBytes(txt_Data.Text);
                CommonClass.Printer_send_data(buff, buff.Length);
            }
            else
            {
                byte[] buff = System.Text.Encoding.ASCII.GetBytes(txt_Data.Text);
                CommonClass.Printer_send_data(buff, buff.Length);
            }
            timer_auto.Enabled = true;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F10 reaches the form whatever control has focus, and it reveals
            // the hidden repeat-print and interval controls.
            if (e.KeyCode == Keys.F10)
            {
                checkBox1.Visible = true;
                numericUpDown2.Visible = true;
                label5.Visible = true;
                numericUpDown1.Visible = true;
                label4.Visible = true;
            }
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // The interval is taken once when checked, and numericUpDown2 is locked so that it
                // cannot drift from the running timer.
                timer_auto.Interval = (int)numericUpDown2.Value;
                numericUpDown2.Enabled = false;
                timer_auto.Enabled = true;
            }
            else
            {
                numericUpDown2.Enabled = true;
                timer_auto.Enabled = false;
            }
        }

        /// <summary>
        /// 电源状态变化时的处理（休眠与恢复）
        /// </summary>
        private void ManageConnection(uint PowerStatus)
        {
            ThreadStart ts = null;
            try
            {
                // 休眠时
                if (!SupendStatu && PowerStatus == 0x00200000)
                {
                    SupendStatu = true;
                    CommonClass.Printer_close_serial();
                    CommonClass.Printer_power_control(false);
                    isSleep = true;
                }
                // 恢复时
                else if (SupendStatu && PowerStatus == 0x00010000)
                {
                    SupendStatu = false;
                    CommonClass.Printer_power_control(true);
                    CommonClass.Printer_open_serial();
                    // ts is always null here, so a new delegate is made on every resume.
                    if (ts == null)
                        ts = delegate()
                        {
                            this.Invoke(new EventHandler(delegate
                            {
                                // Runs on the UI thread through Invoke. SetPirnt resends stored
                                // settings, and re-running the mode handler resends the image or
                                // barcode setup lost while the power was off.
                                SetPirnt();
                                if (cmbType.SelectedIndex == 1 || cmbType.SelectedIndex == 2)
                                {
                                    cmbType_SelectedIndexChanged(null, null);
                                }
                            }));
                        };
                    new Thread(ts) { IsBackground = true }.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选择打印类型
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //选择图片打印
            if (cmbType.SelectedIndex == 1)
            {
                // RowSpacing keeps the text-mode line spacing while another mode is active. It is
                // captured only when 0, so switching from image to barcode keeps the first value.
                // Example: 33 → image sets row 0 → barcode sets 200 → text restores 33 and clears
                // RowSpacing.
                if (RowSpacing == 0) RowSpacing = (int)nudownRow.Value;
                nudownRow.Value = 0;
                panel_str.Visible = false;
                panel_Img.Visible = true;
                panel1_Barcode.Visible = false; 
                // Image and barcode modes lock the style and margin controls, so btnSave_Click
                // cannot store the temporary line spacing.
                EnabledControls(false);

            }
            //选择字符打印
            else if (cmbType.SelectedIndex == 0)
            {
                EnabledControls(true);
                nudownRow.Value = RowSpacing;
                panel_str.Visible = true;
                panel_Img.Visible = false;
                panel1_Barcode.Visible = false;
                RowSpacing = 0;

            }
            //选择条码打印
            else
            {

                byte[] buff = new byte[] { 0x1d, 0x48, 0x02 };//0:(1 byte)HRIC 的字符打印朝向 0 ≤
                CommonClass.Printer_send_data(buff, buff.Length);
                buff = new byte[] { 0x1d, 0x77, 0x02 };//每一条垂直 bar 的宽度为 n 个 dot，则其缺省值为 n=2
                CommonClass.Printer_send_data(buff, buff.Length);
                buff = new byte[] { 0x1d, 0x68, 0x60 }; //条码高度 n 个 dot
                CommonClass.Printer_send_data(buff, buff.Length);

                // Captured before setting 200, as in image mode.
                if (RowSpacing == 0) RowSpacing = (int)nudownRow.Value;
                nudownRow.Value = 200;

                EnabledControls(false);
                panel_str.Visible = false;
                panel_Img.Visible = false;
                panel1_Barcode.Visible = true;

            }
            // Every mode change ends by sending the current nudownRow value as the line spacing.
            byte[] cc = new byte[] { 0x1B, 0x33, (Byte)nudownRow.Value };
            CommonClass.Printer_send_data(cc, cc.Length);
        }

        private void EnabledControls(bool enabled)
        {
            // Only the visible style controls are toggled; the hidden Frame, Inverse and Underline
            // boxes are left alone.
            this.nudownRow.Enabled = enabled;
            this.nudownRight.Enabled = enabled;
            this.nudownGray.Enabled = enabled;
            this.nudownLeft.Enabled = enabled;
            this.chk_Italics.Enabled = enabled;
            this.chk_Bold.Enabled = enabled;
            this.chk_height.Enabled = enabled;
            this.chk_width.Enabled = enabled;

            this.btn_Reset.Enabled = enabled;
            this.btnSave.Enabled = enabled;
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each type gets a sample value and a MaxLength equal to the length PrintBarcode
            // requires; selecting a type replaces whatever was typed.
            if (cmb_Barcode.SelectedItem.ToString() == "UPC-A")
            {
                lblMessage.Text = ui.lblMessage_CPU_A;
                txtBarcode.Text = "01234567890";
                txtBarcode.MaxLength = 11;
            }
            else if (cmb_Barcode.SelectedItem.ToString() == "UPC-E")
            {
                lblMessage.Text = ui.lblMessage_CPU_E;
                txtBarcode.Text = "123456";
                txtBarcode.MaxLength = 6;
            }
            else if (cmb_Barcode.SelectedItem.ToString() == "JAN13(EAN13)")
            {
                lblMessage.Text = ui.lblMessage_JAN13;
                txtBarcode.Text = "987654321012";
                txtBarcode.MaxLength = 12;
            }
            else if (cmb_Barcode.SelectedItem.ToString() == "JAN8(EAN8)")
            {
                lblMessage.Text = ui.lblMessage_JAN8;
                txtBarcode.Text = "1234567";
                txtBarcode.MaxLength = 7;
            }
            else if (cmb_Barcode.SelectedItem.ToString() == "CODE39")
            {
                lblMessage.Text = ui.lblMessage_CODE39;
                txtBarcode.Text = "CODE-39";
                // 255 is the largest length the one-byte count in PrintBarcode's command can hold.
                txtBarcode.MaxLength = 255;
            }
        }
    }
}
