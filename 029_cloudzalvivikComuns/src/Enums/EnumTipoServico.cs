/*
 * Two service levels, Geral = 1 and Premium = 2, and zero matches neither.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoServico
    {
        Geral = 1,
        Premium = 2,

    }
}
