using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Derives from ParametrosEntradaBase, not ParametrosEntradaBaseComLoja, so it declares its own
    /// loja and RequisicaoTeste.
    /// </summary>
    public class ParametrosEntradaBaseComLojaCodigoAssociado : ParametrosEntradaBase
    {
        public ParametrosEntradaBaseComLojaCodigoAssociado()
        {
        }

        #region "Propriedades"
        int rn;
        public int loja
        {
        get { return this.rn; }
        set { this.rn = value; }
        }
        int ro;
        public int codigoAssociado
        {
        get { return this.ro; }
        set { this.ro = value; }
        }

        bool rp;
        [SwaggerIgnore]
        public bool RequisicaoTeste
        {
            get
            {
                return rp;
            }

            set
            {
                rp = value;
            }
        }
        #endregion

        /// <summary>
        /// Devolve uma string que identifica unicamente cada assinatura de API acessada para que o cache possa
        /// efetuar as diferenciações das mesmas no ato da recuperação da informação. Caberá ao adendo a responsabilidade
        /// de sobrescrever este método conforme forem surgindo novas formas de acesso aos dados de cache, da mesma forma
        /// acontece com as APIs
        /// </summary>
        /// <returns></returns>
        public override string RetornaChaveParaCache()
        {
            // codigoAssociado is left out of the key, so requests that differ only in it share one
            // cache entry.
            return base.RetornaChaveParaCache() + "_Loja" + this.loja;
        }
    }
}
