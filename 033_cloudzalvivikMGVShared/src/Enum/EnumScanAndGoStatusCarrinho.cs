/*
 * Three states; Desconhecido is 0 here, unlike the -1 used by the command enums, and is
 * default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoStatusCarrinho
    {
        [TraducaoTag(124356)]
        Desconhecido = 0,
        [TraducaoTag(124365)]
        Valido = 1,
        [TraducaoTag(124366)]
        Invalido = 2
    }
}
