/*
 * Paints custom buttons onto a Graphics surface that a control's paint handler supplies, with
 * ButtonProperty carrying the text, font and two colors. DrawRectangleButton draws a beveled frame
 * whose light and dark edges swap when pressed, plus a dashed focus box for the focused or pressed
 * state. DrawImageButton instead stretches a bitmap over the rectangle and treats magenta as
 * transparent. Both methods finish by centering the caption over the whole rectangle.
 */
using System.Drawing;
using System.Drawing.Imaging;
using PDA_Common;

namespace BrateTec.Class
{
    public class Util_GDI
    {
        /// <summary>
        /// 描述按钮
        /// </summary>
        /// <param name="btnProperty"></param>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="btnStyle"></param>
        public static void DrawRectangleButton(ButtonProperty btnProperty, Graphics g, Rectangle rect, ButtonStyle btnStyle)
        {
            // Any exception thrown while drawing, for example by DrawString when Font is null, is
            // caught and ignored, so the button may appear only partly drawn.
            try
            {
                g.Clear(btnProperty.ButtonBackColor);
                Pen LightPen = null;
                Pen DarkPen = null;

                // Pressed swaps the pen roles. Black becomes the 1-pixel pen on the top and left
                // edges and near-white the 2-pixel pen on the right and bottom, so the bevel looks
                // sunken instead of raised.
                if (btnStyle == ButtonStyle.ButtonPress)
                {
                    DarkPen = new Pen(Color.FromArgb(250, 250, 250), 2);
                    LightPen = new Pen(Color.Black, 1);
                }
                else
                {
                    LightPen = new Pen(Color.FromArgb(250, 250, 250), 1);
                    DarkPen = new Pen(Color.Black, 2);
                }

                Pen DarkButton = new Pen(Color.FromArgb(140, 140, 140), 6);
                // The far edges use rect.Width and rect.Height as absolute coordinates, so they
                // line up with the rectangle only when it starts at (0,0), as MyButton passes it.
                g.DrawRectangle(DarkButton, rect.X, rect.Y, rect.Width - 1, rect.Height);
                g.DrawLine(LightPen, rect.X + 3, rect.Y + 2, rect.Width - 3, rect.Y + 2);
                g.DrawLine(LightPen, rect.X + 2, rect.Y + 3, rect.X + 2, rect.Height - 3);
                DarkButton.Width = 2.0f;
                g.DrawLine(DarkButton, rect.Width - 3, rect.Y, rect.Width - 3, rect.Height - 3);
                DarkButton.Width = 1.0f;
                g.DrawLine(DarkButton, rect.X, rect.Height - 3, rect.Width, rect.Height - 3);
                g.DrawLine(DarkPen, rect.X, rect.Height, rect.Width, rect.Height - 1);
                g.DrawLine(DarkPen, rect.Width - 1, rect.Y, rect.Width - 1, rect.Height);
                LightPen.Dispose();
                DarkPen.Dispose();
                DarkButton.Dispose();

                if (btnStyle == ButtonStyle.ButtonFocuse || btnStyle == ButtonStyle.ButtonPress)
                {
                    // The focus box sits 6 pixels in from the top-left and 8 from the
                    // bottom-right. For a 70x29 rectangle it spans (6,6) to (62,21).
                    Rectangle FocusRect = new Rectangle(rect.X + 6, rect.Y + 6, rect.Width - 14, rect.Height - 14);
                    Pen MyPen = null;

                    // The dash color contrasts with the background's average channel. Navy
                    // (0,0,128) averages 42, which is below 112, so the dash is light grey; white
                    // averages 255, so the dash is dark grey.
                    if ((btnProperty.ButtonBackColor.R + btnProperty.ButtonBackColor.G + btnProperty.ButtonBackColor.B) / 3 < 112)
                        MyPen = new Pen(Color.FromArgb(230, 230, 230), 0.4f);
                    else
                        MyPen = new Pen(Color.FromArgb(50, 50, 50), 0.4f);

                    MyPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawRectangle(MyPen, FocusRect);
                    MyPen.Dispose();
                }

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                using (SolidBrush textBrush = new SolidBrush(btnProperty.ButtonForeColor))
                    g.DrawString(btnProperty.Text, btnProperty.Font, textBrush, rect, strFormat);
                strFormat.Dispose();
            }
            catch
            {
            }
        }


        public static void DrawImageButton(Image image, ButtonProperty btnProperty, Graphics g, Rectangle rect, ButtonStyle btnStyle)
        {
            // Unlike DrawRectangleButton, this method has no catch, so drawing errors reach the
            // caller. The window-color fill shows wherever the image has magenta pixels.
            using (SolidBrush backBrush = new SolidBrush(SystemColors.Window))
                g.FillRectangle(backBrush, rect);
            ImageAttributes imgAttr = new ImageAttributes();
            imgAttr.SetColorKey(Color.Magenta, Color.Magenta);
            int bia = 0;
            // A pressed button samples the source from (bia, bia) instead of (0,0), so the picture
            // shifts bia pixels up and left: 3 on a C5050 and 1 on every other type.
            if (ButtonStyle.ButtonPress == btnStyle)
            {
                if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.C5050)
                    bia = 3;
                else
                    bia = 1;
            }
            g.DrawImage(image, rect, bia, bia, image.Width, image.Height, GraphicsUnit.Pixel, imgAttr);
            imgAttr.Dispose();

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            using (SolidBrush textBrush = new SolidBrush(btnProperty.ButtonForeColor))
                g.DrawString(btnProperty.Text, btnProperty.Font, textBrush, rect, strFormat);
            strFormat.Dispose();
        }
    }

    /// <summary>
    /// Plain holder filled by MyButton for each paint. Both colors start white, and Font and Text
    /// stay null until set.
    /// </summary>
    public class ButtonProperty
    {
        private Color intButtonBackColor = Color.White;
        public Color ButtonBackColor
        {
            get { return this.intButtonBackColor; }
            set { this.intButtonBackColor = value; }
        }
        private Color buttonForeColor = Color.White;
        public Color ButtonForeColor
        {
            get { return this.buttonForeColor; }
            set { this.buttonForeColor = value; }
        }
        private Font font;
        public Font Font
        {
            get { return this.font; }
            set { this.font = value; }
        }
        private string text;
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
    }
}
