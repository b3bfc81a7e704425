/*
 * Reads a person's record from a Mifare card. Read first checks that a tag is present and is S50
 * or S70, then reads sectors 1 to 5 through ReadSector. ReadSector authenticates each of blocks
 * 0-2 with RFID_14443A.Key as key A, joins them into 48 bytes, decodes them as GB2312 and cuts the
 * text by its two-digit hex length. The text boxes are filled only when all five sectors read; any
 * failure leaves them unchanged and shows a message with the error sound. Enter or key value 238
 * reads, and Escape or F6 closes the form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using WincePda.Chinese.ISO14443A;

namespace PersonManagement
{
  /// <summary>
  /// 人员管理演示:读卡(认证)显示扇区1-5中的人员信息,注册(写卡)打开 frmAdd,帮助打开 frmHelp
  /// </summary>
  public class frmMain : Form
  {
    private Label lblName;
    private Label lblXingBie;
    private Label lblID;
    private Label lblTel;
    private Label lblHuji;
    private TextBox txtName;
    private TextBox txtXingBie;
    private TextBox txtID;
    private TextBox txtTel;
    private TextBox txtHuji;
    private Button btnRead;
    private Button btnAdd;
    private Button btnHelp;
    private Button btnExit;
    private Label labmsg;

    public frmMain()
    {
      InitializeComponent();
      PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
    }

    private void InitializeComponent()
    {
      this.lblName = new Label();
      this.lblXingBie = new Label();
      this.lblID = new Label();
      this.lblTel = new Label();
      this.lblHuji = new Label();
      this.txtName = new TextBox();
      this.txtXingBie = new TextBox();
      this.txtID = new TextBox();
      this.txtTel = new TextBox();
      this.txtHuji = new TextBox();
      this.btnRead = new Button();
      this.btnAdd = new Button();
      this.btnHelp = new Button();
      this.btnExit = new Button();
      this.labmsg = new Label();
      this.SuspendLayout();
      Label[] labels = { lblName, lblXingBie, lblID, lblTel, lblHuji };
      TextBox[] boxes = { txtName, txtXingBie, txtID, txtTel, txtHuji };
      string[] texts = { "姓名:", "性别:", "身份证:", "电话:", "户籍:" };
      for (int i = 0; i < labels.Length; i++)
      {
        labels[i].Location = new System.Drawing.Point(3, 12 + 30 * i);
        labels[i].Size = new System.Drawing.Size(62, 20);
        labels[i].Text = texts[i];
        boxes[i].Location = new System.Drawing.Point(66, 10 + 30 * i);
        boxes[i].Size = new System.Drawing.Size(168, 23);
        boxes[i].ReadOnly = true;
        this.Controls.Add(labels[i]);
        this.Controls.Add(boxes[i]);
      }
      this.txtName.Name = "txtName";
      this.txtXingBie.Name = "txtXingBie";
      this.txtID.Name = "txtID";
      this.txtTel.Name = "txtTel";
      this.txtHuji.Name = "txtHuji";
      // 
      // btnRead
      // 
      this.btnRead.Location = new System.Drawing.Point(3, 165);
      this.btnRead.Name = "btnRead";
      this.btnRead.Size = new System.Drawing.Size(114, 30);
      this.btnRead.Text = "读卡(认证)";
      this.btnRead.Click += new EventHandler(this.btnRead_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(120, 165);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(114, 30);
      this.btnAdd.Text = "写卡(注册)";
      this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
      // 
      // btnHelp
      // 
      this.btnHelp.Location = new System.Drawing.Point(3, 200);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(114, 30);
      this.btnHelp.Text = "帮助";
      this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
      // 
      // btnExit
      // 
      this.btnExit.Location = new System.Drawing.Point(120, 200);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(114, 30);
      this.btnExit.Text = "退出";
      this.btnExit.Click += new EventHandler(this.btnExit_Click);
      // 
      // labmsg
      // 
      this.labmsg.ForeColor = System.Drawing.Color.OrangeRed;
      this.labmsg.Location = new System.Drawing.Point(3, 236);
      this.labmsg.Name = "labmsg";
      this.labmsg.Size = new System.Drawing.Size(231, 44);
      this.labmsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(238, 295);
      this.Controls.Add(this.btnRead);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.labmsg);
      this.KeyPreview = true;
      this.Name = "frmMain";
      this.Text = "人员管理";
      this.KeyUp += new KeyEventHandler(this.frmMain_KeyUp);
      this.ResumeLayout(false);
    }

    //读卡:扇区1-5依次为姓名、性别、身份证、电话、户籍
    private void Read()
    {
      byte[] data = null;
      RFID_14443A.tagType tagtype = RFID_14443A.tagType.Unknow;
      if (!RFID_14443A.GetTagID(ref data, ref tagtype))
      {
        labmsg.Text = "请放置卡片在扫描区域";
        Sound.MessageBeepError();
        return;
      }
      if (tagtype != RFID_14443A.tagType.S50 && tagtype != RFID_14443A.tagType.S70)
      {
        labmsg.Text = "不是有效证件";
        Sound.MessageBeepError();
        return;
      }
      TextBox[] boxes = { txtName, txtXingBie, txtID, txtTel, txtHuji };
      // Results are buffered first, so a failure on a later sector leaves the boxes showing the
      // previous card instead of a mix of two cards.
      string[] info = new string[boxes.Length];
      for (int i = 0; i < boxes.Length; i++)
      {
        info[i] = ReadSector(i + 1);
        if (info[i] == null)
        {
          labmsg.Text = "读卡失败:密码不是默认的12个F或未注册";
          Sound.MessageBeepError();
          return;
        }
      }
      for (int i = 0; i < boxes.Length; i++)
      {
        boxes[i].Text = info[i];
      }
      labmsg.Text = "认证成功";
      Sound.Play();
    }

    //扇区的块0-2:两位十六进制的字数,后面是GB2312文字(frmAdd.WriteSector 写入的格式)
    private string ReadSector(int sector)
    {
      try
      {
        byte[] datapsz = new byte[48];
        for (int block = 0; block < 3; block++)
        {
          byte[] data = null;
          if (!RFID_14443A.VerifySector(sector, RFID_14443A.Key, RFID_14443A.KeyType.TypeA, block)
            || !RFID_14443A.M1_ReadData(sector, block, ref data))
          {
            return null;
          }
          // Block 0 goes to offset 0, block 1 to 16 and block 2 to 32, which rebuilds the sector's
          // 48 data bytes in order.
          Array.Copy(data, 0, datapsz, 16 * block, 16);
        }
        string text = Encoding.GetEncoding("GB2312").GetString(datapsz, 0, datapsz.Length);
        // The first two characters are a hex count of the characters that follow, not of bytes. A
        // GB2312 Chinese character takes 2 bytes but decodes to 1 char, so "02" followed by a
        // two-character name returns exactly those two characters.
        int len = Convert.ToInt32(text.Substring(0, 2), 16);
        // A non-hex prefix or a count that runs past the decoded text throws, and the catch turns
        // that into null, the same result as a failed authentication.
        return text.Substring(2, len);
      }
      catch
      {
        return null;
      }
    }

    private void btnRead_Click(object sender, EventArgs e)
    {
      Read();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      frmAdd frm = new frmAdd();
      frm.ShowDialog();
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      frmHelp frm = new frmHelp();
      frm.ShowDialog();
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmMain_KeyUp(object sender, KeyEventArgs e)
    {
      // KeyPreview is set, so these keys reach the form even while a text box has focus.
      if (e.KeyCode == Keys.Enter || e.KeyValue == 238)//读卡
      {
        Read();
      }
      if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.F6)//退出
      {
        this.Close();
      }
    }
  }
}
