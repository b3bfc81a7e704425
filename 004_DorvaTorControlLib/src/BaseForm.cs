/*
 * Base form for the application's screens. On load it centres itself in its parent and then calls
 * the DelayLoad hook. Enter and F1 to F12 are routed to overridable KeyDown methods, which do
 * nothing unless a subclass overrides them. Each resize hides the Windows CE task bar and Start
 * button. When AskBeforeClose is set, closing must be confirmed through MessageBoxEx with the
 * AskMsg text.
 */
using System;

namespace DorvaTor.ControlLib
{
    using System.Windows.Forms;

    #region 窗体基类

    using System.Windows.Forms;
    using DorvaTor.ControlLib.Win32;

    [Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
    public class BaseForm : Form
    {
        /// <summary>
        /// Set through AskBeforeClose; when true, OnClosing asks before letting the form close.
        /// </summary>
        private bool _askBeforeClose = false;

        /// <summary>
        /// Prompt shown by OnClosing; it is read only when _askBeforeClose is true.
        /// </summary>
        private string _askMsg = string.Empty;

        #region 构造函数
        public BaseForm()
        {
        }
        #endregion 构造函数

        #region 属性

        public bool AskBeforeClose
        {
            set
            {
                this._askBeforeClose = value;
            }
        }

        public string AskMsg
        {
            set
            {
                this._askMsg = value;
            }
        }
        #endregion 属性

        #region 系统事件

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnResize(EventArgs a)
        {
            base.OnResize(a);

            // Runs on every resize, so the task bar is hidden again whenever the form's size
            // changes.
            WinCE.VisibleTastBar(false);
        }

        protected override void OnKeyDown(KeyEventArgs a)
        {
            base.OnKeyDown(a);

            // Keys other than Enter and F1 to F12 reach no hook.
            switch (a.KeyCode)
            {
                case Keys.Enter:
                    this.KeyDownEnter();
                    break;
                case Keys.F1:
                    this.KeyDownF1();
                    break;
                case Keys.F2:
                    this.KeyDownF2();
                    break;
                case Keys.F3:
                    this.KeyDownF3();
                    break;
                case Keys.F4:
                    this.KeyDownF4();
                    break;
                case Keys.F5:
                    this.KeyDownF5();
                    break;
                case Keys.F6:
                    this.KeyDownF6();
                    break;
                case Keys.F7:
                    this.KeyDownF7();
                    break;
                case Keys.F8:
                    this.KeyDownF8();
                    break;
                case Keys.F9:
                    this.KeyDownF9();
                    break;
                case Keys.F10:
                    this.KeyDownF10();
                    break;
                case Keys.F11:
                    this.KeyDownF11();
                    break;
                case Keys.F12:
                    this.KeyDownF12();
                    break;
                default:

                    break;
            }
        }

        protected override void OnLoad(EventArgs a)
        {
            base.OnLoad(a);

            // Centres against the parent control; a top-level form has no parent, and then
            // SetControlCenterScreen leaves the position unchanged.
            ControlUtility.SetControlCenterScreen(this);

            // Called after centring, so subclasses do their loading with the form already placed.
            this.DelayLoad();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs a)
        {
            base.OnClosing(a);

            if (this._askBeforeClose)
            {
                // OK and Cancel are offered, with the second button, Cancel, as the default.
                DialogResult result = MessageBoxEx.Show(this._askMsg, "", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

                // Any answer other than OK, including closing the box another way, cancels the
                // close.
                if (result != DialogResult.OK)
                {
                    a.Cancel = true;
                }
            }
        }
        #endregion 系统事件

        #region 虚拟方法

        protected virtual void CloseForm()
        { 
            
        }

        protected virtual void DelayLoad()
        {
            
        }

        protected virtual void KeyDownF1()
        {
            
        }

        protected virtual void KeyDownF2()
        {
            
        }

        protected virtual void KeyDownF3()
        {
            
        }

        protected virtual void KeyDownF4()
        {
            
        }

        protected virtual void KeyDownF5()
        {
            
        }

        protected virtual void KeyDownF6()
        {
            
        }

        protected virtual void KeyDownF7()
        {
            
        }

        protected virtual void KeyDownF8()
        {
            
        }

        protected virtual void KeyDownF9()
        {
            
        }

        protected virtual void KeyDownF10()
        {
            
        }

        protected virtual void KeyDownF11()
        {
            
        }

        protected virtual void KeyDownF12()
        {
        }

        protected virtual void KeyDownEnter()
        {
            
        }

        #endregion 虚拟方法

        /// <summary>
        /// 调用小键盘输入
        /// </summary>
        protected void CallInputMethod()
        {
            // Starts the on-screen input program at its fixed device path with no arguments and
            // does not wait for it.
            System.Diagnostics.Process.Start(@"\Windows\inputmethod.exe", "");
        }
    }

    #endregion 窗体基类
}
