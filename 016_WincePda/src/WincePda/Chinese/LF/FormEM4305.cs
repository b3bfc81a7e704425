/*
 * Shows a form that reads or writes one page of an EM4305 tag, using a page number from 0 to 15
 * and, for writes, eight hex characters. The button or key handler calls button1_Click, which
 * checks that the page is numeric and then hands off to EM4305_Operate. EM4305_Operate checks the
 * range and picks read or write from the radio buttons. It uses the keyed RFID_LF overloads only
 * when the constructor received a key. Every outcome is reported in lblNote, which turns green
 * with a success sound or red. Label text comes from ui, which the constructor replaces and Load
 * applies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.Chinese.LF
{
    ///
    /// EM4305标签读写数据
    /// 
	public class FormEM4305 : System.Windows.Forms.Form
	{
       
        #region 自动代码
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.TextBox txt_pageindex;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.RadioButton rdo_Read;
        private System.Windows.Forms.RadioButton rdo_Write;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblNote;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            lblPage.Text=ui.lblPage;
            lblType.Text=ui.lblType;
            rdo_Read.Text = ui.rdo_Read;
            rdo_Write.Text = ui.rdo_Write;
            // The button starts with the write caption because InitializeComponent leaves
            // rdo_Write checked.
            btnOK.Text = rdo_Write.Text;
            txtNote.Text = ui.txtNote_Read;
        }

		private void InitializeComponent()
		{
            lblPage = new System.Windows.Forms.Label();
            txt_pageindex = new System.Windows.Forms.TextBox();
            btnOK = new System.Windows.Forms.Button();
            lblType = new System.Windows.Forms.Label();
            rdo_Read = new System.Windows.Forms.RadioButton();
            rdo_Write = new System.Windows.Forms.RadioButton();
            txtData = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtNote = new System.Windows.Forms.TextBox();
            lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPage
            // 
            this.lblPage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPage.Location = new System.Drawing.Point(2, 221);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(63, 20);
            this.lblPage.Text = "页码:";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_pageindex
            // 
            this.txt_pageindex.Location = new System.Drawing.Point(68, 219);
            this.txt_pageindex.Name = "txt_pageindex";
            this.txt_pageindex.Size = new System.Drawing.Size(33, 23);
            this.txt_pageindex.TabIndex = 1;
            this.txt_pageindex.Text = "0";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnOK.Location = new System.Drawing.Point(160, 214);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "操作";
            this.btnOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(1, 6);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(72, 20);
            this.lblType.Text = "操作类型:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdo_Read
            // 
            this.rdo_Read.Location = new System.Drawing.Point(78, 5);
            this.rdo_Read.Name = "rdo_Read";
            this.rdo_Read.Size = new System.Drawing.Size(82, 20);
            this.rdo_Read.TabIndex = 4;
            this.rdo_Read.TabStop = false;
            this.rdo_Read.Text = "读取";
            this.rdo_Read.Click += new System.EventHandler(this.radioButton_read_Click);
            // 
            // rdo_Write
            // 
            this.rdo_Write.Checked = true;
            this.rdo_Write.Location = new System.Drawing.Point(145, 4);
            this.rdo_Write.Name = "rdo_Write";
            this.rdo_Write.Size = new System.Drawing.Size(69, 20);
            this.rdo_Write.TabIndex = 5;
            this.rdo_Write.Text = "写入";
            this.rdo_Write.Click += new System.EventHandler(this.radioButton_write_Click);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(3, 29);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(232, 56);
            this.txtData.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(100, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 20);
            this.label4.Text = "(0~15)";
            // 
            // txtNote
            // 
            this.txtNote.Enabled = false;
            this.txtNote.Location = new System.Drawing.Point(3, 86);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.Size = new System.Drawing.Size(232, 127);
            this.txtNote.TabIndex = 11;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(0, 250);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(238, 20);
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FormEM4305
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.rdo_Write);
            this.Controls.Add(this.rdo_Read);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txt_pageindex);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.label4);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEM4305";
            this.Text = "EM4305标签读、写数据";
            this.Load += new System.EventHandler(this.Hitags_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Hitags_KeyDown);
            this.ResumeLayout(false);
		}
		#endregion
        /// <summary>
        /// This initial instance is replaced in both constructors, and every label and message box
        /// text is read from the replacement.
        /// </summary>
        private ModelForUI.LF.m_fmFormEM4305 ui = new ModelForUI.LF.m_fmFormEM4305();
        /// <summary>
        /// A null key selects the password-free read and write calls, while a non-null key selects
        /// the overloads that take it, for both operations.
        /// </summary>
        private byte[] key = null;

        public FormEM4305()
        {
            InitializeComponent();
            // ui is replaced after InitializeComponent, but its text reaches the controls only
            // when Load calls SetControlsLanguage.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmFormEM4305>();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        /// 
        /// 带密码的构造函数
        /// 
        public FormEM4305(byte[] key)
        {
            this.key = key;
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmFormEM4305>();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        /// 
        /// 主界面加载 后
        /// 
        private void Hitags_Load(object sender, System.EventArgs e)
        {
            SetControlsLanguage();
            this.txtData.Focus();
        }

        /// 
        /// 按钮操作事件
        /// 
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Only the numeric format is checked here; the range limits are enforced in
            // EM4305_Operate, so for example "abc" shows Msg_Number and the tag is never touched.
            if (!PDA_Common.CheckData.IsNumber(this.txt_pageindex.Text))
            {
                MessageBox.Show(ui.Msg_Number);
            }
            else//(1)开始读写数据
            {
                EM4305_Operate();
            }
        
        }

        /// 
        /// EM4305标签读取和写入操作
        /// 
        private void EM4305_Operate()
        {
            int index = int.Parse(this.txt_pageindex.Text.Trim());
            // The 0 to 15 limit matches the hint in label4, so any page in this span can be read.
            if (index < 0 || index > 15)
            {
                MessageBox.Show(ui.Msg_Leng0_31);
                return;
            }

            if (this.rdo_Read.Checked)
            {
                // txtData is written only on success, so a failed read leaves the previous text in
                // place.
                string EM4305Data = "";//存放读取到的EM4305标签数据
                if (key == null)//不带密码
                {
                    if (RFID_LF.EM125k_ReadEM4305(index, ref EM4305Data))
                    {
                        //蜂鸣声
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
                        this.txtData.Text = "EM4305:"+EM4305Data;

                        this.lblNote.Text = ui.lblNote_ReadSuccess;
                        lblNote.ForeColor = Color.Green;
                    }
                    else
                    {
                        this.lblNote.Text = ui.lblNote_ReadFialed;
                        lblNote.ForeColor = Color.Red;
                    }
                }
                else//带密码
                {
                    if (RFID_LF.EM125k_ReadEM4305(key,index, ref EM4305Data))
                    {
                        //蜂鸣声
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
                        this.txtData.Text = "EM4305:"+EM4305Data;
                        this.lblNote.Text = ui.lblNote_ReadSuccess;
                        lblNote.ForeColor = Color.Green;
                    }
                    else
                    {
                        this.lblNote.Text = ui.lblNote_ReadFialed;
                        lblNote.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                // Writes are allowed only on pages 0, 3 and 5 through 13, so pages 4, 14 and 15
                // can be read but are rejected here with Msg_Page.
                if (!(index == 0 || index == 3 || (index >= 5 && index <= 13)))
                {
                    MessageBox.Show(ui.Msg_Page);
                    return;
                }
                else if (txtData.Text.Trim().Length != 8)
                {
                    MessageBox.Show(ui.Msg_Leng8);
                    return;
                }

                string sht = this.txtData.Text.Trim();

                // Each pair becomes one byte in order, so "12AB34CD" becomes 0x12, 0xAB, 0x34,
                // 0xCD.
                byte[] bytesVal = new byte[4];
                string[] strbytes = new string[4];
                try
                {
                    for (int i = 0; i < 4; i++)
                    {
                        strbytes[i] = sht.Substring(2 * i, 2);
                        bytesVal[i]=Convert.ToByte(strbytes[i], 16);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(ui.Msg_Leng8);
                    return;
                }

                if (key == null)//不带密码
                {
                    if (RFID_LF.EM125k_WriteM4305(index, bytesVal))
                    {
                        //蜂鸣声
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
                        this.lblNote.Text = ui.lblNote_WriteSuccess;
                        lblNote.ForeColor = Color.Green;
                    }
                    else
                    {
                        this.lblNote.Text = ui.lblNote_WriteFialed;
                        lblNote.ForeColor = Color.Red;
                    }
                }
                else//带密码
                {
                    if (RFID_LF.EM125k_Write4305(key, index, bytesVal))
                    {
                        //蜂鸣声
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
                        this.lblNote.Text = ui.lblNote_WriteSuccess;
                        lblNote.ForeColor = Color.Green;
                    }
                    else
                    {
                        this.lblNote.Text = ui.lblNote_WriteFialed;
                        lblNote.ForeColor = Color.Red;
                    }
                }
            }
        }

        private void radioButton_read_Click(object sender, System.EventArgs e)
        {
            // Read mode needs only a page number, so focus moves to the page box and txtData is
            // cleared of old data.
            this.txt_pageindex.Focus();
            this.txtData.Text = string.Empty;
            this.btnOK.Text = rdo_Read.Text;
            txtNote.Text = ui.txtNote_Read;
        }

        private void radioButton_write_Click(object sender, System.EventArgs e)
        {
            // Write mode clears txtData and focuses it so the eight hex characters can be typed at
            // once.
            this.txtData.Text = string.Empty;
            this.btnOK.Text = rdo_Write.Text;
            txtNote.Text = ui.txtNote_Write;
            this.txtData.Focus();
        }

        /// 
        /// 键盘的Enter键按下就响应读取或者写入事件
        /// 
        private void Hitags_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control does. Key value 238
            // always runs the operation, while Enter runs it only when btnOK is not focused.
            // button1_Click ignores its arguments, so passing null is harmless.
            if (e.KeyValue == 238 || (e.KeyCode == Keys.Enter && !btnOK.Focused))
            {
                button1_Click(null, null);
            }
        }
	}
}
