namespace SolvoRa
{
    partial class FmBackUp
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
            this.comboxIn = new System.Windows.Forms.ComboBox();
            this.lblIn = new System.Windows.Forms.Label();
            this.btnIn = new System.Windows.Forms.Button();
            this.btnOut = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxClear = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.comboBoxPD = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboxIn
            // 
            this.comboxIn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboxIn.Items.Add("仓位信息wh");
            this.comboxIn.Items.Add("员工信息employee");
            this.comboxIn.Items.Add("商品信息goods");
            this.comboxIn.Location = new System.Drawing.Point(3, 90);
            this.comboxIn.Name = "comboxIn";
            this.comboxIn.Size = new System.Drawing.Size(144, 26);
            this.comboxIn.TabIndex = 0;
            this.comboxIn.SelectedIndexChanged += new System.EventHandler(this.comboxIn_SelectedIndexChanged);
            // 
            // lblIn
            // 
            this.lblIn.Location = new System.Drawing.Point(3, 67);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(100, 20);
            this.lblIn.Text = "数据导入";
            // 
            // btnIn
            // 
            this.btnIn.Location = new System.Drawing.Point(153, 89);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(79, 29);
            this.btnIn.TabIndex = 1;
            this.btnIn.Text = "数据导入";
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnOut
            // 
            this.btnOut.Location = new System.Drawing.Point(153, 245);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(79, 29);
            this.btnOut.TabIndex = 2;
            this.btnOut.Text = "数据导出";
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
            this.linkLabel1.Location = new System.Drawing.Point(3, 291);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(44, 20);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.Text = "返回";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 221);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "盘点信息";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "数据清除";
            // 
            // comboBoxClear
            // 
            this.comboBoxClear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboBoxClear.Location = new System.Drawing.Point(3, 168);
            this.comboBoxClear.Name = "comboBoxClear";
            this.comboBoxClear.Size = new System.Drawing.Size(144, 26);
            this.comboBoxClear.TabIndex = 9;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(153, 167);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 29);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "数据清除";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // comboBoxPD
            // 
            this.comboBoxPD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboBoxPD.Location = new System.Drawing.Point(3, 246);
            this.comboBoxPD.Name = "comboBoxPD";
            this.comboBoxPD.Size = new System.Drawing.Size(144, 26);
            this.comboBoxPD.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 33);
            this.label3.Text = "数据操作";
            // 
            // FmBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxPD);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.comboBoxClear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnOut);
            this.Controls.Add(this.btnIn);
            this.Controls.Add(this.lblIn);
            this.Controls.Add(this.comboxIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FmBackUp";
            this.Text = "数据操作";
            this.Load += new System.EventHandler(this.FmBackUp_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboxIn;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.Button btnOut;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxClear;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ComboBox comboBoxPD;
        private System.Windows.Forms.Label label3;
    }
}
