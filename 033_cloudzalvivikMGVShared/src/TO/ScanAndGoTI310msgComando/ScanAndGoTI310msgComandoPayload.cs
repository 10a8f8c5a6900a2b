/*
 * Flat set of ten int properties, used as the scanGo payload of ScanAndGoTI310msgComando; none has
 * an initializer, so each defaults to 0.
 */
namespace cloud.zalvivik.MGV.Shared.TO.ScanAndGoTI310msgComando
{
    public class ScanAndGoTI310msgComandoPayload
    {
        public int reset { get; set; }
        public int compra { get; set; }
        public int pagamento { get; set; }
        public int sP { get; set; }
        public int aT { get; set; }
        public int aZ { get; set; }
        public int tolerancia { get; set; }
        public int pesoMin { get; set; }
        public int aJ { get; set; }
        public int pagamentoAjuda { get; set; }
    }
}
