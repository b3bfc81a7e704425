/*
 * Runs the warehouse main menu: six tiles, each opening its own modal screen, chosen by tapping or
 * by arrow keys plus Enter. The field current (0 to 5) tracks the highlighted item in the order
 * lblStopN, lblStopM, lblGetN, lblGetM, lblCheck, lblManager, matching the picture Tags 0 to 5.
 * DelayLoad starts the barcode module and CloseForm frees it before the application exits. A
 * two-minute timer, and also every return from a sub-screen, runs timer1_Tick to swap the battery
 * icon for the current charge level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using CeReader;
using ParkingSystemUI.Entities;
using DorvaTor.Utility;

namespace ParkingSystemUI
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// Index of the highlighted menu item; it starts at 0 so that it matches the red bold
        /// lblStopN set in DelayLoad.
        /// </summary>
        private int current = 0;
        private PictureBox target = null;
        private Font regularFont = new Font("Tahoma", 12, FontStyle.Regular);
        /// <summary>
        /// Shared fonts that ResetControl and OnKeyDown assign to the menu labels.
        /// </summary>
        private Font boldFont = new Font("Tahoma", 14, FontStyle.Bold);

        /// <summary>
        /// Main Menu
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }
        #region Page event
        /// <summary>
        /// Page Load event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.picStopN.Focus();
            // The designer sets AskBeforeClose to false; it is switched on only here, once loading
            // has finished.
            this.AskBeforeClose = true;
            this.AskMsg = "Exiting the program?";
            // Enabling the timer starts the periodic battery refresh; the first tick comes one
            // interval (120000 ms) after load.
            timer1.Enabled = true;//Battery monitor
        }
        /// <summary>
        /// Delay Load
        /// </summary>
        protected override void DelayLoad()
        {
            base.DelayLoad();
            // The initial highlight on the first menu item matches current = 0.
            target = this.picStopN;
            this.lblStopN.ForeColor = Color.Red;
            this.lblStopN.Font = new Font("Tahoma", 14, FontStyle.Bold);
            //Initial data collector
            Barcode.InitModule();
            // Blocks the UI thread for one second directly after the barcode module is
            // initialised.
            System.Threading.Thread.Sleep(1000);

    }

        /// <summary>
        /// Stock-out
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picStopN_Click(object sender, EventArgs e)
        {
            try
            {
                //Stock-out
                FrmOutStock frmOutStock = new FrmOutStock();
                frmOutStock.ShowDialog();
                frmOutStock.Dispose();
                // Refreshes the battery icon at once after the sub-screen closes instead of
                // waiting for the next timer tick. Every other tile handler does the same.
                timer1_Tick(null, null);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failing sub-screen leaves the
                // main menu running. The same pattern is used in each tile handler.
                LogManager.Instance.WriteExceptionLog("Stock-out", ex);
            }
        }

        /// <summary>
        /// Stock-in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picStopM_Click(object sender, EventArgs e)
        {

            try
            {
                //Stock-in
                FrmInStock frmInstock = new FrmInStock();
                frmInstock.ShowDialog();
                frmInstock.Dispose();
                timer1_Tick(null, null);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Stock-in", ex);
            }


        }

        /// <summary>
        /// Stock-in Check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picGetN_Click(object sender, EventArgs e)
        {
            try
            {
                FrmStockQuery frmStockQuery = new FrmStockQuery();
                frmStockQuery.ShowDialog();
                frmStockQuery.Dispose();
                timer1_Tick(null, null);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("stock-in", ex);
            }

        }

        /// <summary>
        /// Stock-taking
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picGetM_Click(object sender, EventArgs e)
        {
            try
            {

                FrmPDStock pdStock = new FrmPDStock();
                pdStock.ShowDialog();
                pdStock.Dispose();

                timer1_Tick(null, null);

            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Stock", ex);
            }
        }

        /// <summary>
        /// Data Clear
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCheck_Click(object sender, EventArgs e)
        {
            try
            {
                FrmClear frmClear = new FrmClear();
                frmClear.ShowDialog();
                frmClear.Dispose();
                timer1_Tick(null, null);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Data Clear", ex);
            }
        }

        /// <summary>
        /// Stock Check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picManager_Click(object sender, EventArgs e)
        {
            try
            {

                FrmPdStockQuery frmPDStockQuery = new FrmPdStockQuery();
                frmPDStockQuery.ShowDialog();
                frmPDStockQuery.Dispose();
                timer1_Tick(null, null);

            }
            catch (Exception ex)
            {

                LogManager.Instance.WriteExceptionLog("Stock Checking", ex);
            }
        }



        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // F7 returns right after the base handler, so it neither moves the highlight nor opens
            // a screen.
            if (e.KeyValue == (int)Keys.F7)
            {
                return;
            }


            switch (e.KeyValue)
            {
                case (int)Keys.Up:
                case (int)Keys.Left:
                    // Moving back wraps around: from 0 it goes to 5, otherwise it goes down by
                    // one.
                    if (current <= 0)
                        current = 5;
                    else
                        current -= 1;
                    // Clears all labels first, so that only the label chosen in the switch below
                    // ends up highlighted.
                    ResetControl();
                    break;
                case (int)Keys.Right:
                case (int)Keys.Down:
                    // Moving forward wraps around: with current 5, Down gives 0 and lblStopN is
                    // highlighted next.
                    if (current >= 5)
                        current = 0;
                    else
                        current += 1;
                    ResetControl();
                    break;
            }



            // Runs for every key, not only arrows: it re-applies the highlight to the current
            // item, and on Enter it opens that item's screen by calling its click handler with
            // null arguments.
            switch (current)
            {
                case 0:
                    this.lblStopN.ForeColor = Color.Red;
                    this.lblStopN.Font = boldFont;
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        picStopN_Click(null, null);

                    }
                    break;
                case 1:
                    this.lblStopM.ForeColor = Color.Red;
                    this.lblStopM.Font = boldFont;
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        picStopM_Click(null, null);
                    }
                    break;
                case 2:
                    this.lblGetN.ForeColor = Color.Red;
                    this.lblGetN.Font = boldFont;
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        picGetN_Click(null, null);
                    }
                    break;
                case 3:
                    this.lblGetM.ForeColor = Color.Red;
                    this.lblGetM.Font = boldFont;
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        picGetM_Click(null, null);
                    }
                    break;
                case 4:
                    this.lblCheck.ForeColor = Color.Red;
                    this.lblCheck.Font = boldFont;
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        picCheck_Click(null, null);
                    }
                    break;
                case 5:
                    this.lblManager.ForeColor = Color.Red;
                    this.lblManager.Font = boldFont;
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        picManager_Click(null, null);
                    }
                    break;
            }



        }

        /// <summary>
        /// The arrow keys move the menu's highlight in OnKeyDown; they don't move the focus between
        /// controls first.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right)
                return false;
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Puts all six menu labels back to black text in the regular font; OnKeyDown then
        /// highlights one of them.
        /// </summary>
        private void ResetControl()
        {
            lblStopN.ForeColor = lblStopM.ForeColor = lblGetN.ForeColor = lblGetM.ForeColor = lblCheck.ForeColor = lblManager.ForeColor = Color.Black;
            // Every call reuses the same regular Font object.
            lblStopN.Font = lblStopM.Font = lblGetN.Font = lblGetM.Font = lblCheck.Font = lblManager.Font = regularFont;
        }


        #endregion
        /// <summary>
        /// Closing main menu
        /// </summary>
        protected override void CloseForm()
        {
            // The second button (No) is the default, so pressing Enter alone does not exit.
            if (DialogResult.Yes == MessageBox.Show("Exiting the program?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                //Release data collector
                Barcode.FreeModule();
                // The module is freed before the form closes and Application.Exit runs, pairing
                // with InitModule in DelayLoad.
                this.Close();//Close main menu
                //Exit the program
                Application.Exit();
            }

        }


        /// <summary>
        /// Call input method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInput_Click(object sender, EventArgs e)
        {
            // Hands off to the input-method routine of the base form.
            this.CallInputMethod();
        }

        /// <summary>
        /// Closing main menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExit_Click(object sender, EventArgs e)
        {
            // The exit link uses the same confirmation path as CloseForm.
            CloseForm();
        }

        /// <summary>
        /// Battery monitor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // GetBattery returns a byte, and the bands below sort it into five icons. For example,
            // 75 falls in the band above 60 and up to 80 and shows Batteries3. Any value of 20 or
            // less, or above 100, reaches the final else and shows Batteries0.
            byte s = Win32Core.GetBattery();

            //80 < battery <= 100
            if (s > 80 && s <= 100)
            {

                // Invoke runs the image change on the form's UI thread and waits for it to finish.
                base.Invoke(new RefreshBattery(() =>
                {
                    picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries4;

                }));


            }
            //60 < battery <= 80
            else if (s > 60 && s <= 80)
            {

                base.Invoke(new RefreshBattery(() =>
                {
                    picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries3;
                }));

            }
            //40 < battery <= 60
            else if (s > 40 && s <= 60)
            {
                base.Invoke(new RefreshBattery(() =>
                {
                    picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries2;

                }));
            }
            //20 < battery <= 40
            else if (s > 20 && s <= 40)
            {
                base.Invoke(new RefreshBattery(() =>
                {
                    picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries1;

                }));
            }
            else
            {
                base.Invoke(new RefreshBattery(() =>
                {
                    picBattery.Image = global::ParkingSystemUI.Properties.Resources.Batteries0;

                }));
            }


        }

        /// <summary>
        /// A parameterless delegate, used only to wrap the lambdas passed to Invoke in timer1_Tick.
        /// </summary>
        private delegate void RefreshBattery();



        private void picBattery_Click(object sender, EventArgs e)
        {
            // Shows the raw value from GetBattery with a percent sign, without the banding used
            // for the icon.
            MessageBox.Show(string.Format("Current Battery:{0}%", Win32Core.GetBattery()));
        }


    }
}
