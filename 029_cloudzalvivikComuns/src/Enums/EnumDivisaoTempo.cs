/*
 * Each value is the unit's length in minutes, so a value can be used directly as a minute count.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Retorna as unidades ou divisões
    /// </summary>
    public enum EnumDivisaoTempo
    {
        [TraducaoTag(EnumTextoBD.EnumDivisaoTempo_Todos)]
        [Description("")]
        Todos = 0,

        [TraducaoTag(EnumTextoBD.EnumDivisaoTempo_Minuto)]
        [Description("Minuto")]
        Minuto = 1,

        [TraducaoTag(EnumTextoBD.EnumDivisaoTempo_Hora)]
        [Description("Hora")]
        Hora = Minuto * 60,

        /// <summary>
        /// 60 × 24 = 1440 minutes.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumDivisaoTempo_Dia)]
        [Description("Dia")]
        Dia = Hora * 24,

        /// <summary>
        /// 1440 × 30 = 43200 minutes, which counts every month as 30 days.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumDivisaoTempo_Mes)]
        [Description("Mês")]
        Mes = Dia * 30
    }
}
