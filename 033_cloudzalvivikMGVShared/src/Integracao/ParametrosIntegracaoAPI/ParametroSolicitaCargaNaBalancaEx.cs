/*
 * Load request that passes both the scales and the options as plain strings, on top of the
 * store-scoped credentials; nothing in this class parses or checks either string.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroSolicitaCargaNaBalancaEx : ParametrosEntradaBaseComLoja
    {
        public ParametroSolicitaCargaNaBalancaEx()
        {
        }
        string qp;
        public string balancas
        {
            get { return this.qp; }
            set { this.qp = value; }
        }
        string qq;
        public string opcoes
        {
            get { return this.qq; }
            set { this.qq = value; }
        }

    }
}
