using System;
using System.Windows.Forms;

namespace ExemploMultithread
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrPrincipal());
        }
    }
}
