/*
 * Holds an integer cmd, three ScanAndGoTI310msgComandoPayloadCor values in cB, cP and cS, and four
 * more integers: tA, nA, tCP and tCS.
 */
namespace cloud.zalvivik.MGV.Shared.TO.ScanAndGoTI310msgComando
{
    public class ScanAndGoTI310msgComandoLed
    {
        public int cmd { get; set; }
        public ScanAndGoTI310msgComandoPayloadCor cB { get; set; }
        public ScanAndGoTI310msgComandoPayloadCor cP { get; set; }
        public ScanAndGoTI310msgComandoPayloadCor cS { get; set; }
        public int tA { get; set; }
        public int nA { get; set; }
        public int tCP { get; set; }
        public int tCS { get; set; }
    }


}
