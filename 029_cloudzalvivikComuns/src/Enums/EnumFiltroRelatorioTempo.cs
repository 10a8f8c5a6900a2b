/*
 * Lists the time ranges a report can cover, numbered 0 to 7, each with a translation key and a
 * Description. The first three cover a single period: the last seven days, the current month and
 * the previous month. From 3 on, each option compares one period against another, such as today
 * against the same weekday of last week.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFiltroRelatorioTempo
    {
        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_SeteDias)]
        [Description("Últimos 7 dias")]
        SeteDias = 0,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_MesCorrente)]
        [Description("Mês corrente")]
        MesCorrente = 1,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_MesAnterior)]
        [Description("Mês anteriorXX")]
        MesAnterior = 2,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_HojeSemanaPassada)]
        [Description("Hoje em relação ao mesmo dia da semana passada")]
        HojeSemanaPassada = 3,

        /// <summary>
        /// The member name says Media, but the Description speaks of comparing the last weekend
        /// with recent months.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_MediaUltimoFdsUltimoMeses)]
        [Description("Último final de semana em relação aos últimos meses")]
        MediaUltimoFdsUltimoMeses = 4,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_MediaMesData)]
        [Description("Média do mês em relação à data")]
        MediaMesData = 5,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_MediaUltimaSemanaData)]
        [Description("Média da última semana em relação à data")]
        MediaUltimaSemanaData = 6,

        /// <summary>
        /// HojeData at 7 compares today against a chosen date, and it is the highest value.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTempo_HojeData)]
        [Description("Hoje em relação à data")]
        HojeData = 7
    }
}
