/*
 * Base class for the Guardian feedback payloads in this namespace, adding an opcode that
 * subclasses inherit.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackGuardian : ConteudoFeedbackBase
    {
        EnumOpcodeFeedbackGuardian _opcode;
        public EnumOpcodeFeedbackGuardian Opcode { get => _opcode; set => _opcode = value; }
    }
}
