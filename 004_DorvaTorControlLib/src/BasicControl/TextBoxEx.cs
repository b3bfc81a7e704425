/*
 * Text box that sets its selection on focus, filters typed characters in DecimalOnly mode, colours
 * itself by input mode and raises KeyDownEnter when Enter is pressed.
 */
using System;
using System.Windows.Forms;

namespace DorvaTor.ControlLib.BasicControl
{
    public class TextBoxEx : TextBox
    {
        private bool _canSelectAll = false;
        private InputTypeEnum _inputTypeEnum = InputTypeEnum.Normal;
        protected override void OnGotFocus(EventArgs a)
        {
            base.OnGotFocus(a);

            // By default focus puts the caret at the start with nothing selected; CanSelectAll =
            // true selects the whole text instead.
            if (_canSelectAll == false)
            {
                this.SelectionStart = 0;
                this.SelectionLength = 0;
            }
            else
            { 
                this.SelectAll(); 
            }

        }
        public InputTypeEnum InputType
        {
            set
            {
                this._inputTypeEnum = value;
                // DecimalOnly and Normal clear the existing text; Readonly only changes the colour
                // and does not set the ReadOnly property.
                switch (value)
                {
                    case InputTypeEnum.DecimalOnly:
                        this.Text = "";
                        this.BackColor = System.Drawing.Color.LightBlue;
                        break;
                    case InputTypeEnum.Normal:
                        this.Text = "";
                        this.BackColor = System.Drawing.Color.White;
                        break;
                    case InputTypeEnum.Readonly:
                        this.BackColor = System.Drawing.Color.LightBlue;
                        break;
                }
            }
        }

        public bool CanSelectAll
        {
            set
            {
                this._canSelectAll = value;
            }
        }

        protected override void OnKeyDown(KeyEventArgs a)
        { 
            base.OnKeyDown(a);

            if (a.KeyCode == Keys.Enter)
            {
                if (KeyDownEnter != null)
                {
                    // Handlers receive null as the EventArgs.
                    KeyDownEnter(this, null);
                }
            }
        }
        public event EventHandler KeyDownEnter;

        protected override void OnKeyPress(KeyPressEventArgs a)
        {
            base.OnKeyPress(a);

            switch (this._inputTypeEnum)
            {
                case InputTypeEnum.DecimalOnly:
                    // Characters are checked one at a time. Anything char.IsNumber accepts (which
                    // includes non-ASCII numerals), '-', '.' and backspace pass, and everything
                    // else is dropped by marking it handled. The resulting text is not checked as
                    // a whole for position or count of signs and points.
                    if (char.IsNumber(a.KeyChar) == false)
                    {
                        if (a.KeyChar != '-' && a.KeyChar != '.' && a.KeyChar != '\b')
                        {
                            a.Handled = true;
                        }
                    }
                    break;  
            }
        }
    }

}
