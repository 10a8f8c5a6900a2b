using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Controle.Controller;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;

namespace Controle
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        static void Main()
        {
            #region Configuração Logger

            // Both limits are 1024000 bytes, applied before any component allocates buffers.
            Alnolor.Componentes.StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE = 1024000;
            Alnolor.Componentes.StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE = 1024000;

            Logger.ArquivoLog = "LOG.TXT";
            Logger.VersaoApp = "7.5.21";
            Logger.NomeAplicacao = "Controle";
            Logger.RealizaLimpezaLogsAoLogar = false;

            Funcoes.AssociaTraducaoLogger();
            #endregion Configuração Logger

            // Set before either start path, so code reached from the controller or the service
            // sees the service mode.
            AppDataHelper.IsRunningAsService = true;

            // Only catches exceptions on Windows Forms UI threads; errors on other threads bypass
            // this handler.
            Application.ThreadException += ApplicationThreadException;

            // Under a debugger the controller starts in-process and Main returns right after;
            // ServiceBase.Run is skipped, since it only works when the Service Control Manager
            // launches the process.
            if (Debugger.IsAttached)
            {
                LojasController.Instancia.Inicializa();
                return;
            }

            ServiceBase.Run(new ServiceBase[] { new srvControle() });
        }

        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                               e.Exception,
                               "Program.cs",
                               System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
