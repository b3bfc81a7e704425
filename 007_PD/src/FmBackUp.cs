/*
 * Backs up and clears the PD table of the local SQLite database from a small full-screen form.
 * Export checks whether out\check.txt already exists and runs a probe query through
 * WincePda.SQLite. It then reads barcode and number over its own connection and hands the lines to
 * pcSqlite.myFile.SaveFile. Clear deletes the table after a Yes/No prompt. The Return link, Escape
 * and F6 all close the form, and the string helpers pad or cut text to fixed widths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;

namespace PD
{
    public partial class FmBackUp : Form
    {
        public FmBackUp()
        {
            InitializeComponent();
        }

        private void FmBackUp_Load(object sender, EventArgs e)
        {
            // Both lists get this single entry so that setting SelectedIndex to 0 just below is in
            // range; on an empty list that assignment would throw.
            this.comboBoxClear.Items.Add("Checking information");
            this.comboBoxPD.Items.Add("Checking information");
            this.comboBoxClear.SelectedIndex = 0;
            this.comboBoxPD.SelectedIndex = 0;
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // On Yes, every row of PD is removed, and any exception from the delete is shown as a
            // failure message instead of propagating.
            if (DialogResult.Yes == MessageBox.Show("Deleting the selected data?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                try
                {
                    WincePda.SQLite.ExeIns_Upd_Del("delete from PD");

                    MessageBox.Show("Deleting succeeded");
                }
                catch (Exception)
                {
                    MessageBox.Show("Deleting failed");
                }
            }
        }

        private void btnOut_Click(object sender, EventArgs e)
        {
            #region 从数据库取出数据存入文本文件
                // The wait cursor is set first, so each early return below has to reset it to
                // Default.
                Cursor.Current = Cursors.WaitCursor;
                if (File.Exists(check))
                {
                    // Choosing No keeps the existing file and stops the export.
                    if (DialogResult.No == MessageBox.Show("File already exists, replace it or not?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                // A false result from this query stops the export before any file is written.
                if (!WincePda.SQLite.ExSelect("select * from PD"))
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            try
            {
                // A separate connection is opened on WincePda.SQLite.path for the read itself.
                using (SQLiteConnection cn = new SQLiteConnection("Data Source = " + WincePda.SQLite.path))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = cn;
                        cn.Open();
                        cmd.CommandText = "select barcode,number from PD";
                        List<string> list = new List<string>() { };
                        using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                        {
                            string[] row = new string[2];
                            // Each row becomes one text line "barcode,number", e.g. barcode
                            // 6901234 with number 3 gives "6901234,3"; row is reused, but each
                            // line is built before the next Read.
                            while (dataReader.Read())
                            {
                                row[0] = dataReader["barcode"].ToString();
                                row[1] = dataReader["number"].ToString();
                                list.Add(row[0] + "," + row[1]);
                            }
                        }
                        // SaveFile reports a failed write (such as a missing out folder) as false
                        if (!pcSqlite.myFile.SaveFile(check, list)) throw new IOException(check);
                    }
                }
                MessageBox.Show("Export succeeded!");
            }
            catch (Exception)
            {
                MessageBox.Show("Export failed!");
            }
            // Reached after either message, so the cursor is restored on success and on failure.
            Cursor.Current = Cursors.Default;
            #endregion 从数据库取出数据存入文本文件
        }

        #region 字符串处理方法(受控)
        private string splitstringRighit(string str,int length)
        {
            string strReturn = string.Empty;

            // Prepends spaces until the result is length characters, so ("42", 5) gives "   42".
            // When str is already length or longer, the loop does not run and str comes back
            // unchanged.
            for (int i = 0; i < length - str.Length; i++)
            {
                strReturn = strReturn + " ";
            }
            return strReturn+str;
        }

        private string splitstringLeft(string str, int length)
        {
            string strReturn = string.Empty;

            // Same padding on the right: ("42", 5) gives "42   ", and a longer str is returned as
            // is.
            for (int i = 0; i < length - str.Length; i++)
            {
                strReturn = strReturn + " ";
            }
            return  str + strReturn;
        }

        private string splitstring(string str, int numstart, int length)
        {
            byte[] byte1 = new byte[255];

            // Works on the GB2312 bytes, copying length bytes from offset numstart; if numstart +
            // length exceeds the byte count, the copy throws IndexOutOfRangeException.
            byte1 = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str);

            byte[] byte2 = new byte[length];

            for (int i = 0; i < length; i++)
            {
                byte2[i] = byte1[i + numstart];
            }
            // Only the first length - 1 copied bytes are decoded, using the device's default
            // encoding.
            return System.Text.Encoding.Default.GetString(byte2, 0, length - 1);
        }
        #endregion

        private void FmBackUp_KeyDown(object sender, KeyEventArgs e)
        {
            // Both keys close the form like the Return link.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.F6)
            {
                this.Close();
            }
        }
    }
}
