/*
 * Feedback types whose values are character codes, so casting a char to the enum yields a member
 * directly.
 */
namespace Alnolor.MIT.Comuns.Enumerates {
    /// <summary>
    /// For example, 'M' is 77, so (EnumTipoFeedback)77 is Multa.
    /// </summary>
    public enum EnumTipoFeedback {
        Multa = (int)('M'),
        Justificativa = (int)('J'),
        Pedido_Reclassificacao = (int)('R'),
        DownloadSPAREyes = (int)('E'),
        FeedbackGuardian = (int)('G'),
        FeedbackPreSelecao = (int)('P'),
        FeedbackMGV = (int)('C'),
        ConfiguracaoIntegracaoGIP = (int)('A'),
        LiberacaoVeiculo = (int)('L'),
        FeedbackMIT = (int)('I'),
        FeedbackMWS = (int)('W'),
        PedidoEnvioArquivoSpar = (int)('S'),
    }
}
