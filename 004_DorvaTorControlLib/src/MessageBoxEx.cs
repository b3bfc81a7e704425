namespace DorvaTor.ControlLib
{
    using System.Windows.Forms;

    using DorvaTor.ControlLib.BasicControl;
    using DorvaTor.ControlLib.Win32;

    

    #region 提示窗体

    public partial class MessageBoxEx : Form
    {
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
        /// 响应其它键
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs a)
        {
            base.OnKeyDown(a);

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

    #endregion 提示窗体
}
