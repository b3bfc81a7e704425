namespace Print
{
    partial class PrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.btnPrint = new System.Windows.Forms.Button();
            this.txt_Data = new System.Windows.Forms.TextBox();
            this.btn_File = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel_str = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_Img = new System.Windows.Forms.Panel();
            this.txt_pathImg = new System.Windows.Forms.TextBox();
            this.btn_Img = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.nudownGray = new System.Windows.Forms.NumericUpDown();
            this.lblStatus_1 = new System.Windows.Forms.Label();
            this.lblGray = new System.Windows.Forms.Label();
            this.nudownLeft = new System.Windows.Forms.NumericUpDown();
            this.nudownRight = new System.Windows.Forms.NumericUpDown();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.nudownRow = new System.Windows.Forms.NumericUpDown();
            this.lblRow = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.chk_Italics = new System.Windows.Forms.CheckBox();
            this.chk_Frame = new System.Windows.Forms.CheckBox();
            this.chk_height = new System.Windows.Forms.CheckBox();
            this.chk_Bold = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.chk_width = new System.Windows.Forms.CheckBox();
            this.chk_Underline = new System.Windows.Forms.CheckBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.timer_status = new System.Windows.Forms.Timer();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblPrintType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.timer_auto = new System.Windows.Forms.Timer();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcodeData = new System.Windows.Forms.Label();
            this.cmb_Barcode = new System.Windows.Forms.ComboBox();
            this.lblBarcodeType = new System.Windows.Forms.Label();
            this.panel1_Barcode = new System.Windows.Forms.Panel();
            this.panel_str.SuspendLayout();
            this.panel_Img.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1_Barcode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnPrint.Location = new System.Drawing.Point(91, 646);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(97, 46);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txt_Data
            // 
            this.txt_Data.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txt_Data.Location = new System.Drawing.Point(4, 3);
            this.txt_Data.Multiline = true;
            this.txt_Data.Name = "txt_Data";
            this.txt_Data.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Data.Size = new System.Drawing.Size(468, 310);
            this.txt_Data.TabIndex = 17;
            this.txt_Data.Text = "Test Data";
            // 
            // btn_File
            // 
            this.btn_File.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btn_File.Location = new System.Drawing.Point(366, 315);
            this.btn_File.Name = "btn_File";
            this.btn_File.Size = new System.Drawing.Size(106, 31);
            this.btn_File.TabIndex = 18;
            this.btn_File.Text = "File";
            this.btn_File.Click += new System.EventHandler(this.btn_File_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(7, 319);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(353, 23);
            this.txtPath.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnSave.Location = new System.Drawing.Point(269, 121);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(202, 42);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save The Settings";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel_str
            // 
            this.panel_str.BackColor = System.Drawing.SystemColors.Desktop;
            this.panel_str.Controls.Add(this.txt_Data);
            this.panel_str.Controls.Add(this.label3);
            this.panel_str.Controls.Add(this.txtPath);
            this.panel_str.Controls.Add(this.btn_File);
            this.panel_str.Location = new System.Drawing.Point(0, 235);
            this.panel_str.Name = "panel_str";
            this.panel_str.Size = new System.Drawing.Size(476, 371);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(9, 347);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(374, 28);
            this.label3.Text = "File Type：*.txt";
            // 
            // panel_Img
            // 
            this.panel_Img.BackColor = System.Drawing.SystemColors.Desktop;
            this.panel_Img.Controls.Add(this.txt_pathImg);
            this.panel_Img.Controls.Add(this.btn_Img);
            this.panel_Img.Controls.Add(this.label1);
            this.panel_Img.Controls.Add(this.pictureBox1);
            this.panel_Img.Location = new System.Drawing.Point(3, 234);
            this.panel_Img.Name = "panel_Img";
            this.panel_Img.Size = new System.Drawing.Size(469, 372);
            // 
            // txt_pathImg
            // 
            this.txt_pathImg.Location = new System.Drawing.Point(29, 322);
            this.txt_pathImg.Name = "txt_pathImg";
            this.txt_pathImg.Size = new System.Drawing.Size(369, 23);
            this.txt_pathImg.TabIndex = 2;
            // 
            // btn_Img
            // 
            this.btn_Img.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btn_Img.Location = new System.Drawing.Point(404, 322);
            this.btn_Img.Name = "btn_Img";
            this.btn_Img.Size = new System.Drawing.Size(64, 28);
            this.btn_Img.TabIndex = 1;
            this.btn_Img.Text = "File";
            this.btn_Img.Click += new System.EventHandler(this.btn_Img_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(-1, 347);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(445, 25);
            this.label1.Text = "File Type：*.gif;*.jpg;*.bmp;*.png;*.jpeg;*.exif;";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(37, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(348, 312);
            // 
            // nudownGray
            // 
            this.nudownGray.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.nudownGray.Location = new System.Drawing.Point(104, 39);
            this.nudownGray.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudownGray.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudownGray.Name = "nudownGray";
            this.nudownGray.Size = new System.Drawing.Size(58, 33);
            this.nudownGray.TabIndex = 38;
            this.nudownGray.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblStatus_1
            // 
            this.lblStatus_1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblStatus_1.Location = new System.Drawing.Point(0, 620);
            this.lblStatus_1.Name = "lblStatus_1";
            this.lblStatus_1.Size = new System.Drawing.Size(100, 30);
            this.lblStatus_1.Text = "Status：";
            // 
            // lblGray
            // 
            this.lblGray.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblGray.Location = new System.Drawing.Point(26, 39);
            this.lblGray.Name = "lblGray";
            this.lblGray.Size = new System.Drawing.Size(76, 30);
            this.lblGray.Text = "Gray";
            this.lblGray.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudownLeft
            // 
            this.nudownLeft.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.nudownLeft.Location = new System.Drawing.Point(305, 37);
            this.nudownLeft.Maximum = new decimal(new int[] { 47, 0, 0, 0 });
            this.nudownLeft.Name = "nudownLeft";
            this.nudownLeft.Size = new System.Drawing.Size(52, 33);
            this.nudownLeft.TabIndex = 35;
            this.nudownLeft.ValueChanged += new System.EventHandler(this.nudownLeft_ValueChanged);
            // 
            // nudownRight
            // 
            this.nudownRight.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nudownRight.Location = new System.Drawing.Point(305, 5);
            this.nudownRight.Maximum = new decimal(new int[] { 47, 0, 0, 0 });
            this.nudownRight.Name = "nudownRight";
            this.nudownRight.Size = new System.Drawing.Size(52, 30);
            this.nudownRight.TabIndex = 34;
            this.nudownRight.ValueChanged += new System.EventHandler(this.nudownRight_ValueChanged);
            // 
            // lblRight
            // 
            this.lblRight.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblRight.Location = new System.Drawing.Point(168, 6);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(136, 29);
            this.lblRight.Text = "Right Margin";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLeft
            // 
            this.lblLeft.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblLeft.Location = new System.Drawing.Point(120, 37);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(180, 35);
            this.lblLeft.Text = "Left Margin";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudownRow
            // 
            this.nudownRow.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nudownRow.Location = new System.Drawing.Point(104, 7);
            this.nudownRow.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudownRow.Name = "nudownRow";
            this.nudownRow.Size = new System.Drawing.Size(58, 30);
            this.nudownRow.TabIndex = 33;
            this.nudownRow.Value = new decimal(new int[] { 33, 0, 0, 0 });
            // 
            // lblRow
            // 
            this.lblRow.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblRow.Location = new System.Drawing.Point(-7, 6);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(113, 27);
            this.lblRow.Text = "Line Space";
            this.lblRow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblNote.ForeColor = System.Drawing.Color.DarkRed;
            this.lblNote.Location = new System.Drawing.Point(366, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(117, 64);
            this.lblNote.Text = "Note: left margin+right margin≤ 47";
            // 
            // chk_Italics
            // 
            this.chk_Italics.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chk_Italics.Location = new System.Drawing.Point(22, 78);
            this.chk_Italics.Name = "chk_Italics";
            this.chk_Italics.Size = new System.Drawing.Size(100, 33);
            this.chk_Italics.TabIndex = 48;
            this.chk_Italics.Text = "Italic";
            this.chk_Italics.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // chk_Frame
            // 
            this.chk_Frame.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chk_Frame.Location = new System.Drawing.Point(-1, 269);
            this.chk_Frame.Name = "chk_Frame";
            this.chk_Frame.Size = new System.Drawing.Size(100, 20);
            this.chk_Frame.TabIndex = 49;
            this.chk_Frame.Text = "Frame";
            this.chk_Frame.Visible = false;
            this.chk_Frame.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // chk_height
            // 
            this.chk_height.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chk_height.Location = new System.Drawing.Point(254, 79);
            this.chk_height.Name = "chk_height";
            this.chk_height.Size = new System.Drawing.Size(122, 33);
            this.chk_height.TabIndex = 50;
            this.chk_height.Text = "Height";
            this.chk_height.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // chk_Bold
            // 
            this.chk_Bold.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chk_Bold.Location = new System.Drawing.Point(106, 78);
            this.chk_Bold.Name = "chk_Bold";
            this.chk_Bold.Size = new System.Drawing.Size(167, 33);
            this.chk_Bold.TabIndex = 51;
            this.chk_Bold.Text = "Overstriking";
            this.chk_Bold.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.checkBox5.Location = new System.Drawing.Point(2, 269);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(100, 20);
            this.checkBox5.TabIndex = 52;
            this.checkBox5.Text = "Inverse";
            this.checkBox5.Visible = false;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // chk_width
            // 
            this.chk_width.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chk_width.Location = new System.Drawing.Point(354, 79);
            this.chk_width.Name = "chk_width";
            this.chk_width.Size = new System.Drawing.Size(100, 33);
            this.chk_width.TabIndex = 53;
            this.chk_width.Text = "Width";
            this.chk_width.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // chk_Underline
            // 
            this.chk_Underline.Location = new System.Drawing.Point(3, 269);
            this.chk_Underline.Name = "chk_Underline";
            this.chk_Underline.Size = new System.Drawing.Size(100, 20);
            this.chk_Underline.TabIndex = 54;
            this.chk_Underline.Text = "Underline";
            this.chk_Underline.Visible = false;
            this.chk_Underline.CheckedChanged += new System.EventHandler(this.chk_CheckStateChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblStatus.Location = new System.Drawing.Point(86, 619);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(390, 27);
            // 
            // timer_status
            // 
            this.timer_status.Tick += new System.EventHandler(this.timer_status_Tick);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btn_Reset.Location = new System.Drawing.Point(6, 121);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(249, 42);
            this.btn_Reset.TabIndex = 66;
            this.btn_Reset.Text = "Restore Factory Settings";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btn_Stop.Location = new System.Drawing.Point(232, 644);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(97, 46);
            this.btn_Stop.TabIndex = 76;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cmbType);
            this.panel4.Controls.Add(this.lblPrintType);
            this.panel4.Controls.Add(this.chk_width);
            this.panel4.Controls.Add(this.chk_height);
            this.panel4.Controls.Add(this.btn_Reset);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.chk_Bold);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.lblNote);
            this.panel4.Controls.Add(this.nudownGray);
            this.panel4.Controls.Add(this.checkBox5);
            this.panel4.Controls.Add(this.lblGray);
            this.panel4.Controls.Add(this.chk_Frame);
            this.panel4.Controls.Add(this.nudownLeft);
            this.panel4.Controls.Add(this.nudownRight);
            this.panel4.Controls.Add(this.chk_Italics);
            this.panel4.Controls.Add(this.lblRight);
            this.panel4.Controls.Add(this.lblLeft);
            this.panel4.Controls.Add(this.nudownRow);
            this.panel4.Controls.Add(this.lblRow);
            this.panel4.Controls.Add(this.chk_Underline);
            this.panel4.Location = new System.Drawing.Point(1, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(478, 226);
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cmbType.Items.Add("Print Character");
            this.cmbType.Items.Add("Print Image");
            this.cmbType.Items.Add("Print Barcode");
            this.cmbType.Location = new System.Drawing.Point(137, 190);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(249, 32);
            this.cmbType.TabIndex = 94;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblPrintType
            // 
            this.lblPrintType.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblPrintType.Location = new System.Drawing.Point(12, 191);
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.Size = new System.Drawing.Size(135, 32);
            this.lblPrintType.Text = "Print Type:";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
            this.label10.Location = new System.Drawing.Point(3, 169);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(473, 2);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
            this.label9.Location = new System.Drawing.Point(1, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(473, 2);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
            this.label8.Location = new System.Drawing.Point(473, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(2, 171);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
            this.label6.Location = new System.Drawing.Point(-7, -7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 177);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 691);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 20);
            this.label4.Text = "发送间隔";
            this.label4.Visible = false;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.numericUpDown1.Location = new System.Drawing.Point(2, 649);
            this.numericUpDown1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(90, 33);
            this.numericUpDown1.TabIndex = 73;
            this.numericUpDown1.Value = new decimal(new int[] { 130, 0, 0, 0 });
            this.numericUpDown1.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.checkBox1.Location = new System.Drawing.Point(361, 632);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(128, 20);
            this.checkBox1.TabIndex = 86;
            this.checkBox1.Text = "自动测试";
            this.checkBox1.Visible = false;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // timer_auto
            // 
            this.timer_auto.Interval = 1000;
            this.timer_auto.Tick += new System.EventHandler(this.timer_auto_Tick);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(361, 685);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 28);
            this.label5.Text = "间隔时间：";
            this.label5.Visible = false;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.numericUpDown2.Location = new System.Drawing.Point(367, 655);
            this.numericUpDown2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(100, 33);
            this.numericUpDown2.TabIndex = 92;
            this.numericUpDown2.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown2.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(141, 179);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(294, 158);
            this.lblMessage.Text = "条码长度：11-122222222222222222222222222222222";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtBarcode.Location = new System.Drawing.Point(137, 134);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(251, 32);
            this.txtBarcode.TabIndex = 3;
            // 
            // lblBarcodeData
            // 
            this.lblBarcodeData.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblBarcodeData.Location = new System.Drawing.Point(3, 135);
            this.lblBarcodeData.Name = "lblBarcodeData";
            this.lblBarcodeData.Size = new System.Drawing.Size(139, 31);
            this.lblBarcodeData.Text = "BarcodeData:";
            // 
            // cmb_Barcode
            // 
            this.cmb_Barcode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cmb_Barcode.Items.Add("UPC-A");
            this.cmb_Barcode.Items.Add("UPC-E");
            this.cmb_Barcode.Items.Add("JAN13(EAN13)");
            this.cmb_Barcode.Items.Add("JAN8(EAN8)");
            this.cmb_Barcode.Items.Add("CODE39");
            this.cmb_Barcode.Location = new System.Drawing.Point(136, 56);
            this.cmb_Barcode.Name = "cmb_Barcode";
            this.cmb_Barcode.Size = new System.Drawing.Size(246, 32);
            this.cmb_Barcode.TabIndex = 1;
            this.cmb_Barcode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblBarcodeType
            // 
            this.lblBarcodeType.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblBarcodeType.Location = new System.Drawing.Point(0, 61);
            this.lblBarcodeType.Name = "lblBarcodeType";
            this.lblBarcodeType.Size = new System.Drawing.Size(152, 36);
            this.lblBarcodeType.Text = "BarcodeType:";
            // 
            // panel1_Barcode
            // 
            this.panel1_Barcode.BackColor = System.Drawing.SystemColors.Desktop;
            this.panel1_Barcode.Controls.Add(this.cmb_Barcode);
            this.panel1_Barcode.Controls.Add(this.txtBarcode);
            this.panel1_Barcode.Controls.Add(this.lblBarcodeType);
            this.panel1_Barcode.Controls.Add(this.lblMessage);
            this.panel1_Barcode.Controls.Add(this.lblBarcodeData);
            this.panel1_Barcode.Location = new System.Drawing.Point(6, 231);
            this.panel1_Barcode.Name = "panel1_Barcode";
            this.panel1_Barcode.Size = new System.Drawing.Size(469, 372);
            // 
            // PrintForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(478, 711);
            this.Controls.Add(this.panel_str);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.numericUpDown2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblStatus_1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_Img);
            this.Controls.Add(this.panel1_Barcode);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PrintForm";
            this.Text = "PrinterForm";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.panel_str.ResumeLayout(false);
            this.panel_Img.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1_Barcode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TextBox txt_Data;
        private System.Windows.Forms.Button btn_File;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel_str;
        private System.Windows.Forms.Panel panel_Img;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDown nudownGray;
        private System.Windows.Forms.Label lblStatus_1;
        private System.Windows.Forms.Label lblGray;
        private System.Windows.Forms.NumericUpDown nudownLeft;
        private System.Windows.Forms.NumericUpDown nudownRight;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.NumericUpDown nudownRow;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.CheckBox chk_Italics;
        private System.Windows.Forms.CheckBox chk_Frame;
        private System.Windows.Forms.CheckBox chk_height;
        private System.Windows.Forms.CheckBox chk_Bold;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox chk_width;
        private System.Windows.Forms.CheckBox chk_Underline;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Timer timer_status;
        private System.Windows.Forms.Button btn_Img;
        private System.Windows.Forms.TextBox txt_pathImg;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Timer timer_auto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblPrintType;
        private System.Windows.Forms.ComboBox cmb_Barcode;
        private System.Windows.Forms.Label lblBarcodeType;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblBarcodeData;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel panel1_Barcode;
    }
}
