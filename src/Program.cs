/*
 * Starts the program: it enables visual styles, then runs the Main window's message loop until
 * Main closes.
 */
using System;
using System.Windows.Forms;

namespace SubnetPing
{
    static class Program
    {
        [STAThread]
        internal static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Main());
        }
    }
}
