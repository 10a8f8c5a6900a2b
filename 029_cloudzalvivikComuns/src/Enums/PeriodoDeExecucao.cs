/*
 * Schedule choices: every day, one specific date, or specific days. They are numbered 1 to 3, each
 * with display text and a translation key; the default value 0 names no member.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum PeriodoDeExecucao
    {
        [Description("Todos os diasXX")]
        [TraducaoTag(TraducaoTags.Programacao_PeriodoDeExecucao_TodosOsDias)]
        TodosOsDias = 1,

        [Description("Data específicaXX")]
        [TraducaoTag(TraducaoTags.Programacao_PeriodoDeExecucao_DataEspecifica)]
        DataEspecifica = 2,

        [Description("Dias EspecificosXX")]
        [TraducaoTag(TraducaoTags.Programacao_PeriodoDeExecucao_DiasEspecificos)]
        DiasEspecificos = 3
    }
}
