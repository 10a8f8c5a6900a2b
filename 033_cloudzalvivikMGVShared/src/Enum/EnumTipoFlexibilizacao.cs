/*
 * Flexibility modes with translation tags. EspIE and EspIN sit between Normal at 0 and Flex at 3.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoFlexibilizacao
    {
        [TraducaoTag(5572)]
        Normal = 0,
        [TraducaoTag(5573)]
        EspIE = 1,
        [TraducaoTag(5574)]
        EspIN = 2,
        [TraducaoTag(5575)]
        Flex = 3
    }
}
