/*
 * Extends ParametrosEntradaBaseComLoja with a usuario string and an idCompra integer, which is 0
 * until set.
 */
using cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoIdentificacaoTO : ParametrosEntradaBaseComLoja
    {
        public string usuario { get; set; }

        public int idCompra { set; get; }
    }
}
