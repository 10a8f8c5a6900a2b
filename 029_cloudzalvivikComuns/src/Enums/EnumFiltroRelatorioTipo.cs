/*
 * Lists which quantity a report measures, numbered 0 to 4, each with a translation key and a
 * Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFiltroRelatorioTipo
    {
        /// <summary>
        /// Atendimentos is 0, so it is the default value of an unset field.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTipo_Atendimentos)]
        [Description("Quantidade de Atendimentos")]
        Atendimentos = 0,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTipo_TempoEspera)]
        [Description("Tempo de Espera")]
        TempoEspera = 1,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTipo_Atrasos)]
        [Description("Atrasos")]
        Atrasos = 2,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTipo_Desistencias)]
        [Description("Desistências")]
        Desistencias = 3,

        [TraducaoTag(EnumTextoBD.EnumFiltroRelatorioTipo_Abandonos)]
        [Description("Abandonos")]
        Abandonos = 4
    }
}
