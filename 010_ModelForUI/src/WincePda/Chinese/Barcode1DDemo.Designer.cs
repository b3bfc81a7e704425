namespace WincePda.Chinese
{
    partial class Barcode1DDemo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barcode1DDemo));
            this.btnScan = new System.Windows.Forms.Button();
            this.lvwData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.statusBar = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(73, 207);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(90, 33);
            this.btnScan.TabIndex = 6;
            this.btnScan.Text = "SCAN";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // lvwData
            // 
            this.lvwData.BackColor = System.Drawing.Color.White;
            this.lvwData.Columns.Add(this.columnHeader1);
            this.lvwData.Columns.Add(this.columnHeader2);
            this.lvwData.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lvwData.FullRowSelect = true;
            this.lvwData.Location = new System.Drawing.Point(7, 16);
            this.lvwData.Name = "lvwData";
            this.lvwData.Size = new System.Drawing.Size(228, 185);
            this.lvwData.TabIndex = 8;
            this.lvwData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "1D Content";
            this.columnHeader1.Width = 165;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "sum";
            this.columnHeader2.Width = 60;
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.Color.FromArgb(190, 190, 180);
            this.statusBar.Location = new System.Drawing.Point(0, 249);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(238, 20);
            // 
            // Barcode1DDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.lvwData);
            this.Controls.Add(this.btnScan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Barcode1DDemo";
            this.Text = "1Dbarcode";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Barcode_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Barcode_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ListView lvwData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label statusBar;
    }
}
