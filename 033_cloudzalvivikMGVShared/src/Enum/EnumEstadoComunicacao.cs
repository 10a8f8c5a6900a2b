/*
 * Lists the stages of a communication process, each with a description and a translation tag. Only
 * Pendente, Executando and PendenteCancelamento carry ProcessoPendente.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumEstadoComunicacao
{
    /// <summary>
    /// Numbering starts at 1, so a zero value, such as an unset field, matches no member.
    /// </summary>
    [TraducaoTag(918)]
    [Description("Pendente")]
    [ProcessoPendente]
    Pendente = 1,

    [TraducaoTag(919)]
    [Description("Executando")]
    [ProcessoPendente]
    Executando = 2,

    [TraducaoTag(920)]
    [Description("Sucesso na Comunicação")]
    SucessoComunicacao = 3,

    [TraducaoTag(921)]
    [Description("Falha na comunicação")]
    FalhaComunicacao = 4,

    [TraducaoTag(922)]
    [Description("Pendente de Cancelamento")]
    [ProcessoPendente]
    PendenteCancelamento = 5,

    [TraducaoTag(923)]
    [Description("Cancelado")]
    Cancelado = 6,

    /// <summary>
    /// Value 7 here but 9 in EnumEstadoComunicacaoBalanca under the same tag, so casting between
    /// the two enums by number changes the state.
    /// </summary>
    [TraducaoTag(924)]
    [Description("Sucesso na verificação do estado")]
    SucessoVerificacaoEstado = 7,

    [TraducaoTag(925)]
    [Description("Falha na verificação do estado")]
    FalhaVerificacaoEstado = 8,

    [TraducaoTag(926)]
    [Description("Sucesso na recepção")]
    SucessoRecepcao = 9,

    [TraducaoTag(927)]
    [Description("Falha na recepção")]
    FalhaRecepcao = 10,
}
