/*
 * Builds on ParametrosEntradaBaseComLoja and pairs one integer order number with a list of
 * ItensOrdem entries.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConfirmaRecebimentoItensOrdem : ParametrosEntradaBaseComLoja
    {
        int _NumeroOrdem;
        System.Collections.Generic.List<ItensOrdem> _ItensOrdem;

        public ParametroConfirmaRecebimentoItensOrdem() : base()
        {

        }

        /// <summary>
        /// Reads 0 when never set, because the backing int has no initializer. ItensOrdem stays
        /// null until assigned.
        /// </summary>
        public int NumeroOrdem { get => _NumeroOrdem; set => _NumeroOrdem = value; }
        public List<ItensOrdem> ItensOrdem { get => _ItensOrdem; set => _ItensOrdem = value; }
    }
}
