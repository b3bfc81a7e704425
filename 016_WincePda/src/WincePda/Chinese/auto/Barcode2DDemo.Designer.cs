namespace WincePda.Chinese.auto
{
    partial class Barcode2DDemo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barcode2DDemo));
            this.labelSuccess = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.lblScan = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.timerScan = new System.Windows.Forms.Timer();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.timerStart = new System.Windows.Forms.Timer();
            this.label7 = new System.Windows.Forms.Label();
            this.lblSetNumber = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSuccess
            // 
            this.labelSuccess.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.labelSuccess, "labelSuccess");
            this.labelSuccess.Name = "labelSuccess";
            // 
            // labelSum
            // 
            this.labelSum.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.labelSum, "labelSum");
            this.labelSum.Name = "labelSum";
            // 
            // lblSuccess
            // 
            this.lblSuccess.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.lblSuccess, "lblSuccess");
            this.lblSuccess.Name = "lblSuccess";
            // 
            // lblScan
            // 
            this.lblScan.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.lblScan, "lblScan");
            this.lblScan.Name = "lblScan";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            this.textBox1.AcceptsTab = true;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageList1
            // 
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // timerScan
            // 
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items1"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items2"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items3"));
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // timerStart
            // 
            this.timerStart.Interval = 1500;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblSetNumber
            // 
            resources.ApplyResources(this.lblSetNumber, "lblSetNumber");
            this.lblSetNumber.ForeColor = System.Drawing.Color.Black;
            this.lblSetNumber.Name = "lblSetNumber";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            // 
            // Barcode2DDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblSetNumber);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.lblScan);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Barcode2DDemo";
            this.Load += new System.EventHandler(this.Barcode2DDemo_Load);
            this.Closed += new System.EventHandler(this.Barcode2DDemo_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Barcode2DDemo_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Label lblScan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblSetNumber;
        private System.Windows.Forms.Label lblCount;
    }
}
