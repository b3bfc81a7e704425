/*
 * Shows four help texts from the localized UI model one page at a time in a read-only box, with a
 * page counter, and the next button cycles through them.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.ISO14443A
{
    /// <summary>
    /// 14443A使用帮助:总说明、S50、S70、Ultralight 四页,"下一页"翻页
    /// </summary>
    public class HelpForm : Form
    {
        private TextBox txtHelp;
        private Label lblPage;
        private Button btnNext;
        private ModelForUI.RFID_14443A.m_fmHelpFormRFID ui = new ModelForUI.RFID_14443A.m_fmHelpFormRFID();
        private string[] pages;
        private int page = 0;

        public HelpForm()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_14443A.m_fmHelpFormRFID>();
            this.Text = ui.FormText;
            btnNext.Text = ui.btnNext;
            pages = new string[] { ui.txtHelp_main, ui.txtHelp_s50, ui.txtHelp_s70, ui.txtHelp_ult };
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // Must come after pages is filled, because ShowPage indexes that array with page.
            ShowPage();
        }

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.lblPage = new Label();
            this.btnNext = new Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new System.Drawing.Point(2, 2);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(234, 240);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(4, 252);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(120, 20);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(150, 248);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 26);
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 280);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnNext);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.Text = "帮助";
            this.ResumeLayout(false);
        }

        private void ShowPage()
        {
            txtHelp.Text = pages[page];
            // For example, with four pages and page 0 the label shows ui.lblPage followed by 1/4.
            lblPage.Text = ui.lblPage + (page + 1) + "/" + pages.Length;
        }

        //最后一页之后回到第一页
        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the last page, page 3, this gives (3 + 1) % 4 = 0.
            page = (page + 1) % pages.Length;
            ShowPage();
        }
    }
}
