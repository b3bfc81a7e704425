/*
 * Writes five person fields from the form onto a contactless card and keeps a local copy. Write
 * validates the trimmed inputs, requires an S50 or S70 tag, then stores each field in its own
 * sector, 1 to 5, through WriteSector, stopping at the first failure. On success the fields are
 * joined with '&' and saved by FileClass.WriteBin, which frmAdd_Load reads back to prefill the
 * boxes. ShowMsg and timer1 share timecount to show each status message briefly.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WincePda.Chinese.ISO14443A;

namespace PersonManagement
{
  public partial class frmAdd : Form
  {
    public frmAdd()
    {
      InitializeComponent();
      PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
      // Preselects the first of the two items so txtXingBie.Text is not empty when Write checks
      // it.
      txtXingBie.SelectedIndex = 0;
    }
    /// <summary>
    /// Countdown for timer1: starting at 1 with a 1000 ms interval, the first tick drops it to 0
    /// and the second hides labmsg and resets it, so a message stays about two seconds.
    /// </summary>
    int timecount = 1;
    private void label2_ParentChanged(object sender, EventArgs e)
    {

    }
    private void button1_Click(object sender, EventArgs e)
    {

    }
    private void timer1_Tick(object sender, EventArgs e)
    {
      if (timecount > 0)
      {
        timecount--;
      }
      else
      {
        timer1.Enabled = false;
        labmsg.Visible = false;
        timecount = 1;
      }
    }
    private void ShowMsg(string msg)
    {
      labmsg.Text = msg;
      labmsg.Visible = true;
      timer1.Enabled = true;
    }
    int templen = 0;
    string tempcontent = string.Empty;
    string lenandstr = string.Empty;
    byte[] datapsz = new byte[48];
    byte[] data = null;
    private void Write()
    {
      try
      {
        if (string.IsNullOrEmpty(txtName.Text.Trim()) || string.IsNullOrEmpty(txtXingBie.Text.Trim()) || string.IsNullOrEmpty(txtID.Text.Trim()) || string.IsNullOrEmpty(txtTel.Text.Trim()) || string.IsNullOrEmpty(txtHuji.Text.Trim()))
        {
          ShowMsg("请输入完整信息");
          Sound.MessageBeepError();
          return;
        }
        // Rejects, before any card access, a field whose prefix plus GB2312 bytes exceed the 48
        // bytes WriteSector spreads over three blocks.
        if (!FitsSector(txtName.Text.Trim()) || !FitsSector(txtXingBie.Text.Trim()) || !FitsSector(txtID.Text.Trim()) || !FitsSector(txtTel.Text.Trim()) || !FitsSector(txtHuji.Text.Trim()))
        {
          ShowMsg("输入信息过长");
          Sound.MessageBeepError();
          return;
        }
        RFID_14443A.tagType tagtype = RFID_14443A.tagType.Unknow;
        // GetTagID fills data and tagtype by reference; false means no tag was read, so nothing is
        // written.
        bool bret = RFID_14443A.GetTagID(ref data, ref tagtype);
        if (bret == false)
        {
          ShowMsg("请放置卡片在扫描区域");
          Sound.MessageBeepError();
          return;
        }
        if (tagtype != RFID_14443A.tagType.S50 && tagtype != RFID_14443A.tagType.S70)
        {
          ShowMsg("不是有效证件");
          Sound.MessageBeepError();
          return;
        }
        string str = "";
        //先写姓名
        if (WriteSector(1, txtName.Text.Trim()) == true)
        {
        }
        else
        {
          ShowMsg("写入姓名失败");
          Sound.MessageBeepError();
          return;
        }
        if (WriteSector(2, txtXingBie.Text.Trim()) == true)
        {
        }
        else
        {
          ShowMsg("写入性别失败");
          Sound.MessageBeepError();
          return;
        }
        if (WriteSector(3, txtID.Text.Trim()) == true)
        {
        }
        else
        {
          ShowMsg("写入身份证失败");
          Sound.MessageBeepError();
          return;
        }
        if (WriteSector(4, txtTel.Text.Trim()) == true)
        {
        }
        else
        {
          ShowMsg("写入电话失败");
          Sound.MessageBeepError();
          return;
        }
        if (WriteSector(5, txtHuji.Text.Trim()) == true)
        {
        }
        else
        {
          ShowMsg("写入户籍失败");
          Sound.MessageBeepError();
          return;
        }

        // Reached only when all five sectors were written; an earlier failure leaves the sectors
        // already written and skips the file save.
        Sound.Play();
        string content = txtName.Text.Trim() + "&" + txtXingBie.Text.Trim() + "&" + txtID.Text.Trim() + "&"
          + txtTel.Text.Trim() + "&" + txtHuji.Text.Trim();
        FileClass.WriteBin(content);
      }
      catch (Exception ex)
      {
        ShowMsg("写入错误：" + ex.Message);
        Sound.MessageBeepError();
      }
    }
    private bool FitsSector(string msg)
    {
      // Uses the same encoding as WriteSector. Example: the 12-character default phone number
      // becomes "0C" plus 12 digits, 14 bytes, which fits.
      return Encoding.GetEncoding("GB2312").GetByteCount(msg.Length.ToString("X2") + msg) <= 48;
    }
    private bool WriteSector(int sector, string msg)
    {
      // The prefix is the character count, not the byte count, as two uppercase hex digits; a
      // Chinese character counts once but takes two GB2312 bytes.
      templen = msg.Length;
      tempcontent = templen.ToString("X2");
      lenandstr = tempcontent + msg;
      byte[] byarry = System.Text.Encoding.GetEncoding("GB2312").GetBytes(lenandstr);

      // A fresh zeroed buffer each call, so bytes past the text are written as zeros; Array.Copy
      // needs byarry to be at most 48 bytes.
      byte[] datapsz = new byte[48];
      Array.Copy(byarry, 0, datapsz, 0, byarry.Length);
      data = new byte[16];

      RFID_14443A.KeyType type = RFID_14443A.KeyType.TypeA;
      // Writes blocks 0, 1 and 2 of the sector, 16 bytes each from offset 16 * block, verifying
      // key A before each block; the first failed verify or write returns false with earlier
      // blocks already written.
      for (int block = 0; block < 3; block++)
      {
        for (int j = 0; j < 16; j++)
        {
          data[j] = datapsz[16 * block + j];
        }
        if (RFID_14443A.VerifySector(sector, RFID_14443A.Key, type, block) == true)
        {
          if (RFID_14443A.M1_WriteData(sector, block, data) == true)
          {
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      return true;
    }
    private void button2_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmAdd_KeyUp(object sender, KeyEventArgs e)
    {
      // Both checks run on each key release: Enter or key value 238 starts Write, Escape or F6
      // closes.
      if (e.KeyCode == Keys.Enter || e.KeyValue == 238)//确定
      {
        Write();
      }
      if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.F6)//退出
      {
        this.Close();
      }
    }

    private void pictureBox2_Click(object sender, EventArgs e)
    {
      Write();
    }

    private void pictureBox3_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void pictureBox4_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmAdd_Load(object sender, EventArgs e)
    {
      string[] contentary = null;
      // Fills the boxes in the order Write joins them; a null or empty read keeps the designer
      // defaults.
      string contentline = FileClass.ReadBin();

      if (contentline != null && contentline != "")
      {
        contentary = contentline.Split('&');
        txtName.Text = contentary[0];
        txtXingBie.Text = contentary[1];
        txtID.Text = contentary[2];
        txtTel.Text = contentary[3];
        txtHuji.Text = contentary[4];
      }
      
   }
  }
}
