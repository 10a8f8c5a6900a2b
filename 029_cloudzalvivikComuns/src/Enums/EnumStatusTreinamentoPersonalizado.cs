/*
 * Four states, 0 to 3, each carrying only a TraducaoTag, with PendenteAnalise as the default.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusTreinamentoPersonalizado
    {
        [TraducaoTag(6503)] 
        PendenteAnalise = 0,

        [TraducaoTag(6505)] 
        EmTreinamento = 1,

        [TraducaoTag(6506)] 
        Concluido = 2,

        [TraducaoTag(6507)] 
        Excluido = 3
    }
}
