namespace WincePda.Chinese.Serial
{
    partial class SerialForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.Serialform_label_Send = new System.Windows.Forms.Label();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.Serialform_button1 = new System.Windows.Forms.Button();
            this.Serialform_label_Rec = new System.Windows.Forms.Label();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.llbSet = new System.Windows.Forms.LinkLabel();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.Serialform_Open = new System.Windows.Forms.MenuItem();
            this.Serialform_Close = new System.Windows.Forms.MenuItem();
            this.Serialform_menuSerialSet = new System.Windows.Forms.MenuItem();
            this.Serialform_ClearSend = new System.Windows.Forms.MenuItem();
            this.Serialform_ClearReceive = new System.Windows.Forms.MenuItem();
            this.timerRec = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // Serialform_label_Send
            // 
            this.Serialform_label_Send.Location = new System.Drawing.Point(3, 3);
            this.Serialform_label_Send.Name = "Serialform_label_Send";
            this.Serialform_label_Send.Size = new System.Drawing.Size(150, 20);
            this.Serialform_label_Send.Text = "发送数据";
            // 
            // txtSend
            // 
            this.txtSend.Location = new System.Drawing.Point(3, 23);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSend.Size = new System.Drawing.Size(232, 60);
            this.txtSend.TabIndex = 0;
            // 
            // Serialform_button1
            // 
            this.Serialform_button1.Location = new System.Drawing.Point(160, 86);
            this.Serialform_button1.Name = "Serialform_button1";
            this.Serialform_button1.Size = new System.Drawing.Size(75, 24);
            this.Serialform_button1.TabIndex = 1;
            this.Serialform_button1.Text = "发送";
            this.Serialform_button1.Click += new System.EventHandler(this.Serialform_button1_Click);
            // 
            // Serialform_label_Rec
            // 
            this.Serialform_label_Rec.Location = new System.Drawing.Point(3, 92);
            this.Serialform_label_Rec.Name = "Serialform_label_Rec";
            this.Serialform_label_Rec.Size = new System.Drawing.Size(150, 20);
            this.Serialform_label_Rec.Text = "接收数据";
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new System.Drawing.Point(3, 113);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceive.Size = new System.Drawing.Size(232, 110);
            this.txtReceive.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(3, 228);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(160, 20);
            // 
            // llbSet
            // 
            this.llbSet.Location = new System.Drawing.Point(170, 248);
            this.llbSet.Name = "llbSet";
            this.llbSet.Size = new System.Drawing.Size(65, 20);
            this.llbSet.TabIndex = 3;
            this.llbSet.Text = "设置";
            this.llbSet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llbSet.Click += new System.EventHandler(this.llbSet_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.Serialform_Open);
            this.contextMenu1.MenuItems.Add(this.Serialform_Close);
            this.contextMenu1.MenuItems.Add(this.Serialform_menuSerialSet);
            this.contextMenu1.MenuItems.Add(this.Serialform_ClearSend);
            this.contextMenu1.MenuItems.Add(this.Serialform_ClearReceive);
            // 
            // Serialform_Open
            // 
            this.Serialform_Open.Text = "打开串口";
            this.Serialform_Open.Click += new System.EventHandler(this.Serialform_Open_Click);
            // 
            // Serialform_Close
            // 
            this.Serialform_Close.Enabled = false;
            this.Serialform_Close.Text = "关闭串口";
            this.Serialform_Close.Click += new System.EventHandler(this.Serialform_Close_Click);
            // 
            // Serialform_menuSerialSet
            // 
            this.Serialform_menuSerialSet.Text = "串口设置";
            this.Serialform_menuSerialSet.Click += new System.EventHandler(this.Serialform_menuSerialSet_Click);
            // 
            // Serialform_ClearSend
            // 
            this.Serialform_ClearSend.Text = "清空发送区";
            this.Serialform_ClearSend.Click += new System.EventHandler(this.Serialform_ClearSend_Click);
            // 
            // Serialform_ClearReceive
            // 
            this.Serialform_ClearReceive.Text = "清空接收区";
            this.Serialform_ClearReceive.Click += new System.EventHandler(this.Serialform_ClearReceive_Click);
            // 
            // timerRec
            // 
            this.timerRec.Interval = 100;
            this.timerRec.Tick += new System.EventHandler(this.timerRec_Tick);
            // 
            // SerialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.llbSet);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtReceive);
            this.Controls.Add(this.Serialform_label_Rec);
            this.Controls.Add(this.Serialform_button1);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.Serialform_label_Send);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialForm";
            this.Text = "串口测试";
            this.Load += new System.EventHandler(this.SerialForm_Load);
            this.Closed += new System.EventHandler(this.SerialForm_Closed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label Serialform_label_Send;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Button Serialform_button1;
        private System.Windows.Forms.Label Serialform_label_Rec;
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.LinkLabel llbSet;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem Serialform_Open;
        private System.Windows.Forms.MenuItem Serialform_Close;
        private System.Windows.Forms.MenuItem Serialform_menuSerialSet;
        private System.Windows.Forms.MenuItem Serialform_ClearSend;
        private System.Windows.Forms.MenuItem Serialform_ClearReceive;
        private System.Windows.Forms.Timer timerRec;
    }
}
