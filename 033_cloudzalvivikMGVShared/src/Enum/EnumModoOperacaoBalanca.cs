/*
 * Three scale operation modes, each tied to a TraducaoTag key, with explicit numbers 0 to 2.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumModoOperacaoBalanca
    {
        [TraducaoTag(84025)]
        Normal = 0,
        [TraducaoTag(8324)]
        ModoQuebra = 1,
        [TraducaoTag(84023)]
        ModoProducao = 2,
    };
}
