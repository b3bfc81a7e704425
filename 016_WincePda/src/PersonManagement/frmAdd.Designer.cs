namespace PersonManagement
{
  partial class frmAdd
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdd));
      this.txtHuji = new System.Windows.Forms.TextBox();
      this.txtTel = new System.Windows.Forms.TextBox();
      this.txtID = new System.Windows.Forms.TextBox();
      this.txtName = new System.Windows.Forms.TextBox();
      this.txtXingBie = new System.Windows.Forms.ComboBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.labmsg = new System.Windows.Forms.Label();
      this.timer1 = new System.Windows.Forms.Timer();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.SuspendLayout();
      // 
      // txtHuji
      // 
      this.txtHuji.Location = new System.Drawing.Point(79, 177);
      this.txtHuji.Name = "txtHuji";
      this.txtHuji.Size = new System.Drawing.Size(138, 23);
      this.txtHuji.TabIndex = 19;
      this.txtHuji.Text = "广东省深圳市";
      // 
      // txtTel
      // 
      this.txtTel.Location = new System.Drawing.Point(79, 148);
      this.txtTel.MaxLength = 12;
      this.txtTel.Name = "txtTel";
      this.txtTel.Size = new System.Drawing.Size(138, 23);
      this.txtTel.TabIndex = 18;
      this.txtTel.Text = "075500000001";
      // 
      // txtID
      // 
      this.txtID.Location = new System.Drawing.Point(79, 120);
      this.txtID.MaxLength = 18;
      this.txtID.Name = "txtID";
      this.txtID.Size = new System.Drawing.Size(138, 23);
      this.txtID.TabIndex = 21;
      this.txtID.Text = "110101199001011234";
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(79, 63);
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(138, 23);
      this.txtName.TabIndex = 17;
      this.txtName.Text = "张三";
      // 
      // txtXingBie
      // 
      this.txtXingBie.Items.Add("男");
      this.txtXingBie.Items.Add("女");
      this.txtXingBie.Location = new System.Drawing.Point(79, 92);
      this.txtXingBie.Name = "txtXingBie";
      this.txtXingBie.Size = new System.Drawing.Size(77, 23);
      this.txtXingBie.TabIndex = 23;
      // 
      // pictureBox2
      // 
      this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
      this.pictureBox2.Location = new System.Drawing.Point(94, 231);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(60, 60);
      this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
      // 
      // pictureBox4
      // 
      this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
      this.pictureBox4.Location = new System.Drawing.Point(3, 254);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new System.Drawing.Size(38, 39);
      this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
      // 
      // labmsg
      // 
      this.labmsg.BackColor = System.Drawing.Color.White;
      this.labmsg.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.labmsg.ForeColor = System.Drawing.Color.OrangeRed;
      this.labmsg.Location = new System.Drawing.Point(26, 130);
      this.labmsg.Name = "labmsg";
      this.labmsg.Size = new System.Drawing.Size(188, 44);
      this.labmsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.labmsg.Visible = false;
      // 
      // timer1
      // 
      this.timer1.Interval = 1000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(238, 295);
      // 
      // frmAdd
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(238, 295);
      this.ControlBox = false;
      this.Controls.Add(this.labmsg);
      this.Controls.Add(this.pictureBox4);
      this.Controls.Add(this.pictureBox2);
      this.Controls.Add(this.txtXingBie);
      this.Controls.Add(this.txtHuji);
      this.Controls.Add(this.txtTel);
      this.Controls.Add(this.txtID);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.pictureBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = "frmAdd";
      this.Text = "人员添加";
      this.Load += new System.EventHandler(this.frmAdd_Load);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAdd_KeyUp);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.TextBox txtHuji;
    private System.Windows.Forms.TextBox txtTel;
    private System.Windows.Forms.TextBox txtID;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.ComboBox txtXingBie;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.Label labmsg;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.PictureBox pictureBox1;
  }
}
