/*
 * Four states, Pendente (0) to Cancelado (3), each with Description and TraducaoTag metadata;
 * Pendente is default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumStatusDiagnostico
    {
        [Description("PendenteXX")]
        [TraducaoTag(124262)]
        Pendente = 0,

        [Description("ProcessandoXX")]
        [TraducaoTag(124263)]
        Processando = 1,

        [Description("ConcluídoXX")]
        [TraducaoTag(124264)]
        Concluido = 2,

        [Description("CanceladoXX")]
        [TraducaoTag(124265)]
        Cancelado = 3
    }
}
