namespace FingerMng
{
    partial class DataImport
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private System.Windows.Forms.Timer timerInput;
        private System.Windows.Forms.StatusBar statusBar1;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnImportAll = new System.Windows.Forms.Button();
            this.btnImportSingle = new System.Windows.Forms.Button();
            this.timerInput = new System.Windows.Forms.Timer();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.lbM_count = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(124, 41);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(106, 29);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "删除资源文件";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(12, 41);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(106, 29);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "清空模版库";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnImportAll
            // 
            this.btnImportAll.BackColor = System.Drawing.Color.White;
            this.btnImportAll.Location = new System.Drawing.Point(124, 5);
            this.btnImportAll.Name = "btnImportAll";
            this.btnImportAll.Size = new System.Drawing.Size(106, 29);
            this.btnImportAll.TabIndex = 9;
            this.btnImportAll.Text = "导入所有模版";
            this.btnImportAll.Click += new System.EventHandler(this.btnAllInsert_Click);
            // 
            // btnImportSingle
            // 
            this.btnImportSingle.BackColor = System.Drawing.Color.White;
            this.btnImportSingle.Location = new System.Drawing.Point(12, 5);
            this.btnImportSingle.Name = "btnImportSingle";
            this.btnImportSingle.Size = new System.Drawing.Size(106, 29);
            this.btnImportSingle.TabIndex = 8;
            this.btnImportSingle.Text = "单模版导入";
            this.btnImportSingle.Click += new System.EventHandler(this.btn_insert_single_Click);
            // 
            // timerInput
            // 
            this.timerInput.Tick += new System.EventHandler(this.timerInput_Tick);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 247);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(238, 24);
            // 
            // lbM_count
            // 
            this.lbM_count.Location = new System.Drawing.Point(3, 227);
            this.lbM_count.Name = "lbM_count";
            this.lbM_count.Size = new System.Drawing.Size(232, 20);
            this.lbM_count.Text = "正在使用的模版数量";
            this.lbM_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.White;
            this.txtLog.Location = new System.Drawing.Point(12, 81);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(218, 143);
            this.txtLog.TabIndex = 14;
            // 
            // DataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 271);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnImportAll);
            this.Controls.Add(this.btnImportSingle);
            this.Controls.Add(this.lbM_count);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataImport";
            this.Text = "DataImport";
            this.Load += new System.EventHandler(this.DataImport_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DataImport_Closing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
