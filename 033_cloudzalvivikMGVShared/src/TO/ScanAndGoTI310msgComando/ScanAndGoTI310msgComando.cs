/*
 * Pairs a single-character opcode with a ScanAndGoTI310msgComandoPayload held in scanGo.
 */
namespace cloud.zalvivik.MGV.Shared.TO.ScanAndGoTI310msgComando
{
    public class ScanAndGoTI310msgComando
    {
        public char opcode { get; set; }
        public ScanAndGoTI310msgComandoPayload scanGo {get;set;}

    }

    

}
