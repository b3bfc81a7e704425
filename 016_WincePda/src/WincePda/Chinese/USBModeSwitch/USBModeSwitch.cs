/*
 * Lets the user pick one of three USB modes for the device and applies the choice through native
 * DeviceAPI.dll calls. On load the current mode is read into both static fields, mode and
 * selectedMode, and the matching check box is ticked. Clicking a check box clears the other two and
 * stores 1, 2 or 3 in selectedMode. The OK button compares selectedMode with mode: if they are
 * equal it just closes; otherwise it calls the native function for selectedMode and closes only
 * when that call returns true. Both fields are static, so every instance of the form shares them
 * and they keep their values after it closes.
 */
using PDA_Common;
using Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WincePda.Chinese.USBModeSwitch
{
    public class USBModeSwitch : Form
    {
        /// <summary>
        /// Mode the device reported when the form loaded; OK compares the selection against it.
        /// </summary>
        private static int mode = 0;

        /// <summary>
        /// Mode the user has selected: 1 storage card, 2 flash disk, 3 sync, matching the check
        /// boxes and the native calls in button1_Click.
        /// </summary>
        private static int selectedMode = 0;

        private ModelForUI.USB.m_fmUSBModeSwitch ui = new ModelForUI.USB.m_fmUSBModeSwitch();

        private IContainer components = null;

        private CheckBox chk_TF;

        private CheckBox chk_Flash;

        private CheckBox chk_AC;

        private Button btnOK;

        private PictureBox pictureBox1;

        [DllImport("DeviceAPI.dll")]
        private static extern int usb_device_get_current_mode();

        [DllImport("DeviceAPI.dll")]
        private static extern bool usb_device_close_usb_function();

        [DllImport("DeviceAPI.dll")]
        private static extern bool usb_device_storage_card_as_udisk();

        [DllImport("DeviceAPI.dll")]
        private static extern bool usb_device_flash_as_udisk();

        [DllImport("DeviceAPI.dll")]
        private static extern bool usb_device_set_as_activeSync();

        public USBModeSwitch()
        {
            this.InitializeComponent();
            ChangeControls_Size.SetControl_Point_Size(this);
            // Replaces the default model built at the field with the loaded texts; it must run
            // before SetControlsLanguage, which reads from it.
            this.ui = ModelAdapter.ToModel<ModelForUI.USB.m_fmUSBModeSwitch>();
            this.SetControlsLanguage();
            // On T2M10 devices the form is made 70 pixels shorter after scaling.
            if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.T2M10)
            {
                base.Size = new Size(base.Size.Width, base.Size.Height - 70);
            }
        }

        private void USBModeSwitch_Load(object sender, EventArgs e)
        {
            // Both fields start equal, so pressing OK without clicking a box closes the form at
            // once.
            USBModeSwitch.mode = (USBModeSwitch.selectedMode = USBModeSwitch.usb_device_get_current_mode());
            if (USBModeSwitch.mode == 1)
            {
                this.chk_TF.Checked = true;
                this.chk_Flash.Checked = false;
                this.chk_AC.Checked = false;
                return;
            }
            if (USBModeSwitch.mode == 2)
            {
                this.chk_Flash.Checked = true;
                this.chk_TF.Checked = false;
                this.chk_AC.Checked = false;
                return;
            }
            if (USBModeSwitch.mode == 3)
            {
                this.chk_AC.Checked = true;
                this.chk_TF.Checked = false;
                this.chk_Flash.Checked = false;
                return;
            }
            // Any other value, such as 0, leaves all boxes clear; selectedMode keeps that value, so
            // OK closes without changing anything.
            this.chk_TF.Checked = false;
            this.chk_Flash.Checked = false;
            this.chk_AC.Checked = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (USBModeSwitch.mode == USBModeSwitch.selectedMode)
            {
                base.Close();
                return;
            }
            // Each branch closes only when its native call returns true; on false it shows
            // SaveFailed and the form stays open so the user can try again.
            if (USBModeSwitch.selectedMode == 1)
            {
                bool flag = USBModeSwitch.usb_device_storage_card_as_udisk();
                if (flag)
                {
                    base.Close();
                    return;
                }
                MessageBox.Show(this.ui.SaveFailed);
                return;
            }
            else if (USBModeSwitch.selectedMode == 2)
            {
                bool flag = USBModeSwitch.usb_device_flash_as_udisk();
                if (flag)
                {
                    base.Close();
                    return;
                }
                MessageBox.Show(this.ui.SaveFailed);
                return;
            }
            else
            {
                // selectedMode is set only from the device or to 1, 2 or 3, and an unchanged value
                // has already closed above, so this branch runs only for 3.
                if (USBModeSwitch.selectedMode != 3)
                {
                    return;
                }
                bool flag = USBModeSwitch.usb_device_set_as_activeSync();
                if (flag)
                {
                    base.Close();
                    return;
                }
                MessageBox.Show(this.ui.SaveFailed);
                return;
            }
        }

        /// <summary>
        /// The click handlers make the three boxes act like radio buttons: the clicked box always
        /// ends ticked, even if it already was, and the others are cleared.
        /// </summary>
        private void checkBox_TF_Click(object sender, EventArgs e)
        {
            if (this.chk_Flash.Checked || this.chk_AC.Checked)
            {
                this.chk_Flash.Checked = false;
                this.chk_AC.Checked = false;
            }
            this.chk_TF.Checked = true;
            USBModeSwitch.selectedMode = 1;
        }

        private void checkBox_Flash_Click(object sender, EventArgs e)
        {
            if (this.chk_TF.Checked || this.chk_AC.Checked)
            {
                this.chk_TF.Checked = false;
                this.chk_AC.Checked = false;
                USBModeSwitch.selectedMode = 2;
            }
            this.chk_Flash.Checked = true;
            USBModeSwitch.selectedMode = 2;
        }

        private void checkBox_AC_Click(object sender, EventArgs e)
        {
            if (this.chk_TF.Checked || this.chk_Flash.Checked)
            {
                this.chk_TF.Checked = false;
                this.chk_Flash.Checked = false;
            }
            this.chk_AC.Checked = true;
            USBModeSwitch.selectedMode = 3;
        }

        private void SetControlsLanguage()
        {
            base.Text = this.ui.FormText;
            this.chk_AC.Text = this.ui.chk_AC;
            this.chk_Flash.Text = this.ui.chk_Flash;
            this.chk_TF.Text = this.ui.chk_TF;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(USBModeSwitch));
            this.chk_TF = new CheckBox();
            this.chk_Flash = new CheckBox();
            this.chk_AC = new CheckBox();
            this.btnOK = new Button();
            this.pictureBox1 = new PictureBox();
            base.SuspendLayout();
            this.chk_TF.Location = new Point(62, 5);
            this.chk_TF.Name = "chk_TF";
            this.chk_TF.Size = new Size(170, 20);
            this.chk_TF.TabIndex = 3;
            this.chk_TF.Text = "设备连接TF卡";
            this.chk_TF.Click += new EventHandler(this.checkBox_TF_Click);
            this.chk_Flash.Location = new Point(62, 25);
            this.chk_Flash.Name = "chk_Flash";
            this.chk_Flash.Size = new Size(170, 20);
            this.chk_Flash.TabIndex = 4;
            this.chk_Flash.Text = "设备连接Flash Disk";
            this.chk_Flash.Click += new EventHandler(this.checkBox_Flash_Click);
            this.chk_AC.Location = new Point(62, 45);
            this.chk_AC.Name = "chk_AC";
            this.chk_AC.Size = new Size(170, 23);
            this.chk_AC.TabIndex = 5;
            this.chk_AC.Text = "设备与电脑同步";
            this.chk_AC.Click += new EventHandler(this.checkBox_AC_Click);
            this.btnOK.BackColor = SystemColors.ActiveCaptionText;
            this.btnOK.Location = new Point(75, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(73, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.button1_Click);
            this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(7, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.ActiveCaptionText;
            base.ClientSize = new Size(232, 107);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.chk_AC);
            base.Controls.Add(this.chk_Flash);
            base.Controls.Add(this.chk_TF);
            base.Location = new Point(3, 60);
            base.MaximizeBox = false;
            base.Name = "USBModeSwitch";
            this.Text = "USBModeSwitch";
            base.Load += new EventHandler(this.USBModeSwitch_Load);
            base.ResumeLayout(false);
        }
    }
}
