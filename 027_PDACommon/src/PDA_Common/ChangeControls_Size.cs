/*
 * Scales a form and its child controls from a 240-pixel-wide design to the real screen, but only
 * on C5050 devices or 480x640 screens. SetControl_Point_Size first refreshes the screen size
 * through GetAllDeviceInfo. When given a Form, it computes the static factors x and y. It then
 * moves and resizes each child, enlarges fonts, and recurses into panels and tab pages. Nested
 * calls reuse the factors from the last Form call, so a Form must be passed first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PDA_Common
{
    public class ChangeControls_Size
    {
        /// <summary>
        /// 设置屏幕分辨率
        /// </summary>
        public static Size ScreenResolution = new Size();

        /// <summary>
        /// Vertical and horizontal scale factors, kept between calls so recursive calls on panels
        /// and tab pages use the form's values.
        /// </summary>
        private static double y = 0;

        private static double x = 0;
        /// <summary>
        /// Only ever set to true; once a 480x640 screen is seen it stays set.
        /// </summary>
        public static bool BigScreen = false;

        public static void SetControl_Point_Size(Control controlName)
        {
            GetAllDeviceInfo();

            if (controlName == null) return;

            // Other devices keep their designer sizes and positions.
            if (DeviceInfo.CurrentPdaDeviceType != DeviceInfo.PDADeviceType.C5050 && BigScreen == false) return;

            if (controlName is Form)
            {
                // Subtracts the non-client height (Height minus client height) from the working
                // area and divides by a 269-pixel design height; 538 usable pixels give y = 2.
                y = (Screen.PrimaryScreen.WorkingArea.Height - (controlName.Height - controlName.ClientRectangle.Height)) / 269f;
                x = Screen.PrimaryScreen.WorkingArea.Width / 240f;

                controlName.Width = (int)(controlName.Width * x);
                controlName.Height = (int)(controlName.Height * y);
            }

            foreach (Control c in controlName.Controls)
            {
                Point p = c.Location;
                c.Location = new Point((int)(p.X * x), (int)(p.Y * y));

                if (controlName.Name == "FmMenu" && c is ListView)
                {
                    c.Size = new Size((int)(c.Size.Width * x), (int)(c.Size.Height * y));
                    // The menu list's font grows by 1.4 and is truncated to whole points, so 9
                    // becomes 12.
                    c.Font = new Font(c.Font.Name, (int)(c.Font.Size * 1.4), c.Font.Style);

                    ((ListView)c).LargeImageList.ImageSize = new Size(60, 57);

                }
                else
                {
                    if (c is Panel)
                    {
                        c.Size = new Size((int)(c.Size.Width * x), (int)(c.Size.Height * y));
                    }
                    else
                    {
                        c.Size = new Size((int)(c.Size.Width * x), (int)(c.Size.Height * y));
                    }

                    if ((c is TextBox || c is Label || c is ListBox || c is RadioButton || c is ComboBox
                        || c is Button || c is ListView || c is NumericUpDown || c is TabControl || c is CheckBox
                        || c is StatusBar))
                    {
                        // Truncated to whole points, so size 8 becomes 16 rather than 16.8.
                        c.Font = new Font(c.Font.Name, (int)(c.Font.Size * 2.1), c.Font.Style);
                        if (c is ListView)
                        {
                            ListView listView = (ListView)c;
                            for (int j = 0; j < listView.Columns.Count; j++)
                            {
                                listView.Columns[j].Width = (int)(listView.Columns[j].Width * x);
                            }
                        }
                        else if (c is TabControl)
                        {
                            TabControl tabControl = (TabControl)c;
                            foreach (Control control in tabControl.TabPages)
                            {
                                // A tab page is not a Form, so x and y are not recomputed and the
                                // form's factors apply.
                                SetControl_Point_Size(control);
                            }
                        }

                    }
                    else if (c is Panel)
                    {
                        SetControl_Point_Size(c);

                    }
                }

            }
        }

        public static void GetAllDeviceInfo()
        {
            ScreenResolution.Width = Screen.PrimaryScreen.Bounds.Width;
            ScreenResolution.Height = Screen.PrimaryScreen.Bounds.Height;
            // Only an exact 480x640 match sets the flag; other sizes leave it unchanged.
            if (ScreenResolution.Width == 480 && ScreenResolution.Height == 640)
            {
                BigScreen = true;
            }


        }
    }
}
