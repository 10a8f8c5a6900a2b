/*
 * Numbers each feedback service kind in two contiguous blocks. Guardian entries run from 0 through
 * 59 and Spar entries from 100 through 123, leaving 60 through 99 unused between them. Every value
 * is written out, so an entry's numeric code does not depend on where it sits in the list. C#
 * accepts two names with the same number without any error, so a new member must take a number not
 * already used in its block.
 */
namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipos de serviços do Feedback
    /// </summary>
    public enum EnumTipoServicoFeedback
    {
        // Service Bus
        //      Equipamento
        GuardianAcoesTicket = 0,
        /// <summary>
        /// GuardianAcoesTicket holds 0, so an unset field of this type reads as that entry, not as
        /// a "none" value.
        /// </summary>
        GuardianAcoesGuardianFacil = 1,
        GuardianImportacaoLotesPRIRALIX = 2,
        GuardianTemplatesWhatsAppCloud = 3,
        GuardianColetasCDC = 4,
        GuardianPreCadastroOnline = 5,
        GuardianEdicaoPreCadastroOnline = 6,
        GuardianAnonimizacao = 7,
        GuardianLatencia = 8,
        GuardianConfiguracoesNuvem = 9,
        GuardianAPICloudWS = 10,
        GuardianSincronizacaoAgendas = 11,
        GuardianTesteConectividadeMensagem = 12,
        GuardianTesteConectividadeArquivo = 13,
        GuardianEstadoPontoControle = 14,
        GuardianAlertaMensagens = 15,
        GuardianNotificacoesCaminhoneiro = 16,
        GuardianAtualizacaoVeiculoPlanta = 17,
        GuardianAgendamentosCancelados = 18,
        GuardianProcessamentoCadastroTransportadora = 19,
        GuardianProcessamentoCadastroEmissor = 20,
        GuardianProcessamentoItemTransportadora = 21,
        GuardianProcessamentoCadastroFluxo = 22,
        GuardianProcessamentoPessoaFluxo = 23,
        GuardianProcessamentoConfiguracaoOperacao = 24,
        GuardianProcessamentoConfiguracaoGeral = 25,
        GuardianProcessamentoCadastroFila = 26,
        GuardianProcessamentoPontoControle = 27,
        GuardianProcessamentoConfiguracoes = 28,
        GuardianProcessamentoDadosOCRCameras = 29,
        GuardianProcessamentoDadosOCRPontos = 30,
        GuardianProcessamentoDadosOCRAssertividade = 31,
        GuardianProcessamentoDadosOCRPing = 32,
        GuardianProcessamentoDadosOCRTempos = 33,
        GuardianProcessamentoDadosOCRServicos = 34,
        GuardianProcessamentoDadosOCRLogs = 35,
        GuardianProcessamentoOperacoesColetas = 36,
        GuardianProcessamentoResultadoPreCadastroOnline = 37,
        GuardianProcessamentoEdicaoPreCadastroOnline = 38,
        GuardianProcessamentoRemocaoPreCadastroOnline = 39,
        GuardianProcessamentoStautsAPICloud = 40,
        GuardianProcessamentoTicketCloud = 41,
        GuardianProcessamentoDadosPatio = 42,
        GuardianProcessamentoControlePatio = 43,
        GuardianProcessamentoMovimentacaoPatio = 44,
        GuardianProcessamentoFilaVeiculo = 45,
        GuardianProcessamentoNovoSinotico = 46,
        GuardianProcessamentoAtualizacaoSinotico = 47,
        /// <summary>
        /// Entries 48 to 51 name the states of a vehicle stopped at a control point. They sit
        /// between the processing entries 19 to 47 and 55 to 59.
        /// </summary>
        GuardianVeiculoNaoIdentificadoParadoPontoControle = 48,
        GuardianVeiculoParadoPontoControleAguardandoEstabilizacao = 49,
        GuardianVeiculoParadoPontoControleAguardandoDesobstrucaoSensor = 50,
        GuardianVeiculoParadoPontoControleAguardandoSaida = 51,
        GuardianClassificacaoAlertasPontoControle = 52,
        GuardianPublicaInformacoesPontoControle = 53,
        GuardianAcoesConsultaTicketCloud = 54,
        GuardianProcessamentoCadastroContrato = 55,
        GuardianProcessamentoCadastroSaldoContrato = 56,
        GuardianProcessamentoCadastroVeiculo = 57,
        GuardianProcessamentoCadastroFatorDeCorrecao = 58,
        /// <summary>
        /// This is the last Guardian entry. The next Guardian addition would take 60, which is
        /// still below the Spar block.
        /// </summary>
        GuardianProcessamentoControleLiberacaoAutomatica = 59,
        // SPAR
        //      Aplicativo
        SparEyes = 100,
        /// <summary>
        /// Spar entries go up one by one from SparEyes = 100, and SparEyesRecebimentoCloud at 123
        /// closes the block.
        /// </summary>
        SparJustificativa = 101,
        SparMulta = 102,
        SparLiberacaoVeiculo = 103,
        SparReclassificado = 104,
        SparAcaoVeiculo = 105,
        SparEnvioArquivo = 106,
        SparSincronizacaoAutuacaoViaCloud = 107,
        SparRetornoTesteMensagem = 108,
        SparRetornoTesteArquivo = 109,
        SparControlePosto = 110,
        SparArquivoPreSelecao = 111,
        SparArquivoFuga = 112,
        SparArquivoFotoTrafego = 113,
        SparArquivoScanner = 114,
        SparArquivoTesteConectividade = 115,
        SparFotoPunitiva = 116,
        SparPesagemPunitiva = 117,
        SparPesagemSeletiva = 118,
        SparStatusPosto = 119,
        SparSincronizacaoAIIP = 120,
        SparPreSelecao = 121,
        SparKeepAlive = 122,
        SparEyesRecebimentoCloud = 123
    }
}
