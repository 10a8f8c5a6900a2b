/*
 * Describes a request to check a scale's firmware: it stamps its own creation time in local time
 * and records whether it was served.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class RequisicaoVerificarAttFirmware
    {
        public RequisicaoVerificarAttFirmware()
        {
            TimeStamp = DateTime.Now;
        }

        public DateTime TimeStamp { get; private set; }

        public TipoBalancaEnum? TipoBalanca { get; set; }
        public int CodigoBalanca { get; set; }
        public int CodigoLoja { get; set; }
        public InformacoesDMPTO Dmp { get; set; }

        /// <summary>
        /// Starts false and can only become true through SetRequisicaoAtendida; nothing here resets
        /// it.
        /// </summary>
        public bool RequisicaoAtendida { get; private set; }

        public void SetRequisicaoAtendida()
        {
            RequisicaoAtendida = true;
        }


    }
}
