/*
 * Extends ConteudoFeedbackMGV with a Dados string and the integer AssinaturaId and LojaId values.
 */
using cloud.zalvivik.MGV.Shared.TO;

namespace Controle.Controller
{
    public class FeedbackAtualizacaoFirmware: ConteudoFeedbackMGV
    {
        public string Dados { get; set; }

        public int AssinaturaId { get; set; }

        public int LojaId { get; set; }
    }
}
