/*
 * Owner-drawn button that hands its painting to Util_GDI. Mouse and focus events switch a style
 * field between normal, focused and pressed, then call Invalidate. The Paint handler then picks
 * the normal or pressed image, or draws a beveled rectangle when no image has been chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrateTec.Class;

namespace PDA_Controls
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class MyButton : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Current visual state, changed only by the overridden input handlers below.
        /// </summary>
        ButtonStyle btnStyle = ButtonStyle.ButtonNormal;
        /// <summary>
        /// Keeps the last image that Paint chose; setting both image properties to null later does
        /// not reset it.
        /// </summary>
        Image CurrentImage = null;
        Image normalImage = null;
        Image pressImage = null;
        string strText = "MyButton";

        public MyButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 正常图片
        /// </summary>
        public Image Background_NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; }
        }

        /// <summary>
        /// 按下图片
        /// </summary>
        public Image Background_PressImage
        {
            get { return pressImage; }
            set { pressImage = value; }
        }

        /// <summary>
        /// 按钮文本内容
        /// </summary>
        [DefaultValue("MyButton")]
        public override string Text
        {
            // Text and ButtonText share strText, and neither one repaints the control when set.
            get { return strText; }
            set { strText = value; }
        }

        /// <summary>
        /// 描述控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyButton_Paint(object sender, PaintEventArgs e)
        {
            if (ButtonStyle.ButtonNormal == btnStyle || ButtonStyle.ButtonFocuse == btnStyle)
            {
                if (Background_NormalImage != null)
                    CurrentImage = Background_NormalImage;
            }
            else
            {
                // Pressed uses the pressed image and falls back to the normal one when none is
                // set.
                if (Background_PressImage != null)
                {
                    CurrentImage = Background_PressImage;
                }
                else
                {
                    if (Background_NormalImage != null)
                        CurrentImage = Background_NormalImage;
                }
            }

            Graphics g = e.Graphics;
            ButtonProperty btnProperty = new ButtonProperty();
            btnProperty.Text = Text;
            btnProperty.Font = this.Font;
            btnProperty.ButtonBackColor = this.BackColor;
            btnProperty.ButtonForeColor = this.ForeColor;
            // One pixel shorter than the client area and anchored at (0,0), which
            // DrawRectangleButton's edge math relies on.
            Rectangle rect = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height - 1);
            if (CurrentImage != null)
            {
                Util_GDI.DrawImageButton(CurrentImage, btnProperty, g, rect, btnStyle);
            }
            else
            {
                Util_GDI.DrawRectangleButton(btnProperty, g, rect, btnStyle);
            }
        }

        #region 组件实时事件
        protected override void OnLostFocus(EventArgs e)
        {
            btnStyle = ButtonStyle.ButtonNormal;
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the mouse leaves the focused look rather than the normal one.
            btnStyle = ButtonStyle.ButtonFocuse;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Takes focus first, so a later loss of focus returns the style to normal.
            Focus();
            btnStyle = ButtonStyle.ButtonPress;
            Invalidate();
            base.OnMouseDown(e);
        }

        #endregion

        #region 自定义按钮属性
        public String ButtonText
        {
            get { return strText; }
            set { strText = value; }
        }

        #endregion

        /// <summary>
        /// Sets the 70 by 30 default size and wires MyButton_Paint to the Paint event.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "MyButton";
            this.Size = new System.Drawing.Size(70, 30);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyButton_Paint);
            this.ResumeLayout(false);
        }
    }
}
