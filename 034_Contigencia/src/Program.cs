/*
 * Starts the contingency process: it reads command-line switches, sets up logging and error
 * handling, and loads the configuration into a static field that MonitorRestore reads. It then
 * caches the configured stores and runs as a Windows service, or, under a debugger, creates the
 * backup or restore monitor directly. The configuration has to be loaded before any monitor
 * starts.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Reflection;
using Alnolor.Componentes.Logger;
using System.Diagnostics.Eventing;
using Alnolor.Componentes;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Comuns.TOs;

namespace Contigencia
{
    static class Program
    {
        /// <summary>
        /// Filled by CarregaCfgContingencia in Main and null until then.
        /// </summary>
        public static ConfiguracaoContingencia _Configuracao;
        public static bool _ModoDebug = false;

        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        static void Main(string[] args)
        {
            //Se executar com o argumento debug, ativa o modo debug
            foreach (string arg in args)
            {
                // Any argument containing DEBUG in any letter case turns on debug logging, e.g.
                // "-debug" or "/Debug".
                if (arg.ToUpper().Contains("DEBUG"))
                {
                    _ModoDebug = true;
                }
            }

            Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);

            Logger.VersaoApp = "7.6.29.3";
            Logger.NomeAplicacao = "Contingência";
            Logger.RealizaLimpezaLogsAoLogar = false;
            Funcoes.AssociaTraducaoLogger();
            Alnolor.MGV7.Comuns.Utils.AppDataHelper.IsRunningAsService = true;
            InformacoesMGV.VerificaSeEModoCentral();

            try
            {
                CarregaCfgContingencia();

                //Carrega as lojas para o cache... 
                LojaNegocio.ObtemLojasConfiguradas();

                ServiceBase[] servicesToRun = new ServiceBase[] 
                                { 
                                    new OperationService() 
                                };
                // Without a debugger the process runs as a service through OperationService; with
                // one, Main builds a monitor itself and calls Inicializa.
                if (!Debugger.IsAttached)
                {
                    ServiceBase.Run(servicesToRun);
                }
                else
                {
                    MonitorAbstrato monitor = null;

                    // ModoOperacao "O", in any case, selects the backup monitor; every other value
                    // selects the restore monitor.
                    if (_Configuracao.ModoOperacao.ToUpper().Equals("O"))
                    {
                        monitor = new MonitorBackup();
                    }
                    else
                    {
                        monitor = new MonitorRestore();
                    }
                    monitor.Inicializa();

                }
            }
            catch (System.Exception ex)
            {
                // Startup errors are only logged, and Main then returns.
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodBase.GetCurrentMethod().Name,
                    "Program.cs", ex.Message + " - " + ex.StackTrace, CategoriaLogAplicacao.ErroExcecao);

            }
        }

        public static void CarregaCfgContingencia()
        {
            _Configuracao = new ConfiguracaoContingencia();
        }

        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(
                MethodBase.GetCurrentMethod().Name, "Program.cs",
                e.Exception.Message + "  - " + e.Exception.StackTrace, CategoriaLogAplicacao.ErroExcecao);
        }
    }
}
