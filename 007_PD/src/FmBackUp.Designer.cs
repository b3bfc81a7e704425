using System.IO;
using System.Reflection;

namespace PD
{
    partial class FmBackUp
    {
        public string Database = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\DataBase.db";
        private string check = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\out\check.txt";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            // btnOut
            // 
            this.btnOut.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOut.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnOut.Location = new System.Drawing.Point(153, 185);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(79, 29);
            this.btnOut.TabIndex = 2;
            this.btnOut.Text = "Data Export";
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline);
            this.linkLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel1.Location = new System.Drawing.Point(3, 296);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(61, 20);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.Text = "Return";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 20);
            this.label1.Text = "Inventory Information";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Data Clear";
            // 
            // comboBoxClear
            // 
            this.comboBoxClear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboBoxClear.Location = new System.Drawing.Point(3, 107);
            this.comboBoxClear.Name = "comboBoxClear";
            this.comboBoxClear.Size = new System.Drawing.Size(144, 26);
            this.comboBoxClear.TabIndex = 9;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(153, 106);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 29);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "Data Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // comboBoxPD
            // 
            this.comboBoxPD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboBoxPD.Location = new System.Drawing.Point(3, 186);
            this.comboBoxPD.Name = "comboBoxPD";
            this.comboBoxPD.Size = new System.Drawing.Size(144, 26);
            this.comboBoxPD.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(206, 33);
            this.label3.Text = "Data Operation";
            // 
            // FmBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FmBackUp";
            this.Text = "数据操作";
            this.Load += new System.EventHandler(this.FmBackUp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmBackUp_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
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
