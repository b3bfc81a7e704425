/*
 * Drives a fingerprint module through publicClass for enrolling, verifying, backing up and
 * restoring templates. The constructor powers the device and prepares the id-to-name XML file and
 * two folders, and Load initialises the module. Save validates the inputs, copies them into
 * txtname, txtid and PageID, and starts a background thread that captures twice, merges, stores
 * the template in slot PageID and writes a hex text backup. Verify captures on the UI thread and
 * searches the module. The import tab lists backup files and feeds them to DownChar, singly or one
 * per timer tick, and Closing aborts the worker before freeing the module.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using GroupPanel;

namespace wince.chinese.zhiwen
{
    /// <summary>
    /// 获取图像提取特征并比对
    /// </summary>
    public partial class FmGet : Form
    {
        /// <summary>
        /// Backup folder for the name_id.txt template files: SaveMode writes here and DownChar
        /// reads from here. ImportFile lists the same folder through its own literal path, so keep
        /// the two in step.
        /// </summary>
        string zwRecorPath = "\\Flash Disk\\zwRecors";
        /// <summary>
        /// Temporary bitmap next to the executable. EMUpImage writes it and ShowBitmap reads it
        /// back, for both the enrollment and the verification pictures.
        /// </summary>
        string imgpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString()) + "\\tempImae.bmp";
        string picPath = "\\Flash Disk\\Finger_Image";//指纹图像存放路径
        /// <summary>
        /// Every user-visible string comes from this lookup, indexed by a key and the form name.
        /// </summary>
        WincePda.UIInfo.ControlName controlName = new WincePda.UIInfo.ControlName();
        /// <summary>
        /// txtname and txtid are set on the UI thread before the worker starts, so SaveMode uses
        /// the values as they were when Save was clicked, not the live text boxes.
        /// </summary>
        string txtname = string.Empty;
        string txtid = string.Empty;
        /// <summary>
        /// Module slot that receives the merged template. btnUp_Click resets it to 1 and then sets
        /// it to a value checked to lie in 0..999.
        /// </summary>
        int PageID = 1;

        public FmGet()
        {
            // Must run first, because InitializationControlsName writes to the controls it
            // creates.
            InitializeComponent();

            #region 电源处理
            // GetSystemVersion runs before pdaDeviceType is tested. FmGet_Closing repeats the same
            // device test to switch the power off again.
            publicClass.GetSystemVersion();
            if (publicClass.pdaDeviceType == publicClass.PDADeviceType.C3000)
            {
                if (publicClass.GetHANDLE())
                {
                    publicClass.PowerON();
                }
                else
                {
                    MessageBox.Show("MIO1 OPEN FAILD");
                }
            }
            #endregion

            // Loads this form's strings before InitializationControlsName reads them through
            // controlName.
            WincePda.UIInfo.GetControlName("Fingerprint", "FmGet");

            InitializationControlsName();

            // The XML file maps module slot ids to user names. It is created when missing, so the
            // later removedItem, AddXmlNode and GetName calls have a file to work on.
            clsXMl.fileName = "\\windows\\userid.xml";
            if (!File.Exists(clsXMl.fileName))
            {
                clsXMl.CreateXmlConfigFile();
            }

            // Both folders are created up front. Directory.GetFiles in ImportFile throws when its
            // folder does not exist.
            if (!Directory.Exists(zwRecorPath))
            {
                Directory.CreateDirectory(zwRecorPath);
            }
            if (!Directory.Exists(picPath))
            {
                Directory.CreateDirectory(picPath);
            }
        }

        /// <summary>
        /// 测试获取分成两次获取指纹模板，两次都获取成功后，再合成，然后保存到模块里面。
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            PageID = 1;
            try
            {
                // Both fields are checked after trimming, so input made only of blanks counts as
                // empty.
                if ((string.IsNullOrEmpty(txt_input_name.Text.Trim())) || string.IsNullOrEmpty(txt_index.Text.Trim()))
                {
                    MessageBox.Show(controlName["MsG_User_ID", "FmGet"]);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return;
                }
                // Convert.ToInt32 accepts surrounding spaces, so " 12 " gives 12. "abc" throws
                // FormatException, which falls to the catch and shows MsG_ID_2. "1000" parses but
                // fails the 0..999 range test.
                PageID = Convert.ToInt32(txt_index.Text);
                if (PageID > 999 || PageID < 0)
                {
                    MessageBox.Show(controlName["MsG_ID_1", "FmGet"]);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return;
                }
                txtname = txt_input_name.Text.Trim();
                txtid = txt_index.Text.Trim();
                // Runth returns once the thread has started, so this catch covers only the
                // validation and parsing above, not the capture itself.
                Runth();
            }
            catch (Exception)
            {
                MessageBox.Show(controlName["MsG_ID_2", "FmGet"]);
                wince.gongxiang.myFile.PlaySoundBeep1();
            }
            finally
            {
            }
        }
        /// <summary>
        /// 开启线程获取指纹
        /// </summary>
        Thread th = null;
        /// <summary>
        /// Aborts any earlier capture thread before starting a new one, so at most one thread
        /// started here is running GetMode. The thread is a background thread and does not keep the
        /// process alive when the form closes.
        /// </summary>
        private void Runth()
        {
            try
            {
                if (th != null)
                {
                    th.Abort();
                    th = null;
                }
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            try
            {
                th = new Thread(new ThreadStart(GetMode));
                th.IsBackground = true; // 方法线程属性为后台线程
                th.Start();     // 启动方法线程
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread, and every control update goes through Invoke, which runs the
        /// delegate on the UI thread. Each step returns false on failure, and the early return
        /// skips the later steps, but the finally block still re-enables the UI.
        /// </summary>
        private void GetMode()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Disabling Save and the whole tab control stops a second enrollment or a tab
                // switch while the module is busy.
                Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    btnUp.Enabled = false;
                    tabControl1.Enabled = false;
                }));

                // Order matters: first capture with argument 1, second with argument 2, then the
                // merge. Any failure returns before SaveMode, so nothing is written to the module,
                // the XML or the backup folder.
                bool isOk = false;
                //获取第一次指纹
                isOk = GetMode1();
                if (!isOk) return;
                //获取第二次指纹
                isOk = GetMode2();
                if (!isOk) return;
                //合并模板
                isOk = MergerMode();
                // After a successful merge, the optional picture takes a new capture, but its
                // result does not stop SaveMode from running.
                if (!isOk)
                {
                    return;
                }
                //显示指纹图片
                if (IsShowimg) ShowImage();
                //保存模板
                SaveMode();
            }
            catch
            {
            }
            finally
            {
                // Runs even after an exception, which the empty catch has already swallowed, so
                // the buttons are always restored.
                Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    btnUp.Enabled = true;
                    tabControl1.Enabled = true;
                }));
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// EMGetImage comes first, and &amp;&amp; stops EMGenChar(1) from running when the capture
        /// failed. The status text is set through Invoke because this runs on the worker thread.
        /// </summary>
        private bool GetMode1()
        {
            bool got = publicClass.EMGetImage();
            Thread.Sleep(10);
            if (got && publicClass.EMGenChar(1))
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_TemplateSuccess_1", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep();
                return true;
            }
            else
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_TemplateFailure_1", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }
        /// <summary>
        /// Same steps as GetMode1 but with argument 2 and the second-capture messages, so keep the
        /// two methods in step.
        /// </summary>
        private bool GetMode2()
        {
            bool got = publicClass.EMGetImage();
            Thread.Sleep(10);
            if (got && publicClass.EMGenChar(2))
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_TemplateSuccess_2", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep();
                return true;
            }
            else
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_TemplateFailure_2", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }
        /// <summary>
        /// Unlike the capture steps, the failure path here shows a message but plays no beep.
        /// </summary>
        private bool MergerMode()
        {
            if (publicClass.EMRegModel())
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_MergerSuccess", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep();
                return true;
            }
            else
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_MergerFail", "FmGet"];
                }));
                return false;
            }
        }
        /// <summary>
        /// Stores argument 1 into slot PageID, then reads 512 bytes back into data with EMUpChar.
        /// The backup is written only if checkBox3 is checked; the designer makes it checked and
        /// hidden. Its Checked value is read inside Invoke, on the UI thread. BitConverter.ToString
        /// writes upper-case hex pairs joined by '-', so {0x0A, 0xFF} becomes "0A-FF", which is the
        /// format DownChar splits. The file is named name_id.txt, for example user_12.txt. A name
        /// that contains '_' splits into more than two parts, and ImportFile will not list that
        /// file.
        /// </summary>
        private bool SaveMode()
        {
            if (publicClass.EMStorChar(1, PageID))
            {
                wince.gongxiang.myFile.PlaySoundBeep();
                byte[] data = new byte[512];
                if (publicClass.EMUpChar(1, data))
                {
                    checkBox3.Invoke(new EventHandler((Object e, EventArgs t) =>
                    {
                        if (checkBox3.Checked)
                        {
                            String d = BitConverter.ToString(data, 0, data.Length);
                            wince.gongxiang.myFile.Add_New_Note(zwRecorPath + "\\" + txtname + "_" + txtid + ".txt", d);
                        }
                    }));
                }
                // The id's entry is removed and then the name is added, only after the store has
                // succeeded, even if EMUpChar failed. DownChar repeats the same pair for imported
                // slots.
                clsXMl.removedItem(txtid);
                clsXMl.AddXmlNode(txtname, txtid);
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_SaveSuccess", "FmGet"];
                }));
                return true;
            }
            else
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_SaveFailure", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }
        /// <summary>
        /// 显示指纹图片
        /// </summary>
        private bool ShowImage()
        {
            // Takes a fresh capture and uploads it to imgpath, then redraws pictureBox1 from that
            // file. ShowBitmap runs before r is tested, so it loads whatever file is at imgpath at
            // that moment.
            try
            {
                bool r = publicClass.EMGetImage();
                if (!r)
                {
                    statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                    {
                        statusBar1.Text = controlName["MsG_6", "FmGet"];
                    }));
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }
                int[] numB = new int[1];
                r = publicClass.EMUpImage(1, imgpath, numB);
                pictureBox1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    ShowBitmap(pictureBox1);
                }));
                if (r)
                {
                    statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                    {
                        statusBar1.Text = controlName["MsG_P", "FmGet"];
                    }));
                    wince.gongxiang.myFile.PlaySoundBeep();
                    return true;
                }
                else
                {
                    statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                    {
                        statusBar1.Text = controlName["MsG_6", "FmGet"];
                    }));
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    return false;
                }

            }
            catch (Exception)
            {
                statusBar1.Invoke(new EventHandler((Object e, EventArgs t) =>
                {
                    statusBar1.Text = controlName["MsG_6", "FmGet"];
                }));
                wince.gongxiang.myFile.PlaySoundBeep1();
                return false;
            }
        }
        /// <summary>
        /// Copies the file-backed bitmap into a new Bitmap and lets the using block dispose the
        /// original, so the file is not held open when the next EMUpImage overwrites it. The
        /// previous image is disposed only after the new one is assigned, so the box never holds a
        /// disposed image.
        /// </summary>
        private void ShowBitmap(PictureBox box)
        {
            Image old = box.Image;
            using (Bitmap src = new Bitmap(imgpath)) { box.Image = new Bitmap(src); }
            if (old != null) old.Dispose();
        }
        /// <summary>
        /// 使用指纹模块自己保存的数据比对出指纹
        /// </summary>
        private void btnMatch_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread and blocks it. One image is captured, then up to three tries
            // of EMGenChar(1) followed by EMSearch over slots 0..999. A hit fills the id, looks up
            // the name in the XML and breaks out. Failure text appears only on the third try: if
            // GenChar fails twice and then succeeds but the search misses, MsG_ContrastEnd is
            // shown.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                statusBar1.Text = "";
                textBoxId.Text = string.Empty;
                textBoxName.Text = string.Empty;
                bool r = publicClass.EMGetImage();
                if (!r)
                {
                    statusBar1.Text = controlName["MsG_AcquisitionFailed", "FmGet"];
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                Thread.Sleep(10);
                for (int i = 0; i < 3; i++)
                {
                    if (publicClass.EMGenChar(1))
                    {
                        // One-element arrays act as out parameters that EMSearch fills with the
                        // matched slot and its score.
                        int[] score = new int[1];
                        int[] pageId = new int[1];
                        score[0] = 0;
                        pageId[0] = 0;
                        if (publicClass.EMSearch(1, 0, 999, pageId, score))//在模块数据库搜索比对
                        {
                            textBoxId.Text = pageId[0].ToString();
                            textBoxName.Text = clsXMl.GetName(textBoxId.Text);
                            statusBar1.Text = controlName["MsG_ContrastSuccess", "FmGet"] + score[0].ToString();
                            wince.gongxiang.myFile.PlaySoundBeep();
                            // EMGetImage is the first operand, so it is called even when checkBox1
                            // is unchecked. Only the upload and the redraw depend on the check
                            // box.
                            if (publicClass.EMGetImage() && checkBox1.Checked)
                            {
                                int[] len = new int[1];
                                r = publicClass.EMUpImage(1, imgpath, len);
                                ShowBitmap(pictureBox2);
                                wince.gongxiang.myFile.PlaySoundBeep();
                            }
                            break;
                        }
                        else
                        {
                            if (i == 2)
                            {
                                statusBar1.Text = controlName["MsG_ContrastEnd", "FmGet"];
                                wince.gongxiang.myFile.PlaySoundBeep1();
                                if (publicClass.EMGetImage() && checkBox1.Checked)
                                {
                                    int[] len = new int[1];
                                    r = publicClass.EMUpImage(1, imgpath, len);
                                    ShowBitmap(pictureBox2);
                                    wince.gongxiang.myFile.PlaySoundBeep();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (i == 2)
                        {
                            statusBar1.Text = controlName["MsG_AcquisitionFailed", "FmGet"];
                            wince.gongxiang.myFile.PlaySoundBeep1();
                        }
                    }
                }
            }
            catch
            {
            }
            // The early return above resets the cursor itself, because it skips this line.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// 载入指纹数据到模块，文件名的格式为：_
        /// </summary>       
        private bool DownChar(string filePath)
        {
            // Restores one backup file into the module. The text must split on '-' into exactly
            // 512 hex pairs, the file name must be name_index.ext with index in 0..255, and then
            // the bytes go through EMDownChar(1, ...) and EMStorChar into slot index. For example,
            // user_12.txt gives xx = {"user", "12.txt"}, so the index is 12. Any bad hex pair
            // makes Convert.ToByte throw, and the method returns false.
            byte[] data = new byte[512];
            string txtC = wince.gongxiang.myFile.ReadFile(filePath);
            string s = txtC;
            string[] txtCharArrary = s.Split(new Char[] { '-' });
            if (txtCharArrary.Length != 512)
            {
                return false;
            }
            // LastIndexOf returns -1 when there is no backslash, so +1 gives 0 and the whole
            // string is used as the file name.
            string file = filePath.Substring(filePath.LastIndexOf("\\") + 1);
            try
            {//判断文件名是否符合标准
                string[] xx = file.Split(new char[] { '_' });
                if (xx.Length == 2)
                {
                    // When the second part has no '.', Substring(0, -1) throws
                    // ArgumentOutOfRangeException, which the catch turns into false.
                    int index = int.Parse(xx[1].Substring(0, xx[1].LastIndexOf(".")));
                    if (index >= 0 && index < 256)
                    {
                        for (int i = 0; i < txtCharArrary.Length; i++) //将字符串数组转成字节数组
                        {
                            data[i] = System.Convert.ToByte(txtCharArrary[i], 16);
                        }
                        if (publicClass.EMDownChar(1, data))
                        {                          
                            // If the store fails, the method returns before touching the XML, so
                            // the XML keeps its previous entry for that index.
                            if (!publicClass.EMStorChar(1, index)) return false;
                            clsXMl.removedItem(index.ToString());
                            clsXMl.AddXmlNode(xx[0], index.ToString());
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //窗口初始化
        private void FmGet_Load(object sender, EventArgs e)
        {
            // Verify is disabled in the designer and enabled only when initialisation succeeds.
            // Save is not gated here.
            if (publicClass.EMFingerInit(4, 57600))//初始化模块
            {
                statusBar1.Text = controlName["MsG_SuccessfulInitialization", "FmGet"];
                btnMatch.Enabled = true;
            }
            else
            {
                statusBar1.Text = controlName["MsG_FailedInitialization", "FmGet"];
            }
        }
        private void FmGet_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 选择文件载入指纹数据到模块
        /// </summary>
        private void btn_insert_single_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is imported until a file is selected in the list.
                if (listBox1.SelectedIndex < 0)
                {
                    MessageBox.Show(controlName["MsG_13", "FmGet"]);
                    return;
                }
                statusBar1.Text = controlName["MsG_ImportingData", "FmGet"];
                // The list holds bare file names, so the folder is joined back on before DownChar
                // reads the file.
                string filePath = zwRecorPath + "\\" + listBox1.SelectedItem.ToString();
                if (!DownChar(filePath))
                {
                    MessageBox.Show(controlName["MsG_SaveFailure", "FmGet"]);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                    statusBar1.Text = "";
                    return;
                }
                MessageBox.Show(controlName["MsG_ImportComplete", "FmGet"]);
                wince.gongxiang.myFile.PlaySoundBeep();
                statusBar1.Text = "";
            }
            catch (Exception)
            {
                statusBar1.Text = "";
            }
        }

        /// <summary>
        /// The import tab is recognised by comparing its caption with the localized tabPage4 text,
        /// which InitializationControlsName sets on TabPages[2]. The file list is rebuilt on every
        /// visit. Index 1 is the enrollment tab, where the id box gets the focus.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            statusBar1.Text = string.Empty;
            try
            {
                if (tabControl1.TabPages[tabControl1.SelectedIndex].Text.Equals(controlName["tabPage4", "FmGet"]))
                {
                    ImportFile();
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    txt_index.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Position in listBox1 for the timer-driven bulk import. button1_Click resets it to 0.
        /// </summary>
        int inputIndex = 0;
        /// <summary>
        /// 批量入库
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Disables every import-tab button and starts the timer, which imports one file per
            // tick. The UI keeps handling messages between files, and no second run can start
            // until the last tick re-enables the buttons.
            if (listBox1.Items.Count == 0)
            {
                MessageBox.Show(controlName["MsG_NoRecords", "FmGet"]);
                wince.gongxiang.myFile.PlaySoundBeep1();
            }
            else
            {
                statusBar1.Text = controlName["MsG_ImportingData", "FmGet"]; ;
                btn_insert_single.Enabled = false;
                btnClear.Enabled = false;
                btnLook.Enabled = false;
                btnAllInsert.Enabled = false;
                btnDelete.Enabled = false;
                inputIndex = 0;
                timerInput.Enabled = true;
            }
        }

        private void timerInput_Tick(object sender, EventArgs e)
        {
            // A failed file only changes the status text, and the run goes on. With three files,
            // ticks one to three import them and the fourth tick stops the timer and restores the
            // buttons.
            if (inputIndex < listBox1.Items.Count)
            {
                string filePath = zwRecorPath + "\\" + listBox1.Items[inputIndex].ToString();
                if (!DownChar(filePath))
                {
                    statusBar1.Text = listBox1.Items[inputIndex].ToString() + controlName["MsG_SaveFailure", "FmGet"];
                    wince.gongxiang.myFile.PlaySoundBeep1();
                }
                else
                {
                    statusBar1.Text = listBox1.Items[inputIndex].ToString() + controlName["MsG_ImportingData", "FmGet"];
                    wince.gongxiang.myFile.PlaySoundBeep();
                }
                inputIndex++;
            }
            else
            {
                timerInput.Enabled = false;
                MessageBox.Show(controlName["MsG_ImportComplete", "FmGet"]);
                wince.gongxiang.myFile.PlaySoundBeep();
                statusBar1.Text = "";
                btnAllInsert.Enabled = true;
                btn_insert_single.Enabled = true;
                btnClear.Enabled = true;
                btnLook.Enabled = true;
                btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// 清空指纹模块里的数据
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only an OK on the confirmation calls EMEmpty. This handler leaves the XML name map
            // and the backup files untouched.
            if (MessageBox.Show(controlName["MsG_1", "FmGet"], controlName["MsG_2", "FmGet"], MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                if (publicClass.EMEmpty())
                {
                    MessageBox.Show(controlName["MsG_3", "FmGet"]);
                    wince.gongxiang.myFile.PlaySoundBeep();
                }
                else
                {
                    MessageBox.Show(controlName["MsG_4", "FmGet"]);
                    wince.gongxiang.myFile.PlaySoundBeep1();
                }
            }
        }

        private void btnLook_Click(object sender, EventArgs e)
        {
            // The return value of EMValidTempleteNum is ignored, so if the call leaves a[0]
            // unwritten, the message shows the initial 0.
            int[] a = new int[1];
            a[0] = 0;
            publicClass.EMValidTempleteNum(a);
            MessageBox.Show(controlName["MsG_5", "FmGet"] + a[0]);
        }
        /// <summary>
        /// 获取一次指纹
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Same steps as GetMode1, but it runs on the calling thread and sets the status text
            // directly, without Invoke.
            bool got = publicClass.EMGetImage();
            Thread.Sleep(10);
            if (got && publicClass.EMGenChar(1))
            {
                statusBar1.Text = controlName["MsG_TemplateSuccess_1", "FmGet"];
                wince.gongxiang.myFile.PlaySoundBeep();
            }
            else
            {
                statusBar1.Text = controlName["MsG_TemplateFailure_1", "FmGet"];
                wince.gongxiang.myFile.PlaySoundBeep1();
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted until a file is selected in the list.
                if (listBox1.SelectedIndex < 0)
                {
                    MessageBox.Show(controlName["MsG_9", "FmGet"]);
                    return;
                }
                string filePath = zwRecorPath + "\\" + listBox1.SelectedItem.ToString();
                // The file may have vanished since the list was built, so the list is rebuilt
                // instead of deleting.
                if (!File.Exists(filePath))
                {
                    MessageBox.Show(controlName["MsG_10", "FmGet"]);
                    ImportFile();
                    return;
                }
                // The No button is the default, so an accidental confirm keeps the file. Only the
                // backup file is removed; the module and the XML keep their data.
                DialogResult r = MessageBox.Show(controlName["MsG_11", "FmGet"], controlName["MsG_12", "FmGet"], MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (r == DialogResult.Yes)
                {
                    File.Delete(filePath);
                    ImportFile();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists only files whose names pass the same name_index test, with index 0..255, that
        /// DownChar applies. Their content is still checked at import time. A name that fails to
        /// parse throws, and the catch skips that file.
        /// </summary>
        private void ImportFile()
        {
            listBox1.Items.Clear();
            string[] files = Directory.GetFiles("\\Flash Disk\\zwRecors\\");
            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    string file = files[i].Substring(files[i].LastIndexOf("\\") + 1);
                    string[] xx = file.Split(new char[] { '_' });
                    if (xx.Length == 2)
                    {
                        int index = int.Parse(xx[1].Substring(0, xx[1].LastIndexOf(".")));
                        if (index >= 0 && index < 256)
                        {
                            listBox1.Items.Add(file);
                        }
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }
        }
        /// <summary>
        /// 初始化文字
        /// </summary>
        public void InitializationControlsName()
        {
            // Tab captions are set by position, so the indexes must follow the designer order:
            // Comparison, Collection, Import, Help. tabControl1_SelectedIndexChanged relies on
            // TabPages[2] getting the tabPage4 text.
            this.Text = controlName["FormText", "FmGet"];
            tabControl1.TabPages[0].Text = controlName["tabPage1", "FmGet"];
            lblResult.Text = controlName["lblResult", "FmGet"];

            lblname.Text = controlName["lblname", "FmGet"];
            lblID.Text = controlName["lblID", "FmGet"];

            btnMatch.Text = controlName["btnMatch", "FmGet"];
            statusBar1.Text = controlName["statusBar1", "FmGet"];

            tabControl1.TabPages[1].Text = controlName["tabPage2", "FmGet"];
            btnUp.Text = controlName["btnUp", "FmGet"];
            lblUserName.Text = controlName["lblUserName", "FmGet"];
            lblStorageID.Text = controlName["lblStorageID", "FmGet"];

            tabControl1.TabPages[2].Text = controlName["tabPage4", "FmGet"];
            btn_insert_single.Text = controlName["btn_insert_single", "FmGet"];
            btnAllInsert.Text = controlName["btnAllInsert", "FmGet"];
            btnClear.Text = controlName["btnClear", "FmGet"];
            btnLook.Text = controlName["btnLook", "FmGet"];
            btnDelete.Text = controlName["btnDelete", "FmGet"];

            tabControl1.TabPages[3].Text = controlName["tabPage3", "FmGet"];

            groupPanel1.Content = controlName["GroupPanel", "FmGet"];
            groupPanel2.Content = controlName["GroupPanel", "FmGet"];


            checkBox1.Text = controlName["ShowImg", "FmGet"];
            checkBox2.Text = controlName["ShowImg", "FmGet"];
            // Overrides the caption set a few lines above, so the collection panel ends up with no
            // caption.
            groupPanel2.Content = "";

            // The help text is appended with +=, so calling this method a second time would repeat
            // the help lines.
            txt_help.Text += controlName["MSG_Help_1", "FmGet"] + "\r\n";
            txt_help.Text += controlName["MSG_Help_2", "FmGet"] + "\r\n";
            txt_help.Text += controlName["MSG_Help_3", "FmGet"] + "\r\n";
            txt_help.Text += controlName["MSG_Help_4", "FmGet"] + "\r\n";
            txt_help.Text += controlName["MSG_Help_5", "FmGet"] + "\r\n";
            txt_help.Text += controlName["MSG_Help_6", "FmGet"] + "";
        }

        /// <summary>
        /// Written by the check handler on the UI thread and read by GetMode on the worker thread
        /// to decide whether ShowImage runs.
        /// </summary>
        bool IsShowimg = false;
        /// <summary>
        /// The designer wires both checkBox1 and checkBox2 to this handler. The flag follows only
        /// checkBox2, because btnMatch_Click reads checkBox1 directly. MsG_15 appears whenever
        /// checkBox2 is checked and again whenever checkBox1 is checked at the time of any change,
        /// so checking checkBox2 while checkBox1 is on shows it twice.
        /// </summary>
        private void checkBox2_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                IsShowimg = true;
                MessageBox.Show(controlName["MsG_15", "FmGet"]);
            }
            else
            {
                IsShowimg = false;
            }
            if (checkBox1.Checked)
            {
                MessageBox.Show(controlName["MsG_15", "FmGet"]);
            }
        }

        private void FmGet_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The worker is aborted before EMFingerFree, so it is no longer driving the module
            // when the module is released.
            if (th != null)
            {
                th.Abort();
                th = null;
            }
            Cursor.Current = Cursors.Default;
            publicClass.EMFingerFree();//关闭读卡器
            // Same device test as the constructor, so power is turned off only on the device where
            // it was turned on.
            if (publicClass.pdaDeviceType == publicClass.PDADeviceType.C3000)
            {
                publicClass.PowerOff();
            }
        }

    }
}
