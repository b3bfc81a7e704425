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
        private static LoadingForm loading;

        public LoadingForm()
        {
            Label lblLoading = new Label();
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            lblLoading.Text = DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.Chinese ? "正在加载，请稍候..." : "Loading, please wait...";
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
            Application.DoEvents();// 窗口映射后才能画出来
            loading.Refresh();
        }

        /// <summary>
        /// 关闭加载提示
        /// </summary>
        public static void CloseLoading()
        {
            if (loading != null)
            {
                loading.Close();
                loading = null;
            }
        }
    }
}
