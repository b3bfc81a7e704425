#region   [使用说明]

/*--------------------------------------------------------------------------------
 * Function      : Winform 界面类的 Designer 部分
-----------------------------------------------------------------------------------*/
#endregion

using DorvaTor.ControlLib.BasicControl;

namespace DorvaTor.ControlLib.Test
{
    internal partial class TestUI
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
        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxEx1 = new DorvaTor.ControlLib.BasicControl.TextBoxEx();
            this.textBoxEx2 = new DorvaTor.ControlLib.BasicControl.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNet = new System.Windows.Forms.Button();
            this.btnSysInfo = new System.Windows.Forms.Button();
            this.btnSQLite = new System.Windows.Forms.Button();
            this.btnSqlCe = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Location = new System.Drawing.Point(131, 16);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(75, 20);
            this.textBoxEx1.TabIndex = 2;
            this.textBoxEx1.KeyDownEnter += new System.EventHandler(this.textBoxEx1_KeyDownEnter);

            // 
            // textBoxEx2
            // 
            this.textBoxEx2.Location = new System.Drawing.Point(131, 56);
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(75, 20);
            this.textBoxEx2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 20);
            this.label1.Text = "只能输入Int";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 20);
            this.label2.Text = "只能输入Decimal";
            // 
            // btnNet
            // 
            this.btnNet.Location = new System.Drawing.Point(19, 108);
            this.btnNet.Name = "btnNet";
            this.btnNet.Size = new System.Drawing.Size(72, 20);
            this.btnNet.TabIndex = 3;
			this.btnNet.Text = "判断网络";
            this.btnNet.Click += new System.EventHandler(this.btnNet_Click);
            // 
            // btnSysInfo
            // 
            this.btnSysInfo.Location = new System.Drawing.Point(143, 108);
            this.btnSysInfo.Name = "btnSysInfo";
            this.btnSysInfo.Size = new System.Drawing.Size(72, 20);
            this.btnSysInfo.TabIndex = 6;
            this.btnSysInfo.Text = "系统信息";
            this.btnSysInfo.Click += new System.EventHandler(this.btnSysInfo_Click);
            // 
            // btnSQLite
            // 
            this.btnSQLite.Location = new System.Drawing.Point(19, 189);
            this.btnSQLite.Name = "btnSQLite";
            this.btnSQLite.Size = new System.Drawing.Size(83, 20);
            this.btnSQLite.TabIndex = 9;
            this.btnSQLite.Text = "SQLite演示";
            // 
            // btnSqlCe
            // 
            this.btnSqlCe.Location = new System.Drawing.Point(143, 189);
            this.btnSqlCe.Name = "btnSqlCe";
            this.btnSqlCe.Size = new System.Drawing.Size(82, 20);
            this.btnSqlCe.TabIndex = 10;
            this.btnSqlCe.Text = "SqlCe演示";
            this.btnSqlCe.Click += new System.EventHandler(this.btnSqlCe_Click);
            // 
            // TestUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btnSqlCe);
            this.Controls.Add(this.btnSQLite);
            this.Controls.Add(this.btnSysInfo);
            this.Controls.Add(this.btnNet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxEx1);
            this.Controls.Add(this.textBoxEx2);
            this.Name = "TestUI";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        private TextBoxEx textBoxEx2;
        private TextBoxEx textBoxEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNet;
        private System.Windows.Forms.Button btnSysInfo;
        private System.Windows.Forms.Button btnSQLite;
        private System.Windows.Forms.Button btnSqlCe;
    }
}
