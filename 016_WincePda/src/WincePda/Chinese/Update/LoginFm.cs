/*
 * Collects a user name and password in a small form. The default constructor builds the controls,
 * then replaces their captions with texts from the model that Repository.ModelAdapter.ToModel
 * returns. The int constructor sets fixed English captions, does not read its argument and skips
 * SetControl_Point_Size. Pressing the button sets DialogResult to OK, and the caller then reads
 * userName and pwd.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WincePda.Chinese;

namespace WincePda.Chinese.Update
{
    /// <summary>
    /// 程序更新 登录界面
    /// </summary>
    public class LoginFm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.TextBox txt_pwd;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txt_name = new System.Windows.Forms.TextBox();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(82, 14);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(133, 23);
            this.txt_name.TabIndex = 2;
            // 
            // txt_pwd
            // 
            this.txt_pwd.Location = new System.Drawing.Point(82, 50);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new System.Drawing.Size(133, 23);
            this.txt_pwd.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOk.Location = new System.Drawing.Point(82, 88);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 28);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "登录";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(3, 14);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(72, 20);
            this.lblUserName.Text = "用户名";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(3, 53);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(72, 20);
            this.lblPassword.Text = "密码";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LoginFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 129);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.txt_name);
            this.Location = new System.Drawing.Point(0, 60);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginFm";
            this.Text = "系统登录";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        private ModelForUI.Update.m_fmLoginFm ui = new ModelForUI.Update.m_fmLoginFm();
        public LoginFm()
        {
            InitializeComponent();

            ui = Repository.ModelAdapter.ToModel<ModelForUI.Update.m_fmLoginFm>();
            this.Text = ui.FormText;
            this.lblUserName.Text = ui.lblUserName;
            this.lblPassword.Text = ui.lblPassword;
            this.btnOk.Text = ui.btnOk;

            // Runs after InitializeComponent and the caption changes, so it receives the form with
            // all five controls already added.
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        public LoginFm(int isEnglish)
        {
            InitializeComponent();

            this.Text = "Login";
            this.btnOk.Text = "Login";

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A non-None DialogResult closes a form shown with ShowDialog. No input is checked, so
            // empty fields also return OK.
            this.DialogResult = DialogResult.OK;
        }

        public string userName
        {
            get { return this.txt_name.Text; }
        }
        public string pwd
        {
            // PasswordChar only masks the display; this returns the password as typed.
            get { return this.txt_pwd.Text; }
        }
    }
}
