using System;
using System.Windows.Forms;

namespace Sortiranje
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two calls must run before the first form is created, or they have no effect on
            // it.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes, and ends the application afterwards.
            Application.Run(new Form1());
        }
    }
}
