/*
 * Stand-in for OpenNETCF.Windows.Forms.NotifyIcon (not the OpenNETCF library): the icon in the
 * task bar's notification area, with the members the dial tool calls. It hands on to the desktop's
 * System.Windows.Forms.NotifyIcon, whose click is this icon's Click.
 */
using System;
using System.Drawing;

namespace OpenNETCF.Windows.Forms
{
    public class NotifyIcon
    {
        private readonly System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();

        public event EventHandler Click;

        public NotifyIcon()
        {
            icon.Click += delegate(object sender, EventArgs e) { if (Click != null) Click(this, e); };
        }

        public Icon Icon
        {
            get { return icon.Icon; }
            set { icon.Icon = value; }
        }

        public bool Visible
        {
            get { return icon.Visible; }
            set { icon.Visible = value; }
        }
    }
}
