/*
 * Shows a read-only help screen. Its title and description are taken from a language model after
 * layout sizing, replacing the designer's default texts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PDA_Controls;

namespace WincePda.Chinese
{
    /// <summary>
    /// 帮助界面
    /// </summary>
    public class Fm_Helps : Form
    {
        private TextBox txtDescription;

        /// <summary>
        /// UI的Model
        /// </summary>
        ModelForUI.barcode_1D.m_fmHelps ui = new ModelForUI.barcode_1D.m_fmHelps();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public Fm_Helps()
        {
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);

            // The model has to be loaded before SetControlsLanguage, because that method reads its
            // FormText and txtDescription values.
            ui = Repository.ModelAdapter.ToModel<ModelForUI.barcode_1D.m_fmHelps>();
            SetControlsLanguage();
        }

        /// <summary>
        /// 设置控件文字，视语言而定
        /// </summary>
        public void SetControlsLanguage()
        {
            // The method is public, so calling it again re-applies the title and description from
            // the current model.
            this.Text = ui.FormText;
            txtDescription.Text = ui.txtDescription;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.SystemColors.Desktop;
            this.txtDescription.ForeColor = System.Drawing.Color.White;
            this.txtDescription.Location = new System.Drawing.Point(-3, 0);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(242, 282);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.Text = "\r\n1.如果在一天以内，一个条码内容多次上传时，云端只记录最后一次\r\n";
            // 
            // Fm_Helps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.txtDescription);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Helps";
            this.Text = "帮助说明";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
