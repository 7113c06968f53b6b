using System;
using System.Windows.Forms;

namespace PressureDisk
{
    static class Program
    {
        /// <summary>
        /// The main entry point: the main window takes the command line (/C process.xml).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PressureDisk(args));
        }
    }
}
