/*
 * A fixed-height strip in which an image slides back and forth while work is in progress. A
 * background thread loops forever, posting a 4-pixel move to the UI thread every 50 ms, which is
 * 80 pixels per second, and it flips direction at the edges. Setting Enabled or Visible through
 * this type starts or aborts that thread, and disposing aborts it too. The checks are skipped
 * while the control is sited in a designer, so nothing animates at design time. OnResize keeps the
 * height at 11 and the width at least 130.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DorvaTor.ControlLib.BasicControl
{
    public partial class ProgressBarEx : UserControl
    {
        public ProgressBarEx()
        {
            InitializeComponent();
            this.Visible = false;
        }

        /// <summary>
        /// 进度条往返动作
        /// </summary>
        private void ProgressGo()
        {
            while (true)
            {
                if (go)
                {
                    // BeginInvoke queues the move on the UI thread because the worker thread may
                    // not touch the controls; the go flag is flipped inside the queued delegate
                    // when the image reaches an edge.
                    this.BeginInvoke(new ChangeProgressHandler(delegate
                    {
                        pictureBox1.Left += 4;
                        if (pictureBox1.Right >= this.ClientSize.Width)
                            go = false;
                    }));
                }
                else
                {
                    this.BeginInvoke(new ChangeProgressHandler(delegate
                    {
                        pictureBox1.Left -= 4;
                        if (pictureBox1.Left <= 0)
                            go = true;
                    }));
                }
                // The 50 ms sleep sets the speed: each pass moves the image 4 pixels.
                Thread.Sleep(50);
            }
        }
        /// <summary>
        /// 启动线程
        /// </summary>
        private void StartThread()
        {
            // A new background thread is created only when none exists; the background flag lets
            // the process exit without waiting for this endless loop.
            if (t == null)
            {
                t = new Thread(new ThreadStart(ProgressGo));
                t.IsBackground = true;
                t.Start();
            }
        }
        /// <summary>
        /// 结束线程
        /// </summary>
        private void StopThread()
        {
            // Aborting ends the loop, and clearing t lets the next StartThread build a fresh
            // thread.
            if (t != null)
            {
                t.Abort();
                t = null;
            }
        }

        private Thread t;

        /// <summary>
        /// True while the image moves right and false while it moves left; the direction toggles
        /// each time an edge is reached.
        /// </summary>
        private bool go = true;

        /// <summary>
        /// This property and Visible hide the base properties rather than override them, so the
        /// thread is started or stopped only when they are set through a ProgressBarEx reference.
        /// The constructor's Visible = false and InitializeComponent's Enabled = false both go
        /// through these versions.
        /// </summary>
        public bool Enabled
        {
            get { return base.Enabled; }
            set 
            { 
                base.Enabled = value;
                // Site is null at run time, so the animation runs only outside a designer.
                if (this.Site == null)
                {
                    if (value)
                    {
                        pictureBox1.Left = 0;
                        pictureBox1.Visible = true;
                        StartThread();
                    }
                    else
                    {
                        pictureBox1.Visible = false;
                        StopThread();
                    }
                }
            }
        }

        /// <summary>
        /// Showing the bar moves the image back to the left edge, makes it visible and starts the
        /// thread; hiding the bar only stops the thread.
        /// </summary>
        public bool Visible
        {
            get { return base.Visible;}
            set 
            { 
                base.Visible = value;
                if (this.Site == null)
                {
                    if (value)
                    {
                        pictureBox1.Left = 0;
                        if (!pictureBox1.Visible)
                            pictureBox1.Visible = true;
                        StartThread();
                    }
                    else
                    {
                        StopThread();
                    }
                }
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Setting Height and Width here raises Resize again, but the second pass changes
            // nothing. For example, a resize to 100×20 ends as 130×11.
            this.Height = 11;
            if (this.Width < 130)
            {
                this.Width = 130;
            }
        }

        private void ProgressBarEx_Resize(object sender, EventArgs e)
        {
            this.Height = 11;
            if (this.Width < 130)
            {
                this.Width = 130;
            }
        }
    }
}
