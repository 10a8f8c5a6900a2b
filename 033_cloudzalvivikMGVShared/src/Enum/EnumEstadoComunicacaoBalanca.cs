/*
 * Lists a scale's communication states: pending, preparing, communicating, saving received data
 * and verifying, then failure, deactivation, cancellation, authorization failure and a required
 * firmware update. Each member has a description and a translation tag, and the values run from 1
 * to 15 without gaps.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumEstadoComunicacaoBalanca
{
    /// <summary>
    /// Values 1 to 4 match EnumEstadoComunicacao in meaning and tag; after 4 the two enums number
    /// their states differently.
    /// </summary>
    [TraducaoTag(918)]
    [Description("Comunicação pendente")]
    ComunicacaoPendente = 1,

    [TraducaoTag(946)]
    [Description("Comunicando")]
    Comunicando = 2,

    [TraducaoTag(920)]
    [Description("Sucesso na comunicação")]
    SucessoComunicacao = 3,

    [TraducaoTag(921)]
    [Description("Falha na comunicação")]
    FalhaComunicacao = 4,

    [TraducaoTag(945)]
    [Description("Preparando Informações")]
    PreparandoInformacoes = 5,
    
    [TraducaoTag(944)]
    [Description("Salvando Informações Recebidas")]
    SalvandoInformacoesRecebidas = 6,

    [TraducaoTag(943)]
    [Description("Balança desativada")]
    BalancaDesativada = 7,

    [TraducaoTag(942)]
    [Description("Comunicação cancelada")]
    BalancaCancelada = 8,

    /// <summary>
    /// Tags 924 to 927 keep the same order as in EnumEstadoComunicacao, but each value here is two
    /// higher.
    /// </summary>
    [TraducaoTag(924)]
    [Description("Sucesso na verificação do estado")]
    SucessoVerificacaoEstado = 9,

    [TraducaoTag(925)]
    [Description("Falha na verificação do estado")]
    FalhaVerificacaoEstado = 10,

    [TraducaoTag(926)]
    [Description("Sucesso na recepção")]
    SucessoRecepcao = 11,

    [TraducaoTag(927)]
    [Description("Falha na recepção")]
    FalhaRecepcao = 12,

    [TraducaoTag(948)]
    [Description("Falha na autorização")]
    FalhaAutorizacao = 13,

    [TraducaoTag(947)]
    [Description("Verificando a balança")]
    VerificandoBalanca = 14,

    [TraducaoTag(980)]
    [Description("Necessário atualizar firmware")]
    NecessarioAtualizarFirmware = 15,
}
