/*
 * A TextBox that, in Hexadecimal mode, accepts only 0–9, a–f and A–F and groups them into
 * space-separated pairs as they are typed. Backspace is allowed only at certain caret positions,
 * where it deletes a whole pair and its space together. When focus leaves, a trailing single digit
 * is padded with "0". String mode leaves all input alone.
 */
using System;
using System.Windows.Forms;

namespace SerialTest.DefineControl
{
    class HexTextBox : TextBox
    {
        //控制输入的类型
        InputTypeEnums inputType = InputTypeEnums.String;
        public InputTypeEnums InputType
        {
            get { return inputType; }
            set
            {
                inputType = value;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            switch (inputType)
            {
                case InputTypeEnums.String:
                    break;
                case InputTypeEnums.Hexadecimal:
                    bool isHex = false;
                    isHex = IsHexChar(e.KeyChar);
                    if (isHex)
                    {
                        // When the text length is 2 modulo 3, a space goes in before the new
                        // digit. For example, "AB" has length 2 and (2+1)%3==0, so it becomes "AB
                        // " and the typed 'C' gives "AB C". The caret is moved to the end because
                        // assigning Text resets it.
                        if ((Text.Length + 1) % 3 == 0)
                        {
                            Text += " ";
                            Select(Text.Length, 0);
                        }
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }

                    // Backspace is not a hex character, so it was just marked handled; the checks
                    // below decide whether it gets through. If neither condition holds, it stays
                    // blocked.
                    if (e.KeyChar == '\b')//退格键
                    {
                        if (this.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else if ((this.SelectionStart + 1) % 3 == 0)
                        {
                            if (this.Text.Length <= 3)
                                this.Text = "";
                            else
                                this.Select(this.SelectionStart - 3, 3);
                            e.Handled = false;
                        }
                        // For example, in "AB CD EF" with the caret at 8, the first check gives
                        // (8+1)%3==0 and selects " EF" from position 5. Backspace then deletes
                        // that selection, leaving "AB CD". Because the caret is now at 5 and 5%3
                        // is 2, this second check is skipped.
                        else if (this.SelectionStart > 0 && this.SelectionStart % 3 == 0)
                        {
                            if (this.Text.Length <= 3)
                                this.Text = "";
                            else
                                this.Select(this.SelectionStart - 3, 3);
                            e.Handled = false;
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            switch (inputType)
            {
                case InputTypeEnums.Hexadecimal:
                    if (!string.IsNullOrEmpty(Text))
                    {
                        string[] strHex = Text.Split(' ');
                        // Only the last group is checked: "AB C" ends in "C", which has length 1,
                        // so it becomes "AB C0".
                        if (strHex[strHex.Length - 1].Length != 2)
                        {
                            Text += "0";
                        }
                    }
                    break;
                case InputTypeEnums.String:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both letter cases are accepted, and they are kept as typed with no conversion.
        /// </summary>
        private bool IsHexChar(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            else if (c >= 'a' && c <= 'f')
            {
                return true;
            }
            else if (c >= 'A' && c <= 'F')
            {
                return true;
            }
            return false;
        }
    }
}
