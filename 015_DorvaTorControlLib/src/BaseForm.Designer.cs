namespace DorvaTor.ControlLib
{
    partial class BaseForm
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
            this.components = new System.ComponentModel.Container();
            this.timerDelay = new System.Windows.Forms.Timer();
            this.ime = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.imeMenu = new System.Windows.Forms.ContextMenu();
            this.SuspendLayout();
            // 
            // timerDelay
            // 
            this.timerDelay.Tick += new System.EventHandler(this.timerDelay_Tick);
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "BaseForm";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }

        private Microsoft.WindowsCE.Forms.InputPanel ime;
        private System.Windows.Forms.ContextMenu imeMenu;
    }
}
