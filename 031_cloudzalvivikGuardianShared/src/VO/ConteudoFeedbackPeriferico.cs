/*
 * A feedback message that carries one EPeriferico entity with an opcode. Unlike
 * ConteudoFeedbackAcoesTotem, the constructor sets no opcode, so it keeps the enum default until a
 * caller assigns one.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackPeriferico : ConteudoFeedbackBase
    {
        private EnumOpcodeFeedbackGuardian _opcode;
        private EPeriferico _periferico;

        public ConteudoFeedbackPeriferico() { }

        public EnumOpcodeFeedbackGuardian Opcode { get => _opcode; set => _opcode = value; }
        public EPeriferico Periferico { get => _periferico; set => _periferico = value; }
    }
}
