using System;
using System.Windows.Forms;

namespace ExemploCSE
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks this thread until the main form closes, and then Main returns.
            Application.Run(new frPrincipal());
        }
    }
}
