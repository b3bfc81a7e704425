/*
 * Custom modal message box with shortcuts for information, warning, error and yes/no questions.
 * Each Show call rewrites the caption, text, icon, button labels and results, lays out one or two
 * buttons, chooses which one has focus and blocks in ShowDialog until a result is set. OnKeyDown
 * handles Enter, Up and Down so the box can be driven from a keypad: Up and Down move focus
 * between controls and Enter returns the focused button's result.
 */
namespace DorvaTor.ControlLib
{
    using System.Drawing;
    using System.Windows.Forms;

    using DorvaTor.ControlLib.BasicControl;
    using DorvaTor.ControlLib.Win32;

    

    #region 提示窗体

    public partial class MessageBoxEx : Form
    {
        /// <summary>
        /// Created on first use of Instance; since Show overwrites all the displayed content, this
        /// one instance serves every message.
        /// </summary>
        private static MessageBoxEx _instance = null;
        public static MessageBoxEx Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MessageBoxEx();
                }
                return _instance;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public MessageBoxEx()
		{
            InitializeComponent();

            this.TopMost = false;
		}

        /// <summary>
        /// 提示信息
        /// </summary>
        public DialogResult Show(string text)
        {
            return Show(text, "系统提示", MessageBoxExButtons.OK, MessageBoxExIcon.Information, MessageBoxExDefaultButton.Button1);
        }

        /// <summary>
        /// 警告信息
        /// </summary>
        public DialogResult ShowWarning(string text)
        {
            return Show(text, "警告", MessageBoxExButtons.OK, MessageBoxExIcon.Warning, MessageBoxExDefaultButton.Button1);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public DialogResult ShowError(string text)
        {
            return Show(text, "错误", MessageBoxExButtons.OK, MessageBoxExIcon.Error, MessageBoxExDefaultButton.Button1);
        }

        /// <summary>
        /// 询问（是/否），默认"否"
        /// </summary>
        public DialogResult ShowAsk(string text)
        {
            return Show(text, "询问", MessageBoxExButtons.YesNo, MessageBoxExIcon.Question, MessageBoxExDefaultButton.Button2);
        }

        /// <summary>
        /// 显示提示框，返回所按的按钮
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxExButtons buttons, MessageBoxExIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            this.Text = caption;
            lblMsg.Text = text;
            switch (icon)
            {
                case MessageBoxExIcon.Information:
                    picIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageBoxExIcon.Warning:
                    picIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxExIcon.Error:
                    picIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxExIcon.Question:
                    picIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                default:
                    picIcon.Image = null;
                    break;
            }

            // Only OK gives one button; OKCancel and YesNo both show the second.
            bool two = buttons != MessageBoxExButtons.OK;
            btnSecond.Visible = two;
            // OKCancel falls into the else branch and gets the OK/Cancel labels; with OK alone the
            // second button is set up the same way but stays hidden.
            if (buttons == MessageBoxExButtons.YesNo)
            {
                btnFirst.Text = "是(&Y)";
                btnFirst.DialogResult = DialogResult.Yes;
                btnSecond.Text = "否(&N)";
                btnSecond.DialogResult = DialogResult.No;
            }
            else
            {
                btnFirst.Text = "确定(&O)";
                btnFirst.DialogResult = DialogResult.OK;
                btnSecond.Text = "取消(&C)";
                btnSecond.DialogResult = DialogResult.Cancel;
            }
            // 只有一个按钮时居中
            btnFirst.Left = two ? 30 : (this.ClientSize.Width - btnFirst.Width) / 2;

            // Has an effect only if the form has a parent.
            ControlUtility.SetControlCenterScreen(this);
            // A Button2 request is ignored when there is only one button, so focus falls back to
            // the first. For example, ShowAsk focuses No, so an immediate Enter returns No.
            if (defaultButton == MessageBoxExDefaultButton.Button2 && two)
            {
                this.ActiveControl = btnSecond;
            }
            else
            {
                this.ActiveControl = btnFirst;
            }
            // Returns the DialogResult of the button pressed or of the one chosen through
            // EventEnter.
            return this.ShowDialog();
        }

        /// <summary>
        /// Enter：按下当前按钮
        /// </summary>
        private void EventEnter()
        {
            // Acts only when focus is on a button; setting the form's DialogResult ends ShowDialog
            // with that value.
            Button button = this.ActiveControl as Button;
            if (button != null)
            {
                this.DialogResult = button.DialogResult;
            }
        }

        /// <summary>
        /// 上：前一个按钮
        /// </summary>
        private void EventUp()
        {
            // Moves backwards through tab-stop controls and wraps at the ends, so focus cycles
            // instead of stopping at the first or last control.
            this.SelectNextControl(this.ActiveControl, false, true, false, true);
        }

        /// <summary>
        /// 下：后一个按钮
        /// </summary>
        private void EventDown()
        {
            // Same as EventUp, but forwards.
            this.SelectNextControl(this.ActiveControl, true, true, false, true);
        }

        /// <summary>
        /// 响应其它键
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs a)
        {
            base.OnKeyDown(a);

            // Other keys get only the base handling.
            switch (a.KeyCode)
            {
                case Keys.Enter:
                    EventEnter();
                    break;
                case Keys.Up:
                    EventUp();
                    break;
                case Keys.Down:
                    EventDown();
                    break;
                default: 
                    break;
            }
        }
    }

    public enum MessageBoxExButtons
    {
        OK,
        OKCancel,
        YesNo
    }

    public enum MessageBoxExIcon
    {
        None,
        Information,
        Warning,
        Error,
        Question
    }

    public enum MessageBoxExDefaultButton
    {
        Button1,
        Button2
    }

    #endregion 提示窗体
}
