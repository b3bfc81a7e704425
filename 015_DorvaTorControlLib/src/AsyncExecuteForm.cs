/*
 * A single, reused modal dialog that runs a delegate on a background thread while showing a
 * message and an animated bar. ShowMessage stores the work, the completion callback and the
 * auto-close flag, then blocks in ShowDialog. Load starts the worker thread, which calls
 * work(this), and work can call ChangeMessage to update the label. On success the completion
 * callback runs on the UI thread; on failure the error text is shown instead. Either way the label
 * changes, the OK button appears, the bar stops and a one-second timer starts that closes the
 * dialog when auto-close was requested.
 */
using System;
using System.Windows.Forms;

using DorvaTor.ControlLib;
using System.Threading;
using System.ComponentModel;
using DorvaTor.ControlLib.BasicControl;

namespace DorvaTor.ControlLib
{
    public partial class AsyncExecuteForm : Form
    {
        private WorkingHandler work = null;
        private WorkCompleteHandler complete = null;
        private string message = String.Empty;

        private bool success = false;
        private bool autoClose = false;

        /// <summary>
        /// The instance is created on first access under a lock, with a second null check inside
        /// the lock so that two threads arriving together don't both construct it. Later calls get
        /// the same form, so every field below is carried over from the previous run.
        /// </summary>
        public static AsyncExecuteForm Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)//锁住线程 
                    {
                        if (instance == null)
                        {
                            instance = new AsyncExecuteForm();
                        }
                    }
                }
                return instance;
            }
        }
        static AsyncExecuteForm instance = null;
        static object mutex = new object();

        AsyncExecuteForm()
        {
            InitializeComponent();
            // Hides the mouse cursor while the dialog exists.
            Cursor.Hide();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // The timer is disabled first, so it fires once, about 1000 ms after UpdateControl,
            // and closes the dialog only in auto-close mode. Otherwise the user must press OK or
            // Enter.
            if (this.autoClose)
            {
                Close();
            }
        }

        public void ChangeMessage(string text)
        {
            // When called from the work thread, the call is marshalled to the UI thread with a
            // blocking Invoke, and then it runs again there and takes the else branch.
            if (InvokeRequired)
            {
                UpdateMessage d = new UpdateMessage(ChangeMessage);
                Invoke(d, new object[] { text });
            }
            else
            {
                lblMsg.Text = text;
            }
        }
        public void UpdateControl(string msg)
        {
            if (InvokeRequired)
            {
                UpdateMessage d = new UpdateMessage(UpdateControl);
                Invoke(d, new object[] { msg });
            }
            else
            {
                // Turns the dialog into its finished state: the message is shown, the OK button
                // appears, the close timer starts and the bar's thread is stopped.
                lblMsg.Text = msg;
                btnOK.Visible = true;
                timer1.Enabled = true;
                progressBarEx1.Visible = false;
            }
        }

        public void ShowMessage(string text, string caption, WorkingHandler work, WorkCompleteHandler complete, bool autoClose)
        {
            // A timer left running from an earlier run is stopped, so it can't close this new
            // dialog before the work ends.
            timer1.Enabled = false;
            message = lblMsg.Text = text;
            //显示消息框
            this.Text = caption;
            Application.DoEvents();
            // The delegates must be stored before ShowDialog, because the Load handler raised
            // inside ShowDialog starts the thread that reads them.
            this.work = work;
            this.complete = complete;
            this.autoClose = autoClose;
            // ShowDialog blocks the caller until the dialog closes through OK, Enter, the
            // auto-close timer or a throwing completion callback.
            ShowDialog();
        }
        private Thread t = null;

        /// <summary>
        /// 信息显示线程
        /// </summary>
        private void WorkingFunction()
        {
            // success is reset on every run, so only a run in which work returned without throwing
            // reaches the completion step; a null work counts as success.
            success = false;
            try
            {
                if (work != null)
                {
                    work(this);
                }
                success = true;//设置成功
            }
            catch (Exception ex)
            {
                // The exception's message replaces the label, and the completion callback is
                // skipped.
                string err = string.Format("发生异常:{0}", ex.Message);
                UpdateControl(err);
            }

            if (success)
            {
                // ReleaseForm is run on the UI thread through Invoke, so the completion callback
                // may touch controls; the worker thread waits until it returns.
                Invoke(new WorkCompleteHandler(ReleaseForm));
            }
        }
        private void ReleaseForm()
        {
            try
            {
                // After the callback the finished state shows a fixed completion message.
                if (complete != null)
                    complete();
                UpdateControl("操作执行完毕!");
            }
            catch
            {
                // If the callback throws, the dialog closes at once, without showing a message or
                // an OK button.
                Close();
            }
        }

        private void AsyncExecuteForm_Closing(object sender, CancelEventArgs e)
        {
            progressBarEx1.Visible = false;
            timer1.Enabled = false;
            // Aborting the worker ends work that is still running when the dialog is closed.
            if (t != null)
            {
                t.Abort();
            }
        }

        private void AsyncExecuteForm_Load(object sender, EventArgs e)
        {
            btnOK.Visible = false;
            // The bar's thread posts to the form, so it starts once the form has its window.
            progressBarEx1.Visible = true;
            ControlUtility.SetControlCenterScreen(this);
            Application.DoEvents();

            try
            {
                // A worker left over from an earlier run is aborted before the new one starts.
                // Errors from aborting are ignored so they can't stop the new run.
                if (t != null)
                {
                    t.Abort();
                }
            }
            catch
            {
            }
            t = null;
            // The worker is a background thread, so an unfinished job does not keep the
            // application alive.
            t = new Thread(new ThreadStart(WorkingFunction));
            t.IsBackground = true;
            t.Start();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyValue)
            {
                case 13:
                    // Enter closes the dialog only after the work has finished, when OK is
                    // visible; during the work the key is ignored.
                    if (btnOK.Visible)
                    {
                        btnOK_Click(null, null);
                    }
                    break;
            }

        }
    }
}
