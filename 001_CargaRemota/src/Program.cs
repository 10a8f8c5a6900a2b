/*
 * Entry point of the remote-load Windows service. It sets up database control, logging,
 * application data and central-mode detection. It then runs srvCargaRemota as a Windows service
 * or, with a debugger attached, starts LojasController directly in-process.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using CargaRemota.Controller;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;

namespace CargaRemota
{
    internal static class Program
    {
        private static void Main()
        {
            ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = true;
            Logger.VersaoApp = "7.5.21";
            Logger.NomeAplicacao = "CargaRemota";
            Logger.RealizaLimpezaLogsAoLogar = false;
            // Every log entry passes through Logger_onFiltro, which changes how thread-abort
            // messages are handled.
            Logger.onFiltro += Logger_onFiltro;
            AppDataHelper.IsRunningAsService = true;
            InformacoesMGV.VerificaSeEModoCentral();
            Funcoes.AssociaTraducaoLogger();

            // Removing the handler before adding it keeps a single subscription, even if this code
            // runs more than once.
            Application.ThreadException -= ApplicationThreadException;
            Application.ThreadException += ApplicationThreadException;
            // ServiceBase.Run only works when the service control manager starts the process, so a
            // debug session starts the controller directly instead.
            if (Debugger.IsAttached)
            {
                LojasController.Instancia.Inicializa();
            }
            else
            {
                ServiceBase[] servicesToRun = new ServiceBase[]
                {
                    new srvCargaRemota()
                };
                ServiceBase.Run(servicesToRun);
            }
        }

        private static void Logger_onFiltro(object sender, EventoPadrao e)
        {
            // Both texts are upper-cased, so the match ignores case. Entries whose Arg1 mentions a
            // thread abort get Arg5 set to false, and an empty Arg1 is left untouched.
            if (!string.IsNullOrEmpty(e.Arg1))
            {
                if (e.Arg1.ToUpper().Contains("Thread was being aborted".ToUpper()))
                {
                    e.Arg5 = false;
                }
            }
        }

        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e.Exception, "Program.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }
    }
}
