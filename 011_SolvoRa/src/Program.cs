/*
 * Starts the app on the login form; the process ends when that form closes.
 */
using System;
using System.Windows.Forms;

namespace SolvoRa
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点: 先登录(仓位号+员工号)
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new FmLogin());
        }
    }
}
