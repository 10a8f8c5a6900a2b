/*
 * Base for the older import requests: an import number plus compression, manual, macro and
 * text-file flags. It does not derive from ParametrosEntradaBase, so it has no credentials, store
 * or cache key of its own.
 */
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class baseImportacao
    {
        public baseImportacao()
        {
        }
        int sp;
        /// <summary>
        /// Número da importação (retorno da chamada iniciaImportacao)
        /// </summary>
        public int numeroDaImportacao
        {
        get { return this.sp; }
        set { this.sp = value; }
        }
        bool sq;
        public bool macroMT1
        {
        get { return this.sq; }
        set { this.sq = value; }
        }
        bool sr;
        public bool importacaoManual
        {
        get { return this.sr; }
        set { this.sr = value; }
        }
        /// <summary>
        /// compactado and conteudoCompactado are independent: this class does not check that
        /// content is present when the flag is set.
        /// </summary>
        bool ss;
        public bool compactado
        {
        get { return this.ss; }
        set { this.ss = value; }
        }
        string st;
        public string conteudoCompactado
        {
        get { return this.st; }
        set { this.st = value; }
        }
        bool su;
        public bool importacaodeArquivosTexto
        {
        get { return this.su; }
        set { this.su = value; }
        }
    }    
}
