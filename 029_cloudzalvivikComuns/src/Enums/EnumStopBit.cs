/*
 * Stop bit choices 0 to 2, each tagged with TraducaoTituloTag rather than TraducaoTag.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStopBit
    {
        [TraducaoTituloTag(5645)] Nenhum = 0,
        [TraducaoTituloTag(5646)] Um = 1,
        [TraducaoTituloTag(5647)] Dois = 2
    }
}
