/*
 * Starts the client by running TCP.TCPForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace socket_client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new TCP.TCPForm());
        }
    }
}
