/*
 * Photo collection modes with translation tags; MANUAL is implicitly 0 and AUTOMATICO is 1.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoColetaFotos
    {
        [TraducaoTag(7405)]
        MANUAL,

        [TraducaoTag(7406)]
        AUTOMATICO
    }
}
