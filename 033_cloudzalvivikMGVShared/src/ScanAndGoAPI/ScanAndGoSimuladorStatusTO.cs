/*
 * Reports simulator status as the string statusScanAndGo and the integer statusScanAndGoInt, plus
 * a remaining-wait text and two LED descriptions. Nothing in this type keeps the two status fields
 * in step.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoSimuladorStatusTO
    {
        public string dataHora { get; set; }

        public string acaoCancela { get; set; }

        public string statusScanAndGo { get; set; }

        public int statusScanAndGoInt { get; set; }

        public string tempoRestanteAguardandoCarrinhoSair { get; set; }

        public ScanAndGoSimuladorStatusLedTO ledTotem { get; set; }

        public ScanAndGoSimuladorStatusLedTO ledCancela { get; set; }
    }
}
