/*
 * Text encoding choices with translation tags. The member names match static properties of
 * System.Text.Encoding, but no conversion between them is defined here.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoEncoding
    {
        [TraducaoTag(8101)]
        ASCII = 0,
        [TraducaoTag(8102)]
        Default = 1,
        [TraducaoTag(8103)]
        Unicode = 2,
        [TraducaoTag(8104)]
        UTF7 = 3,
        [TraducaoTag(8105)]
        UTF8 = 4
    }
}
