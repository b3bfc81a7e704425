/*
 * Imports fingerprint templates from text files under the record folder into a fingerprint module
 * through publicClass, one chosen file at a time or all files in the folder in sequence. DownChar
 * does the work for both paths: it parses a file into a 512-byte template, loads it into buffer 1,
 * stores it in the slot numbered in the file name and records the name and slot in clsXMl. The
 * bulk import runs on timerInput, one file per tick, with inputIndex shared between
 * btnAllInsert_Click and timerInput_Tick. After each import or clear, ShowCount refreshes the
 * count label and WriteLog puts the newest message at the top of the log.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using wince.chinese.zhiwen;
using System.Threading;
using wince.gongxiang;

namespace FingerMng
{
    public partial class DataImport : Form
    {
        private Button btnDelete;
        private Button btnClear;
        private Button btnImportAll;
        private Button btnImportSingle;
        /// <summary>
        /// Replaced in DataImport_Load by the model from Repository.ModelAdapter; this initializer
        /// keeps the field non-null before Load runs.
        /// </summary>
        ModelForUI.Finger.m_fmDataImport ui = new ModelForUI.Finger.m_fmDataImport();


        public DataImport()
        {
            InitializeComponent();
        }

        #region 指纹操作
        //读取模版文件 传char到指纹模块 在把模版文件index号传给模块
        private bool DownChar(string filePath)
        {
            // The file must hold exactly 512 hex tokens separated by '-', such as "0A-FF-...";
            // each token becomes one byte of CharBuffer.
            byte[] CharBuffer = new byte[512];
            String sTemp = "";
            sTemp = myFile.ReadFile(filePath);

            string[] sarr;
            sarr = sTemp.Split('-');
            // A token count other than 512 fails before the file name is parsed and before the
            // module is touched.
            if (sarr.Length != 512)
            {
                return false;
            }
            string FileName = Path.GetFileName(filePath);
            try
            {
                string[] sarr_2;
                // The name must contain exactly one underscore: "abc_12.txt" splits into "abc" and
                // "12.txt", and the text up to the last dot gives slot 12.
                sarr_2 = FileName.Split('_');
                if (sarr_2.Length == 2)
                {
                    // A name with no dot makes LastIndexOf return -1 and Substring throw; a token
                    // above FF makes Convert.ToByte throw. Both land in the catch and return
                    // false.
                    int i = int.Parse(sarr_2[1].Substring(0, sarr_2[1].LastIndexOf(".")));
                    // Only slots 0 to 999 are accepted; "abc_1000.txt" fails without any call to
                    // the module.
                    if (i >= 0 && i < 1000)
                    {
                        for (int n = 0; n < sarr.Length; n++)
                        {
                            CharBuffer[n] = Convert.ToByte(sarr[n], 16);//一次性传送模版数据
                        }
                        if (publicClass.EMDownChar(1, CharBuffer))
                        {
                            // The template is first loaded into buffer 1 and only then stored into
                            // slot i; a failed store is reported as a failed import.
                            if (!publicClass.EMStorChar(1, i))
                            {
                                return false;
                            }
                            // clsXMl changes only after the store succeeds: removedItem for the
                            // slot, then AddXmlNode with the part before the underscore and the
                            // slot number.
                            clsXMl.removedItem(i.ToString());
                            clsXMl.AddXmlNode(sarr_2[0], i.ToString());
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

        private void btn_insert_single_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = zwRecorPath + "\\";
            dlg.Filter = "text(*.txt)|*.txt";

            // Cancelling the dialog or an empty file name leaves the module and the log untouched.
            if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName.Trim() == "")
                return;

            try
            {
                if (DownChar(dlg.FileName))
                {
                    myFile.PlaySoundBeep();
                    statusBar1.Text = Path.GetFileName(dlg.FileName) + ui.Import_S;
                    WriteLog(Path.GetFileName(dlg.FileName) + ui.Import_S);
                    ShowCount();
                }
                else
                {
                    myFile.PlaySoundBeep1();
                    statusBar1.Text = Path.GetFileName(dlg.FileName) + ui.Import_F;
                    WriteLog(Path.GetFileName(dlg.FileName) + ui.Import_F);
                }
            }
            catch (Exception)
            {
                myFile.PlaySoundBeep1();
                statusBar1.Text = Path.GetFileName(dlg.FileName) + ui.Import_F;
                WriteLog(Path.GetFileName(dlg.FileName) + ui.Import_F);
            }
        }
        string zwRecorPath = @"\Flash Disk\zwRecors";
        private void btnAllInsert_Click(object sender, EventArgs e)
        {

            // The button text is the run state: the stop text means a bulk import is in progress,
            // so this click stops it.
            if (this.btnImportAll.Text != ui.btnImportAllStop)
            {
                String[] fileStrs = Directory.GetFiles(@"\Flash Disk\zwRecors\");
                if (fileStrs.Length < 1)
                {
                    myFile.PlaySoundBeep1();
                    statusBar1.Text = ui.NoneRecord;
                    MessageBox.Show(ui.NoneRecord);
                    return;
                }
                ControlsEnable(false);
                // ControlsEnable(false) also disables this button, so it is enabled again here to
                // let the user stop the run.
                btnImportAll.Enabled = true;
                btnImportAll.Text = ui.btnImportAllStop;
                // inputIndex restarts at 0 for every run, so a stopped run starts over from the
                // first file.
                inputIndex = 0;
                timerInput.Enabled = true;
            }
            else
            {
                btnImportAll.Text = ui.btnImportAll;
                timerInput.Enabled = false;
                ControlsEnable(true);
            }
        }

        private void ControlsEnable(bool isEnable)
        {
            this.btnImportSingle.Enabled = isEnable;
            this.btnImportAll.Enabled = isEnable;
            this.btnClear.Enabled = isEnable;
            this.btnDelete.Enabled = isEnable;
        }


        private void btnClear_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not clear the template library.
            if (MessageBox.Show(ui.Clear_ask,
                ui.Clear_ask_title, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (publicClass.EMEmpty())
                {
                    myFile.PlaySoundBeep();
                    statusBar1.Text = ui.Clear_S;
                    WriteLog(ui.Clear_S);
                }
                else
                {
                    myFile.PlaySoundBeep1();
                    statusBar1.Text = ui.Clear_F;
                    WriteLog(ui.Clear_F);
                    MessageBox.Show(ui.Clear_F);
                }
                // Runs whether or not the clear succeeded, so the label shows what the module now
                // reports.
                ShowCount();
            }
        }

        private void btnLook_Click(object sender, EventArgs e)
        {
            // A one-element array receives the template count; it stays 0 unless
            // EMValidTempleteNum writes to it.
            int[] ststInt = new int[1];
            ststInt[0] = 0;
            publicClass.EMValidTempleteNum(ststInt);
            MessageBox.Show(ui.ExistCount + ststInt[0]);

        }
        #endregion


        private void btnDelete_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            try
            {

                dlg.InitialDirectory = zwRecorPath + "\\";
                dlg.Filter = "text(*.txt)|*.txt";

                if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName.Trim() == "")
                    return;


                // Only the file is deleted; any template already stored from it stays in the
                // module and in clsXMl.
                DialogResult dlgResult = MessageBox.Show(ui.Del_ask + string.Format(":{0}", Path.GetFileName(dlg.FileName)), ui.Del_ask_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult == DialogResult.Yes)
                {
                    File.Delete(dlg.FileName);
                    statusBar1.Text = Path.GetFileName(dlg.FileName) + ui.Del_S;
                    WriteLog(Path.GetFileName(dlg.FileName) + ui.Del_S);
                }


            }
            catch
            {
                statusBar1.Text = Path.GetFileName(dlg.FileName) + ui.Del_F;
                WriteLog(Path.GetFileName(dlg.FileName) + ui.Del_F);
            }
        }

        private void timerInput_Tick(object sender, EventArgs e)
        {
            // The folder is listed again on every tick, so inputIndex refers to the current
            // listing; files added or removed during a run shift which file comes next.
            String[] fileStrs = Directory.GetFiles(@"\Flash Disk\zwRecors\");
            if (inputIndex < fileStrs.Length)
            {
                try
                {
                    statusBar1.Text = Path.GetFileName(fileStrs[inputIndex]) + ui.Importing;
                    // Update repaints the status bar at once, so the file name shows while
                    // DownChar runs.
                    statusBar1.Update();
                    if (DownChar(fileStrs[inputIndex]))
                    {
                        statusBar1.Text = Path.GetFileName(fileStrs[inputIndex]) + ui.Import_S;
                        WriteLog(Path.GetFileName(fileStrs[inputIndex]) + ui.Import_S);
                        myFile.PlaySoundBeep();
                        ShowCount();
                    }
                    else
                    {
                        statusBar1.Text = Path.GetFileName(fileStrs[inputIndex]) + ui.Import_F;
                        WriteLog(Path.GetFileName(fileStrs[inputIndex]) + ui.Import_F);
                        myFile.PlaySoundBeep1();
                    }
                    statusBar1.Update();
                    // On an exception inputIndex is advanced in the catch, so a file that throws
                    // is reported as failed and the run moves on.
                    inputIndex++;
                    // Each tick blocks for half a second after a file is processed.
                    Thread.Sleep(500);
                }
                catch
                {
                    statusBar1.Text = Path.GetFileName(fileStrs[inputIndex]) + ui.Import_F;
                    WriteLog(Path.GetFileName(fileStrs[inputIndex]) + ui.Import_F);
                    myFile.PlaySoundBeep1();
                    inputIndex++;
                }

            }
            else
            {
                // Reached once inputIndex passes the last file: the other controls come back, the
                // timer stops and the button returns to its start text.
                ControlsEnable(true);
                timerInput.Enabled = false;
                btnImportAll.Text = ui.btnImportAll;
                myFile.PlaySoundBeep();
                statusBar1.Text = ui.Import_complete;
            }
        }

        
        private void DataImport_Load(object sender, EventArgs e)
        {
            // The model must be loaded before InitUI and ShowCount, which read its texts.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Finger.m_fmDataImport>();
            InitUI();
            ShowCount();
        }
        private Label lbM_count;

        private int inputIndex = 0;
        private void ShowCount()
        {
            int[] ststInt = new int[1];
            ststInt[0] = 0;
            publicClass.EMValidTempleteNum(ststInt);
            // For example, a count of 5 shows as ExistCount followed by "5".
            this.lbM_count.Text = ui.ExistCount + ststInt[0];//正在使用的 模版数        
            lbM_count.Update();
        }
        private TextBox txtLog;
        private void WriteLog(string msg)
        {
            // New messages go on top, with a blank line after each, so the newest entry is shown
            // first.
            this.txtLog.Text = msg + "\r\n\r\n" + txtLog.Text;
        }
        private void InitUI()
        {

            // Overrides the designer texts with those from the loaded model.
            this.Text = ui.title;
            this.btnImportSingle.Text = ui.btnImportSingle;
            this.btnImportAll.Text = ui.btnImportAll;
            this.btnClear.Text = ui.btnClear;
            this.btnDelete.Text = ui.btnDelete;

            WriteLog(ui.Log_Path);
        }


        private void DataImport_Closing(object sender, CancelEventArgs e)
        {
            // Stops the timer so a bulk import does not keep ticking once the form is closing.
            timerInput.Enabled = false;
        }

    }
}
