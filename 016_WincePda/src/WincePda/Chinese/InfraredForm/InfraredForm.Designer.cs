/*
 * Lays out the infrared test screen: a send box, a receive box, a red warning label, the
 * random-number check box and three mode buttons. It also wires each button, the one-second send
 * timer and the form's Load and Closing events to the handlers in InfraredForm.
 */
using ModelForUI.Infrared;

namespace WincePda.Chinese.InfraredForm
{
    partial class InfraredForm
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
            // Nothing in this class assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSend = new System.Windows.Forms.TextBox();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.lblSend = new System.Windows.Forms.Label();
            this.lblRecive = new System.Windows.Forms.Label();
            this.btn_sendReceive = new System.Windows.Forms.Button();
            this.btn_ReadOnly_Receive = new System.Windows.Forms.Button();
            this.btn_ReadOnly_Send = new System.Windows.Forms.Button();
            this.timerSend = new System.Windows.Forms.Timer();
            this.chbAuto = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtSend
            // 
            this.txtSend.Location = new System.Drawing.Point(3, 23);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSend.Size = new System.Drawing.Size(232, 52);
            this.txtSend.TabIndex = 0;
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new System.Drawing.Point(3, 138);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceive.Size = new System.Drawing.Size(232, 69);
            this.txtReceive.TabIndex = 1;
            // 
            // lblSend
            // 
            this.lblSend.Location = new System.Drawing.Point(3, 4);
            this.lblSend.Name = "lblSend";
            this.lblSend.Size = new System.Drawing.Size(100, 20);
            this.lblSend.Text = "发送：";
            // 
            // lblRecive
            // 
            this.lblRecive.Location = new System.Drawing.Point(3, 111);
            this.lblRecive.Name = "lblRecive";
            this.lblRecive.Size = new System.Drawing.Size(100, 20);
            this.lblRecive.Text = "接收：";
            // 
            // btn_sendReceive
            // 
            this.btn_sendReceive.Location = new System.Drawing.Point(150, 235);
            this.btn_sendReceive.Name = "btn_sendReceive";
            this.btn_sendReceive.Size = new System.Drawing.Size(87, 32);
            this.btn_sendReceive.TabIndex = 4;
            this.btn_sendReceive.Text = "自发自收";
            this.btn_sendReceive.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // btn_ReadOnly_Receive
            // 
            this.btn_ReadOnly_Receive.Location = new System.Drawing.Point(0, 235);
            this.btn_ReadOnly_Receive.Name = "btn_ReadOnly_Receive";
            this.btn_ReadOnly_Receive.Size = new System.Drawing.Size(80, 32);
            this.btn_ReadOnly_Receive.TabIndex = 5;
            this.btn_ReadOnly_Receive.Text = "只接收";
            this.btn_ReadOnly_Receive.Click += new System.EventHandler(this.brn_ReadOnly_Receive_Click);
            // 
            // btn_ReadOnly_Send
            // 
            this.btn_ReadOnly_Send.Location = new System.Drawing.Point(84, 235);
            this.btn_ReadOnly_Send.Name = "btn_ReadOnly_Send";
            this.btn_ReadOnly_Send.Size = new System.Drawing.Size(62, 32);
            this.btn_ReadOnly_Send.TabIndex = 6;
            this.btn_ReadOnly_Send.Text = "只发送";
            this.btn_ReadOnly_Send.Click += new System.EventHandler(this.btn_ReadOnly_Send_Click);
            // 
            // timerSend
            // 
            this.timerSend.Interval = 1000;
            this.timerSend.Tick += new System.EventHandler(this.timerSend_Tick);
            // 
            // chbAuto
            // 
            this.chbAuto.Checked = true;
            this.chbAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAuto.Location = new System.Drawing.Point(3, 213);
            this.chbAuto.Name = "chbAuto";
            this.chbAuto.Size = new System.Drawing.Size(164, 20);
            this.chbAuto.TabIndex = 9;
            this.chbAuto.Text = "发送随机数";
            this.chbAuto.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(3, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 20);
            // 
            // InfraredForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chbAuto);
            this.Controls.Add(this.btn_ReadOnly_Send);
            this.Controls.Add(this.btn_ReadOnly_Receive);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.btn_sendReceive);
            this.Controls.Add(this.txtReceive);
            this.Controls.Add(this.lblRecive);
            this.Controls.Add(this.lblSend);
            this.MaximizeBox = false;
            this.Name = "InfraredForm";
            this.Text = "InfraredForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing +=new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.Label lblSend;
        private System.Windows.Forms.Label lblRecive;
        private System.Windows.Forms.Button btn_sendReceive;
        private System.Windows.Forms.Button btn_ReadOnly_Receive;
        private System.Windows.Forms.Button btn_ReadOnly_Send;
        /// <summary>
        /// Has a 1000 ms interval and is only enabled while send-only mode is on.
        /// </summary>
        private System.Windows.Forms.Timer timerSend;
        private System.Windows.Forms.CheckBox chbAuto;
        private System.Windows.Forms.Label label3;
    }
}
