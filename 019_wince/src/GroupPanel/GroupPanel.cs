/*
 * GroupPanel: a panel framed by a line with its caption (Content) set into the top edge, left,
 * centred or right (TextAlign), drawn in FontType and LineColor; FmGet's two input groups.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GroupPanel
{
    public class GroupPanel : Panel
    {
        public enum aligntype
        {
            Left,
            Center,
            Right
        }

        private string content = "";
        private Font fontType = new Font("Courier New", 9F, FontStyle.Regular);
        private Color lineColor = Color.Black;
        private aligntype textAlign = aligntype.Left;

        /// <summary>
        /// 标题
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; Invalidate(); }
        }

        public Font FontType
        {
            get { return fontType; }
            set { fontType = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Invalidate(); }
        }

        public aligntype TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SizeF size = e.Graphics.MeasureString(content, fontType);
            int top = (int)(size.Height / 2);
            using (Pen pen = new Pen(lineColor))
            {
                e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            }
            if (content.Length == 0)
                return;
            float x = 8;
            if (textAlign == aligntype.Center)
                x = (Width - size.Width) / 2;
            else if (textAlign == aligntype.Right)
                x = Width - size.Width - 8;
            using (SolidBrush back = new SolidBrush(BackColor))
            using (SolidBrush fore = new SolidBrush(ForeColor))
            {
                e.Graphics.FillRectangle(back, x, 0, size.Width, size.Height);
                e.Graphics.DrawString(content, fontType, fore, x, 0);
            }
        }
    }
}
