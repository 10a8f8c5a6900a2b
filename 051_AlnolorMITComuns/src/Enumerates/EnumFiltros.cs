/*
 * Two enums for queue reports: one picks the time window or comparison, the other picks the
 * measure shown. Each member carries its display text in Description.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    /// <summary>
    /// Filtros para Relatório de Fila
    /// </summary>
    public enum EnumFiltroRelatorioTempo
    {

        /// <summary>
        /// SeteDias is 0 and the default.
        /// </summary>
        [Description("Últimos 7 dias")]
        SeteDias,

        [Description("Mês corrente")]
        MesCorrente,

        [Description("Mês anterior")]
        MesAnterior,

        [Description("Hoje em relação ao mesmo dia da semana passada")]
        HojeSemanaPassada,

        [Description("Último final de semana em relação aos últimos meses")]
        UltimoFdsUltimoMeses,

        [Description("Média do mês em relação a data")]
        MediaMesData,

        [Description("Média da última semana em relação a data")]
        MediaUltimaSemanaData,

        [Description("Hoje em relação a data")]
        HojeData
    }

    /// <summary>
    /// QtdAtendimentos is 0 and the default; the five members run 0 to 4.
    /// </summary>
    public enum EnumFiltroRelatorioTipo
    {
        [Description("Quantidade de Atendimentos")]
        QtdAtendimentos,

        [Description("Tempo de Espera")]
        TempoEspera,

        [Description("Atrasos")]
        Atrasos,

        [Description("Desistências")]
        Desistencias,

        [Description("Abandonos")]
        Abandonos
    }

}
