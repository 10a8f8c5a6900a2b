/*
 * Result codes for a cloud query, each tagged with a Portuguese Description text that
 * reflection-based lookups can read.
 */
using System.ComponentModel;

namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumRetornoLMPConsultaCloud
    {
        /// <summary>
        /// The negative value keeps the unexpected-error code apart from zero and from the positive
        /// codes.
        /// </summary>
        [Description("Erro inesperado")]
        Desconhecido = -100,
        /// <summary>
        /// Zero is also the value of an unassigned field of this enum type.
        /// </summary>
        [Description("Retorno sem tratamento da FenleLor")]
        NaoTratado = 0,
        /// <summary>
        /// Success is 1, and the members after it count up implicitly to 9 for SolicitacaoInvalida.
        /// </summary>
        [Description("Sucesso")]
        Sucesso = 1,
        [Description("Não há licenças para essa assinatura")]
        AssinaturaSemLicencas,
        [Description("Computador inválido")]
        ComputadorEstacaoInvalida,
        [Description("Assinatura inválida")]
        AssinaturaInvalida,
        [Description("Chave bloqueada")]
        ChaveBloqueada,
        [Description("Configuração não encontrada")]
        ConfiguracaoNaoEncontrada,
        [Description("Chave inválida")]
        ChaveInvalida,
        [Description("Dispositivo não encontrado")]
        DispositivoNaoEncontrado,
        [Description("Solicitação inválida")]
        SolicitacaoInvalida
    }
}
