namespace wince.chinese.zhiwen
{
    partial class FmGet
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
            this.btnUp = new System.Windows.Forms.Button();
            this.btnMatch = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupPanel1 = new GroupPanel.GroupPanel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.lblname = new System.Windows.Forms.Label();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupPanel2 = new GroupPanel.GroupPanel();
            this.txt_input_name = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txt_index = new System.Windows.Forms.TextBox();
            this.lblStorageID = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLook = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAllInsert = new System.Windows.Forms.Button();
            this.btn_insert_single = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txt_help = new System.Windows.Forms.TextBox();
            this.timerInput = new System.Windows.Forms.Timer();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(108, 110);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(99, 43);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "Save";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnMatch
            // 
            this.btnMatch.Enabled = false;
            this.btnMatch.Location = new System.Drawing.Point(109, 127);
            this.btnMatch.Name = "btnMatch";
            this.btnMatch.Size = new System.Drawing.Size(97, 31);
            this.btnMatch.TabIndex = 5;
            this.btnMatch.Text = "Verify";
            this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, -1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(238, 244);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.groupPanel1);
            this.tabPage1.Controls.Add(this.pictureBox2);
            this.tabPage1.Controls.Add(this.btnMatch);
            this.tabPage1.Controls.Add(this.lblResult);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(230, 215);
            this.tabPage1.Text = "Comparison";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(97, 181);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(130, 20);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "Show Image";
            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckStateChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Content = "Collection";
            this.groupPanel1.Controls.Add(this.textBoxName);
            this.groupPanel1.Controls.Add(this.lblname);
            this.groupPanel1.Controls.Add(this.textBoxId);
            this.groupPanel1.Controls.Add(this.lblID);
            this.groupPanel1.FontType = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
            this.groupPanel1.LineColor = System.Drawing.Color.Black;
            this.groupPanel1.Location = new System.Drawing.Point(3, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(224, 92);
            this.groupPanel1.TextAlign = GroupPanel.GroupPanel.aligntype.Center;
            // 
            // textBoxName
            // 
            this.textBoxName.Enabled = false;
            this.textBoxName.Location = new System.Drawing.Point(91, 17);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(100, 23);
            this.textBoxName.TabIndex = 9;
            // 
            // lblname
            // 
            this.lblname.Location = new System.Drawing.Point(11, 20);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(100, 20);
            this.lblname.Text = "User Name:";
            // 
            // textBoxId
            // 
            this.textBoxId.Enabled = false;
            this.textBoxId.Location = new System.Drawing.Point(91, 49);
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(100, 23);
            this.textBoxId.TabIndex = 9;
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(11, 49);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(100, 20);
            this.lblID.Text = "ID:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Blue;
            this.pictureBox2.Location = new System.Drawing.Point(3, 120);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(81, 81);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(41, 152);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(31, 20);
            this.lblResult.Text = "比对结果";
            this.lblResult.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.checkBox3);
            this.tabPage2.Controls.Add(this.checkBox2);
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Controls.Add(this.groupPanel2);
            this.tabPage2.Controls.Add(this.btnUp);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(230, 215);
            this.tabPage2.Text = "Collection";
            // 
            // checkBox3
            // 
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Enabled = false;
            this.checkBox3.Location = new System.Drawing.Point(92, 190);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(121, 17);
            this.checkBox3.TabIndex = 17;
            this.checkBox3.Text = "Backup date";
            this.checkBox3.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(92, 167);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(121, 17);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "Show Image";
            this.checkBox2.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckStateChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Blue;
            this.pictureBox1.Location = new System.Drawing.Point(10, 126);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(81, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Content = "Collection";
            this.groupPanel2.Controls.Add(this.txt_input_name);
            this.groupPanel2.Controls.Add(this.label6);
            this.groupPanel2.Controls.Add(this.lblUserName);
            this.groupPanel2.Controls.Add(this.txt_index);
            this.groupPanel2.Controls.Add(this.lblStorageID);
            this.groupPanel2.FontType = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
            this.groupPanel2.LineColor = System.Drawing.Color.Black;
            this.groupPanel2.Location = new System.Drawing.Point(3, 3);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(224, 101);
            this.groupPanel2.TextAlign = GroupPanel.GroupPanel.aligntype.Center;
            // 
            // txt_input_name
            // 
            this.txt_input_name.Location = new System.Drawing.Point(105, 55);
            this.txt_input_name.Name = "txt_input_name";
            this.txt_input_name.Size = new System.Drawing.Size(99, 23);
            this.txt_input_name.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(162, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 17);
            this.label6.Text = "(0~999)";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(7, 58);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 20);
            this.lblUserName.Text = "User Name:";
            // 
            // txt_index
            // 
            this.txt_index.Location = new System.Drawing.Point(105, 21);
            this.txt_index.Name = "txt_index";
            this.txt_index.Size = new System.Drawing.Size(51, 23);
            this.txt_index.TabIndex = 1;
            // 
            // lblStorageID
            // 
            this.lblStorageID.Location = new System.Drawing.Point(7, 26);
            this.lblStorageID.Name = "lblStorageID";
            this.lblStorageID.Size = new System.Drawing.Size(100, 17);
            this.lblStorageID.Text = "ID:";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnDelete);
            this.tabPage4.Controls.Add(this.btnLook);
            this.tabPage4.Controls.Add(this.btnClear);
            this.tabPage4.Controls.Add(this.btnAllInsert);
            this.tabPage4.Controls.Add(this.btn_insert_single);
            this.tabPage4.Controls.Add(this.listBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(230, 215);
            this.tabPage4.Text = "Import";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(3, 186);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(109, 29);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete File";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLook
            // 
            this.btnLook.Location = new System.Drawing.Point(118, 154);
            this.btnLook.Name = "btnLook";
            this.btnLook.Size = new System.Drawing.Size(109, 29);
            this.btnLook.TabIndex = 4;
            this.btnLook.Text = "Check ";
            this.btnLook.Click += new System.EventHandler(this.btnLook_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(6, 154);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(106, 29);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear the data";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAllInsert
            // 
            this.btnAllInsert.Location = new System.Drawing.Point(118, 121);
            this.btnAllInsert.Name = "btnAllInsert";
            this.btnAllInsert.Size = new System.Drawing.Size(109, 29);
            this.btnAllInsert.TabIndex = 2;
            this.btnAllInsert.Text = "All Import";
            this.btnAllInsert.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_insert_single
            // 
            this.btn_insert_single.Location = new System.Drawing.Point(6, 121);
            this.btn_insert_single.Name = "btn_insert_single";
            this.btn_insert_single.Size = new System.Drawing.Size(106, 29);
            this.btn_insert_single.TabIndex = 1;
            this.btn_insert_single.Text = "Single Import";
            this.btn_insert_single.Click += new System.EventHandler(this.btn_insert_single_Click);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(3, 2);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(224, 114);
            this.listBox1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txt_help);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(230, 215);
            this.tabPage3.Text = "Help";
            // 
            // txt_help
            // 
            this.txt_help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_help.Location = new System.Drawing.Point(0, 0);
            this.txt_help.Multiline = true;
            this.txt_help.Name = "txt_help";
            this.txt_help.ReadOnly = true;
            this.txt_help.Size = new System.Drawing.Size(230, 215);
            this.txt_help.TabIndex = 1;
            // 
            // timerInput
            // 
            this.timerInput.Tick += new System.EventHandler(this.timerInput_Tick);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 245);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(238, 24);
            this.statusBar1.Text = "statusBar1";
            // 
            // FmGet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmGet";
            this.Text = "Fingerprint Demo";
            this.Load += new System.EventHandler(this.FmGet_Load);
            this.Closed += new System.EventHandler(this.FmGet_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FmGet_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnMatch;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox txt_index;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_input_name;
        private System.Windows.Forms.Label lblStorageID;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btn_insert_single;
        private System.Windows.Forms.Button btnAllInsert;
        private System.Windows.Forms.Timer timerInput;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnLook;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox pictureBox2;
        private GroupPanel.GroupPanel groupPanel1;
        private GroupPanel.GroupPanel groupPanel2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txt_help;
        private System.Windows.Forms.StatusBar statusBar1;
    }
}
