/*
 * Lists downloadable files from a web service and downloads the chosen one into the local download
 * folder with a progress bar, then offers to run it. Load starts timer1, whose one-shot tick picks
 * the server by isLocal, sets serIp and the pdaService1 Url, and fills listView1 from allItems. A
 * download click builds myUrl from the focused item and serIp. The timerDown tick then derives the
 * local file name from myUrl and calls DownLoadFile. F1/F9 switch servers and reload the list, and
 * the login button replaces allItems with the files for an entered account.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace WincePda.Chinese.Update
{
    public partial class FmListDown2 : Form
    {
        public FmListDown2()
        {
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }
        /// <summary>
        /// The userName set here is the key that timer1_Tick sends to GetDownFilesByStr.
        /// </summary>
        public FmListDown2(string pdatype)
        {
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            userName = pdatype;
            pwd = pdatype;
        }

        /// <summary>
        /// 获取访问服务器的URL
        /// </summary>
        /// <returns>URL字符串</returns>
        private string getServerUrl()
        {
            string url = "";

            if (string.IsNullOrEmpty(serIp))
            {
                serIp = ServerAddress.Get("203.0.113.81") + ":9099";
            }
            url = string.Format("http://{0}/Services/pdaService.asmx", serIp);

            return url;
        }

        /// <summary>
        /// 程序的名称 获取服务器中的文件列表
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each enable gives a single tick; only Load and the F1/F9 branch of
            // the key handler enable it again.
            timer1.Enabled = false;

            try
            {
                if (CheckNet.checkNet() == true)
                {
                    // serIp is set together with the proxy Url, so a later download click builds
                    // its URL against the same server the list came from.
                    if (this.isLocal)
                    {
                        serIp = ServerAddress.Get("192.168.100.16") + ":9099";
                        pdaService1.Url = "http://" + ServerAddress.Get("192.168.100.16") + ":9099/Services/pdaService.asmx";
                    }
                    else
                    {
                        serIp = ServerAddress.Get("203.0.113.81") + ":9099";
                        pdaService1.Url = "http://" + ServerAddress.Get("203.0.113.81") + ":9099/Services/pdaService.asmx";
                    }

                    //根据名称的获取项目
                    allItems = pdaService1.GetDownFilesByStr(this.userName);
                    listView1.Items.Clear();
                    // Rows are added in array order, so a row's index equals its index in
                    // allItems; button1_Click and listView1_SelectedIndexChanged rely on that.
                    for (int i = 0; i < allItems.Length; i++)
                    {
                        listView1.Items.Add(new ListViewItem(allItems[i].fileName));
                    }
                    if (listView1.Items.Count > 0)
                    {
                        lblDownLoad.Text = ui.lblDownLoad;
                        timer1.Enabled = false;
                    }
                    else
                    {
                        lblDownLoad.Text = ui.lblDownLoad_NotRespose;
                    }
                }
                else
                {
                    lblDownLoad.Text = ui.lblDownLoad_NotNetWork;
                }
            }
            catch (Exception ex)
            {
                lblDownLoad.Text = ui.lblDownLoad_NotNetWork2;
            }
            finally
            {
                // Runs on every outcome, so the download button becomes usable even with an empty
                // list; button1_Click then refuses when there is no row or no focused item.
                this.btn_Down.Enabled = true;
                Cursor.Current = Cursors.Default;
            }

        }


        /// <summary>
        /// 下载
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            if (listView1.Items.Count == 0 || listView1.FocusedItem == null)
            {
                MessageBox.Show(ui.Msg_SelectR);
                return;
            }
            if (CheckNet.checkNet() == true)
            {
                // EscapeDataString turns any '=' in the item url into %3D. That makes the last '='
                // in myUrl the one after fileName, which is where timerDown_Tick cuts out the
                // name.
                myUrl = string.Format(@"http://{1}/Down/DemoDown.ashx?fileName={0}", Uri.EscapeDataString(allItems[listView1.FocusedItem.Index].url), serIp);

                // The download itself runs on the next timerDown tick (200 ms interval), not in
                // this handler; the button stays disabled until that tick finishes.
                this.btn_Down.Enabled = false;
                timerDown.Enabled = true;
                lblDownLoad.Text = ui.DownLoading;
            }
            else
            {
                MessageBox.Show(ui.lblDownLoad_NotNetWork);
            }
        }

        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string GetData(string url)
        {
            try
            {
                // Sends a GET and reads the whole body as gb2312 text; any failure returns an
                // empty string instead of throwing.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "text/html;charset=gb2312";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream myResponseStream = response.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, System.Text.Encoding.GetEncoding("gb2312"));
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                return retString;
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }

        private void timerDown_Tick(object sender, EventArgs e)
        {
            timerDown.Enabled = false;

            // Example: for a myUrl ending in fileName=app%2Fsetup.cab, unescaping gives
            // app/setup.cab. Cutting after the last slash or backslash leaves setup.cab, which is
            // saved under fileDir.
            string fn = Uri.UnescapeDataString(myUrl.Substring(myUrl.LastIndexOf("=") + 1));
            fn = fn.Substring(fn.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            string FileName = fileDir + fn;
            if (File.Exists(FileName) == true)
            {
                // Cancel is the default button, so an existing file is kept unless OK is chosen;
                // on OK the file is deleted before the download.
                if (System.Windows.Forms.MessageBox.Show(ui.Msg_DeleteFile, ui.Msg_Tips, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    this.btn_Down.Enabled = true;
                    lblDownLoad.Text = ui.Msg_CancelDownLoad;
                    return;
                }
                else
                {
                    File.Delete(FileName);
                }
            }
            bool tage = false;
            tage = DownLoadFile(myUrl, FileName);
            if (tage == true)
            {
                if (System.Windows.Forms.MessageBox.Show(ui.Msg_DownLoad_S, ui.Msg_TipsRuning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // Starts the downloaded file by its path, only after the user confirms.
                    System.Diagnostics.Process.Start(FileName, "");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ui.Msg_Failed);
            }
            // Reached after both success and failure, re-enabling the button that button1_Click
            // disabled.
            this.btn_Down.Enabled = true;
        }


        /// <summary>
        /// 下载文件 有进度条
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="fileName">下载本次文件名</param>
        /// <returns></returns>
        private bool DownLoadFile(string url, string fileName)
        {
            try
            {
                progressBar1.Value = 0;
                progressBar1.Visible = true;

                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(url);
                using (HttpWebResponse response = (HttpWebResponse)myReq.GetResponse())
                using (Stream st = response.GetResponseStream())
                using (FileStream so = new System.IO.FileStream(fileName, FileMode.Create))
                {
                    // ContentLength is -1 when the server sends no length. Progress updates are
                    // then skipped, but the copy still runs until Read returns 0.
                    long totalBytes = response.ContentLength;
                    long totalDownloadedByte = 0;
                    byte[] by = new byte[1024];

                    int osize = st.Read(by, 0, by.Length);
                    while (osize > 0)
                    {
                        so.Write(by, 0, osize);
                        totalDownloadedByte = osize + totalDownloadedByte;
                        if (totalBytes > 0)
                        {
                            // Integer percentage of the bytes so far. For example, 2560 total
                            // bytes read in chunks of 1024, 1024 and 512 gives 40, 80, then 100.
                            progressBar1.Value = (int)(totalDownloadedByte * 100 / totalBytes);
                            lblDownLoad.Text = string.Format("{0}({1}%)", ui.lblDownLoad_ing, (int)(totalDownloadedByte * 100 / totalBytes));
                        }
                        osize = st.Read(by, 0, by.Length);
                    }
                    progressBar1.Visible = false;
                    lblDownLoad.Text = ui.lblDownLoad_OK;

                    so.Close();
                    st.Close();
                    response.Close();
                    myReq.Abort();
                    return true;
                }
            }
            catch (System.Exception ex)
            {

                // Any failure in the request, read or write returns false, which timerDown_Tick
                // shows as the failure message.
                return false;
            }
        }

        private void FmListDown2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // F8, F2 or key value 238 asks the service for a configuration string keyed by
                // this device's MAC and shows it.
                if (e.KeyCode == System.Windows.Forms.Keys.F8 || e.KeyCode == System.Windows.Forms.Keys.F2 || e.KeyValue == 238)
                {
                    string serAddress = pdaService1.myPeiZhi(getMac());
                    MessageBox.Show(ui.Config + serAddress);

                }
                else if (e.KeyCode == System.Windows.Forms.Keys.F1 || e.KeyCode == System.Windows.Forms.Keys.F9)
                {
                    // Flips between the local-network and the default server and re-runs timer1,
                    // so the list is reloaded from the other server.
                    this.isLocal = !this.isLocal;
                    timer1.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        public string getMac()
        {
            try
            {
                // OpenSubKey gives null when the key is missing; the resulting exception, like any
                // other here, is caught and an empty string is returned.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Comm\\WiFiMacAddress");
                string mac = key.GetValue("value").ToString();
                key.Close();
                return mac;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }

        }

        private void FmListDown2_Load(object sender, EventArgs e)
        {
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Update.m_fmFmListDown2>();
            this.Text = ui.FormText;
            lblDownLoad.Text = ui.lblDownLoad;
            btn_Down.Text = ui.btn_Down;
            btnLogin.Text = ui.btnLogin;
            listView1.Columns[0].Text = ui.Resources;

            if (Directory.Exists(fileDir) == false)
            {
                Directory.CreateDirectory(fileDir);
            }
            Cursor.Current = Cursors.WaitCursor;
            lblDownLoad.Text = ui.Geting;
            // The list is fetched on the first timer1 tick, one second later, not inside Load.
            timer1.Enabled = true;
        }

        private void FmListDown2_Closed(object sender, EventArgs e)
        {
            // The timers are stopped and disposed so no tick touches the controls of the closed
            // form.
            Cursor.Current = Cursors.Default;
            timer1.Enabled = false;
            timer1.Dispose();
            timerDown.Enabled = false;
            timerDown.Dispose();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the bz text of the matching allItems entry; the catch covers a missing
                // focused item or a list that is not yet loaded.
                lblDownLoad.Text = allItems[listView1.FocusedItem.Index].bz;
            }
            catch (System.Exception ex)
            {
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            LoginFm fm = new LoginFm();

            // Stops a pending list fetch so it cannot overwrite the login results; the request
            // goes to whatever Url pdaService1 was last given.
            timer1.Enabled = false;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    allItems = pdaService1.GetFilesByLogin(fm.userName, fm.pwd);
                    // On an empty result allItems is already the empty array, so clearing the list
                    // keeps the rows and allItems aligned.
                    if (allItems.Length > 0)
                    {
                        listView1.Items.Clear();
                        for (int i = 0; i < allItems.Length; i++)
                        {
                            listView1.Items.Add(new ListViewItem(allItems[i].fileName));
                        }
                    }
                    else
                    {
                        listView1.Items.Clear();
                        lblDownLoad.Text = ui.LoginFialed;
                    }
                }
                catch (Exception)
                {
                    lblDownLoad.Text = ui.lblDownLoad_NotNetWork2;
                }
            }
            fm.Dispose();

        }

        private void btnLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees F1 first, toggling isLocal and enabling
            // timer1. The click handler then disables timer1 before the login form opens.
            if (e.KeyCode == Keys.F1)
            {
                btnLogin_Click(null, null);
            }
        }



    }
}
