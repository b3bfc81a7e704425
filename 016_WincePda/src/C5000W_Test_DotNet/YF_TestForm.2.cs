/*
 * Each button handler launches a helper executable with no arguments from the directory returned
 * by getCurPath, or shows a not-found message box when that file is absent; all four handlers
 * follow the same pattern and differ only in the executable name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
namespace C5000W_Test_DotNet
{
    public partial class YF_TestForm : Form
    {
        public YF_TestForm()
        {
            // Builds the buttons and attaches their Click events to the handlers below.
            InitializeComponent();
        }

        private void btnSummitSet_Click(object sender, EventArgs e)
        {
            String file = WincePda.SystemHelper.getCurPath() + "\\SummitWiFiSet.exe";
            // Checking first turns a missing executable into a message box rather than an
            // exception from Process.Start.
            if (File.Exists(file))
            {
                // Process.Start returns without waiting, so the form stays responsive while the
                // tool runs.
                Process p = System.Diagnostics.Process.Start(file, "");
            }
            else { MessageBox.Show("找不到运行的文件"); }
        }

        private void btnPower_Click(object sender, EventArgs e)
        {
            String file = WincePda.SystemHelper.getCurPath() + "\\PowerKey.exe";
            if (File.Exists(file))
            {
                Process p = System.Diagnostics.Process.Start(file, "");
            }
            else { MessageBox.Show("找不到运行的文件"); }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            String file = WincePda.SystemHelper.getCurPath() + "\\DownloadUpload.exe";
            if (File.Exists(file))
            {
                Process p = System.Diagnostics.Process.Start(file, "");
            }
            else { MessageBox.Show("找不到运行的文件"); }
        }

        private void btnWifiWFMY_Click(object sender, EventArgs e)
        {
            String file = WincePda.SystemHelper.getCurPath() + "\\wifi_SR.exe";
            if (File.Exists(file))
            {
                Process p = System.Diagnostics.Process.Start(file, "");
            }
            else { MessageBox.Show("找不到运行的文件"); }
        }
    }
}
