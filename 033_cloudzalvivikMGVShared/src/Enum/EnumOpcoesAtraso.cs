/*
 * Two delay options, ProximaPosicao (0) and UltimaPosicao (1), each with Description and
 * TraducaoTag metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumOpcoesAtraso
    {
        [Description("Próxima Posição")]
        [TraducaoTag(124752)]
        ProximaPosicao = 0,

        [Description("Última Posição")]
        [TraducaoTag(124753)]
        UltimaPosicao = 1
    }
}
