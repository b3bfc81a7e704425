/*
 * Lists nearby wireless access points and connects the device to the one chosen in the list.
 * GetAps fills lv_aps from one of two sources depending on DeviceInfo.CurrentDeviceType. Picking
 * an authentication mode in cbox_am rebuilds the encryption choices in cbox_weps. A connect click
 * turns the two combo indexes into an OpenNETCF AuthenticationMode and WEPStatus. It passes them,
 * with the selected row's name and the password text, to Wireless.ConnectAP and shows the reported
 * state in label_info.
 */
using System;
using System.Windows.Forms;
using PDA_Common;
using WIFITool;

namespace WincePda.InternalTest
{
   public  class WifiConn : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txt_pwd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Conn;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Shared Wireless object used by the non-PDA branch of GetAps and by both connect
        /// handlers.
        /// </summary>
        private Wireless mWifi = null;
        private System.Windows.Forms.ListView lv_aps;
        private System.Windows.Forms.ComboBox cbox_am;
        private System.Windows.Forms.ComboBox cbox_weps;
        private System.Windows.Forms.Label label_weps;
        private System.Windows.Forms.Label label_info;
        /// <summary>
        /// Disposes the designer container only on an explicit dispose and only when it exists,
        /// then always lets the base form release its own resources.
        /// </summary>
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
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Conn = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lv_aps = new System.Windows.Forms.ListView();
            this.cbox_am = new System.Windows.Forms.ComboBox();
            this.cbox_weps = new System.Windows.Forms.ComboBox();
            this.label_weps = new System.Windows.Forms.Label();
            this.label_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_pwd
            // 
            this.txt_pwd.Location = new System.Drawing.Point(83, 189);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.Size = new System.Drawing.Size(138, 23);
            this.txt_pwd.TabIndex = 0;
            this.txt_pwd.Text = "12341234";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "连接密码：";
            // 
            // btn_Conn
            // 
            this.btn_Conn.Location = new System.Drawing.Point(5, 215);
            this.btn_Conn.Name = "btn_Conn";
            this.btn_Conn.Size = new System.Drawing.Size(72, 34);
            this.btn_Conn.TabIndex = 2;
            this.btn_Conn.Text = "连接";
            this.btn_Conn.Click += new System.EventHandler(this.btn_Conn_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(161, 215);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(72, 34);
            this.btn_Delete.TabIndex = 3;
            this.btn_Delete.Text = "删除";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "身份验证：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(83, 215);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 34);
            this.button1.TabIndex = 6;
            this.button1.Text = "刷新";
            this.button1.Click += delegate { GetAps(); };
            // 
            // lv_aps
            // 
            this.lv_aps.Location = new System.Drawing.Point(0, 0);
            this.lv_aps.Name = "lv_aps";
            this.lv_aps.Size = new System.Drawing.Size(238, 125);
            this.lv_aps.TabIndex = 7;
            // 
            // cbox_am
            // 
            this.cbox_am.Items.Add("公开");
            this.cbox_am.Items.Add("共享");
            this.cbox_am.Items.Add("WPA");
            this.cbox_am.Items.Add("WPA-PSK");
            this.cbox_am.Items.Add("WPA2");
            this.cbox_am.Items.Add("WPA2-PSK");
            this.cbox_am.Location = new System.Drawing.Point(83, 160);
            this.cbox_am.Name = "cbox_am";
            this.cbox_am.Size = new System.Drawing.Size(138, 23);
            this.cbox_am.TabIndex = 8;
            this.cbox_am.SelectedIndexChanged += new System.EventHandler(this.cbox_am_SelectedIndexChanged);
            // 
            // cbox_weps
            // 
            this.cbox_weps.Location = new System.Drawing.Point(83, 131);
            this.cbox_weps.Name = "cbox_weps";
            this.cbox_weps.Size = new System.Drawing.Size(138, 23);
            this.cbox_weps.TabIndex = 11;
            // 
            // label_weps
            // 
            this.label_weps.Location = new System.Drawing.Point(5, 137);
            this.label_weps.Name = "label_weps";
            this.label_weps.Size = new System.Drawing.Size(94, 20);
            this.label_weps.Text = "数据加密:";
            // 
            // label_info
            // 
            this.label_info.Location = new System.Drawing.Point(0, 250);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(238, 20);
            this.label_info.Text = " ";
            // 
            // WifiConn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.cbox_weps);
            this.Controls.Add(this.label_weps);
            this.Controls.Add(this.cbox_am);
            this.Controls.Add(this.lv_aps);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Conn);
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.label1);
            this.Name = "WifiConn";
            this.Text = "WifiConn";
            this.ResumeLayout(false);

        }
        System.ComponentModel.IContainer components = null;


        public WifiConn()
        {
            InitializeComponent();
            // Rows added by GetAps carry a third empty string, but only these two columns exist.
            lv_aps.Columns.Add("name", 90, HorizontalAlignment.Left);
            lv_aps.Columns.Add("signal", 80, HorizontalAlignment.Left);
            mWifi = new Wireless();
            GetAps();
        }
        /// <summary>
        /// On NetCF_PDA devices it walks every adapter's NearbyAccessPoints and adds rows without
        /// clearing the list first. The other branch clears the list and then adds nothing when
        /// NearAccessPoints returns null.
        /// </summary>
        void GetAps()
        {
            if (DeviceInfo.DeviceType.NetCF_PDA == DeviceInfo.CurrentDeviceType)
            {
                foreach (OpenNETCF.Net.Adapter a in OpenNETCF.Net.Networking.GetAdapters())
                {
                    foreach (OpenNETCF.Net.AccessPoint b in a.NearbyAccessPoints)
                    {
                        lv_aps.Items.Add(new ListViewItem(new string[] {
                            b.Name,
                            b.SignalStrength.Strength.ToString(),
                            ""
                        }));
                    }
                }
            }
            else
            {
                var aps = mWifi.NearAccessPoints;
                lv_aps.Items.Clear();
                if (aps != null)
                {
                    foreach (var ap in aps)
                    {
                        lv_aps.Items.Add(new ListViewItem(new string[] {
                            ap.Name,
                            ap.SignalStrength.Strength.ToString(),
                            ""
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Runs exactly the same selection, mapping and ConnectAP steps as btn_Conn_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int apSelected_index = -1;
            // Returns before reading the combos when no row is selected, so SelectedIndices[0]
            // below always exists.
            if (0 == lv_aps.SelectedIndices.Count) return;
            int am_selected = cbox_am.SelectedIndex;
            int pwep_selected = cbox_weps.SelectedIndex;
            OpenNETCF.Net.NetworkInformation.AuthenticationMode am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.Open;
            switch (am_selected)
            {
                case 0://开放
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.Open;
                    break;
                case 1:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.Shared;
                    break;
                case 2:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.WPA;
                    break;
                case 3:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.WPA_PSK;
                    break;
            }
            OpenNETCF.Net.NetworkInformation.WEPStatus pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Invalid;
            if (am == OpenNETCF.Net.NetworkInformation.AuthenticationMode.Open || am == OpenNETCF.Net.NetworkInformation.AuthenticationMode.Shared)
            {
                if (0 == pwep_selected)
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Disabled;
                else
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Encrypt1Enabled;
            }
            else
            {
                if (0 == pwep_selected)
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Encrypt2Enabled;
                else
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Encrypt3Enabled;
            }
            apSelected_index = lv_aps.SelectedIndices[0];

            var state = "";
            var result = mWifi.ConnectAP(
                          lv_aps.Items[apSelected_index].Text,
                       txt_pwd.Text,
                      am,
                      pwep, out state);
            if (result) 
                state = "正在连接"; 
                else if(!string.IsNullOrEmpty(state))
                state = "连接失败";
            label_info.Text = state;
        }

        private void cbox_weps_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The item order here must match the index tests in the connect handlers. For open or
        /// shared it offers 禁用/WEP and preselects WEP, otherwise TKIP/AES with TKIP preselected.
        /// </summary>
        private void cbox_am_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbox_weps.Items.Clear();
            int am = cbox_am.SelectedIndex;
            if (am == 0 || am == 1)
            {
                cbox_weps.Items.Add("禁用");
                cbox_weps.Items.Add("WEP");
                cbox_weps.SelectedIndex = 1;
            }
            else
            {
                cbox_weps.Items.Add("TKIP");
                cbox_weps.Items.Add("AES");
                cbox_weps.SelectedIndex = 0;
            }
        }

        private void btn_Conn_Click(object sender, EventArgs e)
        {
            int apSelected_index = -1;
            if (0 == lv_aps.SelectedIndices.Count) return;
            int am_selected = cbox_am.SelectedIndex;
            int pwep_selected = cbox_weps.SelectedIndex;
            // Starts as Open, so a cbox_am with nothing selected (index -1) falls through the
            // switch and stays Open.
            OpenNETCF.Net.NetworkInformation.AuthenticationMode am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.Open;
            switch (am_selected)
            {
                case 0://开放
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.Open;
                    break;
                case 1:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.Shared;
                    break;
                case 2:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.WPA;
                    break;
                case 3:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.WPA_PSK;
                    break;
                case 4:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.WPA2;
                    break;
                case 5:
                    am = OpenNETCF.Net.NetworkInformation.AuthenticationMode.WPA2_PSK;
                    break;
            }
            OpenNETCF.Net.NetworkInformation.WEPStatus pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Invalid;
            // For Open and Shared, encryption index 0 means Disabled and anything else means WEP
            // (Encrypt1Enabled). For the WPA modes, 0 means TKIP (Encrypt2Enabled) and anything
            // else means AES (Encrypt3Enabled). Example: cbox_am 3 with cbox_weps 1 gives WPA_PSK
            // with Encrypt3Enabled. A cbox_weps index of -1 counts as non-zero.
            if (am == OpenNETCF.Net.NetworkInformation.AuthenticationMode.Open || am == OpenNETCF.Net.NetworkInformation.AuthenticationMode.Shared)
            {
                if (0 == pwep_selected)
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Disabled;
                else
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Encrypt1Enabled;
            }
            else
            {
                if (0 == pwep_selected)
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Encrypt2Enabled;
                else
                    pwep = OpenNETCF.Net.NetworkInformation.WEPStatus.Encrypt3Enabled;
            }
            // Only the first selected row is used, and its Text is the first-column access point
            // name.
            apSelected_index = lv_aps.SelectedIndices[0];

            var state = "";
            var result = mWifi.ConnectAP(
                               lv_aps.Items[apSelected_index].Text,
                            txt_pwd.Text,
                           am,
                           pwep,out state);
            // Success always shows 正在连接. On failure, 连接失败 is shown only when ConnectAP
            // left state empty; otherwise the reported reason is shown.
            if (result) 
                state = "正在连接";
            else if(string.IsNullOrEmpty(state))
                state = "连接失败";
            label_info.Text = state;
        }


    }
}
