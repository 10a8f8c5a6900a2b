/*
 * Extends ConteudoFeedbackBase with one extra string, OpCode.
 */
using cloud.zalvivik.comuns.portable.Implementation;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConteudoFeedbackMGV : ConteudoFeedbackBase
    {
        public string OpCode { get; set; }
    }
}
