namespace WincePda.Chinese.BluetoothManager
{
    partial class FrmMainBT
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuPrint = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuDelete = new System.Windows.Forms.MenuItem();
            this.ofg = new System.Windows.Forms.OpenFileDialog();
            this.lstDevices = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.timer2 = new System.Windows.Forms.Timer();
            this.lblCurrentAddress = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPrinter = new System.Windows.Forms.Button();
            this.btnTransmission = new System.Windows.Forms.Button();
            this.menuSendData = new System.Windows.Forms.ContextMenu();
            this.menuSendFile = new System.Windows.Forms.MenuItem();
            this.menuSendString = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblMsg.Location = new System.Drawing.Point(0, 241);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(239, 34);
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuFile);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            this.contextMenu1.MenuItems.Add(this.menuPrint);
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuDelete);
            // 
            // menuFile
            // 
            this.menuFile.Text = "传送文件";
            this.menuFile.Click += new System.EventHandler(this.menuFile_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // menuPrint
            // 
            this.menuPrint.Text = "打印";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // menuDelete
            // 
            this.menuDelete.Text = "删除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // ofg
            // 
            this.ofg.FileName = "openFileDialog1";
            // 
            // lstDevices
            // 
            this.lstDevices.Columns.Add(this.columnHeader1);
            this.lstDevices.Columns.Add(this.columnHeader2);
            this.lstDevices.ContextMenu = this.contextMenu1;
            this.lstDevices.FullRowSelect = true;
            this.lstDevices.Location = new System.Drawing.Point(3, 40);
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.Size = new System.Drawing.Size(233, 163);
            this.lstDevices.TabIndex = 11;
            this.lstDevices.View = System.Windows.Forms.View.Details;
            this.lstDevices.SelectedIndexChanged += new System.EventHandler(this.lstDevices_SelectedIndexChanged);
            this.lstDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstDevices_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "设备名称";
            this.columnHeader1.Width = 88;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "蓝牙地址";
            this.columnHeader2.Width = 140;
            // 
            // timer2
            // 
            this.timer2.Interval = 3500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblCurrentAddress
            // 
            this.lblCurrentAddress.Location = new System.Drawing.Point(0, 206);
            this.lblCurrentAddress.Name = "lblCurrentAddress";
            this.lblCurrentAddress.Size = new System.Drawing.Size(239, 20);
            this.lblCurrentAddress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnSearch.Location = new System.Drawing.Point(1, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 31);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.menuSearch_Click);
            // 
            // btnPrinter
            // 
            this.btnPrinter.BackColor = System.Drawing.Color.White;
            this.btnPrinter.Enabled = false;
            this.btnPrinter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnPrinter.Location = new System.Drawing.Point(163, 3);
            this.btnPrinter.Name = "btnPrinter";
            this.btnPrinter.Size = new System.Drawing.Size(75, 31);
            this.btnPrinter.TabIndex = 14;
            this.btnPrinter.Text = "打印";
            this.btnPrinter.Click += new System.EventHandler(this.menuPrinter_Click);
            // 
            // btnTransmission
            // 
            this.btnTransmission.BackColor = System.Drawing.Color.White;
            this.btnTransmission.Enabled = false;
            this.btnTransmission.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnTransmission.Location = new System.Drawing.Point(80, 3);
            this.btnTransmission.Name = "btnTransmission";
            this.btnTransmission.Size = new System.Drawing.Size(78, 31);
            this.btnTransmission.TabIndex = 15;
            this.btnTransmission.Text = "数据传输";
            this.btnTransmission.Click += new System.EventHandler(this.btnTransmission_Click);
            // 
            // menuSendData
            // 
            this.menuSendData.MenuItems.Add(this.menuSendFile);
            this.menuSendData.MenuItems.Add(this.menuSendString);
            // 
            // menuSendFile
            // 
            this.menuSendFile.Text = "发送文件";
            this.menuSendFile.Click += new System.EventHandler(this.menuSendFile_Click);
            // 
            // menuSendString
            // 
            this.menuSendString.Text = "发送字符串";
            this.menuSendString.Click += new System.EventHandler(this.menuSendString_Click);
            // 
            // FrmMainBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(239, 275);
            this.Controls.Add(this.btnTransmission);
            this.Controls.Add(this.btnPrinter);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblCurrentAddress);
            this.Controls.Add(this.lstDevices);
            this.Controls.Add(this.lblMsg);
            this.MaximizeBox = false;
            this.Name = "FrmMainBT";
            this.Text = "蓝牙管理器";
            this.Load += new System.EventHandler(this.FrmBluetooth_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMainBT_Closing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.OpenFileDialog ofg;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuPrint;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuDelete;
        private System.Windows.Forms.ListView lstDevices;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblCurrentAddress;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrinter;
        private System.Windows.Forms.Button btnTransmission;
        private System.Windows.Forms.ContextMenu menuSendData;
        private System.Windows.Forms.MenuItem menuSendFile;
        private System.Windows.Forms.MenuItem menuSendString;
    }
}
