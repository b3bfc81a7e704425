// Stand-in for GroupPanel.GroupPanel, a framed panel with a caption (not the original control):
// a Panel that draws a frame in LineColor and its Content as the caption on the top line, left,
// centred or right (TextAlign), in FontType.
using System.Drawing;
using System.Windows.Forms;

namespace GroupPanel
{
    public class GroupPanel : Panel
    {
        public enum aligntype { Left, Center, Right }

        private string content = "";
        private Font fontType = Control.DefaultFont;
        private Color lineColor = Color.Black;
        private aligntype textAlign = aligntype.Left;

        public string Content { get { return content; } set { content = value ?? ""; Invalidate(); } }
        public Font FontType { get { return fontType; } set { fontType = value; Invalidate(); } }
        public Color LineColor { get { return lineColor; } set { lineColor = value; Invalidate(); } }
        public aligntype TextAlign { get { return textAlign; } set { textAlign = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SizeF size = e.Graphics.MeasureString(content, fontType);
            int top = (int)(size.Height / 2);
            using (Pen pen = new Pen(lineColor))
                e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            if (content.Length == 0) return;
            float x = textAlign == aligntype.Left ? 8 : textAlign == aligntype.Right ? Width - size.Width - 8 : (Width - size.Width) / 2;
            using (Brush back = new SolidBrush(BackColor)) e.Graphics.FillRectangle(back, x, 0, size.Width, size.Height);
            using (Brush fore = new SolidBrush(ForeColor)) e.Graphics.DrawString(content, fontType, fore, x, 0);
        }
    }
}
