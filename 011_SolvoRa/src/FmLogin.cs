/*
 * Checks a location code and an employee code before it unlocks the stock-count, count-query and
 * data buttons. One fixed code pair passes without a lookup. Any other pair passes only if the
 * SQLite database named by FmPD.Database lists the location in wh and the employee in employee. On
 * success both codes are stored in PublicClass.info, and each unlocked button opens its screen as
 * a modal dialog.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using WincePda;

namespace SolvoRa
{
    /// <summary>
    /// 登录: 仓位号在 wh、员工号在 employee 中才可登录(管理员 23223300/23223300 可看全部仓位),
    /// 登录后可进入盘点、查询、数据操作
    /// </summary>
    public class FmLogin : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtCw;
        private TextBox txtId;
        private Button btnLogin;
        private Button btnPD;
        private Button btnSerach;
        private Button btnBackUp;
        private Label lblStatus;

        public FmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string cw = txtCw.Text.Trim();
            string id = txtId.Text.Trim();
            bool ok = cw == "23223300" && id == "23223300";
            if (!ok)
            {
                SQLiteConnection conn = new SQLiteConnection(@"Data Source = " + FmPD.Database);
                try
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    // Each subquery is compared to zero and the two are joined with and, which
                    // SQLite returns as integer 1 only when both codes exist, and 0 otherwise.
                    cmd.CommandText = "select (select count(*) from wh where CangWei_Id = @cw) > 0 and (select count(*) from employee where Name_Id = @id) > 0";
                    cmd.Parameters.AddWithValue("@cw", cw);
                    cmd.Parameters.AddWithValue("@id", id);
                    ok = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
                }
                catch (Exception)
                {
                }
                // An exception while opening or querying is swallowed above, so ok stays false and
                // a database failure shows the same wrong-code message.
                conn.Close();
            }
            if (ok)
            {
                PublicClass.info.CangWei_Id = cw;
                PublicClass.info.Name_Id = id;
                lblStatus.Text = "登录成功";
                CommonClass.PlaySoundBeep();
            }
            else
            {
                lblStatus.Text = "仓位号或员工号错误";
                CommonClass.PlaySoundBeep1();
            }
            // This runs on every attempt, so a failed login after a good one locks the buttons
            // again, while PublicClass.info keeps the earlier codes.
            btnPD.Enabled = btnSerach.Enabled = btnBackUp.Enabled = ok;
        }

        private void btnPD_Click(object sender, EventArgs e)
        {
            using (FmPD f = new FmPD()) f.ShowDialog();
        }

        private void btnSerach_Click(object sender, EventArgs e)
        {
            using (FmPDserach f = new FmPDserach()) f.ShowDialog();
        }

        private void btnBackUp_Click(object sender, EventArgs e)
        {
            using (FmBackUp f = new FmBackUp()) f.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtCw = new TextBox();
            this.txtId = new TextBox();
            this.btnLogin = new Button();
            this.btnPD = new Button();
            this.btnSerach = new Button();
            this.btnBackUp = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "仓位号";
            this.txtCw.Location = new System.Drawing.Point(85, 28);
            this.txtCw.Size = new System.Drawing.Size(140, 23);
            this.label2.Location = new System.Drawing.Point(10, 65);
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "员工号";
            this.txtId.Location = new System.Drawing.Point(85, 63);
            this.txtId.Size = new System.Drawing.Size(140, 23);
            this.btnLogin.Location = new System.Drawing.Point(85, 100);
            this.btnLogin.Size = new System.Drawing.Size(140, 30);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.lblStatus.Location = new System.Drawing.Point(10, 140);
            this.lblStatus.Size = new System.Drawing.Size(220, 20);
            this.btnPD.Location = new System.Drawing.Point(10, 170);
            this.btnPD.Size = new System.Drawing.Size(215, 30);
            this.btnPD.Text = "盘点";
            this.btnPD.Enabled = false;
            this.btnPD.Click += new EventHandler(this.btnPD_Click);
            this.btnSerach.Location = new System.Drawing.Point(10, 205);
            this.btnSerach.Size = new System.Drawing.Size(215, 30);
            this.btnSerach.Text = "盘点查询";
            this.btnSerach.Enabled = false;
            this.btnSerach.Click += new EventHandler(this.btnSerach_Click);
            this.btnBackUp.Location = new System.Drawing.Point(10, 240);
            this.btnBackUp.Size = new System.Drawing.Size(215, 30);
            this.btnBackUp.Text = "数据操作";
            this.btnBackUp.Enabled = false;
            this.btnBackUp.Click += new EventHandler(this.btnBackUp_Click);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCw);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnPD);
            this.Controls.Add(this.btnSerach);
            this.Controls.Add(this.btnBackUp);
            this.Text = "盘点登录";
            this.ResumeLayout(false);
        }
    }
}
