/*
 * Describes a task request with a unique key, an EnumScanAndGoComandoTI310 command, an executed
 * flag and a timestamp. The constructor fills the key and timestamp through CalcularGuid.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoSolicitacaoTarefaTO
    {
        public string GuidUnico { get; set; }

        public EnumScanAndGoComandoTI310 Comando { get; set; }

        public Boolean ComandoExecutado { get; set; }

        public DateTime DataHora { get; set; }

        /// <summary>
        /// Every new instance runs CalcularGuid, so GuidUnico and DataHora are set without any
        /// extra call from the caller.
        /// </summary>
        public ScanAndGoSolicitacaoTarefaTO()
        {
            CalcularGuid();
        }

        /// <summary>
        /// Calling this again replaces both GuidUnico and DataHora, and Guid.NewGuid makes each new
        /// key differ from the previous one.
        /// </summary>
        public void CalcularGuid()
        {
            GuidUnico = Guid.NewGuid().ToString() + DataHora.ToString();
            DataHora = DateTime.Now;
        }
    }
}
