using cloud.zalvivik.comuns.portable.Traducao;

using System;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Enum responsavel por definir as informações que serão retornadas na tabela de pesquisa de listagem
    /// </summary>
    public enum EnumColunasMonitorManutencaoAgendamentos
    {
        /// <summary>
        /// The columns start at 1, so 0 is not a valid column.
        /// </summary>
        [Description("Id do Protocolo")]
        [TraducaoTag(952)] // ID Protocolo
        IdProtocolo = 1,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo data/hora agendada
        /// </summary>
        [Description("Data/Hora Agendada")]
        [TraducaoTag(953)] // Data/Hora Agendada
        DataHoraAgendamento = 2,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de hora chegada
        /// </summary>
        [Description("Data/Hora Chegada")]
        [TraducaoTag(954)] // Data/Hora Chegada
        DataHoraChegada = 3,
        [Description("Agenda")]
        [TraducaoTag(955)] // Agenda
        Agenda = 4,
        [Description("Veículo")]
        [TraducaoTag(956)] // Veículo
        Veiculo = 5,
        [Description("Estado")]
        [TraducaoTag(1176)] // Estado
        DescricaoEstado = 6,
        /// <summary>
        /// EstadoHidden carries the state value for a column that is not shown; DescricaoEstado (6)
        /// is the visible text.
        /// </summary>
        [Description("EstadoHiden")]
        [TraducaoTag(1177)] // EstadoHiden
        EstadoHidden = 7,


    }
}
