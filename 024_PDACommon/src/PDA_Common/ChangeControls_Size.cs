/*
 * Rescales a form and its child controls for larger screens, using factors measured against a
 * 240-wide, 269-high layout. Each call first refreshes the BigScreen flag through
 * GetAllDeviceInfo. A call with a Form computes the factors into the static x and y. Every child's
 * position and size is multiplied by those factors, and text controls get larger fonts. Panels and
 * tab pages are handled by recursive calls, which reuse the factors left by the form-level call,
 * so the form must be passed first.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PDA_Common
{
    public class ChangeControls_Size
    {
        /// <summary>
        /// Only a Form argument sets these factors; recursive calls on panels and tab pages use
        /// whatever the last form-level call left here.
        /// </summary>
        static double y = 0;
        static double x = 0;
        public static bool BigScreen = false;
        public static Size ScreenResolution;//手机当前分辨率

        public static void SetControl_Point_Size(Control controlName)
        {
            GetAllDeviceInfo();//获取当前设备一些信息
            // Nothing is changed when the control is null, or when neither the device-type check
            // nor BigScreen holds.
            if (controlName == null || (DeviceInfo.CurrentDeviceType != DeviceInfo.DeviceType.C5050 && BigScreen != true))
            {
            }
            else
            {
                if (controlName is Form)
                {//如果是主窗体调整主窗体	
                    // Usable height minus the form's title and border height, over 269; e.g. 564
                    // usable and 26 of borders gives 538 / 269 = 2.0.
                    y = (Screen.PrimaryScreen.WorkingArea.Height - (controlName.Height - controlName.ClientRectangle.Height)) / 269.0f;//取得可用区域高度
                    // E.g. a 480-wide working area gives 480 / 240 = 2, doubling widths and x
                    // positions.
                    x = Screen.PrimaryScreen.WorkingArea.Width / 240.0f;
                    controlName.Width = (int)(controlName.Width * x);
                    controlName.Location = new Point((int)(controlName.Location.X * x), (int)(controlName.Location.Y * y));
                    controlName.Height = (int)(controlName.Height * y);
                }
                foreach (Control control in controlName.Controls)
                {
                    Point point = control.Location;
                    control.Location = new Point((int)(point.X * x), (int)(point.Y * y));
                    if (controlName.Name == "FmMenu" && control is ListView)
                    {
                        control.Size = new Size((int)(control.Size.Width * x), (int)(control.Size.Height * y));
                        // Menu list views get a smaller font factor than other controls and no
                        // column scaling; e.g. 9 pt becomes (int)12.6 = 12.
                        control.Font = new Font(control.Font.Name, (int)(control.Font.Size * 1.4), control.Font.Style);
                        ((ListView)control).LargeImageList.ImageSize = new Size(60,57);
                    }
                    else
                    {
                        if (control is Panel)
                        {
                                control.Size = new Size((int)(control.Size.Width * x), (int)(control.Size.Height * y));
                        }
                        else
                        {
                            control.Size = new Size((int)(control.Size.Width * x), (int)(control.Size.Height * y));
                        }

                        if (control is TextBox || control is Label || control is ListBox || control is RadioButton || control is ComboBox || control is Button || control is ListView || control is NumericUpDown || control is TabControl || control is CheckBox || control is StatusBar)
                        {
                            // Font sizes are truncated to whole points, e.g. 9 pt × 2.1 = 18.9
                            // becomes 18.
                            control.Font = new Font(control.Font.Name, (int)(control.Font.Size * 2.1), control.Font.Style);
                            if (control is ListView)
                            {
                                ListView lv = (ListView)control;
                                for (int i = 0; i < lv.Columns.Count; i++)
                                {
                                    lv.Columns[i].Width = (int)(lv.Columns[i].Width * x);
                                }
                            }
                            else if(control is TabControl)
                            {
                                TabControl tc=(TabControl)control;
                                foreach(Control ctrl in tc.TabPages)
                                {
                                    // The outer loop only sees direct children, so each tab page's
                                    // contents are reached through a recursive call.
                                    SetControl_Point_Size(ctrl);
                                }
                            }
                        }
                        else if (control is Panel)
                        {
                            SetControl_Point_Size(control);
                        }
                    }
                }
            }
        }
       
        /// <summary>
        /// Reads the full screen bounds rather than the working area; only a 480×640 screen sets
        /// BigScreen, and nothing here resets it to false.
        /// </summary>
        public static void GetAllDeviceInfo()
        {
            //获取当前屏幕分辨率大小
            ScreenResolution.Width = Screen.PrimaryScreen.Bounds.Width;
            ScreenResolution.Height = Screen.PrimaryScreen.Bounds.Height;

            if (ScreenResolution.Width == 480 && ScreenResolution.Height == 640)
            {
                BigScreen = true;
            }
        }
    }
}
