/*
 * Shows and changes a one-byte system flag on the device through HardwareInfo. The constructor
 * reads the current flag and ticks the matching check box. A click on a check box, or the 1 or 2
 * key, writes that box's flag value (255 or 1), and the box is re-ticked only if the write
 * succeeds. label1 reports the result of each read or write.
 */
using System;
using System.Windows.Forms;

namespace WincePda.InternalTest {
    public partial class SetSysType : Form {

        public SetSysType() {
            InitializeComponent();

            // This runs after InitializeComponent because it writes to the check boxes and label1.
            GetSysType();
        }

        private void SetSysType_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.D1:
                    // Null sender and args are passed because the click handlers ignore both.
                    chkNormal_Click(null,null);
                    break;
                case Keys.D2:
                    chkDRAVORIO_Click(null,null);
                    break;
                case Keys.F3:
                    this.Close();
                    break;
            }
        }

        private void SetSysFlag(byte flag, CheckBox chk) {
            if(PDA_Common.DeviceInfo.HardwareInfo.SetSysFlag(flag)) {
                setShowFlag(chk);
                label1.Text = "设置成功!";
            } else {
                MessageBox.Show("设置失败！");
                label1.Text = "设置失败!";
            }
        }

        private void GetSysType() {
            byte[] flag = new byte[1];
            if(PDA_Common.DeviceInfo.HardwareInfo.GetSysFlag(ref flag)) {
                // Any value other than 255 or 1 ticks no box, but the raw number is still reported
                // as a success.
                switch (flag[0]) {
                    case 255:
                        setShowFlag(chkNormal);
                        break;
                    case 1:
                        setShowFlag(chkDRAVORIO);
                        break;
                }
                label1.Text = "获取系统标识成功：" + flag[0];
            } else {
                label1.Text = "获取系统标识失败!";
            }
        }

        /// <summary>
        /// Makes the check boxes act as one exclusive choice: matched by Name, the given box is
        /// ticked and every other box is cleared.
        /// </summary>
        private void setShowFlag(CheckBox chk) {
            foreach (Control c in this.Controls) {
                if (c is CheckBox) {
                    if (c.Name == chk.Name) {
                        ((CheckBox)c).Checked = true;
                    } else
                        ((CheckBox)c).Checked = false;
                }
            }
        }

        private void chkDRAVORIO_Click(object sender, EventArgs e) {
            SetSysFlag(1, chkDRAVORIO);
        }

        private void chkNormal_Click(object sender, EventArgs e) {
            SetSysFlag(255,chkNormal);
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
