/*
 * Three sizes with values 0, 1 and 3; no member holds 2.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTamanhoIN
    {
        [TraducaoTag(5576)]
        Normal = 0,
        [TraducaoTag(5577)]
        Reduzida = 1,
        [TraducaoTag(5578)]
        Reduzidissima = 3
    }
}
