/*
 * Lists the states of communication with a scale, covering pending, in progress, success, failure,
 * verification, reception and a needed firmware update, with fixed values 1 to 15.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EmumEstadoComunicacaoBalanca
    {
        /// <summary>
        /// No member has value 0, so a default-initialized value matches no named state.
        /// </summary>
        ComunicacaoPendente = 1,
        Comunicando = 2,
        SucessoComunicacao = 3,
        FalhaComunicacao = 4,
        PreparandoInformacoes = 5,
        SalvandoInformacoesRecebidas = 6,
        BalancaDesativada = 7,
        BalancaCancelada = 8,
        SucessoVerificacaoEstado = 9,
        FalhaVerificacaoEstado = 10,
        SucessoRecepcao = 11,
        FalhaRecepcao = 12,
        FalhaAutorizacao = 13,
        VerificandoBalanca = 14,
        NecessarioAtualizarFirmware = 15,
    }
}
