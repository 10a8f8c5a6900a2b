/*
 * Stages of a scale's communication, from pending and communicating through to success or failure
 * of sending, state checks, reception and authorization. Each stage has a Description and a
 * TraducaoTag. Values run from 1 to 15 without gaps.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// DefaultValue(null) is only designer metadata. A field of this type still starts at 0, which
    /// is not a named member.
    /// </summary>
    [DefaultValue(null)]
    public enum EstadoComunicacaoBalancaEnumTemp
    {
        [Description("Comunicação pendente")]
        [TraducaoTag(118070)]
        ComunicacaoPendente = 1,

        [Description("Comunicando")]
        [TraducaoTag(118071)]
        Comunicando = 2,

        [Description("Sucesso na comunicação")]
        [TraducaoTag(118072)]
        SucessoComunicacao = 3,

        [Description("Falha na comunicação")]
        [TraducaoTag(118073)]
        FalhaComunicacao = 4,

        [Description("Preparando Informações")]
        [TraducaoTag(118074)]
        PreparandoInformacoes = 5,

        [Description("Salvando Informações Recebidas")]
        [TraducaoTag(118075)]
        SalvandoInformacoesRecebidas = 6,

        [Description("Balança desativada")]
        [TraducaoTag(118076)]
        BalancaDesativada = 7,

        /// <summary>
        /// Despite its name, BalancaCancelada is described as a cancelled communication, not a
        /// cancelled scale.
        /// </summary>
        [Description("Comunicação cancelada")]
        [TraducaoTag(118077)]
        BalancaCancelada = 8,

        [Description("Sucesso na verificação do estado")]
        [TraducaoTag(118078)]
        SucessoVerificacaoEstado = 9,

        [Description("Falha na verificação do estado")]
        [TraducaoTag(118079)]
        FalhaVerificacaoEstado = 10,

        [Description("Sucesso na recepção")]
        [TraducaoTag(118080)]
        SucessoRecepcao = 11,

        [Description("Falha na recepção")]
        [TraducaoTag(118081)]
        FalhaRecepcao = 12,

        /// <summary>
        /// Up to here the translation tags rise in step with the values from 118070. The next
        /// member uses 118084, so 118083 is skipped.
        /// </summary>
        [Description("Falha na autorização")]
        [TraducaoTag(118082)]
        FalhaAutorizacao = 13,

        //ALERTA: Se por algum motivo adicionar qualquer novo item aqui abaixo deste comentário, por favor reordenar o enum, por causa dos Id's
        [Description("Verificando a balança")]
        [TraducaoTag(118084)]
        VerificandoBalanca = 14,

        [Description("Necessário atualização de firmware")]
        [TraducaoTag(118085)]
        NecessarioAtualizarFirmware = 15
    }
}
