/*
 * Moves data between text files and the local SQLite database: it imports location, employee and
 * goods lists into their tables, deletes count records from checkpd, and exports those records to
 * one text file per location. On load the two lower combo boxes are filled from the distinct
 * CangWei_Id values in checkpd, and the clear handler refreshes them by calling the load handler
 * again. The import file path lives in the static publicchiose, which
 * comboxIn_SelectedIndexChanged sets from the selected item. Export rows are built in the static
 * checkgoods, padded by the two alignment helpers, and handed to pcSqlite.myFile.SaveFileCheck
 * together with a header line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;

namespace SolvoRa
{
    public partial class FmBackUp : Form
    {
        // 数据库文件由 SQLite 自己打开(不经 MONO_IOMAP), 用 / 分隔
        public const string Database = "Flash Disk/solvora/DB/Database.db";
        /// <summary>
        /// Source files for import, one per comboxIn item and in the same order as those items, so
        /// the item index picks the matching path.
        /// </summary>
        public const string wh = "Flash Disk\\solvora\\in\\wh.txt";
        public const string employee = "Flash Disk\\solvora\\in\\employee.txt";
        public const string goods = "Flash Disk\\solvora\\in\\goods.txt";

        /// <summary>
        /// Path of the file the next import reads; static, so every instance of the form shares it,
        /// and it is empty when no valid item is selected.
        /// </summary>
        public static string publicchiose = string.Empty;
        /// <summary>
        /// Accumulates the formatted rows of one export file; it is reset before each file is
        /// built, so rows from one location never reach another location's file.
        /// </summary>
        public static string checkgoods = string.Empty;

        List<string> storeID = new List<string>();

        public FmBackUp()
        {
            InitializeComponent();
        }

        private void FmBackUp_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Moving the index from -1 to 0 raises SelectedIndexChanged, so publicchiose already
            // holds the wh path before the first import click.
            comboxIn.SelectedIndex = 0;

            // Only when both ids in PublicClass.info equal this value do the lists show every
            // location plus the "all" entry; any other user sees only their own location.
            if (SolvoRa.PublicClass.info.CangWei_Id == "23223300" && SolvoRa.PublicClass.info.Name_Id == "23223300")
            {
                try
                {
                    comboBoxClear.Items.Clear();
                    comboBoxPD.Items.Clear();

                    // This "all" entry sits at index 0, and btnClear_Click and btnOut_Click
                    // compare against its exact text to pick the whole-table path, so the three
                    // literals must stay identical.
                    comboBoxClear.Items.Add("全部盘点信息");
                    comboBoxPD.Items.Add("全部盘点信息");

                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    // distinct gives each location one entry, however many count rows it has.
                    cmd.CommandText = "select distinct CangWei_Id from checkpd";
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        comboBoxClear.Items.Add(dr["CangWei_Id"].ToString());
                        comboBoxPD.Items.Add(dr["CangWei_Id"].ToString());
                    }
                    // The "all" entry guarantees at least one item here, so index 0 always exists.
                    comboBoxClear.SelectedIndex = 0;
                    comboBoxPD.SelectedIndex = 0;
                }
                catch (Exception ex) { }
            }
            else
            {
                try
                {
                    comboBoxClear.Items.Clear();
                    comboBoxPD.Items.Clear();
                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    // The filter yields at most the user's own location, and nothing when that
                    // location has no count rows yet.
                    cmd.CommandText = "select distinct CangWei_Id from checkpd where CangWei_Id = @CangWei_Id";
                    cmd.Parameters.AddWithValue("@CangWei_Id", PublicClass.info.CangWei_Id);
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        comboBoxClear.Items.Add(dr["CangWei_Id"].ToString());
                        comboBoxPD.Items.Add(dr["CangWei_Id"].ToString());
                    }
                    // With no matching rows the lists are empty, so setting index 0 throws
                    // ArgumentOutOfRangeException; the catch below then leaves both lists empty.
                    comboBoxClear.SelectedIndex = 0;
                    comboBoxPD.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    comboBoxClear.Items.Clear();
                    comboBoxPD.Items.Clear();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void comboxIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices follow the item order in the designer: 0 is wh, 1 employee, 2 goods; any
            // other value, such as -1, clears the path.
            if (comboxIn.SelectedIndex == 0)
            {
                FmBackUp.publicchiose = FmBackUp.wh;
            }
            else if (comboxIn.SelectedIndex == 1)
            {
                FmBackUp.publicchiose = FmBackUp.employee;
            }
            else if (comboxIn.SelectedIndex == 2)
            {
                FmBackUp.publicchiose = FmBackUp.goods;
            }
            else
            {
                FmBackUp.publicchiose = string.Empty;
            }
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // The form has no control box and no border, so this link is the way to leave it.
            this.Close();
        }

        /// <summary>
        /// 数据导入
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            // Each branch opens a connection, opens the file, then inside one transaction empties
            // the target table and inserts one row per line; the branch is chosen by the index,
            // the file by publicchiose.
            if (comboxIn.SelectedIndex == 0)
            {
                try
                {
                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    Cursor.Current = Cursors.WaitCursor;

                    // The location file is decoded as GB2312.
                    using (StreamReader sr = new StreamReader(FmBackUp.publicchiose, Encoding.GetEncoding("GB2312")))
                    {
                        // The transaction starts only after the file opened, so a missing file
                        // throws before the delete and the table keeps its rows.
                        SQLiteTransaction trans = con.BeginTransaction();
                        try
                        {
                            // 先删后导，同在事务中: 导入失败时回滚，原表不变
                            cmd.CommandText = "delete from wh";
                            cmd.ExecuteNonQuery();
                            while (!sr.EndOfStream)
                            {
                                string currentLine = sr.ReadLine();

                                // The id is the text before the first space; the name is every
                                // later non-empty token joined without spaces. Example: "A01 Cold
                                // Room" splits to A01, Cold, "", Room, giving the name "ColdRoom".
                                string cangweinum = currentLine.Split(' ')[0];
                                string cangweiname = null;
                                for (int i = 1;
                                    i < currentLine.Split(' ').Length;
                                    i++)
                                {
                                    if (!string.IsNullOrEmpty(currentLine.Split(' ')[i]) &&
                                        currentLine.Split(' ')[i] != " ")
                                    {
                                        cangweiname += currentLine.Split(' ')[i];
                                    }
                                }
                                cmd.CommandText = "insert into wh(CangWei_Id,Cangwei_Name) values(@CangWei_Id,@Cangwei_Name)";
                                // The same command object is reused per line, so the previous
                                // row's parameters must be removed before adding new ones.
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@CangWei_Id", cangweinum);
                                // A line holding only an id leaves the name null, which is stored
                                // as an empty string.
                                cmd.Parameters.AddWithValue("@Cangwei_Name", cangweiname ?? string.Empty);
                                cmd.ExecuteNonQuery();
                            }
                            trans.Commit();
                            //关闭文件
                            sr.Close();
                            //关闭连接
                            con.Close();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("导入" + comboxIn.Text + "成功");
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            // Rethrowing after the rollback sends control to the outer catch,
                            // which only resets the cursor, so a failed import shows no message.
                            throw;
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (comboxIn.SelectedIndex == 1)
            {
                try
                {
                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    Cursor.Current = Cursors.WaitCursor;

                    using (StreamReader sr = new StreamReader(FmBackUp.publicchiose, Encoding.GetEncoding("GB2312")))
                    {
                        SQLiteTransaction trans = con.BeginTransaction();
                        try
                        {
                            // 先删后导，同在事务中: 导入失败时回滚，原表不变
                            cmd.CommandText = "delete from employee";
                            cmd.ExecuteNonQuery();
                            while (!sr.EndOfStream)
                            {
                                string currentLine = sr.ReadLine();

                                // Fixed-width columns: characters 0–7 are the id, character 8 is
                                // skipped, 9–13 the name. Example: "00001234 Zhang" gives
                                // "00001234" and "Zhang". A line shorter than 14 characters throws
                                // and the whole import rolls back.
                                string employeeid = currentLine.Substring(0, 8).Trim();
                                string employeename = currentLine.Substring(9, 5).Trim();
                                cmd.CommandText = "insert into employee(Name_Id,Name) values(@Name_Id,@Name)";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@Name_Id", employeeid);
                                cmd.Parameters.AddWithValue("@Name", employeename);
                                cmd.ExecuteNonQuery();
                            }
                            trans.Commit();
                            //关闭文件
                            sr.Close();
                            //关闭连接
                            con.Close();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("导入" + comboxIn.Text + "成功");
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            throw;
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (comboxIn.SelectedIndex == 2)
            {
                try
                {
                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    Cursor.Current = Cursors.WaitCursor;

                    // Goods lines are read with the system default encoding, unlike the other two
                    // files; the name and price are re-encoded to GB2312 bytes in splitstring.
                    using (StreamReader sr = new StreamReader(FmBackUp.publicchiose, Encoding.Default))
                    {
                        SQLiteTransaction trans = con.BeginTransaction();
                        try
                        {
                            // 先删后导，同在事务中: 导入失败时回滚，原表不变
                            cmd.CommandText = "delete from goods";
                            cmd.ExecuteNonQuery();
                            while (!sr.EndOfStream)
                            {
                                // This per-line catch skips a line that fails to parse or insert,
                                // so the loop goes on and the transaction still commits the other
                                // lines.
                                try
                                {
                                    string currentLine = sr.ReadLine();

                                    // Barcode (characters 0–12) and code (13–20) are cut by
                                    // character position; name (bytes 26–49) and price (bytes
                                    // 50–55) are cut by GB2312 byte position through splitstring.
                                    // Single quotes become spaces in every field.
                                    string goodsbarcode = currentLine.Substring(0, 13).Trim().Replace("'", " ");
                                    string goods_code = currentLine.Substring(13, 8).Trim().Replace("'", " ");
                                    string goodsname = splitstring(currentLine, 26, 24).Trim().Replace("'", " ");
                                    string goodsprice = splitstring(currentLine, 50, 6).Trim().Replace("'", " ");
                                
                                    // Goods_Size is always stored as an empty string and
                                    // Goods_Shelf as a single space.
                                    cmd.CommandText = "insert into goods(Goods_Barcode,Goods_Code,Goods_Name,Goods_Size,Goods_Price,Goods_Shelf) values(@Goods_Barcode,@Goods_Code,@Goods_Name,'',@Goods_Price,' ')";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@Goods_Barcode", goodsbarcode);
                                    // The code is stored with one trailing space appended.
                                    cmd.Parameters.AddWithValue("@Goods_Code", goods_code + " ");
                                    cmd.Parameters.AddWithValue("@Goods_Name", goodsname);
                                    cmd.Parameters.AddWithValue("@Goods_Price", goodsprice);
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex) { }
                            }
                            trans.Commit();
                            //关闭文件
                            sr.Close();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("导入" + comboxIn.Text + "成功");
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            throw;
                        }
                        finally
                        {
                            // In this branch the connection is closed by finally, after either the
                            // commit or the rollback.
                            con.Close();
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 数据清除
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The branch is chosen by the displayed text of the "all" entry, not by its index.
            if (comboBoxClear.Text == "全部盘点信息")
            {
                // Only the whole-table delete asks for confirmation; deleting one location runs at
                // once.
                if (MessageBox.Show("是否删除全部盘点信息", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                        con.Open();
                        try
                        {
                            SQLiteCommand cmd = new SQLiteCommand();
                            cmd.Connection = con;
                            cmd.CommandText = "delete from checkpd";
                            cmd.ExecuteNonQuery();
                            con.Close();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("删除" + comboBoxClear.Text + "成功");
                        }
                        catch (Exception ex)
                        {
                            con.Close();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("删除" + comboBoxClear.Text + "失败");
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("删除" + comboBoxClear.Text + "失败");
                    }
                }
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    con.Open();
                    try
                    {
                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.Connection = con;
                        // Removes only the count rows of the selected location.
                        cmd.CommandText = "delete from checkpd where CangWei_Id = @CangWei_Id";
                        cmd.Parameters.AddWithValue("@CangWei_Id", comboBoxClear.Text);
                        cmd.ExecuteNonQuery();
                        con.Close();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("删除" + comboBoxClear.Text + "成功");
                    }
                    catch (Exception ex)
                    {
                        con.Close();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("删除" + comboBoxClear.Text + "失败");
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("删除" + comboBoxClear.Text + "失败");
                }
            }
            // Reloads both lists so a location whose rows were deleted drops out of them; the load
            // handler does not use its arguments, so nulls are passed.
            this.FmBackUp_Load(null, null);
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        private void btnOut_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The "all" entry writes one file per distinct location through readEveryOne; any
            // other text writes one file for that location.
            if (comboBoxPD.Text == "全部盘点信息")
            {
                if (MessageBox.Show("是否导出全部盘点信息", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                    try
                    {
                        con.Open();
                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.Connection = con;
                        cmd.CommandText = "select distinct CangWei_Id from checkpd";
                        // This reader stays open while readEveryOne opens its own connection for
                        // each id.
                        SQLiteDataReader dr = cmd.ExecuteReader();

                        storeID = null;
                        while (dr.Read())
                        {
                            string id = dr["CangWei_Id"].ToString();

                            // Each id gets its own file; an exception for any id ends the loop and
                            // shows the failure message, and files already written stay on disk.
                            readEveryOne(id);
                        }
                        con.Close();
                        MessageBox.Show("导出" + comboBoxPD.Text + "成功");
                    }
                    catch (Exception ex)
                    {
                        con.Close();
                        MessageBox.Show("导出" + comboBoxPD.Text + "失败");
                    }
                }
            }
            else
            {
                // The file name embeds the location id, e.g. "A01" gives Flash
                // Disk\solvora\out\check_A01.txt.
                string pdfile = "Flash Disk\\solvora\\out\\check_" + comboBoxPD.Text + ".txt";
                checkgoods = string.Empty;

                SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
                try
                {
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "select CangWei_Id,Name_Id,Goods_Barcode,DateTime,Goods_Num,Goods_Price,Goods_TotalPrice from checkpd where CangWei_Id = @CangWei_Id";
                    cmd.Parameters.AddWithValue("@CangWei_Id", comboBoxPD.Text);
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    // The header is "[Check]", a run of spaces, ";" and the current time as
                    // yyyy.MM.dd HH:mm:ss, ended by CRLF.
                    string allgoods = "[Check]                                                                                                                          ;" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\r\n";
                    int linenum = 1;
                    while (dr.Read())
                    {
                        string[] allinfo = new string[8];
                        // Row numbers start at 1 and rise by one per record in the order the query
                        // returns them.
                        allinfo[0] = (linenum++).ToString();
                        allinfo[1] = dr["CangWei_Id"].ToString();
                        allinfo[2] = dr["Name_Id"].ToString();
                        allinfo[3] = dr["Goods_Barcode"].ToString();
                        allinfo[4] = dr["DateTime"].ToString();
                        allinfo[5] = dr["Goods_Num"].ToString();
                        allinfo[6] = dr["Goods_Price"].ToString();
                        allinfo[7] = dr["Goods_TotalPrice"].ToString();

                        // Each row wraps fields in '' markers: number right-aligned to 5, location
                        // and user left-aligned to 10, barcode to 13, the DateTime text as stored,
                        // quantity with ".00" appended right-aligned to 10, price left to 13,
                        // total right to 13. Example: quantity "3" becomes "      3.00".
                        checkgoods = checkgoods + "''          ''  " + splitstringRighit(allinfo[0], 5)
                            + "   ''" + splitstringLeft(allinfo[1], 10)
                            + "''  ''" + splitstringLeft(allinfo[2], 10)
                            + "''  ''" + splitstringLeft(allinfo[3], 13)
                            + "''       ''" + allinfo[4]
                            + "''" + splitstringRighit(allinfo[5] + ".00", 10)
                            + "       " + splitstringLeft(allinfo[6], 13)
                            + "   " + splitstringRighit(allinfo[7], 13) + "\r\n";
                    }
                    string sumline = allgoods + checkgoods;
                    // The header and all rows go to SaveFileCheck as one string with the target
                    // path.
                    pcSqlite.myFile.SaveFileCheck(pdfile, sumline);
                    con.Close();
                    MessageBox.Show("导出" + comboBoxPD.Text + "成功");
                }
                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show("导出" + comboBoxPD.Text + "失败");
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void readEveryOne(string id)
        {
            // Builds the same file name, header and row layout as the single-location branch of
            // btnOut_Click; a format change must be made in both places.
            string pdfile = "Flash Disk\\solvora\\out\\check_" + id + ".txt";
            checkgoods = string.Empty;

            SQLiteConnection con = new SQLiteConnection("Data Source = " + FmBackUp.Database);
            // This method has no catch of its own, so any database or file error propagates to the
            // caller's catch in btnOut_Click.
            con.Open();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = con;
            cmd.CommandText = "select CangWei_Id,Name_Id,Goods_Barcode,DateTime,Goods_Num,Goods_Price,Goods_TotalPrice from checkpd where CangWei_Id = @CangWei_Id";
            cmd.Parameters.AddWithValue("@CangWei_Id", id);
            SQLiteDataReader dr = cmd.ExecuteReader();
            string allgoods = "[Check]                                                                                                                          ;" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\r\n";
            int linenum = 1;
            while (dr.Read())
            {
                string[] allinfo = new string[8];
                allinfo[0] = (linenum++).ToString();
                allinfo[1] = dr["CangWei_Id"].ToString();
                allinfo[2] = dr["Name_Id"].ToString();
                allinfo[3] = dr["Goods_Barcode"].ToString();
                allinfo[4] = dr["DateTime"].ToString();
                allinfo[5] = dr["Goods_Num"].ToString();
                allinfo[6] = dr["Goods_Price"].ToString();
                allinfo[7] = dr["Goods_TotalPrice"].ToString();

                checkgoods = checkgoods + "''          ''  " + splitstringRighit(allinfo[0], 5)
                    + "   ''" + splitstringLeft(allinfo[1], 10)
                    + "''  ''" + splitstringLeft(allinfo[2], 10)
                    + "''  ''" + splitstringLeft(allinfo[3], 13)
                    + "''       ''" + allinfo[4]
                    + "''" + splitstringRighit(allinfo[5] + ".00", 10)
                    + "       " + splitstringLeft(allinfo[6], 13)
                    + "   " + splitstringRighit(allinfo[7], 13) + "\r\n";
            }
            string sumline = allgoods + checkgoods;
            pcSqlite.myFile.SaveFileCheck(pdfile, sumline);
        }

        /// <summary>
        /// Left-pads with spaces up to length; a string already that long or longer is returned
        /// unchanged, not cut. Example: ("7", 5) gives "    7".
        /// </summary>
        private string splitstringRighit(string str, int length)
        {
            string newsumstr = string.Empty;
            for (int i = 0; i < (length - str.Length); i++)
            {
                newsumstr += " ";
            }
            return (newsumstr + str);
        }
        /// <summary>
        /// Right-pads with spaces up to length and likewise never cuts. Example: ("A01", 10) gives
        /// "A01       ".
        /// </summary>
        private string splitstringLeft(string str, int length)
        {
            string newsumstr = string.Empty;
            for (int i = 0; i < (length - str.Length); i++)
            {
                newsumstr += " ";
            }
            return (str + newsumstr);
        }
        /// <summary>
        /// Cuts a field by GB2312 byte position, so each Chinese character counts as two columns,
        /// matching a byte-aligned fixed-width file. Example: (line, 26, 24) copies bytes 26 to 49.
        /// A line shorter than numstart + length bytes throws IndexOutOfRangeException, which the
        /// goods import's per-line catch absorbs.
        /// </summary>
        private string splitstring(string str, int numstart, int length)
        {
            byte[] bytestr1 = new byte[255];
            bytestr1 = Encoding.GetEncoding("GB2312").GetBytes(str);
            byte[] newbytestr = new byte[length];
            for (int i = 0; i < length; i++)
            {
                newbytestr[i] = bytestr1[i + numstart];
            }
            return Encoding.Default.GetString(newbytestr, 0, length - 1);
        }
    }
}
