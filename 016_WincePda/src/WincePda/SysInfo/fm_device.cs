/*
 * Shows the device's configured features, fetched online by its hardware (MAC) address. On load it
 * first checks the network and shows the no-network text if the check fails. Otherwise it asks the
 * pda_test_log service for the configuration and, when that returns null or empty, falls back to
 * the pdaYanShi service's table, taking row 0, column 1. Any exception from either call shows the
 * failure text instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WincePda.pad_test_self;
using WincePda.pdaYanShi;
using Repository;
using PDA_Common;

namespace WincePda.SysInfo
{
    /// <summary>
    /// 本机功能配置
    /// </summary>
    public class Fm_Device : Form
    {
        private Label lblDevice;

        pda_test_log WebSevice = new pda_test_log();
        pdaYanShi.pdaYanShi SerYanShi = new pdaYanShi.pdaYanShi();

        ModelForUI.SysInfo.m_fmFm_Device ui = new ModelForUI.SysInfo.m_fmFm_Device();

        private IContainer components = null;

        //构造函数
        public Fm_Device()
        {
            InitializeComponent();
            // Texts must be loaded before the title is set from them.
            ui = ModelAdapter.ToModel<ModelForUI.SysInfo.m_fmFm_Device>();
            this.Text = ui.FormText;
            ChangeControls_Size.SetControl_Point_Size(this);
        }

        //窗体加载事件
        private void Fm_Device_Load(object sender, EventArgs e)
        {
            if (Chinese.CheckNet.checkNet() == false)
            {
                lblDevice.Text = ui.lblDevice_NetWork;
            }
            else
            {
                try
                {
                    string pz = WebSevice.get_pz_by_mac(Chinese.Win32.getMac());
                    if (string.IsNullOrEmpty(pz))//如果为空
                    {
                        // Throws if the returned table has no rows; the catch below turns that
                        // into the failure text.
                        pz = SerYanShi.get_pda_peizhi(Chinese.Win32.getMac()).Rows[0][1].ToString();
                    }
                    lblDevice.Text = ui.lblDevice_Config + pz + "\r\n";
                }
                catch (Exception)
                {
                    lblDevice.Text = ui.lblDevice_Failed;
                }
            }
        }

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
            this.lblDevice = new Label();
            this.SuspendLayout();
            this.lblDevice.ForeColor = Color.Red;
            this.lblDevice.Location = new Point(0, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new Size(238, 85);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.ActiveCaptionText;
            this.ClientSize = new Size(238, 85);
            this.Controls.Add(this.lblDevice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Device";
            this.Text = "本机功能配置";
            this.Load += new EventHandler(this.Fm_Device_Load);
            this.ResumeLayout(false);
        }
    }
}
