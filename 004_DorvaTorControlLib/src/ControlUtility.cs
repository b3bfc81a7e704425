/*
 * Centres a control in its parent; for example, a 200×100 control in a 240×320 parent goes to (20,
 * 110), and a control with no parent is left where it is.
 */
namespace DorvaTor.ControlLib
{
    using System.Windows.Forms;


    public abstract class ControlUtility
    {
        public static void SetControlCenterScreen(Control control)
        {
            if (control.Parent != null)
            {
                control.Location = new System.Drawing.Point((control.Parent.Width - control.Width) / 2, (control.Parent.Height - control.Height) / 2);
            }
        }
    }
}
