/*
 * Starts the message loop with the power-switch form as the main window.
 */
using System;
using System.Windows.Forms;

namespace SerialPort
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new TurnOn());

        }
    }
}
