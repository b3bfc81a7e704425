/*
 * Shows a read-only, vertically scrolling help text for the 125K screens, taking the window title
 * and text from a UI text model that replaces the designer's defaults, then rescaling the
 * controls.
 */
using System.Windows.Forms;

namespace WincePda.Chinese.LF
{
    /// <summary>
    /// 125K帮助界面
    /// </summary>
    public class FmLF_Help : Form
    {
        private System.Windows.Forms.TextBox txtNote;
        ModelForUI.LF.m_fmFmLF_Help ui = new ModelForUI.LF.m_fmFmLF_Help();

        public FmLF_Help()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.LF.m_fmFmLF_Help>();
            this.Text = ui.FormText;
            this.txtNote.Text = ui.txtNote;
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        private void InitializeComponent()
        {
            this.txtNote = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(3, 3);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(232, 264);
            // 
            // FmLF_Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.txtNote);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmLF_Help";
            this.Text = "帮助";
            this.ResumeLayout(false);
        }
    }
}
