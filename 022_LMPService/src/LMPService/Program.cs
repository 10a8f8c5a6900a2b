/*
 * Sets up API-call logging, then runs LmpService under the Windows service controller, or calls it
 * directly when a debugger is attached.
 */
using System.ServiceProcess;
using cloud.zalvivik.comuns.portable.Static;
using Alnolor.Componentes;
using talnevan.lmp.comuns;

namespace LMPService
{
    static class Program
    {
        /// <summary> 
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        static void Main()
        {
            // Log settings are set before the service object is created.
            MetodosShared.ArquivoLog = System.IO.Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG", "apiCall.txt");
            MetodosShared.GeraLogTrace = LMPIni.GeraLogDebug;

            // ServiceBase.Run needs the Service Control Manager, so a debugging session skips it.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                var ServicesToRun = new ServiceBase[]
                { new LmpService() };

                ServiceBase.Run(ServicesToRun);
            }
            else
            {
                // The service is disposed once InitializeService returns.
                using (var tstService = new LmpService())
                {
                    tstService.InitializeService(false);
                }
            }
        }
    }
}
