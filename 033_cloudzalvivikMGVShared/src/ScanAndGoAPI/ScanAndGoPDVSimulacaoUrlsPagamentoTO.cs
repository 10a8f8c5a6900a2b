/*
 * Holds a single UrlPagamento string.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoPDVSimulacaoUrlsPagamentoTO
    {
        public string UrlPagamento { get; set; }
    }
}
