/*
 * Dialog that edits the second column of a list row passed in by the caller. Load copies
 * SubItems[1] into the text box. The button writes the trimmed text back only if it parses as an
 * int, then closes with OK.
 */
using System.Windows.Forms;

namespace WincePda.Chinese
{
    public partial class Fm_Numcs : Form
    {
        public Fm_Numcs(ListViewItem listitem)
        {
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            // The caller's row is kept by reference, so an accepted edit changes it in place. The
            // row needs at least two subitems for Load to work. An accepted " 007 " is stored as
            // "007", not as a normalised number.
            oldItem = listitem;
            ui = Repository.ModelAdapter.ToModel<ModelForUI.barcode_1D.m_fmNumcs>();
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        public void SetControlsLanguage()
        {
            this.Text = ui.FormText;

            this.btnModify.Text = ui.btnModify;

        }


        private void Fm_Numcs_Load(object sender, System.EventArgs e)
        {
            SetControlsLanguage();

            textBox1.Text = oldItem.SubItems[1].Text;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // A count that is no number is refused: the list's counts are added to and uploaded
            // as numbers.
            try
            {
                int.Parse(textBox1.Text.Trim());
            }
            catch
            {
                textBox1.Focus();
                return;
            }
            oldItem.SubItems[1].Text = textBox1.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }


        public static Common.DataCfg.SettingCfgData cfg = new Common.DataCfg.SettingCfgData();
    }
}
