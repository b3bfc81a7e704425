/*
 * Hides the inherited Enabled and Visible setters behind ones that discard the value; set through
 * a Control reference, the base properties still apply.
 */
using System;
using System.Windows.Forms;

namespace DorvaTor.ControlLib.BasicControl
{
    public class ProgressBarEx : UserControl
    {
        public new bool Enabled
        {
            set
            { 
            }
        }

        public new bool Visible
        {
            set
            { 
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnResize(EventArgs a)
        {
            base.OnResize(a);
        }
    }
}
