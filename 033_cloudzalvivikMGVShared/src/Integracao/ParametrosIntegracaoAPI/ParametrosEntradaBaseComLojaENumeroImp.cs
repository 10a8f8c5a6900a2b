using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Classe que encapsula os campos que deverão ser utilizados em
    /// todas as requisições recebidas pela API de Integração para instalações onde se utilizar uma central
    /// </summary>
    public class ParametrosEntradaBaseComLojaENumeroImp : ParametrosEntradaBaseComLoja
    {

        public ParametrosEntradaBaseComLojaENumeroImp()
        {
        }

        /// <summary>
        /// Número da importação (retorno da chamada iniciaImportacao)
        /// </summary>
        int rq;
        /// <summary>
        /// Not added to the cache key, so different import numbers for one store produce the same
        /// key.
        /// </summary>
        public int numeroDaImportacao
        {
        get { return rq; }
        set { rq = value; }
        }

    }
}
