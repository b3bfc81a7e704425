/*
 * Shows a modal wait dialog while code supplied by the caller runs on a separate thread.
 * ShowMessage stores the two handlers, starts the worker and then blocks in ShowDialog. The worker
 * runs the working handler with the form itself as its argument, so that code can call
 * ChangeMessage or UpdateControl to refresh the label. It then runs the completion handler and
 * finally sends HideForm to the UI thread to take the dialog down. Label updates from the worker
 * go through the updateMessage delegate and Invoke.
 */
using System;

namespace DorvaTor.ControlLib
{
    using System.Windows.Forms;
    using System.Threading;

    using DorvaTor.ControlLib.Win32;
    using DorvaTor.ControlLib.BasicControl;

    public partial class AsyncExecuteForm : Form
    {
        #region 变量定义

        private WorkingHandler workingHandler;

        private WorkCompleteHandler workCompleteHandler;

        private UpdateMessage updateMessage;

        private string message = string.Empty;

        #endregion 变量定义

        /// <summary>
        /// Created on first access to Instance and then reused for every later call.
        /// </summary>
        private static AsyncExecuteForm _instance = null;
        public static AsyncExecuteForm Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AsyncExecuteForm();
                }
                return _instance;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// 改变提示语
        /// </summary>
        public void ChangeMessage(string txt)
        {
            // From a non-UI thread the text goes to the updateMessage delegate through Invoke, and
            // ShowMessage is where that delegate gets its subscriber.
            if (InvokeRequired)
            {
                this.Invoke(this.updateMessage, new object[] { txt });

                return;
            }
            this.label1.Text = txt;
        }

        /// <summary>
        /// Routes the text exactly as ChangeMessage does.
        /// </summary>
        public void UpdateControl(string txt)
        {
            if (InvokeRequired)
            {
                this.Invoke(this.updateMessage, new object[] { txt });

                return;
            }
            this.label1.Text = txt;
        }

        public void ShowMessage(string message,
            string labelText, WorkingHandler handler,
            WorkCompleteHandler completeHandler, bool enableProcess)
        {
            this.message = message;
            this.progress.Visible = false;
            this.label1.Text = labelText;

            // The thread is created here but started only after the handlers are stored, so
            // MyThreadProc reads the handlers for this call.
            Thread thread = new Thread(new ParameterizedThreadStart(this.MyThreadProc));

            this.updateMessage += new UpdateMessage(this.AsyncExecuteForm_updateMessage);

            if (enableProcess)
            {
                this.progress.Visible = true;
            }
            else
            {
                this.progress.Visible = false;
            }

            this.workingHandler = handler;

            this.workCompleteHandler = completeHandler;

            thread.Start(this);

            // Blocks the calling thread until the dialog goes away; the worker's closing HideForm
            // call takes it down once the work ends.
            this.ShowDialog();
        }

        void AsyncExecuteForm_updateMessage(string txt)
        {
            if (InvokeRequired)
            {
                this.Invoke(this.updateMessage, new object[] { txt });

                return;
            }
            this.label1.Text = txt;
        }

        /// <summary>
        /// Runs on the worker thread. The working handler gets the form so it can post label
        /// updates, and the completion handler runs afterwards on this same thread. A null handler
        /// is skipped.
        /// </summary>
        private void MyThreadProc(object state)
        {
            if (this.workingHandler != null)
            {
                this.workingHandler(this);
            }

            if (this.workCompleteHandler != null)
            {
                this.workCompleteHandler();
            }

            // Hide touches the form, so it is sent to the UI thread with Invoke, and this call
            // waits until HideForm has run.
            this.Invoke(new EventHandler(this.HideForm));
        }

        private void HideForm(object sender, EventArgs e)
        {
            this.Hide();
        }

        public AsyncExecuteForm()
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

            // No case, F12 and the rest included, does anything beyond the base handling above.
            switch (a.KeyCode)
            {
                case Keys.Enter:
                    break;
                case Keys.F1:
                    break;
                case Keys.F2:
                    break;
                case Keys.F3:
                    break;
                case Keys.F4:
                    break;
                case Keys.F5:
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:
                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    break;
                default:
                    break;
            }
        }
    }
}
