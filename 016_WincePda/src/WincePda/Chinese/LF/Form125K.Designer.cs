namespace WincePda.Chinese.LF
{
    partial class Form125K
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form125K));
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.chkContinuous = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblMs = new System.Windows.Forms.Label();
            this.timerScan = new System.Windows.Forms.Timer();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.labelTolTime = new System.Windows.Forms.Label();
            this.labelSucceTime = new System.Windows.Forms.Label();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menu_ID = new System.Windows.Forms.MenuItem();
            this.menu_Animal = new System.Windows.Forms.MenuItem();
            this.menu_Hitag = new System.Windows.Forms.MenuItem();
            this.menu_HDX = new System.Windows.Forms.MenuItem();
            this.menuEM4405 = new System.Windows.Forms.MenuItem();
            this.menuHID = new System.Windows.Forms.MenuItem();
            this.menu_Hitags_R_W = new System.Windows.Forms.MenuItem();
            this.menu_Em4305 = new System.Windows.Forms.MenuItem();
            this.menu_Id_Set = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menu_Clear = new System.Windows.Forms.MenuItem();
            this.picScan = new System.Windows.Forms.PictureBox();
            this.llbHelp = new System.Windows.Forms.LinkLabel();
            this.llbSet = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(3, 49);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(233, 174);
            this.textBoxRes.TabIndex = 14;
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(92, 5);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(61, 20);
            this.lblInterval.Text = "间隔";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkContinuous
            // 
            this.chkContinuous.Location = new System.Drawing.Point(2, 3);
            this.chkContinuous.Name = "chkContinuous";
            this.chkContinuous.Size = new System.Drawing.Size(100, 20);
            this.chkContinuous.TabIndex = 16;
            this.chkContinuous.Text = "连续识别";
            this.chkContinuous.Click += new System.EventHandler(this.checkBoxMul_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(154, 1);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(52, 24);
            this.numericUpDown1.TabIndex = 17;
            this.numericUpDown1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // lblMs
            // 
            this.lblMs.Location = new System.Drawing.Point(205, 4);
            this.lblMs.Name = "lblMs";
            this.lblMs.Size = new System.Drawing.Size(35, 20);
            this.lblMs.Text = "毫秒";
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(0, 29);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(79, 20);
            this.lblTotal.Text = "扫描次数：";
            // 
            // lblSuccess
            // 
            this.lblSuccess.Location = new System.Drawing.Point(127, 29);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(68, 20);
            this.lblSuccess.Text = "成功次数：";
            // 
            // labelTolTime
            // 
            this.labelTolTime.Location = new System.Drawing.Point(66, 27);
            this.labelTolTime.Name = "labelTolTime";
            this.labelTolTime.Size = new System.Drawing.Size(53, 20);
            this.labelTolTime.Text = "0";
            // 
            // labelSucceTime
            // 
            this.labelSucceTime.Location = new System.Drawing.Point(195, 27);
            this.labelSucceTime.Name = "labelSucceTime";
            this.labelSucceTime.Size = new System.Drawing.Size(40, 20);
            this.labelSucceTime.Text = "0";
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menu_ID);
            this.contextMenu1.MenuItems.Add(this.menu_Animal);
            this.contextMenu1.MenuItems.Add(this.menu_Hitag);
            this.contextMenu1.MenuItems.Add(this.menu_HDX);
            this.contextMenu1.MenuItems.Add(this.menuEM4405);
            this.contextMenu1.MenuItems.Add(this.menuHID);
            this.contextMenu1.MenuItems.Add(this.menu_Hitags_R_W);
            this.contextMenu1.MenuItems.Add(this.menu_Em4305);
            this.contextMenu1.MenuItems.Add(this.menu_Id_Set);
            this.contextMenu1.MenuItems.Add(this.menuSave);
            this.contextMenu1.MenuItems.Add(this.menu_Clear);
            // 
            // menu_ID
            // 
            this.menu_ID.Text = "ID 卡";
            this.menu_ID.Click += new System.EventHandler(this.menuItem_ID_Click);
            // 
            // menu_Animal
            // 
            this.menu_Animal.Text = "动物标签";
            this.menu_Animal.Click += new System.EventHandler(this.menuItem_animal_Click);
            // 
            // menu_Hitag
            // 
            this.menu_Hitag.Text = "Hitag标签";
            this.menu_Hitag.Click += new System.EventHandler(this.menuItem_hitag_Click);
            // 
            // menu_HDX
            // 
            this.menu_HDX.Text = "HDX标签";
            this.menu_HDX.Click += new System.EventHandler(this.menuItem_HDX_Click);
            // 
            // menuEM4405
            // 
            this.menuEM4405.Text = "EM4405标签";
            this.menuEM4405.Click += new System.EventHandler(this.menuEM4405_Click);
            // 
            // menuHID
            // 
            this.menuHID.Text = "HID";
            this.menuHID.Click += new System.EventHandler(this.menuHID_Click);
            // 
            // menu_Hitags_R_W
            // 
            this.menu_Hitags_R_W.Text = "Hitas写入数据";
            this.menu_Hitags_R_W.Click += new System.EventHandler(this.menuItem_hitags_R_W_Click);
            // 
            // menu_Em4305
            // 
            this.menu_Em4305.Text = "EM4305写入数据";
            this.menu_Em4305.Click += new System.EventHandler(this.menuItem_em4305_Click);
            // 
            // menu_Id_Set
            // 
            this.menu_Id_Set.Text = "ID卡显示设置";
            this.menu_Id_Set.Click += new System.EventHandler(this.menuItem_id_set_Click);
            // 
            // menuSave
            // 
            this.menuSave.Text = "保存扫描记录";
            this.menuSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menu_Clear
            // 
            this.menu_Clear.Text = "清空扫描记录";
            this.menu_Clear.Click += new System.EventHandler(this.menuItem_help_Click);
            // 
            // picScan
            // 
            this.picScan.Image = ((System.Drawing.Image)(resources.GetObject("picScan.Image")));
            this.picScan.Location = new System.Drawing.Point(84, 231);
            this.picScan.Name = "picScan";
            this.picScan.Size = new System.Drawing.Size(62, 35);
            this.picScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // llbHelp
            // 
            this.llbHelp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.llbHelp.Location = new System.Drawing.Point(2, 242);
            this.llbHelp.Name = "llbHelp";
            this.llbHelp.Size = new System.Drawing.Size(82, 20);
            this.llbHelp.TabIndex = 30;
            this.llbHelp.Text = "使用帮助";
            this.llbHelp.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // llbSet
            // 
            this.llbSet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.llbSet.Location = new System.Drawing.Point(150, 242);
            this.llbSet.Name = "llbSet";
            this.llbSet.Size = new System.Drawing.Size(84, 20);
            this.llbSet.TabIndex = 31;
            this.llbSet.Text = "设置";
            this.llbSet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llbSet.Click += new System.EventHandler(this.linkLabel_set_Click);
            // 
            // Form125K
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.llbSet);
            this.Controls.Add(this.llbHelp);
            this.Controls.Add(this.picScan);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.labelSucceTime);
            this.Controls.Add(this.labelTolTime);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblMs);
            this.Controls.Add(this.chkContinuous);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form125K";
            this.Text = "低频RFID";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Closed += new System.EventHandler(this.FormMain_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form125K_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox textBoxRes;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.CheckBox chkContinuous;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblMs;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Label labelTolTime;
        private System.Windows.Forms.Label labelSucceTime;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menu_ID;
        private System.Windows.Forms.MenuItem menu_Hitag;
        private System.Windows.Forms.MenuItem menu_HDX;
        private System.Windows.Forms.MenuItem menu_Clear;
        private System.Windows.Forms.PictureBox picScan;
        private System.Windows.Forms.LinkLabel llbHelp;
        private System.Windows.Forms.LinkLabel llbSet;
        private System.Windows.Forms.MenuItem menu_Animal;
        private System.Windows.Forms.MenuItem menu_Id_Set;
        private System.Windows.Forms.MenuItem menu_Hitags_R_W;
        private System.Windows.Forms.MenuItem menu_Em4305;
        private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.MenuItem menuEM4405;
        private System.Windows.Forms.MenuItem menuHID;
    }
}
