using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.comuns.Attributes;
using System;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Classe que encapsula os campos que deverão ser utilizados em
    /// todas as requisições recebidas pela API de Integração
    /// </summary>
    public class ParametrosEntradaBase
    {

        public ParametrosEntradaBase()
        {
        }

        #region "Propriedades"
        int rj;
        public int assinatura//codigo da assinatura em questão
        {
        get { return this.rj; }
        set { this.rj = value; }
        }
        string rk;
        public string palavraChave//campo para validar o acesso para a empresa em questão
        {
        get { return this.rk; }
        set { this.rk = value; }
        }
        #endregion

        /// <summary>
        /// Devolve uma string que identifica unicamente cada assinatura de API acessada para que o cache possa
        /// efetuar as diferenciações das mesmas no ato da recuperação da informação. Caberá ao adendo a responsabilidade
        /// de sobrescrever este método conforme forem surgindo novas formas de acesso aos dados de cache, da mesma forma
        /// acontece com as APIs
        /// </summary>
        /// <returns></returns>
        public virtual string RetornaChaveParaCache()
        {
            // Example: assinatura 12 and palavraChave "ab-cd-ef" give "ass:12_chav:abcdef". Keys
            // that differ only in hyphens share one entry. Overrides call base so every key keeps
            // this prefix.
            return $"ass:{this.assinatura}_chav:{MetodosShared.NullAsString(this.palavraChave).Replace("-",string.Empty)}";
        }

    }
}
