/*
 * Starts the Windows Forms application with the About form as its main window.
 */
using System;
using System.Windows.Forms;

namespace EncodeDecode
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new About());
        }
    }
}
