/*
 * A feedback message that carries one EPontoDeControle entity and its opcode, with the same shape
 * as ConteudoFeedbackPeriferico. The opcode starts at the enum default and the control point at
 * null until the caller sets them.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackPontocontrole : ConteudoFeedbackBase
    {
        private EnumOpcodeFeedbackGuardian _opcode;
        private EPontoDeControle _pontoDeControle;

        public ConteudoFeedbackPontocontrole() { }

        public EnumOpcodeFeedbackGuardian Opcode { get => _opcode; set => _opcode = value; }
        public EPontoDeControle PontoDeControle { get => _pontoDeControle; set => _pontoDeControle = value; }
    }
}
