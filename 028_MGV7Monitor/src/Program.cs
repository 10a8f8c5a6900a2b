using System;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns.Utils;

namespace MGV7Monitor
{
    static class Program
    {
        /// <summary>
        /// Start of the tray monitor (MGV7MONITOR.EXE, started by Funcoes.ApresentaMonitor): the MGV data the window reads, then the window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InformacoesMGV.DefineInformacoesMGV(args);
            Application.Run(new frPrincipalMonitor());
        }
    }
}
