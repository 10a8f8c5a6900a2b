using System;
using System.Windows.Forms;

namespace LMPStatus
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frPrincipal());
        }
    }
}
