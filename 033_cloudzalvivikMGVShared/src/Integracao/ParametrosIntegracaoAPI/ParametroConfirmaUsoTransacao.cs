/*
 * Carries a sequence of long transaction ids on top of ParametrosEntradaBaseComLoja.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConfirmaUsoTransacao : ParametrosEntradaBaseComLoja
    {
        private IEnumerable<long> _transacoes;
        public ParametroConfirmaUsoTransacao()
        {

        }

        /// <summary>
        /// Any IEnumerable can be assigned. It is stored as given and is not turned into a list
        /// here.
        /// </summary>
        public IEnumerable<long> transacoes { get => _transacoes; set => _transacoes = value; }
    }
}
