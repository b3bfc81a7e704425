/*
 * A TextBox whose input is filtered by InputType: String accepts anything, Integer accepts only
 * digits and backspace, and Decimal also accepts one point that is neither first nor in an empty
 * box. Up and Down move focus to the previous or next tab stop in the parent, and Enter raises
 * KeyDownEnter. On focus the text is either fully selected or the caret is put at the end. Key
 * filtering happens in OnKeyPress, while navigation and the extra point key are handled in
 * OnKeyDown.
 */
using System;
using System.Windows.Forms;

namespace DorvaTor.ControlLib.BasicControl
{
    /// <summary>
    /// 扩充内容
    /// 1、KeyDown事件，当按下"向上"，Parent.SelectNextControl(this, false, true, false, true)/当按下"向下"，Parent.SelectNextControl(this, true, true, false, true)
    /// </summary>
    public class TextBoxEx : TextBox
    {

        /// <summary>
        /// 控制输入的类型
        /// </summary>
        public InputTypeEnum InputType
        {
            get { return inputType; }
            set 
            { 
                inputType = value;
                // Switching to a numeric mode seeds a blank or whitespace-only box with "0", so
                // the numeric modes never start from empty text; text that is already there is
                // kept as it is, even if it isn't a number.
                if (value == InputTypeEnum.Integer || value == InputTypeEnum.Decimal)
                {
                    if (string.IsNullOrEmpty(this.Text.Trim()))
                    {
                        this.Text = "0";
                    }
                }
            }
        }

        public bool CanSelectAll
        {
            get { return canSelectAll; }
            set { canSelectAll = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // With CanSelectAll true (the default), the first typed key replaces the whole value;
            // otherwise the caret goes after the last character so typing appends.
            if (CanSelectAll)
                this.SelectAll();
            else
                this.Select(this.Text.Length, 0);
        }

        public event EventHandler KeyDownEnter;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // base.OnKeyDown runs first, so form-level handlers and KeyDown subscribers see the
            // key before focus moves; SelectNextControl is asked to follow tab stops, include
            // nested controls and wrap around.
            switch (e.KeyValue)
            {
                case 38://向上
                    Parent.SelectNextControl(this, false, true, false, true);
                    break;
                case 40://向下
                    Parent.SelectNextControl(this, true, true, false, true);
                    break;
                case 13://Enter
                    // The event is raised only when someone subscribed; the KeyEventArgs is passed
                    // through as the EventArgs.
                    if (KeyDownEnter != null)
                    {
                        KeyDownEnter(this, e);
                    }
                    break;
                                    case 42://小数点
                        // Key value 42 adds a point only in Decimal mode and only when the text
                        // has none yet, then moves the caret to the end so the next digit lands
                        // after it.
                        if (inputType == InputTypeEnum.Decimal)
                        {
                            if (Text.IndexOf(".") < 0)
                            {
                                Text += ".";
                                SelectionStart = Text.Length;
                            }
                        }
                        break;
                    default:
                        break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            switch (inputType)
            {
                case InputTypeEnum.String:
                    break;
                case InputTypeEnum.Integer:
                    // Character 8 is backspace; letting it through keeps deleting possible while
                    // everything else that is not 0–9 is swallowed.
                    if (!(e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == (char)8))
                        e.Handled = true;
                    break;
                case InputTypeEnum.Decimal:
                    // A character is blocked unless it is a digit, a backspace or one for which
                    // CheckInput returns false. Tracing '.': in "12" with the caret at 2 it is let
                    // through, but at caret 0, in an empty box or in "1.2" it is blocked.
                    if (!(e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == (char)8 || !CheckInput(e.KeyChar)))
                        e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true when the character must be rejected, which is the inverse of what the name
        /// suggests. Any non-point character is true, so letters and symbols are blocked in Decimal
        /// mode. A point is false only when the caret is past position 0, the text is non-empty and
        /// the text has no point yet.
        /// </summary>
        private bool CheckInput(char value)
        {
            bool flag = false;
            if (value != '.')
            {
                flag = true;//不是小数点为真
            }
            else
            {
                if (SelectionStart == 0)
                {
                    flag = true;
                }
                else if (this.TextLength == 0)
                {
                    flag = true;
                }
                else
                {
                    if (this.Text.IndexOf(value) >= 0)
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        private bool canSelectAll = true;
        private InputTypeEnum inputType = InputTypeEnum.String;
    }
}
