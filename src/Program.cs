/*
 * Turns on visual styles and runs FormMain as the application's main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace TVDB_Reader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
