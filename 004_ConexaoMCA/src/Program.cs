using System;
using System.Windows.Forms;

namespace ConexaoMCA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frPrincipal());
        }
    }
}
