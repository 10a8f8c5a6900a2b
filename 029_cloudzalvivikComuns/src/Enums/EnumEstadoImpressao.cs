/*
 * Lists print job states numbered 1 to 6, each with a Description. Unlike most enums here, the
 * translation uses TraducaoTituloTag, which takes an EnumTextoBD key plus a second argument that
 * is 0 on every member.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// No member holds 0, so an unset field matches no print state.
    /// </summary>
    public enum EnumEstadoImpressao
    {
        [Description("Pendente")]
        [TraducaoTituloTag(EnumTextoBD.EnumEstadoImpressao_Pendente, 0)]
        Pendente = 1,

        [Description("Executando")]
        [TraducaoTituloTag(EnumTextoBD.EnumEstadoImpressao_Executando, 0)]
        Executando = 2,

        [Description("Sucesso na Impressão")]
        [TraducaoTituloTag(EnumTextoBD.EnumEstadoImpressao_SucessoImpressao, 0)]
        SucessoImpressao = 3,

        [Description("Falha na Impressão")]
        [TraducaoTituloTag(EnumTextoBD.EnumEstadoImpressao_FalhaImpressao, 0)]
        FalhaImpressao = 4,

        /// <summary>
        /// PendenteCancelamento (5) comes before Cancelado (6), so a cancellation can wait before
        /// it is complete.
        /// </summary>
        [Description("Pendente de Cancelamento")]
        [TraducaoTituloTag(EnumTextoBD.EnumEstadoImpressao_PendenteCancelamento, 0)]
        PendenteCancelamento = 5,

        [Description("Cancelado")]
        [TraducaoTituloTag(EnumTextoBD.EnumEstadoImpressao_Cancelado, 0)]
        Cancelado = 6
    }
}
