/*
 * Asks for a load to a scale: one SolicitaCargaTO plus the inherited credentials and store, whose
 * number also goes into the cache key.
 */
using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroSolicitaCargaBalanca : ParametrosEntradaBaseComLoja
    {
        public ParametroSolicitaCargaBalanca()
        {
        }
        SolicitaCargaTO qo;
        public SolicitaCargaTO solicitacaoCarga
        {
            get { return this.qo; }
            set { this.qo = value; }
        }
    }
}
