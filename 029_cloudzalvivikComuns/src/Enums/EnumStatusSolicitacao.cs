/*
 * Values 1 to 3, tagged 3037 to 3039 in the same order.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusSolicitacao
    {
        [TraducaoTag(3037)] Solicitada = 1,
        [TraducaoTag(3038)] Aprovada = 2,
        [TraducaoTag(3039)] Reprovada = 3
    }
}
