/*
 * Feedback message kinds, each with an explicit value.
 */
namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values are explicit and don't follow declaration order; for example, Multa is 77 and
    /// Justificativa is 74. A member added without a value would take the previous member's value
    /// plus one, so each new member needs a value chosen by hand.
    /// </summary>
    public enum EnumTipoFeedback
    {
        Multa = 77,
        Justificativa = 74,
        Pedido_Reclassificacao = 82,
        DownloadSPAREyes = 69,
        FeedbackGuardian = 71,
        FeedbackPreSelecao = 80,
        FeedbackMGV = 67,
        ConfiguracaoIntegracaoGIP = 65,
        ConfiguracoesOperacaoGIP = 79,
        GIP = 90,
        RotinasLimpezaGIP = 84,
        TratamentoErroGIP = 88,
        LiberacaoVeiculo = 76,
        FeedbackMIT=73,
        FeedbackMWS = 87,
        PedidoEnvioArquivoSpar = 83,
        ComandoGIP = 68,
        AutuarViaCloud = 89,
        TesteConectividadeMensagem = 72,
        TesteConectividadeArquivo = 84,
        ControlePosto = 66,
        SPF = 70,
    }
}
