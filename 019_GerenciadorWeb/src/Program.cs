/*
 * Starts the program: sets global Logger, connection and service flags, then registers a handler
 * that writes unhandled UI-thread exceptions to the text log. It then runs srvGerenciadorWeb as a
 * Windows service or, when a debugger is attached or a marker file exists, starts LojasController
 * directly and waits for a key.
 */
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using GerenciadorWeb.Controller;
using Alnolor.MGV7.Comuns.Utils;

namespace GerenciadorWeb
{
    static class Program
    {
        static void Main()
        {
            ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = true;
            Logger.VersaoApp = "7.5.21";
            Logger.NomeAplicacao = "GerenciadorWeb";
            Logger.RealizaLimpezaLogsAoLogar = false;
            Funcoes.AssociaTraducaoLogger();
            AppDataHelper.IsRunningAsService = true;
            InformacoesMGV.VerificaSeEModoCentral();

            Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);

            // The direct path runs the same startup outside the service control manager, and
            // Console.ReadKey keeps the process alive until a key is pressed.
            if (!Debugger.IsAttached && !File.Exists("C:\\GW.CMD"))
            {
                ServiceBase.Run(
                    new ServiceBase[]
                    {
                        new srvGerenciadorWeb()
                    });
            }
            else
            {
                LojasController.Instancia.Inicializa();

                Console.ReadKey();
            }
        }

        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, "Program.cs", e.Exception.Message + " - " + e.Exception.StackTrace, CategoriaLogAplicacao.Erro);
        }
    }
}
