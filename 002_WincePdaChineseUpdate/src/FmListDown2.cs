/*
 * A Windows CE form fetches a list of downloadable resources from a web service, lets the user
 * pick one and saves it into a fixed device folder over HTTP. Loading the form starts a 5-second
 * timer whose tick resolves the server host once, caches it in serIp and calls GetFilesByLogin,
 * filling the combo box from the returned array. Selecting an item shows its note; pressing the
 * button builds a download URL from that item and the cached host, then a 200 ms timer performs
 * the download. The download reports percentage progress in txtNote and finally shows size, time
 * and average speed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;
 

namespace WincePda.Chinese.Update
{
    /// <summary>
    /// 这个类用来下载后台添加好了的资源（版本升级包）
    /// </summary>
    public class FmListDown2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Downloads are saved here under their bare file name; FmListDown2_Load creates the folder
        /// if it is missing.
        /// </summary>
        private string fileDir = "\\Flash Disk\\DownLoad\\";
        private byte passKey = 0;
        /// <summary>
        /// Sent to GetFilesByLogin; the pdatype constructor overwrites both with the same value.
        /// </summary>
        private string userName = "123", pwd = "123";
        Test_DownloadUpload.pdaService.pdaService pdaService1 = new Test_DownloadUpload.pdaService.pdaService();
        /// <summary>
        /// Combo box indexes map one-to-one onto this array, which comboBox1_SelectedIndexChanged
        /// and button1_Click rely on when indexing it.
        /// </summary>
        Test_DownloadUpload.pdaService.itemDown[] allItems = null;
        private ComboBox comboBox1;
        private Button button1;
        /// <summary>
        /// Host and port chosen on the first getServerUrl call and reused for the rest of the
        /// form's life, including in the download URL.
        /// </summary>
        string serIp = string.Empty;
        /// <summary>
        /// Set by button1_Click and read back by timerDown_Tick, which takes the file name from
        /// after the last '='.
        /// </summary>
        string myUrl = string.Empty;
        private TextBox txtNote;
        bool isConnect = false;
        private Timer timer1;
        private Timer timerDown;

        /// <summary>
        /// Only the first call probes the check page: a reply starting with "1" selects the first
        /// host, anything else selects the second. GetData returns empty on failure, so an
        /// unreachable probe also picks the second host.
        /// </summary>
        string getServerUrl()
        {
            #region 获取内外网服务器地址
            if (string.IsNullOrEmpty(serIp))
            {
                string serverip = GetData("http://" + ServerAddress.Get("192.168.100.3") + ":9099/SSCC/checkip.ashx");//192.168.100.3:9099
                if (serverip.StartsWith("1"))
                {
                    serIp = ServerAddress.Get("192.168.100.3") + ":9099";
                }
                else
                {
                    serIp = ServerAddress.Get("203.0.113.10") + ":9099";
                }
            }
            #endregion
            return string.Format("http://{0}/Services/pdaService.asmx", serIp);
        }
         

        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;

        /// <summary>
        /// Keeps the default "123" credentials and runs the shared point/size adjustment on the
        /// controls, which the pdatype overload does not.
        /// </summary>
        public FmListDown2()
        {
            InitializeComponent();
            UpdateControl_PointSize.C5050_Common.SetControl_Point_Size(this);
        }
        /// <summary>
        /// 传参到WebService获取符合条件的数据
        /// </summary>
        /// <param name="pdatype"></param>
        public FmListDown2(string pdatype)
        {
            InitializeComponent();
            this.userName = pdatype;
            pwd = pdatype;
        }


        #region 窗体基本方法
        /// <summary>
        /// Runs once, 5 seconds after load; the finally block always stops the timer and enables
        /// the button and combo box, so a failed fetch leaves an empty list with no retry.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                //首次先获取列表
                if (Test_DownloadUpload.GPRS.isNet())
                {
                    pdaService1.Url = getServerUrl();
                    allItems = pdaService1.GetFilesByLogin(this.userName, pwd);
                    comboBox1.Items.Clear();
                    for (int i = 0; i < allItems.Length; i++)
                    {
                        comboBox1.Items.Add(allItems[i].fileName);
                    }
                    if (comboBox1.Items.Count > 0)
                    {
                        // Setting index 0 raises SelectedIndexChanged, which shows the first
                        // item's note.
                        comboBox1.SelectedIndex = 0;
                        timer1.Enabled = false;
                    }
                    else
                    {
                        this.txtNote.Text = "服务器没有回应。";
                    }
                }
                else
                {
                    this.txtNote.Text = "没有检测到可用网络。";
                }
            }
            catch (Exception ex)
            {
                this.txtNote.Text = "无法连接到服务器，请检查网络。";
            }
            finally
            {
                this.timer1.Enabled = false;//不管调取列表成功还是是失败，都将计时器关闭
                button1.Enabled = true;
                this.comboBox1.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// An index of -1 or a null allItems throws here and is swallowed, leaving the note
        /// unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtNote.Text = allItems[comboBox1.SelectedIndex].bz;
            }
            catch (Exception)
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty list or empty selection text stops the download before any network check.
            if (comboBox1.Items.Count == 0 || string.IsNullOrEmpty(comboBox1.Text))
            {
                MessageBox.Show("请选中要下载的资源");
                return;
            }
            if (Test_DownloadUpload.GPRS.isNet())
            {
                // Escaping the url turns any '=' inside it into %3D, so the LastIndexOf('=') in
                // timerDown_Tick still finds the query separator.
                myUrl = string.Format("http://{1}/Down/DemoDown.ashx?fileName={0}", Uri.EscapeDataString(allItems[comboBox1.SelectedIndex].url), serIp);
                this.txtNote.Text = "正在下载...";
                button1.Enabled = false;
                // The download itself runs in timerDown_Tick 200 ms later, not inside this click
                // handler.
                timerDown.Enabled = true;
            }
            else
            {
                MessageBox.Show("没有检测到可用网络。");
            }
        }

        /// <summary>
        /// Returns the whole response body decoded as GB2312, or an empty string on any exception.
        /// </summary>
        string GetData(string url)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)HttpWebRequest.Create(url);
                httpReq.Method = "GET";
                httpReq.ContentType = "text/html;charset=gb2312";
                HttpWebResponse httpRe = (HttpWebResponse)httpReq.GetResponse();
                Stream recStream = httpRe.GetResponseStream();
                StreamReader sr = new StreamReader(recStream, Encoding.GetEncoding("gb2312"));
                string read = sr.ReadToEnd();
                sr.Close();
                return read;
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }

        private void timerDown_Tick(object sender, EventArgs e)//延时下载文件
        {
            // Disabled first so each click produces a single download attempt.
            timerDown.Enabled = false;
            //获取文件名
            string fileName = GetLocalFileName(Uri.UnescapeDataString(myUrl.Substring(myUrl.LastIndexOf("=") + 1)));
            if (fileName == null)
            {
                MessageBox.Show("下载失败");
                button1.Enabled = true;
                return;
            }
            string downFilePath = this.fileDir + fileName;
            if (System.IO.File.Exists(downFilePath))
            {
                // The default button is Cancel, so an existing file is deleted only after an
                // explicit OK.
                DialogResult dr = MessageBox.Show("已经存在同名文件，继续下载则将删除原文件", "要替换吗？", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.OK)
                {
                    button1.Enabled = true;
                    this.txtNote.Text = "已经取消了下载";
                    return;
                }
                else
                {
                    System.IO.File.Delete(downFilePath);
                }
            }
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            bool dres = DownLoadFile(myUrl, downFilePath);
            sw.Stop();
            if (dres)
            {
                #region 计算下载速度
                // Example: 2048 bytes in 500 ms gives t = 0.5 s, filesize = 2 KB and speed = 2 * 8
                // / 500 * 1000 = 32 Kb/s.
                double t = Math.Round(sw.ElapsedMilliseconds / 1000.0, 3);
                FileInfo fi = new FileInfo(downFilePath);
                long len = fi.Length;
                double filesize = Math.Round((float.Parse(len.ToString()) / float.Parse("1024")), 3);
                //计算平均速度
                double speed = Math.Round((filesize * 8) / sw.ElapsedMilliseconds * 1000, 3);
                #endregion
                string s = "下载成功,文件大小为" + filesize + "KB(" + Math.Round(filesize * 8) + "Kb),耗时" + t + "秒,平均下载速度" + speed + "Kb/s";
                MessageBox.Show(s);
            }
            else
            {
                MessageBox.Show("下载失败");
            }
            button1.Enabled = true;
        }

        /// <summary>
        /// 取资源名中的文件名部分，用于保存到下载目录
        /// </summary>
        private static string GetLocalFileName(string name)
        {
            string result;
            try
            {
                // Forward slashes become backslashes so Path.GetFileName strips directory parts
                // written in either style; invalid path characters throw ArgumentException,
                // reported as null.
                result = Path.GetFileName(name.Replace('/', '\\'));
            }
            catch (ArgumentException)
            {
                return null;
            }
            // Empty results and dot entries are refused, e.g. "dir/" yields "" and returns null,
            // which timerDown_Tick reports as a failed download.
            if (string.IsNullOrEmpty(result) || result == "." || result == "..")
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// HTTP文件下载
        /// </summary>
        /// <param name="url">下载地址</param>
        /// <param name="fileName">要下载到的文件名</param>
        /// <returns></returns>
        bool DownLoadFile(string url, string fileName)
        {
            HttpWebResponse httpRe = null;
            Stream recStream = null;
            FileStream fs = null;
            try
            {

                HttpWebRequest httpReq = (HttpWebRequest)HttpWebRequest.Create(url);
                httpRe = (HttpWebResponse)httpReq.GetResponse();
                long contentLength = httpRe.ContentLength;
                long sumRead = 0;
                recStream = httpRe.GetResponseStream();
                fs = new FileStream(fileName, FileMode.Create);
                Byte[] recBytes = new Byte[1024];
                Int32 read = recStream.Read(recBytes, 0, recBytes.Length);
                while (read > 0)
                {
                    fs.Write(recBytes, 0, read);
                    sumRead += read;
                    // HttpWebResponse reports -1 when no length is sent, in which case progress
                    // text is not updated until completion.
                    if (contentLength > 0)
                    {
                        // Multiplying before dividing keeps long precision, e.g. 512 of 2048 bytes
                        // gives 51200 / 2048 = 25%.
                        this.txtNote.Text = string.Format("正在下载（{0}%）", (int)(sumRead * 100 / contentLength));
                    }
                    read = recStream.Read(recBytes, 0, recBytes.Length);
                }
                this.txtNote.Text = "下载完成(100%)";
                fs.Close();
                recStream.Close();
                httpRe.Close();
                httpReq.Abort();
                return true;
            }
            catch (Exception e)
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                        File.Delete(fileName);
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    if (recStream != null) recStream.Close();
                    if (httpRe != null) httpRe.Close();
                }
                catch (Exception)
                {
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Ensures the download folder exists, shows a wait cursor and arms timer1, whose first
        /// tick fetches the list.
        /// </summary>
        private void FmListDown2_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(fileDir))
            {
                Directory.CreateDirectory(fileDir);
            }
            Cursor.Current = Cursors.WaitCursor;
            this.txtNote.Text = "正在获取资源信息,请稍等...";
            timer1.Enabled = true;//开启5秒延时，连接服务器
        }

        /// <summary>
        /// Stops and disposes both timers so no tick fires after the form has closed.
        /// </summary>
        private void FmListDown2_Closed(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.timer1.Dispose();
            this.timerDown.Enabled = false;
            this.timerDown.Dispose();
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from finalization,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the combo box and button start disabled until timer1_Tick finishes, and
        /// the docked picture box is added last so it sits behind the other controls as a
        /// background.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmListDown2));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.timerDown = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.Location = new System.Drawing.Point(3, 36);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(163, 23);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(178, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(55, 24);
            this.button1.TabIndex = 4;
            this.button1.Text = "下载";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtNote.BorderStyle = BorderStyle.None;
            this.txtNote.Location = new System.Drawing.Point(5, 66);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(230, 158);
            this.txtNote.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerDown
            // 
            this.timerDown.Interval = 200;
            this.timerDown.Tick += new System.EventHandler(this.timerDown_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(238, 270);
            // 
            // FmListDown2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmListDown2";
            this.Text = "下载测试";
            this.Load += new System.EventHandler(this.FmListDown2_Load);
            this.Closed += new System.EventHandler(this.FmListDown2_Closed);
            this.ResumeLayout(false);

        }
    }
}
