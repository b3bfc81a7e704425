namespace WincePda.Chinese.ISO14443A
{
    partial class ultra_light
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.TextBox textUlt_Uid;
        private System.Windows.Forms.Button btnUltRead;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnUltWrite;
        private System.Windows.Forms.TextBox textBoxUltWrite;
        private System.Windows.Forms.TextBox textBoxRes;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblWrite;
        private System.Windows.Forms.Label lblHex;

        private ModelForUI.RFID_14443A.m_fmultra_light ui = new ModelForUI.RFID_14443A.m_fmultra_light();
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textUlt_Uid = new System.Windows.Forms.TextBox();
            this.btnUltRead = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnUltWrite = new System.Windows.Forms.Button();
            this.textBoxUltWrite = new System.Windows.Forms.TextBox();
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblWrite = new System.Windows.Forms.Label();
            this.lblHex = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textUlt_Uid
            // 
            this.textUlt_Uid.Location = new System.Drawing.Point(43, 4);
            this.textUlt_Uid.Name = "textUlt_Uid";
            this.textUlt_Uid.Size = new System.Drawing.Size(132, 23);
            this.textUlt_Uid.TabIndex = 1;
            // 
            // btnUltRead
            // 
            this.btnUltRead.BackColor = System.Drawing.Color.White;
            this.btnUltRead.Location = new System.Drawing.Point(177, 4);
            this.btnUltRead.Name = "btnUltRead";
            this.btnUltRead.Size = new System.Drawing.Size(58, 24);
            this.btnUltRead.TabIndex = 0;
            this.btnUltRead.Text = "读取ID";
            this.btnUltRead.Click += new System.EventHandler(this.buttonUltRead_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(55, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(71, 23);
            this.comboBox1.TabIndex = 8;
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.White;
            this.btnRead.Location = new System.Drawing.Point(130, 32);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(50, 24);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "读取";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnUltWrite
            // 
            this.btnUltWrite.BackColor = System.Drawing.Color.White;
            this.btnUltWrite.Location = new System.Drawing.Point(184, 32);
            this.btnUltWrite.Name = "btnUltWrite";
            this.btnUltWrite.Size = new System.Drawing.Size(50, 24);
            this.btnUltWrite.TabIndex = 4;
            this.btnUltWrite.Text = "写入";
            this.btnUltWrite.Click += new System.EventHandler(this.buttonUltWrite_Click);
            // 
            // textBoxUltWrite
            // 
            this.textBoxUltWrite.Location = new System.Drawing.Point(68, 59);
            this.textBoxUltWrite.Name = "textBoxUltWrite";
            this.textBoxUltWrite.Size = new System.Drawing.Size(108, 23);
            this.textBoxUltWrite.TabIndex = 3;
            this.textBoxUltWrite.Text = "00000000";
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(8, 87);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.Size = new System.Drawing.Size(224, 127);
            this.textBoxRes.TabIndex = 17;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(2, 233);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(232, 37);
            this.lblNote.Text = "“读取ID”成功才可“读取”和“写入”";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 20);
            this.label2.Text = "ID:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 20);
            this.label3.Text = "BLOCK:";
            // 
            // lblWrite
            // 
            this.lblWrite.Location = new System.Drawing.Point(0, 61);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Size = new System.Drawing.Size(81, 20);
            this.lblWrite.Text = "写入数据：";
            // 
            // lblHex
            // 
            this.lblHex.Location = new System.Drawing.Point(177, 65);
            this.lblHex.Name = "lblHex";
            this.lblHex.Size = new System.Drawing.Size(68, 20);
            this.lblHex.Text = "(16进制)";
            // 
            // ultra_light
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(236, 270);
            this.Controls.Add(this.textUlt_Uid);
            this.Controls.Add(this.textBoxUltWrite);
            this.Controls.Add(this.lblHex);
            this.Controls.Add(this.lblWrite);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnUltWrite);
            this.Controls.Add(this.btnUltRead);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ultra_light";
            this.Text = "Ultra light";
            this.Closed += new System.EventHandler(this.ISO14443ATest_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultra_light_KeyDown);
            this.ResumeLayout(false);

        }

    }
}
