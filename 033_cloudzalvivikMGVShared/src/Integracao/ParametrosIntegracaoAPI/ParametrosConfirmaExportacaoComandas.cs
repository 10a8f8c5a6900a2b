/*
 * Confirms exported comandas by their integer numbers, sent with the store-scoped credentials, so
 * the cache key is the base key followed by _Loja and the store.
 */
using System.Collections.Generic;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosConfirmaExportacaoComandas : ParametrosEntradaBaseComLoja
    {
        public ParametrosConfirmaExportacaoComandas()
        {
        }

        List<int> ri;
        public List<int> Comandas
        {
            get { return this.ri; }
            set { this.ri = value; }
        }
    }
}
