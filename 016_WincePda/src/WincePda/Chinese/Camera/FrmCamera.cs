/*
 * Drives a device camera from a two-tab form: the first tab starts a live preview in picPreview
 * and saves JPEG captures into CameraUtility.pathPhotos, and the second opens a saved JPEG for
 * viewing. Camera calls go through CameraUtility in a fixed order: mode_init with the preview
 * handle from a one-shot timer, Camera_Preview with the chosen resolution index, TakePicture for
 * each shot, and FreeCamera when the form closes. Optional focus runs as a chain of timers
 * (timerFocus, then timer3) that ends in the same capture routine as a direct shot. The device
 * type decides layout, extra menu items, LED timing and which settings stay available after
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PDA_Common;
using PDA_Controls;
using Microsoft.Win32;
using Repository;
using ModelForUI;
using ModelForUI.Camera;

namespace WincePda.Chinese.Camera
{
    public class FrmCamera : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pagePhoto;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.TabPage pageHistory;
        private System.Windows.Forms.PictureBox picPhotos;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Timer timerFocus;
        private System.Windows.Forms.Label lblUP;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Timer timer3;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lblResolution;
        private System.Windows.Forms.ContextMenu contextMenu2;
        private System.Windows.Forms.MenuItem menuLight;
        private System.Windows.Forms.MenuItem menuItem5 = new System.Windows.Forms.MenuItem();
        private System.Windows.Forms.MenuItem menuFocus;
        private System.Windows.Forms.LinkLabel llbSet;
        private System.Windows.Forms.Label txtpath;
        private String name = String.Empty;
        private String fileName = String.Empty;
        private MyButton btnPhotos;
        private TextBox txtPicPath;
        private Button btnPreview;
        /// <summary>
        /// Result of the last TakePicture call; it decides both whether the file counter advances
        /// and whether txtpath shows the new name.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Resolution index chosen from contextMenu1, 0 to 4 for menuItem1 to menuItem5; the start
        /// value 1 matches menuItem2, which the designer marks as checked. It is passed to
        /// Camera_Preview and also scales the pause after a capture.
        /// </summary>
        private int index = 1;
        private m_fmFrmCamera ui = new m_fmFrmCamera();
        /// <summary>
        /// UHF115 shot state: 0 before the first shot, 1 after it, and 2 once the second shot's
        /// wait has run, after which no more waiting happens.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Time of the first UHF115 shot, which the second shot is measured against.
        /// </summary>
        private DateTime dt = System.DateTime.Now;
        /// <summary>
        /// Base for file names, a 14-digit number built from the current time; each saved photo is
        /// named one above it and the counter then moves up, so names keep increasing while the
        /// form is open.
        /// </summary>
        private long Photos_index = long.Parse(System.DateTime.Now.ToString("yyyyMMddHHmmss"));
        public FrmCamera()
        {
            InitializeComponent();
            ui = ModelAdapter.ToModel<m_fmFrmCamera>();
            ChangeControls_Size.SetControl_Point_Size(this);
            // EnabledCamera is skipped on UHF115 and UHF01R, so the registry is only touched on
            // other devices.
            if (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.UHF115 && DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.UHF01R)
            {
                EnabledCamera();
            }
            SetControlsLanguage();
            // Camera start-up is deferred to timer1's first tick, so mode_init runs from the
            // message loop rather than inside the constructor.
            this.timer1.Enabled = true;
            this.txtPicPath.Text = CameraUtility.pathPhotos;
        }

        private void FrmCamera_Load(object sender, EventArgs e)
        {
            // menuItem5 exists as a field on every device so the resolution handlers can uncheck
            // it, but it is only added to the menu on UHF115.
            if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.UHF115)
            {
                menuItem5.Text = "2592*1944";
                menuItem5.Click += new EventHandler(menuItem5_Click);
                contextMenu1.MenuItems.Add(menuItem5);
            }
            // The photo folder is created up front so TakePicture and the open dialog start from
            // an existing directory.
            if (!System.IO.Directory.Exists(CameraUtility.pathPhotos))
            {
                System.IO.Directory.CreateDirectory(CameraUtility.pathPhotos);
            }
            // These UHF01R offsets are applied after ChangeControls_Size has already resized the
            // controls in the constructor, so they shift the scaled positions.
            if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.UHF01R)
            {

                this.lblDown.Location = new Point(this.lblDown.Location.X, this.lblDown.Location.Y - 12);

                this.picPreview.Location = new Point(20, 50);
                this.picPreview.Width = 423;
                this.picPreview.Height = 331;
                this.picPhotos.Location = new Point(6, 50);
                this.picPhotos.Width = 470;
                this.picPhotos.Height = 368;
                this.llbSet.Location = new Point(llbSet.Location.X, llbSet.Location.Y - 74);
                this.btnPhotos.Location = new Point(this.btnPhotos.Location.X, this.btnPhotos.Location.Y - 80);
                this.lblResolution.Location = new Point(this.lblResolution.Location.X, this.lblResolution.Location.Y - 94);
                this.btnPreview.Location = new Point(this.btnPreview.Location.X, this.btnPreview.Location.Y - 100);
                this.btnOpen.Location = new Point(this.btnOpen.Location.X, this.btnOpen.Location.Y - 100);
                this.txtPicPath.Location = new Point(this.txtPicPath.Location.X, this.txtPicPath.Location.Y - 100);

                // Places the file-name label directly under the enlarged preview and gives it the
                // same width.
                this.txtpath.Location = new Point(picPreview.Location.X, this.picPreview.Bounds.Bottom);
                this.txtpath.Size = new Size(picPreview.Width, this.txtpath.Height);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself, so mode_init is called once for each form.
            timer1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            this.tabControl1.SelectedIndex = 0;
            CameraUtility.mode_init(this.picPreview.Handle);
            Cursor.Current = Cursors.Default;
        }

        public void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.pagePhoto.Text = ui.pagePhoto;

            this.pageHistory.Text = ui.pageHistory;
            this.btnPreview.Text = ui.btnPreview;
            this.lblResolution.Text = ui.lblResolution;
            this.llbSet.Text = ui.llbSet;
            this.menuLight.Text = ui.menuLight;
            this.menuFocus.Text = ui.menuFocus;
            this.btnOpen.Text = ui.btnOpen;
        }

        #region 拍摄



        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.btnPreview.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // The result of Camera_Preview flips the UI. On success the resolution link and
            // preview button are hidden and the shutter and settings link appear, so the
            // resolution can no longer change. On failure the preview button stays usable for
            // another try.
            bool f = CameraUtility.Camera_Preview(index);
            lblResolution.Visible = !f;
            btnPhotos.Visible = f;
            llbSet.Visible = f;
            btnPreview.Enabled = !f;
            btnPreview.Visible = !f;
            if (btnPhotos.Visible)
            {
                txtpath.Visible = true;
                // Devices other than UHF115, UHF01R and WM2005 lose the settings link and both
                // light and focus entries, so menuLight and menuFocus stay unchecked there; the
                // shutter is moved to x 100.
                if (PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.UHF115 && PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.UHF01R
                    && PDA_Common.DeviceInfo.CurrentDeviceType != PDA_Common.DeviceInfo.DeviceType.WM2005)
                {
                    llbSet.Visible = false;
                    contextMenu2.MenuItems.Remove(this.menuLight);
                    contextMenu2.MenuItems.Remove(this.menuFocus);
                    btnPhotos.Location = new Point(100, btnPhotos.Location.Y);
                }
                if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.WM2005)
                {
                    // WM2005 keeps the light option but not focus.
                    contextMenu2.MenuItems.Remove(this.menuFocus);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnPhotos_Click(object sender, EventArgs e)
        {
            // The button stays disabled until Photos finishes, including while the focus timers
            // run, and FrmCamera_KeyDown checks Enabled, so a key press cannot start a second shot
            // in the meantime.
            btnPhotos.Enabled = false;
            if (menuFocus.Checked)
            {
                // With focus on, the shot is taken later from timer3_Tick rather than here.
                button2_Click_1(null, null);
            }
            else
            {
                Photos();
            }

        }
        private void Photos()
        {
            if (menuLight.Checked)
            {
                // The LED is switched on and given 600 ms before the capture.
                CameraUtility.Camera_Led_Ctrl(true);
                System.Threading.Thread.Sleep(600);

            }
            if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.UHF115)
            {
                // Only the second shot is held back: the loop sleeps 1 s at a time, at most twice,
                // while less than 2 s have passed since the first shot. Example: a second shot 0.5
                // s after the first sleeps twice before capturing; one 3 s later does not sleep.
                if (count == 1)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // TimeSpan.TotalSeconds is the whole gap, so a gap of 1 minute 1 second
                        // does not trigger a wait.
                        if (System.DateTime.Now.Subtract(dt).TotalSeconds < 2)
                        {
                            System.Threading.Thread.Sleep(1000);
                            continue;
                        }
                        break;
                    }
                    count = 2;
                }

                // This runs after the check above, so the first shot only records its time and
                // sets count to 1, without waiting.
                if (count == 0)
                {
                    count = 1;
                    dt = DateTime.Now;
                }
            }
            // The name uses the counter plus one, and the counter only advances after a successful
            // capture, so the next try reuses a failed shot's name. Example: with Photos_index at
            // N, the file is (N+1).jpg and Photos_index becomes N+1.
            name = (Photos_index + 1).ToString() + ".jpg";
            fileName = CameraUtility.pathPhotos + "/" + name;
            flag = CameraUtility.TakePicture(fileName);

            if (flag)//如果拍摄成功则保存
            {
                try
                {
                    Photos_index++;
                    PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.ScanSuccess);
                    // Example: the pause is 0 ms at index 0 and 800 ms at index 4.
                    System.Threading.Thread.Sleep(200 * index);//高像素需要很长时间
                }
                catch (Exception ex)
                {
                }
            }
            
            if (menuLight.Checked)
            {
                // After the capture, whether or not it succeeded, the LED stays on for 600 ms on
                // UHF115 and WM2005 or 200 ms elsewhere, then is switched off.
                if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.UHF115 || DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.WM2005)
                {
                    System.Threading.Thread.Sleep(600);
                }
                else
                {
                    System.Threading.Thread.Sleep(200);
                }
                CameraUtility.Camera_Led_Ctrl(false);
            }
            // Only the bare file name is shown; after a failed capture the previous name stays.
            if (flag)
                txtpath.Text = name;
            btnPhotos.Enabled = true;
        }
        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
            {
                picPhotos.Focus();
            }
            if (tabControl1.SelectedIndex == 0)
            {//没有焦点，热键不起作用
                btnPhotos.Focus();
            }
        }

        private void Resolution_Click(object sender, EventArgs e)
        {
            // Opens the resolution list 80 pixels above the link's origin.
            contextMenu1.Show(this.lblResolution, new Point(0, -80));
        }

        /// <summary>
        /// The five resolution handlers keep exactly one item checked and set index to that item's
        /// position.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            index = 0;
            menuItem1.Checked = true;
            menuItem2.Checked = false;
            menuItem3.Checked = false;
            menuItem4.Checked = false;
            menuItem5.Checked = false;
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            index = 1;
            menuItem1.Checked = false;
            menuItem2.Checked = true;
            menuItem3.Checked = false;
            menuItem4.Checked = false;
            menuItem5.Checked = false;
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            index = 2;
            menuItem1.Checked = false;
            menuItem2.Checked = false;
            menuItem3.Checked = true;
            menuItem4.Checked = false;
            menuItem5.Checked = false;
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            index = 3;
            menuItem1.Checked = false;
            menuItem2.Checked = false;
            menuItem3.Checked = false;
            menuItem4.Checked = true;
            menuItem5.Checked = false;
        }

        /// <summary>
        /// 2592*1944
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            index = 4;
            menuItem1.Checked = false;
            menuItem2.Checked = false;
            menuItem3.Checked = false;
            menuItem4.Checked = false;
            menuItem5.Checked = true;
        }

        private void FrmCamera_Closed(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Auto-focus is de-initialised only on UHF115 and UHF01R, before the camera itself is
            // freed.
            if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.UHF115 || PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.UHF01R)
            {
                CameraUtility.CameraAutoFocusDeInit();
            }
            CameraUtility.FreeCamera();
            Cursor.Current = Cursors.Default;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The dialog starts in the photo folder, and the chosen path is shown in txtPicPath
            // even if loading the image then fails.
            OpenFileDialog o = new OpenFileDialog();
            o.InitialDirectory = CameraUtility.pathPhotos;
            o.Filter = "IMG(*.JPG)|*.jpg";
            if (o.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    txtPicPath.Text = o.FileName;
                    // Each image opened creates a new Bitmap, and the previous Image is
                    // disposed. A file that can't be loaded is ignored.
                    Image oldImage = picPhotos.Image;
                    picPhotos.Image = new Bitmap(txtPicPath.Text);
                    if (oldImage != null)
                        oldImage.Dispose();
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // A red frame marks that focus is pending; the focus call itself runs on timerFocus's
            // first tick, about 10 ms later, outside this handler.
            lblControl(true, Color.Red);
            timerFocus.Enabled = true;
        }

        private void Focus_Tick(object sender, EventArgs e)
        {
            timerFocus.Enabled = false;
            // Both outcomes turn the frame green and start timer3, so a picture is taken even when
            // focusing fails; a failure only adds a message box.
            if (CameraUtility.CameraAutoFocusStart())
            {
                lblControl(true, Color.Green);
                timer3.Enabled = true;
            }
            else
            {
                lblControl(true, Color.Green);
                timer3.Enabled = true;
                MessageBox.Show("Focus failed");
            }
        }
        /// <summary>
        /// Tick counter for timer3, reset to 0 when it reaches its limit.
        /// </summary>
        int c = 0;
        private void timer3_Tick(object sender, EventArgs e)
        {
            c++;
            // With a 10 ms interval, 80 ticks give a nominal 800 ms between the focus result and
            // the capture.
            if (c >= 80)
            {
                timer3.Enabled = false;
                lblControl(false, Color.Green);
                c = 0;
                Photos();
            }
        }

        /// <summary>
        /// Shows or hides the four 2-pixel labels that form a square frame over the preview and
        /// sets their colour; the parameter c hides the field c here.
        /// </summary>
        private void lblControl(bool visible, Color c)
        {
            lblUP.BackColor = c;
            lblDown.BackColor = c;
            lblRight.BackColor = c;
            lblLeft.BackColor = c;

            lblUP.Visible = visible;
            lblDown.Visible = visible;
            lblRight.Visible = visible;
            lblLeft.Visible = visible;
        }

        /// <summary>
        /// Photos reads this checked state to drive the LED, and btnPhotos_Click reads menuFocus
        /// the same way to choose the focus path.
        /// </summary>
        private void menuLight_Click(object sender, EventArgs e)
        {
            menuLight.Checked = !menuLight.Checked;
        }

        private void menuFocus_Click(object sender, EventArgs e)
        {
            menuFocus.Checked = !menuFocus.Checked;
        }

        private void llbSet_Click(object sender, EventArgs e)
        {
            // On WM2005, where the focus item was removed, the menu opens 20 pixels above the
            // link; on other devices it opens 38 pixels above.
            if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.WM2005)
                contextMenu2.Show(this.llbSet, new Point(0, -20));
            else
                contextMenu2.Show(this.llbSet, new Point(0, -38));
        }
        private void FrmCamera_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form first. F1, key value 238 or Enter on
            // the photo tab acts like the visible button: the shutter if it is shown and enabled,
            // otherwise preview.
            if (e.KeyCode == Keys.F1 || e.KeyValue == 238 || e.KeyValue == 13)
            {
                if (this.tabControl1.SelectedIndex == 0)
                {
                    if (btnPhotos.Visible)
                    {
                        if (btnPhotos.Enabled)
                            btnPhotos_Click(null, null);
                    }
                    else if (btnPreview.Visible)
                    {
                        btnPreview_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 开启摄像头
        /// </summary>
        private void EnabledCamera()
        {
            try
            {
                // Flags is read with -1 as its default, and only the value 0x04 triggers the
                // rewrite, which sets the CAM and SDL Flags to 0x04, clears the CameraDriver Flags
                // and shows Msg_CameraEnable. Any exception is swallowed.
                int flag = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CameraDriver", "Flags", -1);
                if (flag == 0x04)
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", 0x04);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", 0x04);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CameraDriver", "Flags", 0x0);
                    MessageBox.Show(ui.Msg_CameraEnable);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; the camera is released in
            // FrmCamera_Closed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCamera));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pagePhoto = new System.Windows.Forms.TabPage();
            this.txtpath = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUP = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPhotos = new PDA_Controls.MyButton();
            this.lblResolution = new System.Windows.Forms.LinkLabel();
            this.llbSet = new System.Windows.Forms.LinkLabel();
            this.pageHistory = new System.Windows.Forms.TabPage();
            this.txtPicPath = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.picPhotos = new System.Windows.Forms.PictureBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer();
            this.timerFocus = new System.Windows.Forms.Timer();
            this.timer3 = new System.Windows.Forms.Timer();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuLight = new System.Windows.Forms.MenuItem();
            this.menuFocus = new System.Windows.Forms.MenuItem();
            this.tabControl1.SuspendLayout();
            this.pagePhoto.SuspendLayout();
            this.pageHistory.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.pagePhoto);
            this.tabControl1.Controls.Add(this.pageHistory);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(242, 274);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            //
            // pagePhoto
            //
            this.pagePhoto.Controls.Add(this.txtpath);
            this.pagePhoto.Controls.Add(this.lblLeft);
            this.pagePhoto.Controls.Add(this.lblRight);
            this.pagePhoto.Controls.Add(this.lblDown);
            this.pagePhoto.Controls.Add(this.lblUP);
            this.pagePhoto.Controls.Add(this.picPreview);
            this.pagePhoto.Controls.Add(this.btnPreview);
            this.pagePhoto.Controls.Add(this.btnPhotos);
            this.pagePhoto.Controls.Add(this.lblResolution);
            this.pagePhoto.Controls.Add(this.llbSet);
            this.pagePhoto.Location = new System.Drawing.Point(4, 25);
            this.pagePhoto.Name = "pagePhoto";
            this.pagePhoto.Size = new System.Drawing.Size(234, 245);
            this.pagePhoto.Text = "拍照预览";
            //
            // txtpath
            //
            this.txtpath.BackColor = System.Drawing.Color.White;
            this.txtpath.Location = new System.Drawing.Point(0, 187);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(247, 20);
            this.txtpath.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblLeft
            //
            this.lblLeft.BackColor = System.Drawing.Color.Green;
            this.lblLeft.Location = new System.Drawing.Point(69, 42);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(2, 100);
            this.lblLeft.Visible = false;
            //
            // lblRight
            //
            this.lblRight.BackColor = System.Drawing.Color.Green;
            this.lblRight.Location = new System.Drawing.Point(167, 42);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(2, 100);
            this.lblRight.Visible = false;
            //
            // lblDown
            //
            this.lblDown.BackColor = System.Drawing.Color.Green;
            this.lblDown.Location = new System.Drawing.Point(69, 140);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(100, 2);
            this.lblDown.Visible = false;
            //
            // lblUP
            //
            this.lblUP.BackColor = System.Drawing.Color.Green;
            this.lblUP.Location = new System.Drawing.Point(69, 40);
            this.lblUP.Name = "lblUP";
            this.lblUP.Size = new System.Drawing.Size(100, 2);
            this.lblUP.Visible = false;
            //
            // picPreview
            //
            this.picPreview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.picPreview.Location = new System.Drawing.Point(-1, 3);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(235, 184);
            //
            // btnPreview
            //
            this.btnPreview.Location = new System.Drawing.Point(91, 213);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(60, 30);
            this.btnPreview.TabIndex = 38;
            this.btnPreview.Text = "预览";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            //
            // btnPhotos
            //
            this.btnPhotos.Background_NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPhotos.Background_NormalImage")));
            this.btnPhotos.ButtonText = "";
            this.btnPhotos.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.btnPhotos.ForeColor = System.Drawing.Color.White;
            this.btnPhotos.Location = new System.Drawing.Point(98, 212);
            this.btnPhotos.Name = "btnPhotos";
            this.btnPhotos.Size = new System.Drawing.Size(44, 33);
            this.btnPhotos.TabIndex = 30;
            this.btnPhotos.Visible = false;
            this.btnPhotos.Click += new System.EventHandler(this.btnPhotos_Click);
            //
            // lblResolution
            //
            this.lblResolution.ForeColor = System.Drawing.Color.Black;

            this.lblResolution.Location = new System.Drawing.Point(-11, 223);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(79, 20);
            this.lblResolution.TabIndex = 21;
            this.lblResolution.Text = "分辨率";
            this.lblResolution.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblResolution.Click += new System.EventHandler(this.Resolution_Click);
            //
            // llbSet
            //
            this.llbSet.ForeColor = System.Drawing.Color.Black;

            this.llbSet.Location = new System.Drawing.Point(-4, 224);
            this.llbSet.Name = "llbSet";
            this.llbSet.Size = new System.Drawing.Size(63, 20);
            this.llbSet.TabIndex = 29;
            this.llbSet.Text = "设置";
            this.llbSet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llbSet.Visible = false;
            this.llbSet.Click += new System.EventHandler(this.llbSet_Click);
            //
            // pageHistory
            //
            this.pageHistory.Controls.Add(this.txtPicPath);
            this.pageHistory.Controls.Add(this.btnOpen);
            this.pageHistory.Controls.Add(this.picPhotos);
            this.pageHistory.Location = new System.Drawing.Point(4, 25);
            this.pageHistory.Name = "pageHistory";
            this.pageHistory.Size = new System.Drawing.Size(234, 245);
            this.pageHistory.Text = "拍照记录";
            //
            // txtPicPath
            //
            this.txtPicPath.BackColor = System.Drawing.Color.White;
            this.txtPicPath.Location = new System.Drawing.Point(3, 219);
            this.txtPicPath.Name = "txtPicPath";
            this.txtPicPath.ReadOnly = true;
            this.txtPicPath.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPicPath.Size = new System.Drawing.Size(147, 23);
            this.txtPicPath.TabIndex = 8;
            //
            // btnOpen
            //
            this.btnOpen.Location = new System.Drawing.Point(160, 221);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(72, 22);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new System.EventHandler(this.button3_Click);
            //
            // picPhotos
            //
            this.picPhotos.Image = ((System.Drawing.Image)(resources.GetObject("picPhotos.Image")));
            this.picPhotos.Location = new System.Drawing.Point(0, 2);
            this.picPhotos.Name = "picPhotos";
            this.picPhotos.Size = new System.Drawing.Size(232, 215);
            this.picPhotos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            //
            // contextMenu1
            //
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            this.contextMenu1.MenuItems.Add(this.menuItem3);
            this.contextMenu1.MenuItems.Add(this.menuItem4);
            //
            // menuItem1
            //
            this.menuItem1.Text = "320*240";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            //
            // menuItem2
            //
            this.menuItem2.Checked = true;
            this.menuItem2.Text = "640*480";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            //
            // menuItem3
            //
            this.menuItem3.Text = "1024*768";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            //
            // menuItem4
            //
            this.menuItem4.Text = "2048*1536";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            //
            // timer1
            //
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // timerFocus
            //
            this.timerFocus.Interval = 10;
            this.timerFocus.Tick += new System.EventHandler(this.Focus_Tick);
            //
            // timer3
            //
            this.timer3.Interval = 10;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            //
            // contextMenu2
            //
            this.contextMenu2.MenuItems.Add(this.menuLight);
            this.contextMenu2.MenuItems.Add(this.menuFocus);
            //
            // menuLight
            //
            this.menuLight.Text = "闪光灯";
            this.menuLight.Click += new System.EventHandler(this.menuLight_Click);
            //
            // menuFocus
            //
            this.menuFocus.Text = "对焦";
            this.menuFocus.Click += new System.EventHandler(this.menuFocus_Click);
            //
            // FrmCamera
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(242, 274);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCamera";
            this.Text = "摄像头";
            this.Load += new System.EventHandler(this.FrmCamera_Load);
            this.Closed += new System.EventHandler(this.FrmCamera_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCamera_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.pagePhoto.ResumeLayout(false);
            this.pageHistory.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
