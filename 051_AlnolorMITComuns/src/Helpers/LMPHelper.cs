using System;
using System.ServiceProcess;
using Alnolor.Componentes.Logger;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// The LMP licence service of this computer, checked before the MIT asks it for licences.
    /// </summary>
    public static class LMPHelper
    {
        private const string NomeServicoLMP = "LMPService";

        /// <summary>
        /// Starts the LMP service of this computer when it is stopped and tells whether it is
        /// running. A computer with no LMP service installed uses the LMP server of its settings,
        /// so it answers true and leaves the check to that server.
        /// </summary>
        public static bool VerificaEAtualiza()
        {
            WindowsServicesExecucaoController servico = new WindowsServicesExecucaoController(NomeServicoLMP);
            try
            {
                if (servico.Status == ServiceControllerStatus.Stopped)
                    servico.Start();
                return servico.Status == ServiceControllerStatus.Running;
            }
            catch (InvalidOperationException)
            {
                return true;
            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.Message, CategoriaLogAplicacao.Erro);
                return false;
            }
        }
    }
}
