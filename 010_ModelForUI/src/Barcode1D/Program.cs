/*
 * Starts the application by running the barcode demo form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Barcode1D
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new WincePda.Chinese.Barcode1DDemo());
        }
    }
}
