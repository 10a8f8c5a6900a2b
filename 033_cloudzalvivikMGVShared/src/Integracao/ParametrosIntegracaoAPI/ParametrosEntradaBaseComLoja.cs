using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Classe que encapsula os campos que deverão ser utilizados em
    /// todas as requisições recebidas pela API de Integração para instalações onde se utilizar uma central
    /// de cadastros e várias lojas para que os dados sejam agrupados por loja em questão
    /// </summary>
    public class ParametrosEntradaBaseComLoja : ParametrosEntradaBase
    {
        public ParametrosEntradaBaseComLoja()
        {
        }

        #region "Propriedades"
        int rl;
        public int loja//loja que deseja efetuar a integração
        {
        get { return this.rl; }
        set { this.rl = value; }
        }
        bool rm;
        /// <summary>
        /// RequisicaoTeste is not part of the cache key, so a test request and a real one for the
        /// same assinatura, palavraChave and loja share one entry.
        /// </summary>
        [SwaggerIgnore]
        public bool RequisicaoTeste
        {
            get
            {
                return rm;
            }

            set
            {
                rm = value;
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
            // Example: "ass:12_chav:abcdef" with loja 3 becomes "ass:12_chav:abcdef_Loja3". An
            // omitted loja gives "_Loja0".
            return base.RetornaChaveParaCache() + "_Loja" + this.loja;
        }
    }
}
