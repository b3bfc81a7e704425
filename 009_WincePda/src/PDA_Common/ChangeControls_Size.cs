/*
 * Rescales a form and its controls, laid out for a 240-pixel-wide screen, to the primary screen,
 * but only on a C5050 device or when BigScreen is set. GetAllDeviceInfo sets BigScreen from the
 * screen bounds, so it has to run before scaling for that check to see it. The device type is read
 * from the registry once and then cached in a static field. The scale factors x and y are static
 * and are computed only when a Form is passed in, so the recursive calls for panels and tab pages
 * reuse the factors of the form being scaled.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace PDA_Common
{
    public class ChangeControls_Size
    {
        public enum DeviceType
        {
            C5000,
            C3000,
            C2000,
            C5050,
            Unknown
        }

        public enum PDADeviceType
        {
            C5000,
            C3000,
            C2000,
            C5050,
            Unknown
        }

        /// <summary>
        /// 机型（同 CurrentDeviceType）
        /// </summary>
        public static PDADeviceType PdaDeviceType
        {
            // The cast maps by numeric value, so it holds only while DeviceType and PDADeviceType
            // list the same members in the same order.
            get { return (PDADeviceType)CurrentDeviceType; }
        }

        /// <summary>
        /// Horizontal and vertical scale factors shared by every call; both start at 0 and only a
        /// pass over a Form sets them.
        /// </summary>
        private static double y = 0, x = 0;
        /// <summary>
        /// Unknown means the registry has not been read yet; CurrentDeviceType replaces it on first
        /// use.
        /// </summary>
        private static ChangeControls_Size.DeviceType pdaDeviceType = ChangeControls_Size.DeviceType.Unknown;
        public static bool BigScreen = false;
        public static Size ScreenResolution;

        public static void SetControl_Point_Size(Control controlName)
        {
            if (controlName == null || !(CurrentDeviceType == DeviceType.C5050 || BigScreen))
            {
                return;
            }
            if (controlName is Form)
            {
                // Vertical factor: the usable height less the form's title bar and border (Height
                // minus client height), over 269. Example: working area 614 with 26 non-client
                // pixels gives (614 - 26) / 269 ≈ 2.19.
                y = (Screen.PrimaryScreen.WorkingArea.Height - (controlName.Height - controlName.ClientRectangle.Height)) / 269.0f;
                // Horizontal factor over a 240-pixel base; a 480-wide working area gives 2.
                x = Screen.PrimaryScreen.WorkingArea.Width / 240.0f;
                controlName.Width = (int)(controlName.Width * x);
                controlName.Location = new Point((int)(controlName.Location.X * x), (int)(controlName.Location.Y * y));
                controlName.Height = (int)(controlName.Height * y);
            }

            // Only direct children are handled in this loop; deeper ones are reached through the
            // panel and tab page recursion below.
            foreach (Control c in controlName.Controls)
            {
                Point location = c.Location;
                c.Location = new Point((int)(location.X * x), (int)(location.Y * y));

                if (controlName.Name == "FmMenu" && c is ListView)
                {
                    c.Size = new Size((int)(c.Size.Width * x), (int)(c.Size.Height * y));
                    // The font size is truncated to whole points: 9 * 1.4 = 12.6 becomes 12.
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

                    // Controls that show text get fonts 2.1 times larger, truncated, so 9 points
                    // becomes 18; other controls keep their font.
                    if (c is TextBox || c is Label || c is ListBox || c is RadioButton || c is ComboBox || c is Button || c is ListView || c is NumericUpDown || c is TabControl || c is CheckBox || c is StatusBar)
                    {
                        c.Font = new Font(c.Font.Name, (int)(c.Font.Size * 2.1), c.Font.Style);
                        if (c is ListView)
                        {
                            ListView lv = (ListView)c;
                            for (int i = 0; i < lv.Columns.Count; i++)
                            {
                                lv.Columns[i].Width = (int)(lv.Columns[i].Width * x);
                            }
                        }
                        else if (c is TabControl)
                        {
                            TabControl tb = (TabControl)c;
                            foreach (Control tabPage in tb.TabPages)
                            {
                                // Tab pages are not Forms, so the recursion scales their children
                                // with the factors already set.
                                SetControl_Point_Size(tabPage);
                            }
                        }
                    }
                    else if (c is Panel)
                    {
                        // The panel itself was already moved and resized above; the recursion
                        // scales its children.
                        SetControl_Point_Size(c);
                    }
                }
            }
        }

        public static ChangeControls_Size.DeviceType CurrentDeviceType
        {
            get
            {
                // GetDeviceType always stores a known type, so the registry is read on the first
                // call only.
                if (pdaDeviceType == ChangeControls_Size.DeviceType.Unknown)
                {
                    GetDeviceType();
                }
                return pdaDeviceType;
            }
        }

        private static ChangeControls_Size.DeviceType GetDeviceType()
        {
            try
            {
                // A missing ProductType value yields the default "C5", which maps to C5000.
                // Matching ignores case, and any exception, such as one from a non-string value,
                // also falls back to C5000.
                string type = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");
                if (type.ToUpper() == "C3")
                    pdaDeviceType = ChangeControls_Size.DeviceType.C3000;
                else if (type.ToUpper() == "C2")
                    pdaDeviceType = ChangeControls_Size.DeviceType.C2000;
                else if (type.ToUpper() == "C55")
                    pdaDeviceType = ChangeControls_Size.DeviceType.C5050;
                else
                    pdaDeviceType = ChangeControls_Size.DeviceType.C5000;
            }
            catch
            {
                pdaDeviceType = ChangeControls_Size.DeviceType.C5000;
            }
            return pdaDeviceType;
        }


        public static void GetAllDeviceInfo()
        {
            // Uses the full screen bounds, not the working area that the scaling uses.
            ScreenResolution.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            ScreenResolution.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // Only an exact 480x640 screen sets BigScreen, and nothing here clears it again.
            if (ScreenResolution.Width == 480 && ScreenResolution.Height == 640)
            {
                BigScreen = true;
            }
        }  
    }
}
