/*
 * A developer test menu that starts helper executables from the application's folder, opens two
 * modal dialogs, and maps number keys 1 to 6 onto the same handlers the buttons use. Each launcher
 * first checks that its file exists and shows a message if it doesn't. The system type dialog
 * opens only when the current device type is C5000_3G. KeyPreview sends key presses to the form's
 * KeyDown handler even while a button has focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WincePda;

using Common;
using System.Diagnostics;

namespace C5000W_Test_DotNet
{
	public class YF_TestForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnWifiWFMY;
		private System.Windows.Forms.Button btnPower;
		private System.Windows.Forms.Button btnSummitSet;
		private System.Windows.Forms.Button btnSysType;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btn_DeviceID;
	
		/// <summary>
		/// InitializeComponent never assigns this field, so Dispose's null check is what keeps it
		/// from failing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnWifiWFMY = new System.Windows.Forms.Button();
            this.btnPower = new System.Windows.Forms.Button();
            this.btnSummitSet = new System.Windows.Forms.Button();
            this.btnSysType = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_DeviceID = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(20, 106);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(205, 34);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "上传下载【4】";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnWifiWFMY
            // 
            this.btnWifiWFMY.Location = new System.Drawing.Point(20, 142);
            this.btnWifiWFMY.Name = "btnWifiWFMY";
            this.btnWifiWFMY.Size = new System.Drawing.Size(205, 36);
            this.btnWifiWFMY.TabIndex = 1;
            this.btnWifiWFMY.Text = "WIFI无缝漫游【5】";
            this.btnWifiWFMY.Click += new System.EventHandler(this.btnWifiWFMY_Click);
            // 
            // btnPower
            // 
            this.btnPower.Location = new System.Drawing.Point(20, 70);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(205, 34);
            this.btnPower.TabIndex = 2;
            this.btnPower.Text = "power、触摸屏【3】";
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // btnSummitSet
            // 
            this.btnSummitSet.Location = new System.Drawing.Point(20, 37);
            this.btnSummitSet.Name = "btnSummitSet";
            this.btnSummitSet.Size = new System.Drawing.Size(205, 32);
            this.btnSummitSet.TabIndex = 3;
            this.btnSummitSet.Text = "Summit WiFi管理员设置【2】";
            this.btnSummitSet.Click += new System.EventHandler(this.btnSummitSet_Click);
            // 
            // btnSysType
            // 
            this.btnSysType.BackColor = System.Drawing.Color.White;
            this.btnSysType.Location = new System.Drawing.Point(20, 3);
            this.btnSysType.Name = "btnSysType";
            this.btnSysType.Size = new System.Drawing.Size(205, 32);
            this.btnSysType.TabIndex = 4;
            this.btnSysType.Text = "C5000系统类别【1】";
            this.btnSysType.Click += new System.EventHandler(this.btnSysType_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(81, 231);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 36);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭（F3）";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn_DeviceID
            // 
            this.btn_DeviceID.Location = new System.Drawing.Point(20, 184);
            this.btn_DeviceID.Name = "btn_DeviceID";
            this.btn_DeviceID.Size = new System.Drawing.Size(205, 36);
            this.btn_DeviceID.TabIndex = 6;
            this.btn_DeviceID.Text = "读写DeviceID【6】";
            this.btn_DeviceID.Click += new System.EventHandler(this.btn_DeviceID_Click);
            // 
            // YF_TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btn_DeviceID);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSysType);
            this.Controls.Add(this.btnSummitSet);
            this.Controls.Add(this.btnPower);
            this.Controls.Add(this.btnWifiWFMY);
            this.Controls.Add(this.btnUpdate);
            this.KeyPreview = true;
            this.Name = "YF_TestForm";
            this.Text = "研发测试";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.YF_TestForm_KeyDown);
            this.ResumeLayout(false);

		}

        public YF_TestForm()
		{
			InitializeComponent();
            // Starts keyboard focus on the top button, which matches key 1.
            btnSysType.Focus();
		}

        private void btnSummitSet_Click(object sender, EventArgs e)
        {
            // The helper must sit in the folder that getCurPath returns, since the name is
            // appended straight to that path.
            string file_name = PDA_Common.SystemHelper.getCurPath() + "\\SummitWiFiSet.exe";
            if (System.IO.File.Exists(file_name))
            {
                // Process.Start returns as soon as the helper starts, so the menu stays usable and
                // never waits for the helper to exit.
                Process.Start(file_name, "");
            }
            else
            {
                MessageBox.Show("找不到运行的文件");
            }
        }

        private void btnPower_Click(object sender, EventArgs e)
        {
            string file_name = PDA_Common.SystemHelper.getCurPath() + "\\PowerKey.exe";
            if (System.IO.File.Exists(file_name))
            {
                Process.Start(file_name, "");
            }
            else
            {
                MessageBox.Show("找不到运行的文件");
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string file_name = PDA_Common.SystemHelper.getCurPath() + "\\DownloadUpload.exe";
            if (System.IO.File.Exists(file_name))
            {
                Process.Start(file_name, "");
            }
            else
            {
                MessageBox.Show("找不到运行的文件");
            }
        }

        private void btnWifiWFMY_Click(object sender, EventArgs e)
        {
            string file_name = PDA_Common.SystemHelper.getCurPath() + "\\wifi_SR.exe";
            if (System.IO.File.Exists(file_name))
            {
                Process.Start(file_name, "");
            }
            else
            {
                MessageBox.Show("找不到运行的文件");
            }
        }

        private void btnSysType_Click(object sender, EventArgs e)
        {
            // This compares the device type recorded in PDA_Common.DeviceInfo, so no other model
            // reaches the dialog.
            if (PDA_Common.DeviceInfo.DeviceType.C5000_3G == PDA_Common.DeviceInfo.CurrentDeviceType)
            {
                WincePda.InternalTest.SetSysType f = new WincePda.InternalTest.SetSysType();
                // ShowDialog blocks this menu until the dialog closes.
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("只支持C5000 3G设备!");
            }
        }

        private void YF_TestForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // These handlers never read sender or e, so passing null has no effect.
                case Keys.D1: btnSysType_Click(null, null); break;
                case Keys.D2: btnSummitSet_Click(null, null); break;
                case Keys.D3: btnPower_Click(null, null); break;
                case Keys.D4: btnUpdate_Click(null, null); break;
                case Keys.D5: btnWifiWFMY_Click(null, null); break;
                case Keys.D6: btn_DeviceID_Click(null, null); break;
            }
            // This check runs on the raw KeyValue after the switch for every key, not just for
            // keys the switch didn't match.
            if (PDA_Common.SystemHelper.isClose(e.KeyValue))
            {
                btnClose_Click(null, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_DeviceID_Click(object sender, EventArgs e)
        {
            // A new dialog is built on each press and shown modally.
            WincePda.InternalTest.DeviceIDForm f = new WincePda.InternalTest.DeviceIDForm();
            f.ShowDialog();
        }
    }
}
