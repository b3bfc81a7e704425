/*
 * A base screen for 240×320 terminals that turns hardware keys into overridable hooks: F1–F12 and
 * Enter call virtual KeyDown methods, F7 goes to CloseForm, and the SIP key pops up a keyboard
 * picker menu. Because KeyPreview is on, the form sees each key before the focused control does.
 * OnLoad starts a one-shot timer whose tick runs DelayLoad after the form is up, and DelayLoad
 * builds the menu of installed input methods. Picking a method from that menu switches the
 * InputPanel and shows it, and closing the form hides the panel again.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorvaTor.ControlLib
{

    public partial class BaseForm : Form
    {
        private bool askBeforeClose = false;
        /// <summary>
        /// 当为 true 且外部调用 this.Close()时将弹出一个提示框；按ESC键退出时，检查完后将会调用 this.Close()关闭；底层调用 this.Close()，不会在做检查；
        /// </summary>
        public bool AskBeforeClose
        {
            get { return askBeforeClose; }
            set { askBeforeClose = value; }
        }

        private string askMsg="是否关闭当前界面?";

        public string AskMsg
        {
            get { return askMsg; }
            set { askMsg = value; }
        }
        /// <summary>
        /// Form启动后延迟加载控件
        /// </summary>
        private Timer timerDelay;

        private bool delayLoadComplete = false;

        public BaseForm()
        {
            InitializeComponent();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Anything larger than the screen in either direction is forced to exactly 240×320 and
            // drawn borderless, so a subclass cannot grow past the display.
            if (this.Size.Width > 240 || this.Size.Height > 320)
            {
                this.Width = 240;
                this.Height = 320;
                this.FormBorderStyle = FormBorderStyle.None;
            }
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyValue)
            {
                case 8://BS
                    break;
                case 35://SIP
                    // The picker is anchored at y=320, the bottom edge of the screen. It stays
                    // empty until the delayed load has built its items.
                    imeMenu.Show(this, new Point(0, 320));
                    break;
                case 42://F8
                    break;
                case 13://Enter
                    KeyDownEnter();
                    break;
                // Key values 112–123 are F1–F12. Note that 118 (F7) closes the screen through
                // CloseForm instead of calling KeyDownF7.
                case 112:
                    KeyDownF1();
                    break;
                case 113:
                    KeyDownF2();
                    break;
                case 114:
                    KeyDownF3();
                    break;
                case 115:
                    KeyDownF4();
                    break;
                case 116:
                    KeyDownF5();
                    break;
                case 117:
                    KeyDownF6();
                    break;
                case 118:
                    CloseForm();
                    break;
                case 119:
                    KeyDownF8();
                    break;
                case 120:
                    KeyDownF9();
                    break;
                case 121:
                    KeyDownF10();
                    break;
                case 122:
                    KeyDownF11();
                    break;
                case 123:
                    KeyDownF12();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 供外部模块继承使用
        /// 关闭当前模块(Form)
        /// </summary>
        protected virtual void CloseForm()
        {
            if (askBeforeClose)
            {
                // The default button is No (Button2), so pressing Enter on the prompt keeps the
                // screen open; only an explicit Yes closes it.
                if (DialogResult.Yes == MessageBox.Show(AskMsg, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SuspendLayout();
            // Enabling the timer defers DelayLoad until the message loop is running, so controls
            // are built after the form is shown. A subclass that overrides DelayLoad must call
            // base.DelayLoad, or the keyboard menu stays empty.
            timerDelay.Enabled = true;
            this.FormBorderStyle = FormBorderStyle.None;        
            ResumeLayout();
        }
        /// <summary>
        /// 供外部模块继承使用
        /// 用于延迟加载控件信息
        /// </summary>
        protected virtual void DelayLoad()
        {
            //创建软键盘
            CreateImeMenu();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The input panel is shared by the system, so it is hidden before closing rather than
            // being left on screen over the next form.
            ime.Enabled = false;
            base.OnClosing(e);
        }

        private void timerDelay_Tick(object sender, EventArgs e)
        {
            // Disabling the timer before the work makes DelayLoad run once per load instead of on
            // every tick.
            timerDelay.Enabled = false;
            DelayLoad();
            delayLoadComplete = true;//设置延迟加载已完成
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF1()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF2()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF3()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF4()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF5()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF6()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF7()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF8()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF9()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF10()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF11()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownF12()
        {
        }
        /// <summary>
        /// 供外部模块继承使用
        /// </summary>
        protected virtual void KeyDownEnter()
        {
        }

        private void CreateImeMenu()
        {
            // Each installed input method becomes a menu item with its Name as text. Clicks are
            // later matched back to a method by that text.
            foreach (InputMethod im in ime.InputMethods)
            {
                MenuItem item = new MenuItem();
                item.Text = im.Name;
                item.Click += new EventHandler(menuItem_Click);
                imeMenu.MenuItems.Add(item);
            }
            // A "-" text makes a separator, which divides the methods from the hide entry added
            // after it.
            MenuItem split = new MenuItem();
            split.Text = "-";
            imeMenu.MenuItems.Add(split);
            MenuItem close = new MenuItem();
            close.Text = "隐藏输入面板";
            close.Click += new EventHandler(menuItem_Click);
            imeMenu.MenuItems.Add(close);
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MenuItem item = (MenuItem)sender;
                // The hide entry is recognised by its caption, so changing this string means
                // changing the text assigned in CreateImeMenu too.
                if (item.Text == "隐藏输入面板")
                {
                    ime.Enabled = false;
                }
                else
                {
                    foreach (InputMethod im in ime.InputMethods)
                    {
                        if (im.Name == item.Text)
                        {
                            ime.CurrentInputMethod = im;
                            // Every item, including the separator and the hide entry, is unchecked
                            // before the chosen one is checked, so at most one method shows a
                            // check mark.
                            for (int i = 0; i < imeMenu.MenuItems.Count; i++)
                            {
                                imeMenu.MenuItems[i].Checked = false;
                            }
                            item.Checked = true;
                        }
                    }
                    // The panel is shown even when no name matched, in which case the current
                    // input method is left as it was.
                    ime.Enabled = true;
                }
            }
            catch(Exception)
            {
                MessageBox.Show("软键盘出现错误,详细情况请参阅日志!", "系统提示!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        protected void CallInputMethod()
        {
            // Subclasses call this to open the same picker that the SIP key opens, for example
            // from a button.
            imeMenu.Show(this, new Point(0, 320));
        }
    }
}
