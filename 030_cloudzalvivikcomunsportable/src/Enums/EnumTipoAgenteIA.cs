/*
 * AI agent kinds, each tagged with a TraducaoTag for translated display.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoAgenteIA
    {
       [TraducaoTag(9673)] AgenteChatbot,
       [TraducaoTag(9674)] AgentePropositoGeral,
    }
}
