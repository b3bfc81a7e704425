#region   [使用说明]

/*--------------------------------------------------------------------------------
 * Function      : Winform 界面类
-----------------------------------------------------------------------------------*/
#endregion

using System;
using System.Windows.Forms;
using DorvaTor.ControlLib.BasicControl;
using DorvaTor.DataAccessLayer;
using DorvaTor.Utility;

namespace DorvaTor.ControlLib.Test
{
    internal partial class TestUI:BaseForm
    {
        public TestUI()
        {
            // InitializeComponent must run first because it creates textBoxEx1 and textBoxEx2,
            // which are still null before this call.
            InitializeComponent();

            // The first box takes integers and the second takes decimals, matching the label texts
            // set in the designer.
            textBoxEx1.InputType = InputTypeEnum.Integer;
            textBoxEx2.InputType = InputTypeEnum.Decimal;

            AskBeforeClose = true;
        }

        protected override void DelayLoad()
        {
            base.DelayLoad();

            // The first delegate receives the executor, updates its message, and then runs the
            // network check 1000 times, discarding each result. The second delegate sets
            // textBoxEx1 to "123" and the form title to "complete".
            AsyncExecuteForm.Instance.ShowMessage("正在执行网络检测...", "系统提示", (exe) =>
                 {
                     exe.ChangeMessage("执行1000次网络检测操作,请稍后...");

                     for (int i = 0; i < 1000; i++)
                     {
                         NetUtility.HasNet();
                     }
                 }, () =>
                     {
                         this.textBoxEx1.Text = "123";
                         this.Text = "complete";
                     }, true);
        }

        private static WorkingHandler _workA;
        private static WorkingHandler _workB;

        /// <summary>
        /// Raised by textBoxEx1's KeyDownEnter event, which is wired in the designer. It shows a
        /// standard message box, then a MessageBoxEx warning, and then sets label1 only when the
        /// yes/no question is answered Yes.
        /// </summary>
        private void textBoxEx1_KeyDownEnter(object sender, EventArgs e)
        {
            MessageBox.Show("你在文本框1按下了Enter键!");



            MessageBoxEx.Instance.Show("消息内容", "消息标题", MessageBoxExButtons.OK, MessageBoxExIcon.Warning, 
                MessageBoxExDefaultButton.Button1);

            if (DialogResult.Yes == MessageBoxEx.Instance.ShowAsk("是否关闭"))
            {
                label1.Text = "是";
            }
        }

        private void btnNet_Click(object sender, EventArgs e)
        {
            // Checks network availability once and reports it as 有 or 无.
            bool hasNet = NetUtility.HasNet();

            MessageBoxEx.Instance.Show(string.Format("有无网络:{0}", hasNet ? "有" : "无"));


            // The first call passes no work or completion delegate and true as the last argument.
            // The second passes only a work delegate and false.
            AsyncExecuteForm.Instance.ShowMessage("正在执行网络检测...", "系统提示", null, null,true);

            AsyncExecuteForm.Instance.ShowMessage("正在执行网络检测...", "系统提示", (exe) =>
            {
                exe.ChangeMessage("执行1000次网络检测操作,请稍后...");

                for (int i = 0; i < 1000; i++)
                {
                    NetUtility.HasNet();
                }
            },null,false);
        }

        private void btnSysInfo_Click(object sender, EventArgs e)
        {
            // The three device values are joined one per line with \r\n breaks.
            var wince = DeviceUtility.GetWinCeVersion();
            var hardware = DeviceUtility.GetHardwareVersion();
            var mac = DeviceUtility.GetMac();
            string info = string.Format("系统信息如下:\r\nWinCe版本:{0}\r\n硬件版本:{1}\r\nMac:{2}\r\n", wince, hardware, mac);

            MessageBoxEx.Instance.Show(info);
        }

        private void btnSqlCe_Click(object sender, EventArgs e)
        {
            IDALayer dal = DalFactory.SqlCe;
        }
    }
}
