using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Search filter choices, where zero means all.
    /// </summary>
    public enum EnumStatusPesquisaPreCadastro
    {
        [Description("Todos"), TraducaoTag(759)]
        Todos = 0,

        [Description("Ticket passou do pré-cadastro"), TraducaoTag(776)]
        ProtocoloExecutado = 1,

        [Description("Próximos Agendamentos"), TraducaoTag(777)]
        AgendamentosAposDataAtual = 2,
    }
}
