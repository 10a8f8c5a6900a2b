/*
 * Asks for the export of one comanda by its integer number, under the store-scoped credentials and
 * cache key.
 */
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosEntradaExportacaoComandas : ParametrosEntradaBaseComLoja
    {
        public ParametrosEntradaExportacaoComandas()
        {
        }
        int rz;
        public int comanda
        {
            get { return this.rz; }
            set { this.rz = value; }
        }
    }
}
