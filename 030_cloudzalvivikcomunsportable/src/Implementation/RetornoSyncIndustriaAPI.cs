/*
 * Pairs an overall success flag with a list of per-record InformacaoRegistro results. The list
 * starts null rather than empty.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RetornoSyncIndustriaAPI
    {
        public RetornoSyncIndustriaAPI() { }
        public bool Sucesso { get; set; }
        public List<InformacaoRegistro> InformacoesRegistros { get; set; }
    }
}
