/*
 * Rescales a form and its child controls in place, but only when the device reports itself as the
 * C5050 type; on other devices it does nothing. The device type is read from the registry once and
 * then cached. Passing a Form sets a shared vertical factor from the screen height. Each child's
 * position and size are then scaled, with widths doubled and fonts enlarged for the listed control
 * kinds. Panels and tab pages are handled recursively with the same factor.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace UpdateControl_PointSize
{
    public class C5050_Common
    {
        /// <summary>
        /// Set only when a Form is passed. Recursive calls for panels and tab pages reuse the value
        /// set for the enclosing form, so the form itself must be processed first.
        /// </summary>
        static double f = 0;
        /// <summary>
        /// Resize the control's size of Font, and paading for C50
        /// </summary>
        /// <param name="controlName"></param>
        public static void SetControl_Point_Size(Control controlName)
        {
            PDAType pdaType = GetPDAType();
            if (PDAType.C5050 != pdaType)
                return;
                            
            if (controlName is Form)
            {
                // For example, a working-area height of 670 gives (670 - 82) / 294 = 2.0.
                f = ((double)(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 82)) / 294;
                controlName.Height = (int)(controlName.Height * f);
                controlName.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            }
                        
            // Resize the control's size of Font, and paading for C50            
            foreach (Control ctrl in controlName.Controls)
            {
                Point pntCtrl = ctrl.Location;
                // With f = 2.0, a control at (5, 10) moves to (10, 21), because Y is scaled by
                // 2.17.
                ctrl.Location = new Point(pntCtrl.X * 2, (int)(pntCtrl.Y * (f+0.17)));
                // The list view on the form named FmMenu gets a fixed height of 670 and a smaller
                // font factor of 1.4 instead of the general scaling.
                if (controlName.Name == "FmMenu" && ctrl is ListView)
                {
                    ctrl.Size = new Size(ctrl.Size.Width * 2, 670);
                    ctrl.Font = new Font("Arial", (int)(ctrl.Font.Size * 1.4), ctrl.Font.Style);
                    (ctrl as ListView).LargeImageList.ImageSize = new Size(60, 57);
                }
                else
                {
                    if (ctrl is Panel)
                        ctrl.Size = new Size(ctrl.Size.Width * 2, (int)(ctrl.Size.Height * (f + 0.1)));
                    else
                        ctrl.Size = new Size(ctrl.Size.Width * 2, (int)(ctrl.Size.Height * f));
                    if (ctrl is TextBox || ctrl is Label || ctrl is ListBox || ctrl is RadioButton
                        || ctrl is ComboBox || ctrl is Button || ctrl is ListView || ctrl is NumericUpDown
                        || ctrl is TabControl || ctrl is CheckBox ||  ctrl is StatusBar)
                    {
                        // The font family becomes Arial, and the size is truncated to a whole
                        // number: 9 pt × 2.1 = 18.9 becomes 18.
                        ctrl.Font = new Font("Arial", (int)(ctrl.Font.Size * 2.1), ctrl.Font.Style);

                        if (ctrl is ListView)
                        {
                            ListView lvTemp = ctrl as ListView;
                            for (int i = 0; i < lvTemp.Columns.Count; i++)
                            {
                                lvTemp.Columns[i].Width = lvTemp.Columns[i].Width * 2;
                            }

                        }
                        else if (ctrl is TabControl  )
                        {
                            TabControl tcTemp = ctrl as TabControl;
                            foreach (Control ctlTabPages in tcTemp.TabPages)
                            {
                                    // Tab pages are not Forms, so f is not recomputed for them.
                                    SetControl_Point_Size(ctlTabPages);
                            }
                        }                        
                    }
                    else
                    {
                        if (ctrl is Panel)
                        {
                            // The panel's own size was already scaled by f + 0.1 above; this call
                            // scales its children.
                            SetControl_Point_Size(ctrl);
                        }
                    }
                }
            }
        }

        enum PDAType { C5000 = 0, C3000 = 1, C2000 = 2, C5050 = 3, Unknown = 4 };
        static PDAType pdaType = PDAType.Unknown;
        private static PDAType GetPDAType()
        {
            if (PDAType.Unknown == pdaType)
            {
                // A missing value falls back to C5, which maps to C5000.
                string PDA = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");
                if (PDA == "C3")
                    pdaType = PDAType.C3000;
                else
                    if (PDA == "C2")
                        pdaType = PDAType.C2000;
                    else
                        if (PDA == "C55")
                            pdaType = PDAType.C5050;
                        else
                            pdaType = PDAType.C5000;
            }
            return pdaType;
        }


    }
}
