/*
 * Lets the user pick which barcode symbologies a 2D soft decoding module enables, with one check
 * box per symbology whose Tag holds the module's numeric type id. On load, the saved list at
 * CommonClass.Path is read and the matching boxes are ticked. The select-all box and the type
 * boxes keep each other in step by counting ticked boxes against DataCount. On Confirm, only boxes
 * whose state differs from the saved list send a six-byte on/off command to the module. The file
 * is then rewritten with every ticked box and the form closes; Cancel closes without sending or
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WincePda.Chinese.Barcode2D;
namespace WincePda
{
    public class CodeTypeForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox checkAll;
        private System.Windows.Forms.CheckBox chk_Codabar;
        private System.Windows.Forms.CheckBox chk_Chinese2of5;
        private System.Windows.Forms.CheckBox chk_Code11;
        private System.Windows.Forms.CheckBox chk_Code93;
        private System.Windows.Forms.CheckBox chk_CompositeCC_C;
        private System.Windows.Forms.CheckBox chk_CompositeTLC_39;
        private System.Windows.Forms.CheckBox chk_Code128Emulation;
        private System.Windows.Forms.CheckBox chk_Discrete2of5;
        private System.Windows.Forms.CheckBox chk_ISSNEAN;
        private System.Windows.Forms.CheckBox chk;
        private System.Windows.Forms.CheckBox chk_MSI;
        /// <summary>
        /// All type check boxes sit in this panel and every loop scans its Controls, so a box added
        /// elsewhere is neither counted nor sent; checkAll is on the form itself, outside the
        /// panel.
        /// </summary>
        private Panel panel1;
        private System.Windows.Forms.CheckBox chk_UPUFICSPostal;
        private System.Windows.Forms.CheckBox chk_USPS;
        private System.Windows.Forms.CheckBox chk_UPCE1;
        private System.Windows.Forms.CheckBox chk_MicroPDF417;
        private System.Windows.Forms.CheckBox chk_Matrix2of5;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Lookup for localized texts, indexed by key and form name, used for the form captions and
        /// the CC-A/B confirmation message.
        /// </summary>
        private UIInfo.ControlName controlName = new UIInfo.ControlName();
        //
        //设置读取结果
        //
        private bool result = false;

        //
        //存放从txt文件中读取出来的条码类型
        //
        private List<string> listCodeType = new List<string>();
        //
        //条码类型数
        //
        private int DataCount = 17;
        //
        //计数器
        //
        private int count = 0;
        /// <summary>
        /// Designer container released in Dispose; nothing in the shown code adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public CodeTypeForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent and before InitializationControlsName, so the texts
            // for this form are loaded before controlName is indexed.
            UIInfo.GetControlName("_2D_soft", "CodeTypeForm");
            InitializationControlsName();
        }
        //
        //窗口加载
        //
        private void CodeTypeForm_Load(object sender, EventArgs e)
        {
            try
            {
                //读取txt文件中的数据，如果存在选中对应的txt文件中的条码类型
                CommonClass.ReadFile(CommonClass.Path, ref listCodeType);
                // Each saved line has the form "text,tag,flag", and a box is ticked when the
                // second field equals its Tag. A line without a comma throws, and the catch below
                // silently stops marking the remaining lines.
                for (int i = 0; i < listCodeType.Count; i++)
                {
                    foreach (Control ctrl in panel1.Controls)
                    {
                        if (ctrl is CheckBox)//如果是复选框
                        {
                            CheckBox chk = (CheckBox)ctrl;
                            if (chk.Name != "checkAll" && listCodeType[i].Split(',')[1] == chk.Tag.ToString())
                            {
                                chk.Checked = true;
                            }
                        }
                    }
                }
                // Ticks select-all from the number of saved lines, not from the boxes actually
                // ticked, so 17 saved lines give a ticked select-all.
                if (listCodeType.Count == DataCount)
                    checkAll.Checked = true;

            }
            catch (Exception)
            {
                
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //
        //实现对应的条码类型的开启和关闭
        //
        private void btnOK_Click(object sender, EventArgs e)
        {
            //
            //listCode存放从txt文件中读取出来的条码类型和选中的状态
            //
            List<string> listCode = new List<string>();
            //
            //存放复选框中选中状态和选中复选框的Tag值，
            //
            Hashtable hashCode = new Hashtable();
            //
            //判断条形码是否存在对应的类型
            //
            bool isExist = false;
            foreach (Control ctrl in this.panel1.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox chk = (CheckBox)ctrl;
                    // Presence in the saved list is judged by box Text against the first field,
                    // whereas Load matches Tag against the second field.
                    isExist = false;
                    //
                    //对比txt文件中的条码类型是否存在
                    //
                    for (int i = 0; i < listCodeType.Count; i++)
                    {
                        if (chk.Text == listCodeType[i].Split(',')[0])
                        {
                            isExist = true;
                            break;
                        }
                    }
                    // A ticked box always goes into the new file, but it is sent as "1" only when
                    // it was not saved before, so types already enabled are not re-sent.
                    if (chk.Checked)//如果选中
                    {
                        //如果不存在则保存，存在则不保存
                        if (!isExist)
                        {
                            //
                            //选中的条码类型先写入Hashtable (Key:框的Tag 1:启动)
                            //
                            hashCode.Add(chk.Tag.ToString().Trim(), "1");
                        }
                        //
                        //选中的条码类型先写入txt (条码框名称，Tag值，1:启动)
                        //
                        listCode.Add(chk.Text + "," + chk.Tag.ToString() + ",1");
                    }
                    else//如果没有选中状态
                    {
                        // A cleared box sends "0" only if it was saved as enabled; boxes that were
                        // off and stay off produce no command. Hashtable.Add throws on a repeated
                        // key, so Tags must be unique.
                        if (isExist)
                        {
                            //
                            //选中的条码类型先写入Hashtable (Key:框的Tag value:关闭)
                            //
                            hashCode.Add(chk.Tag.ToString().Trim(), "0");
                        }
                    }
                }
            }

            //
            //创建一个命令 格式：{(Key)条码类型，number,isWorking} key是bbcode模块支持的条码类型
            //
            byte[] buf = new byte[6];
            //
            //遍历哈希表，根据哈希表的Key(bbcode模块支持的条码类型即复选框的Tag)来获取命令传入模块
            //
            foreach (DictionaryEntry de in hashCode)
            {
                //
                //转换成byte数组
                //
                byte[] value = BitConverter.GetBytes(int.Parse(de.Key.ToString()));
                // Copies the four bytes of the type id in the machine's byte order; on a
                // little-endian device Tag "342" becomes 86,1,0,0, so enabling it sends
                // {86,1,0,0,1,1}. Every byte of buf is rewritten on each pass, so the reused
                // buffer carries nothing over.
                for (int i = 0; i < 4; i++)
                {
                    buf[i] = value[i];
                }
                buf[4] = 1;
                //
                //开启或者关闭
                //
                buf[5] = BitConverter.GetBytes(int.Parse(de.Value.ToString()))[0];
                // result is overwritten on each pass, so after the loop it holds only the last
                // call's return value.
                result = WincePda.Chinese.barcode_2D_soft.Barcode_soft.SoftDecoding_BarcodeType_OnOff(buf, buf.Length);
                // Spaces successive commands 10 ms apart, adding roughly 10 ms per changed type to
                // the Confirm click.
                System.Threading.Thread.Sleep(10);//延迟10毫秒

            }
            // The file is deleted first and written again only when at least one box is ticked, so
            // with nothing ticked no list file remains.
            CommonClass.deleteFile(CommonClass.Path);//删除文件
            if (listCode.Count > 0)
            {
                CommonClass.SaveFile(CommonClass.Path, listCode);//保存文件
            }
            this.Close();
        }

        //
        //全选解选
        //
        private void checkAll_Click(object sender, EventArgs e)
        {
            if (checkAll.Checked)
            {
                foreach (Control ctrl in this.panel1.Controls)
                {
                    if (ctrl is CheckBox)//如果是复选框
                    {
                        CheckBox chk = (CheckBox)ctrl;
                        // Composite CC-A/B is the one type that needs a Yes answer; the prompt
                        // defaults to No, and answering No leaves it cleared.
                        if (chk.Text == "Composite CC-A/B")
                        {
                            DialogResult dr = MessageBox.Show(controlName["MSG1", "CodeTypeForm"], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dr == DialogResult.No)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                // Setting Checked in code raises no Click event, so chk_Code_Click
                                // and its prompt do not run again for boxes set here.
                                chk.Checked = true;
                            }
                        }
                        else chk.Checked = true;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in this.panel1.Controls)
                {
                    if (ctrl is CheckBox)
                    {
                        CheckBox chk = (CheckBox)ctrl;
                        chk.Checked = false;
                    }
                }
            }
            //
            //计算选中的控件数量
            //
            count = 0;
            // Recounts rather than trusting the select-all state. If CC-A/B was declined, 16 of 17
            // boxes are ticked and select-all is cleared again below.
            foreach (Control ctrl in this.panel1.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox chk = (CheckBox)ctrl;
                    if (chk.Checked)
                    {
                        count += 1;
                    }
                }
            }
            if (count < DataCount)
                checkAll.Checked = false;
        }
        //
        //单个条码类型选中或取消，更新全选状态
        //
        private void chk_Code_Click(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)//如果选中
            {
                // Same confirmation as in checkAll_Click; on No the box is cleared and the method
                // returns before the count, leaving select-all as it was.
                if (((CheckBox)sender).Text == "Composite CC-A/B")
                {
                    DialogResult dr = MessageBox.Show(controlName["MSG1", "CodeTypeForm"], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.No)
                    {
                        ((CheckBox)sender).Checked = false;
                        return;
                    }
                }
                //
                //选中的时候计算选中的控件，判断是否全选
                //
                count = 0;
                foreach (Control ctrl in this.panel1.Controls)
                {
                    if (ctrl is CheckBox)
                    {
                        CheckBox chk = (CheckBox)ctrl;
                        if (chk.Checked)
                        {
                            count += 1;
                        }
                    }
                }
                // count is shared with checkAll_Click and reset before every tally; select-all is
                // ticked only when all 17 panel boxes are ticked.
                if (count == DataCount)
                    checkAll.Checked = true;
            }
            else//如果没有选中 去掉全选
            {
                // Clearing any single type box always clears select-all, without recounting.
                checkAll.Checked = false;
            }
        }
        //
        //文本对应
        //
        public void InitializationControlsName()
        {
            //窗体
            this.Text = controlName["FormText", "CodeTypeForm"];
            btnCancel.Text = controlName["btnCancel", "CodeTypeForm"];
            btnOK.Text = controlName["btnOK", "CodeTypeForm"];
            checkAll.Text = controlName["checkAll", "CodeTypeForm"];
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkAll = new System.Windows.Forms.CheckBox();
            this.chk_Codabar = new System.Windows.Forms.CheckBox();
            this.chk_Chinese2of5 = new System.Windows.Forms.CheckBox();
            this.chk_Code11 = new System.Windows.Forms.CheckBox();
            this.chk_Code93 = new System.Windows.Forms.CheckBox();
            this.chk_CompositeCC_C = new System.Windows.Forms.CheckBox();
            this.chk_CompositeTLC_39 = new System.Windows.Forms.CheckBox();
            this.chk_Code128Emulation = new System.Windows.Forms.CheckBox();
            this.chk_Discrete2of5 = new System.Windows.Forms.CheckBox();
            this.chk_ISSNEAN = new System.Windows.Forms.CheckBox();
            this.chk = new System.Windows.Forms.CheckBox();
            this.chk_MSI = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_UPUFICSPostal = new System.Windows.Forms.CheckBox();
            this.chk_USPS = new System.Windows.Forms.CheckBox();
            this.chk_UPCE1 = new System.Windows.Forms.CheckBox();
            this.chk_MicroPDF417 = new System.Windows.Forms.CheckBox();
            this.chk_Matrix2of5 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.CheckBox chk_CompositeCC_AB = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chk_CompositeCC_AB
            // 
            chk_CompositeCC_AB.Location = new System.Drawing.Point(3, 80);
            chk_CompositeCC_AB.Name = "chk_CompositeCC_AB";
            chk_CompositeCC_AB.Size = new System.Drawing.Size(200, 18);
            chk_CompositeCC_AB.TabIndex = 9;
            chk_CompositeCC_AB.Tag = "342";
            chk_CompositeCC_AB.Text = "Composite CC-A/B";
            chk_CompositeCC_AB.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 34);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Confirm";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(3, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Return";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkAll
            // 
            this.checkAll.Location = new System.Drawing.Point(6, 3);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(100, 20);
            this.checkAll.TabIndex = 3;
            this.checkAll.Text = "All";
            this.checkAll.Click += new System.EventHandler(this.checkAll_Click);
            // 
            // chk_Codabar
            // 
            this.chk_Codabar.Location = new System.Drawing.Point(3, 62);
            this.chk_Codabar.Name = "chk_Codabar";
            this.chk_Codabar.Size = new System.Drawing.Size(200, 18);
            this.chk_Codabar.TabIndex = 8;
            this.chk_Codabar.Tag = "7";
            this.chk_Codabar.Text = "Codabar";
            this.chk_Codabar.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Chinese2of5
            // 
            this.chk_Chinese2of5.Location = new System.Drawing.Point(3, 44);
            this.chk_Chinese2of5.Name = "chk_Chinese2of5";
            this.chk_Chinese2of5.Size = new System.Drawing.Size(200, 18);
            this.chk_Chinese2of5.TabIndex = 7;
            this.chk_Chinese2of5.Tag = "408";
            this.chk_Chinese2of5.Text = "Chinese 2 of 5";
            this.chk_Chinese2of5.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Code11
            // 
            this.chk_Code11.Location = new System.Drawing.Point(3, 24);
            this.chk_Code11.Name = "chk_Code11";
            this.chk_Code11.Size = new System.Drawing.Size(200, 18);
            this.chk_Code11.TabIndex = 6;
            this.chk_Code11.Tag = "10";
            this.chk_Code11.Text = "Code 11";
            this.chk_Code11.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Code93
            // 
            this.chk_Code93.BackColor = System.Drawing.Color.White;
            this.chk_Code93.Location = new System.Drawing.Point(3, 5);
            this.chk_Code93.Name = "chk_Code93";
            this.chk_Code93.Size = new System.Drawing.Size(200, 18);
            this.chk_Code93.TabIndex = 5;
            this.chk_Code93.Tag = "9";
            this.chk_Code93.Text = "Code 93";
            this.chk_Code93.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_CompositeCC_C
            // 
            this.chk_CompositeCC_C.Location = new System.Drawing.Point(3, 98);
            this.chk_CompositeCC_C.Name = "chk_CompositeCC_C";
            this.chk_CompositeCC_C.Size = new System.Drawing.Size(200, 18);
            this.chk_CompositeCC_C.TabIndex = 10;
            this.chk_CompositeCC_C.Tag = "341";
            this.chk_CompositeCC_C.Text = "Composite CC-C";
            this.chk_CompositeCC_C.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_CompositeTLC_39
            // 
            this.chk_CompositeTLC_39.Location = new System.Drawing.Point(3, 116);
            this.chk_CompositeTLC_39.Name = "chk_CompositeTLC_39";
            this.chk_CompositeTLC_39.Size = new System.Drawing.Size(200, 18);
            this.chk_CompositeTLC_39.TabIndex = 11;
            this.chk_CompositeTLC_39.Tag = "371";
            this.chk_CompositeTLC_39.Text = "Composite TLC-39";
            this.chk_CompositeTLC_39.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Code128Emulation
            // 
            this.chk_Code128Emulation.Location = new System.Drawing.Point(3, 134);
            this.chk_Code128Emulation.Name = "chk_Code128Emulation";
            this.chk_Code128Emulation.Size = new System.Drawing.Size(200, 18);
            this.chk_Code128Emulation.TabIndex = 12;
            this.chk_Code128Emulation.Tag = "123";
            this.chk_Code128Emulation.Text = "Code 128 Emulation";
            this.chk_Code128Emulation.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Discrete2of5
            // 
            this.chk_Discrete2of5.Location = new System.Drawing.Point(3, 152);
            this.chk_Discrete2of5.Name = "chk_Discrete2of5";
            this.chk_Discrete2of5.Size = new System.Drawing.Size(200, 18);
            this.chk_Discrete2of5.TabIndex = 13;
            this.chk_Discrete2of5.Tag = "5";
            this.chk_Discrete2of5.Text = "Discrete 2 of 5";
            this.chk_Discrete2of5.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_ISSNEAN
            // 
            this.chk_ISSNEAN.Location = new System.Drawing.Point(3, 170);
            this.chk_ISSNEAN.Name = "chk_ISSNEAN";
            this.chk_ISSNEAN.Size = new System.Drawing.Size(200, 18);
            this.chk_ISSNEAN.TabIndex = 14;
            this.chk_ISSNEAN.Tag = "617";
            this.chk_ISSNEAN.Text = "ISSN EAN";
            this.chk_ISSNEAN.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk
            // 
            this.chk.Location = new System.Drawing.Point(3, 188);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(200, 18);
            this.chk.TabIndex = 15;
            this.chk.Tag = "581";
            this.chk.Text = "Korean 3 of 5";
            this.chk.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_MSI
            // 
            this.chk_MSI.Location = new System.Drawing.Point(3, 206);
            this.chk_MSI.Name = "chk_MSI";
            this.chk_MSI.Size = new System.Drawing.Size(200, 18);
            this.chk_MSI.TabIndex = 16;
            this.chk_MSI.Tag = "11";
            this.chk_MSI.Text = "MSI";
            this.chk_MSI.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.chk_UPUFICSPostal);
            this.panel1.Controls.Add(this.chk_USPS);
            this.panel1.Controls.Add(this.chk_UPCE1);
            this.panel1.Controls.Add(this.chk_MicroPDF417);
            this.panel1.Controls.Add(this.chk_Matrix2of5);
            this.panel1.Controls.Add(this.chk_MSI);
            this.panel1.Controls.Add(this.chk);
            this.panel1.Controls.Add(this.chk_ISSNEAN);
            this.panel1.Controls.Add(this.chk_Discrete2of5);
            this.panel1.Controls.Add(this.chk_Code128Emulation);
            this.panel1.Controls.Add(this.chk_CompositeTLC_39);
            this.panel1.Controls.Add(this.chk_CompositeCC_C);
            this.panel1.Controls.Add(chk_CompositeCC_AB);
            this.panel1.Controls.Add(this.chk_Code93);
            this.panel1.Controls.Add(this.chk_Code11);
            this.panel1.Controls.Add(this.chk_Chinese2of5);
            this.panel1.Controls.Add(this.chk_Codabar);
            this.panel1.Location = new System.Drawing.Point(3, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 199);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(0, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 340);
            this.label2.Text = "label2";
            // 
            // chk_UPUFICSPostal
            // 
            this.chk_UPUFICSPostal.Location = new System.Drawing.Point(3, 299);
            this.chk_UPUFICSPostal.Name = "chk_UPUFICSPostal";
            this.chk_UPUFICSPostal.Size = new System.Drawing.Size(200, 18);
            this.chk_UPUFICSPostal.TabIndex = 22;
            this.chk_UPUFICSPostal.Tag = "611";
            this.chk_UPUFICSPostal.Text = "UPU FICS Postal";
            this.chk_UPUFICSPostal.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_USPS
            // 
            this.chk_USPS.Location = new System.Drawing.Point(3, 281);
            this.chk_USPS.Name = "chk_USPS";
            this.chk_USPS.Size = new System.Drawing.Size(249, 18);
            this.chk_USPS.TabIndex = 21;
            this.chk_USPS.Tag = "592";
            this.chk_USPS.Text = "USPS 4CB/One Code/Intelligent Mail";
            this.chk_USPS.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_UPCE1
            // 
            this.chk_UPCE1.Location = new System.Drawing.Point(3, 263);
            this.chk_UPCE1.Name = "chk_UPCE1";
            this.chk_UPCE1.Size = new System.Drawing.Size(200, 18);
            this.chk_UPCE1.TabIndex = 20;
            this.chk_UPCE1.Tag = "12";
            this.chk_UPCE1.Text = "UPC-E1";
            this.chk_UPCE1.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_MicroPDF417
            // 
            this.chk_MicroPDF417.Location = new System.Drawing.Point(3, 242);
            this.chk_MicroPDF417.Name = "chk_MicroPDF417";
            this.chk_MicroPDF417.Size = new System.Drawing.Size(200, 18);
            this.chk_MicroPDF417.TabIndex = 18;
            this.chk_MicroPDF417.Tag = "227";
            this.chk_MicroPDF417.Text = "MicroPDF417";
            this.chk_MicroPDF417.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Matrix2of5
            // 
            this.chk_Matrix2of5.Location = new System.Drawing.Point(3, 224);
            this.chk_Matrix2of5.Name = "chk_Matrix2of5";
            this.chk_Matrix2of5.Size = new System.Drawing.Size(200, 18);
            this.chk_Matrix2of5.TabIndex = 17;
            this.chk_Matrix2of5.Tag = "618";
            this.chk_Matrix2of5.Text = "Matrix 2 of 5";
            this.chk_Matrix2of5.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(3, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 2);
            // 
            // CodeTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(236, 267);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CodeTypeForm";
            this.Text = "Barcode Type";
            this.Load += new System.EventHandler(this.CodeTypeForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }

}
