namespace UHFReader
{
  partial class fmHelper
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
      this.txtHelp = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // txtHelp
      // 
      this.txtHelp.BackColor = System.Drawing.Color.White;
      this.txtHelp.Location = new System.Drawing.Point(0, 0);
      this.txtHelp.Multiline = true;
      this.txtHelp.Name = "txtHelp";
      this.txtHelp.ReadOnly = true;
      this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtHelp.Size = new System.Drawing.Size(238, 271);
      this.txtHelp.TabIndex = 0;
      // 
      // fmHelper
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(238, 271);
      this.Controls.Add(this.txtHelp);
      this.KeyPreview = true;
      this.Name = "fmHelper";
      this.Text = "帮助";
      this.Load += new System.EventHandler(this.fmHelper_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmHelper_KeyDown);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.TextBox txtHelp;
  }
}
