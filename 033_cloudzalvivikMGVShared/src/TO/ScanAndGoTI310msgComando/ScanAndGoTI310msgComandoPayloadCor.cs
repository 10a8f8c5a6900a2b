/*
 * Three int components, r, g and b, with no range check on their values.
 */
namespace cloud.zalvivik.MGV.Shared.TO.ScanAndGoTI310msgComando
{
    public class ScanAndGoTI310msgComandoPayloadCor
    {
        public int r { get; set; }
        public int g { get; set; }
        public int b { get; set; }
    }
}
