/*
 * Configures the communication and encryption buffer limits and the shared logger, then runs the
 * store controller. With a debugger attached it calls the controller's start directly in this
 * process; otherwise it hands the controller to the Windows service host. The static settings and
 * logger properties are assigned before anything that could log or use the buffers.
 */
using System;
using System.Reflection;
using System.ServiceProcess;
using System.Diagnostics;
using Alnolor.MGV7.Comuns;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Controle.Controller;
using Alnolor.MGV7.Comuns.Utils;

namespace Controle
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Both buffer limits get the same value.
            Alnolor.Componentes.StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE = 1024000;
            Alnolor.Componentes.StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE = 1024000;

            Logger.ArquivoLog = "LOG.TXT";
            Logger.VersaoApp = "7.5.22";
            Logger.NomeAplicacao = "Controle";
            Logger.RealizaLimpezaLogsAoLogar = false;

            Funcoes.AssociaTraducaoLogger();

            AppDataHelper.IsRunningAsService = true;
            InformacoesMGV.VerificaSeEModoCentral();

            // This handler receives only exceptions raised on Windows Forms threads.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ApplicationThreadException);
            
            // Under a debugger no service host is involved, so the controller starts without
            // Windows service lifecycle calls.
            if (Debugger.IsAttached)
            {
                LojasController.Instancia.Inicializa();
            }
            else
            {
                // ServiceBase.Run blocks until the service is stopped.
                ServiceBase.Run(new ServiceBase[] { new srvControle() });
            }
        }

        private static void ApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.EXCECAO, e.Exception,"Program.cs", MethodInfo.GetCurrentMethod().Name);
        }
    }
}
