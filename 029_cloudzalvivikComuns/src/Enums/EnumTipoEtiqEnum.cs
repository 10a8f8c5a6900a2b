/*
 * Label derivation kinds, implicitly valued 0 to 2, each with a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoEtiqEnum
    {
        [TraducaoTag(5549)]
        SemDerivacao,

        [TraducaoTag(5550)]
        ComDerivacao,

        [TraducaoTag(5551)]
        DerivadaDaEtiqueta
    }
}
