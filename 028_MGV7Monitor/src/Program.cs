using System;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace MGV7Monitor
{
    static class Program
    {
        /// <summary>
        /// Start of the tray monitor (MGV7MONITOR.EXE, started by Funcoes.ApresentaMonitor): the MGV data and the stores the window reads, then the window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InformacoesMGV.DefineInformacoesMGV(args);
            // As the other starts do before their first window: started with no arguments, the central
            // mode comes from LOJAS.LST, then the configured stores.
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas();
            Application.Run(new frPrincipalMonitor());
        }
    }
}
