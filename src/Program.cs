/*
 * Runs a sercty form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace datalogger
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new sercty());
        }
    }
}
