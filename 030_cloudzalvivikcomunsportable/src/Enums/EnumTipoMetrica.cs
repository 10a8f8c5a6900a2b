/*
 * Metric kinds numbered from 1, each tagged with a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoMetrica
    {
        [TraducaoTag(978)] Peso = 1,
        [TraducaoTag(979)] Quantidade = 2
    }
}
