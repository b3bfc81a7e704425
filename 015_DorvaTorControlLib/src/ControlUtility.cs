/*
 * Centres a control on a fixed 240×320 screen; for example, a 198×73 form gets x=(240-198)/2=21
 * and y=(320-73)/2=123 after integer division.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DorvaTor.ControlLib
{
    public static class ControlUtility
    {
        public static void SetControlCenterScreen(Control c)
        {
            int x = (240 - c.Width) / 2;
            int y = (320 - c.Height) / 2;
            c.Location = new Point(x, y);
        }
    }

}
