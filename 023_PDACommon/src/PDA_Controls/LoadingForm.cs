/*
 * Shows a small borderless, centred "loading" box in Chinese or English, chosen by DeviceInfo's
 * language. ShowLoading creates it and pumps messages until its label has painted. CloseLoading
 * closes it. The box is tracked in one static field.
 */
using System.Drawing;
using System.Windows.Forms;
using PDA_Common;

namespace PDA_Controls
{
    /// <summary>
    /// 程序启动时的“正在加载”提示，主窗体显示后关闭
    /// </summary>
    public class LoadingForm : Form
    {
        /// <summary>
        /// Shared by ShowLoading and CloseLoading; null when no box is tracked.
        /// </summary>
        private static LoadingForm loading;
        private bool painted;

        public LoadingForm()
        {
            Label lblLoading = new Label();
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            lblLoading.Text = DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.Chinese ? "正在加载，请稍候..." : "Loading, please wait...";
            // Set on the label's first paint. ShowLoading polls this flag to know the text is
            // visible.
            lblLoading.Paint += delegate { painted = true; };
            this.Controls.Add(lblLoading);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(200, 60);
            this.Name = "LoadingForm";
        }

        /// <summary>
        /// 显示加载提示
        /// </summary>
        public static void ShowLoading()
        {
            loading = new LoadingForm();
            loading.Show();
            for (int i = 0; i < 100 && !loading.painted; i++)// 窗口映射后才能画出来：处理消息直到提示画出（最多约 1 秒）
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 关闭加载提示
        /// </summary>
        public static void CloseLoading()
        {
            if (loading != null)
            {
                loading.Close();
                // Clearing the field makes a repeated CloseLoading do nothing.
                loading = null;
            }
        }
    }
}
