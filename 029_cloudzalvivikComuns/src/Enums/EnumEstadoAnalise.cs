using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values are explicit, so members can be added without shifting existing numbers. A value
    /// stored as an int must match these exact numbers.
    /// </summary>
    public enum EnumEstadoAnalise
    {
        [Description("Todos")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_Todos)]
        Todos = 0,

        [Description("Aguardando Análise")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_AguardandoAnalise)]
        AguardandoAnalise = 1,

        [Description("Análise com Pendência")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_AnaliseComPendencia)]
        AnaliseComPendencia = 2,

        [Description("Em Análise")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_EmAnalise)]
        EmAnalise = 3,

        /// <summary>
        /// The underscore in Enviando_Resposta also appears in its translation key name.
        /// </summary>
        [Description("Enviando resposta")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_Enviando_Resposta)]
        Enviando_Resposta = 4,

        [Description("Enviado")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_Enviado)]
        Enviado = 5,

        [Description("Liberado")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_Liberado)]
        Liberado = 6,

        [Description("Aguardando Reclassificação")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_AguardandoReclassificacao)]
        AguardandoReclassificacao = 7,

        [Description("Simples Conferência")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_SimplesConferencia)]
        SimplesConferencia = 8,

        [Description("Aprovado")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_Aprovado)]
        Aprovado = 9,

        [Description("Reprovado")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_Reprovado)]
        Reprovado = 10,

        [Description("Aguardando Aprovação")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_AguardandoAprovacao)]
        AguardandoAprovacao = 11,

        /// <summary>
        /// LiberadoJustificado (12) and LiberadoAutuado (13) are separate from Liberado (6), so a
        /// check that compares against Liberado alone does not match them.
        /// </summary>
        [Description("Liberado (Justificado)")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_LiberadoJustificado)]
        LiberadoJustificado = 12,

        [Description("Liberado (Autuado)")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_LiberadoAutuado)]
        LiberadoAutuado = 13,

        /// <summary>
        /// AutuacaoPreenchimento (14) and AutuacaoPreenchida (15) separate filling in progress from
        /// filling completed.
        /// </summary>
        [Description("Autuação em preenchimento")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_AutuacaoPreenchimento)]
        AutuacaoPreenchimento = 14,

        [Description("Autuação preenchida")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_AutuacaoPreenchida)]
        AutuacaoPreenchida = 15,

        /// <summary>
        /// EmVerificacaoOperadorCco (16) and ConferidaOperadorCco (17) are the highest values; a
        /// new member needs 18 or more to avoid a clash.
        /// </summary>
        [Description("Em verificação pelo Operador de CCO")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_EmVerificacaoOperadorCco)]
        EmVerificacaoOperadorCco = 16,
        
        [Description("Conferida pelo Operador de CCO")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAnalise_ConferidaOperadorCco)]
        ConferidaOperadorCco = 17,
    }
}
