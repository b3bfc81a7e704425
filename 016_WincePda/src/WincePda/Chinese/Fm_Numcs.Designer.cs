namespace WincePda.Chinese
{
    partial class Fm_Numcs
    {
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnModify = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.White;
            this.btnModify.Location = new System.Drawing.Point(127, 12);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(57, 29);
            this.btnModify.TabIndex = 0;
            this.btnModify.Text = "modify";
            this.btnModify.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(5, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(117, 23);
            this.textBox1.TabIndex = 1;
            // 
            // Fm_Numcs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(189, 58);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnModify);
            this.Location = new System.Drawing.Point(25, 75);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Numcs";
            this.Text = "modify";
            this.Load += new System.EventHandler(this.Fm_Numcs_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListViewItem oldItem;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TextBox textBox1;

        ModelForUI.barcode_1D.m_fmNumcs ui = new ModelForUI.barcode_1D.m_fmNumcs();
    }
}
