/*
 * Main serial window. Its constructor builds the controls, loads localized strings into ui and
 * resizes the controls, and SetControlsLanguage copies those strings onto the labels, the send
 * button and the menu items.
 */
#region using

using System.Windows.Forms;
using System.IO.Ports;

using PDA_Controls;
using ModelForUI.Serial;
using Repository;

#endregion

namespace WincePda.Chinese.Serial
{
    public partial class SerialForm : Form
    {
        public SerialForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent so the controls exist when ChangeControls_Size
            // resizes them on the next line.
            ui = ModelAdapter.ToModel<m_fmSerialForm>();
            ChangeControls_Size.SetControl_Point_Size(this);

        }

        /// <summary>
        /// The constructor replaces this instance with the result of ModelAdapter.ToModel.
        /// </summary>
        private m_fmSerialForm ui = new m_fmSerialForm();
        #region 把窗体上的文字转换为指定的语言


        //把指定控件的文字转化为语言包中指定的语言
        private   void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            //// 发送数据
            Serialform_label_Send.Text = ui.lblSend;
            Serialform_button1.Text = ui.btnSend;

            //// 接收数据
            Serialform_label_Rec.Text = ui.lblRec;

            //// 串口操作
            Serialform_Open.Text = ui.menuOpen;
            Serialform_Close.Text = ui.menuClose;
            Serialform_menuSerialSet.Text = ui.menuSet;

            Serialform_ClearSend.Text = ui.menuClearSend;
            Serialform_ClearReceive.Text = ui.menuClearReceive;
            this.llbSet.Text = ui.llbSet;
        }
        #endregion

    }
}
