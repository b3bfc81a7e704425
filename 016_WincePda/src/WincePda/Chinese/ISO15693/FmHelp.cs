/*
 * Help form: after the designer builds a read-only text box, it swaps in a localized title and
 * help text from a model, then adjusts control positions and sizes.
 */
#region
using System.Windows.Forms;
#endregion

namespace WincePda.Chinese.ISO15693
{
    /// <summary>
    /// 帮助界面
    /// </summary>
    public partial class FmHelp : Form
    {
        ModelForUI.RFID_15693.m_fmFmHelp ui = new ModelForUI.RFID_15693.m_fmFmHelp();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FmHelp()
        {
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.RFID_15693.m_fmFmHelp>();
            // Must run after the model is loaded on the line above, or the texts would come from
            // the field's initial instance.
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        //根据语言设置窗口内控件的文字
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            this.txtHelp.Text = ui.txtHelp;
        }
    }
}
