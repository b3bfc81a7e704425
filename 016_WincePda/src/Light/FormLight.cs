/*
 * Drives a device light through the native flash_light_power_control call. Two check boxes switch
 * the light and two radio buttons choose what happens on suspend, and each control sends its own
 * integer code. On load, captions and the failure message come from a localized model. The check
 * boxes work as a manual pair: checking one unchecks the other, and a failed native call shows the
 * model's failure text.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Light
{
    public partial class FormLight : Form
    {
        [DllImport("DeviceAPI.dll")]
        static extern bool flash_light_power_control(int Switch);

        /// <summary>
        /// Starts as a default model so the handlers have an object before Load runs; Load then
        /// swaps in the repository copy, which supplies the captions and Msg_failed.
        /// </summary>
        private ModelForUI.Light.m_fmLight ui = new ModelForUI.Light.m_fmLight();

        public FormLight()
        {
            InitializeComponent();
        }
        private void FormLight_Load(object sender, EventArgs e)
        {
            this.ui = Repository.ModelAdapter.ToModel<ModelForUI.Light.m_fmLight>();
            this.chbOpen.Text = this.ui.btnOpen;
            this.chkClose.Text = this.ui.btnClose;
            this.rdoSuspendNotClose.Text = this.ui.rdoSuspendNotClose;
            this.rdoSuspendClose.Text = this.ui.rdoSuspendClose;
            this.Text = this.ui.FormText;
        }
        private void chkClose_CheckStateChanged(object sender, EventArgs e)
        {
            // Acts only when the box becomes checked. The unchecks below re-enter the other
            // handlers, and those handlers then do nothing because their controls are no longer
            // checked.
            if (chkClose.Checked)
            {
                chbOpen.Checked = false;
                rdoSuspendNotClose.Checked = false; rdoSuspendClose.Checked = false;
                // Argument 0 is what the close box sends, and 1 is what the open box sends below;
                // the light state is not read back, so the boxes only show the last request.
                if (!flash_light_power_control(0)) { MessageBox.Show(this.ui.Msg_failed); }
                else { }
            }
        }
        private void chbOpen_CheckStateChanged(object sender, EventArgs e)
        {
            if (chbOpen.Checked)
            {
                chkClose.Checked = false;
                if (!flash_light_power_control(1)) { MessageBox.Show(this.ui.Msg_failed); }
                else { }
            }
        }
        /// <summary>
        /// 休眠后不关灯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoSuspendNotClose_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSuspendNotClose.Checked)
            {
                if (!flash_light_power_control(2))
                {
                    // Unchecking after a failed call raises CheckedChanged again, but the Checked
                    // test above makes that second pass a no-op.
                    MessageBox.Show(this.ui.Msg_failed); this.rdoSuspendNotClose.Checked = false;
                }
                else { }
            }
        }
        /// <summary>
        /// 休眠后关灯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoSuspendClose_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSuspendClose.Checked)
            {
                if (!flash_light_power_control(3))
                {
                    MessageBox.Show(this.ui.Msg_failed);
                    this.rdoSuspendClose.Checked = false;
                }
                else { }
            }
        }
    }
}
