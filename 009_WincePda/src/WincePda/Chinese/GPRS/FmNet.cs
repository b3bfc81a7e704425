/*
 * FmNet: the result of a finished dial test run (GPRSTOOL_auto), shown as the test logs collected
 * in pcSqlite.myFile: the dial summary (testlog_connectStr) and the signal readings of the help
 * screen (testlog_at_csq, testlog_at_gsv). OK or Esc closes it.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.GPRS
{
    public class FmNet : Form
    {
        private TextBox txtLog;
        private Button btnOK;

        public FmNet()
        {
            txtLog = new TextBox();
            btnOK = new Button();
            txtLog.Location = new System.Drawing.Point(3, 3);
            txtLog.Size = new System.Drawing.Size(232, 220);
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;
            txtLog.Text = pcSqlite.myFile.testlog_connectStr + "\r\n" + pcSqlite.myFile.testlog_at_csq + "\r\n" + pcSqlite.myFile.testlog_at_gsv;
            btnOK.Location = new System.Drawing.Point(80, 230);
            btnOK.Size = new System.Drawing.Size(78, 32);
            btnOK.Text = "OK";
            btnOK.Click += delegate { this.Close(); };
            Controls.Add(txtLog);
            Controls.Add(btnOK);
            ClientSize = new System.Drawing.Size(238, 270);
            KeyPreview = true;
            KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) this.Close(); };
            Text = "GPRS";
        }
    }
}
