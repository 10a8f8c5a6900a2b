/*
 * Lists the states of a communication task, numbered 1 to 10, each with a translation key and a
 * Description. After the pending, running and cancellation states, it pairs success and failure
 * for each step: communication, state verification and reception.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoComunicacaoIndustria40
    {
        /// <summary>
        /// Numbering starts at 1, so a default 0 matches no state.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_Pendente)]
        [Description("Pendente")]
        Pendente = 1,

        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_Executando)]
        [Description("Executando")]
        Executando = 2,

        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_SucessoComunicacao)]
        [Description("Sucesso na Comunicação")]
        SucessoComunicacao = 3,

        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_FalhaComunicacao)]
        [Description("Falha na Comunicação")]
        FalhaComunicacao = 4,

        /// <summary>
        /// PendenteCancelamento (5) comes before Cancelado (6) and keeps cancellation requested
        /// apart from cancellation done.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_PendenteCancelamento)]
        [Description("Pendente de Cancelamento")]
        PendenteCancelamento = 5,

        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_Cancelado)]
        [Description("Cancelado")]
        Cancelado = 6,

        /// <summary>
        /// Success and failure of the state verification step take 7 and 8.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_SucessoVerificacaoEstado)]
        [Description("Sucesso na verificação do estado")]
        SucessoVerificacaoEstado = 7,

        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_FalhaVerificacaoEstado)]
        [Description("Falha na verificação do estado")]
        FalhaVerificacaoEstado = 8,

        /// <summary>
        /// Success and failure of the reception step take 9 and 10, the highest values.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_SucessoRecepcao)]
        [Description("Sucesso na recepção")]
        SucessoRecepcao = 9,

        [TraducaoTag(EnumTextoBD.EnumEstadoComunicacaoIndustria40_FalhaRecepcao)]
        [Description("Falha na recepção")]
        FalhaRecepcao = 10,
    }
}
