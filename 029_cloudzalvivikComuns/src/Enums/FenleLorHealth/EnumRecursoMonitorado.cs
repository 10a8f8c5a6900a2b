/*
 * Gives each monitored resource a fixed integer code. Each Function_ member carries a NomeFunction
 * string, and most also carry a TimeOutCacheFunction integer. The eight Site_ members at the end
 * carry no attributes. The enum stores only the integers, so any code that needs a member's
 * function name or timeout has to read these attributes from the enum field by reflection. Every
 * value is assigned explicitly, so declaration order has no effect on the numbers. The Site_ block
 * takes 100 to 107, and the Function_ codes continue on both sides of it.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums.FenleLorHealth
{
    /// <summary>
    /// The underlying type is int by default. A cast to or from int uses the number written after
    /// each member, not the member's position. Renumbering a member therefore changes which member
    /// an existing integer code maps to. Assigning a number already in use would make two names
    /// share one value. Each value here is currently distinct.
    /// </summary>
    public enum EnumRecursoMonitorado
    {
        /// <summary>
        /// The NomeFunction string usually matches the member name with the Function_ prefix
        /// removed, for example Function_UpdateBancoDados and "UpdateBancoDados". The members where
        /// the two differ are noted below. Across the enum, TimeOutCacheFunction arguments range
        /// from 0 to 60, and 5 is by far the most common.
        /// </summary>
        [NomeFunction("UpdateBancoDados"), TimeOutCacheFunction(10)]
        Function_UpdateBancoDados = 1,

        [NomeFunction("FenleLorMonitoring"), TimeOutCacheFunction(10)]
        Function_FenleLorMonitoring = 2,

        /// <summary>
        /// The argument 5 here is smaller than the 10 on the two members above. The timeout is set
        /// member by member and does not follow declaration order or value.
        /// </summary>
        [NomeFunction("CriarBancoDados"), TimeOutCacheFunction(5)]
        Function_CriarBancoDados = 3,

        [NomeFunction("ProcessaTarefaUpdateBD"), TimeOutCacheFunction(15)]
        Function_ProcessaTarefaUpdateBD = 4,

        /// <summary>
        /// Together with ProcessaDadosSpar, ProcessaDadosGIP, ProcessaDadosSPF and the two
        /// SemGateway members, this has the smallest nonzero timeout argument in the enum, 2.
        /// </summary>
        [NomeFunction("EnvioEmail"), TimeOutCacheFunction(2)]
        Function_EnvioEmail = 5,

        [NomeFunction("ProcessaDadosSpar"), TimeOutCacheFunction(2)]
        Function_ProcessaDadosSpar = 6,

        [NomeFunction("ProcessaInventario"), TimeOutCacheFunction(10)]
        Function_ProcessaInventario = 7,

        /// <summary>
        /// This is the only TimeOutCacheFunction argument of 0 in the enum. Whatever 0 means is
        /// decided by the code that reads the attribute. No member has the value 8, so
        /// (EnumRecursoMonitorado)8 compiles, but Enum.IsDefined returns false for it and ToString
        /// renders it as "8". The same holds for 93, 123, 148 and 166.
        /// </summary>
        [NomeFunction("ProcessaChegadaArquivo"), TimeOutCacheFunction(0)]
        Function_ProcessaChegadaArquivo = 9,

        [NomeFunction("CopiarLoja"), TimeOutCacheFunction(3)]
        Function_CopiarLoja = 10,

        [NomeFunction("DispositivosSemAtualizacao"), TimeOutCacheFunction(5)]
        Function_DispositivosSemAtualizacao = 11,

        /// <summary>
        /// The attribute string is "AlertasIot", while the member name ends in "IoT". A
        /// case-sensitive comparison between the stripped member name and the function name fails
        /// for this member alone.
        /// </summary>
        [NomeFunction("AlertasIot"), TimeOutCacheFunction(5)]
        Function_AlertasIoT = 12,

        [NomeFunction("Manutencao"), TimeOutCacheFunction(5)]
        Function_Manutencao = 13,

        [NomeFunction("ProcessarInformacoesBalanca"), TimeOutCacheFunction(5)]
        Function_ProcessarInformacoesBalanca = 14,

        [NomeFunction("ProcessaTransacoesMGV"), TimeOutCacheFunction(5)]
        Function_ProcessaTransacoesMGV = 15,

        [NomeFunction("ProcessaCobrancas"), TimeOutCacheFunction(5)]
        Function_ProcessaCobrancas = 16,

        [NomeFunction("ExecutaTarefasMGV"), TimeOutCacheFunction(5)]
        Function_ExecutaTarefasMGV = 17,

        [NomeFunction("PublicaSinoticoGuardian"), TimeOutCacheFunction(5)]
        Function_PublicaSinoticoGuardian = 18,

        [NomeFunction("ProcessamentoSinoticoGuardian"), TimeOutCacheFunction(5)]
        Function_ProcessamentoSinoticoGuardian = 19,

        [NomeFunction("NotificacaoConsultaLMP"), TimeOutCacheFunction(5)]
        Function_NotificacaoConsultaLMP = 20,

        [NomeFunction("ProcessamentoDadosSinteticos"), TimeOutCacheFunction(5)]
        Function_ProcessamentoDadosSinteticos = 21,

        [NomeFunction("ProcessaEnvioRelatorios"), TimeOutCacheFunction(5)]
        Function_ProcessaEnvioRelatorios = 22,

        [NomeFunction("ProcessamentoGerarRelatorios"), TimeOutCacheFunction(5)]
        Function_ProcessamentoGerarRelatorios = 23,

        [NomeFunction("ProcessaDadosFraudesLMP"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosFraudesLMP = 24,

        [NomeFunction("ProcessamentoDadosOffLine"), TimeOutCacheFunction(5)]
        Function_ProcessamentoDadosOffLine = 25,

        [NomeFunction("ProcessaDadosPrevisaoTempo"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosPrevisaoTempo = 26,

        [NomeFunction("IntegracaoSAP"), TimeOutCacheFunction(5)]
        Function_IntegracaoSAP = 27,

        /// <summary>
        /// The function name repeats the FenleLor part of the namespace, as the PubSub members near
        /// the end also do.
        /// </summary>
        [NomeFunction("ProcessamentoEnvioFenleLorService"), TimeOutCacheFunction(5)]
        Function_ProcessamentoEnvioFenleLorService = 28,

        [NomeFunction("GetPrevisaoTempo"), TimeOutCacheFunction(5)]
        Function_GetPrevisaoTempo = 29,

        [NomeFunction("GetCotacaoMoeda"), TimeOutCacheFunction(5)]
        Function_GetCotacaoMoeda = 30,

        /// <summary>
        /// The member name is spelled with ANNT, but the NomeFunction string is "IntegraDadosANTT".
        /// The two cannot be converted into each other by removing the prefix.
        /// </summary>
        [NomeFunction("IntegraDadosANTT"), TimeOutCacheFunction(5)]
        Function_IntegraDadosANNT = 31,

        [NomeFunction("ProcessaTarefasAdministrativas"), TimeOutCacheFunction(5)]
        Function_ProcessaTarefasAdministrativas = 32,

        [NomeFunction("ProcessaDadosIndustria40"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosIndustria40 = 33,

        [NomeFunction("ProcessaDadosModuloPesagem"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosModuloPesagem = 34,

        [NomeFunction("AlertasSpar"), TimeOutCacheFunction(5)]
        Function_AlertasSpar = 35,

        [NomeFunction("ProcessamentoComparativoPeriodo"), TimeOutCacheFunction(5)]
        Function_ProcessamentoComparativoPeriodo = 36,

        [NomeFunction("ProcessamentoDadosGuardian"), TimeOutCacheFunction(5)]
        Function_ProcessamentoDadosGuardian = 37,

        [NomeFunction("EnvioSmsOuWhatsApp"), TimeOutCacheFunction(5)]
        Function_EnvioSmsOuWhatsApp = 38,

        [NomeFunction("AlertaVencimentoAssinatura"), TimeOutCacheFunction(5)]
        Function_AlertaVencimentoAssinatura = 39,

        [NomeFunction("ProcessaEnvioReajusteAssinatura"), TimeOutCacheFunction(5)]
        Function_ProcessaEnvioReajusteAssinatura = 40,

        [NomeFunction("ProcessaConcederAcesso"), TimeOutCacheFunction(5)]
        Function_ProcessaConcederAcesso = 41,

        [NomeFunction("RegistraChaveInmetro"), TimeOutCacheFunction(5)]
        Function_RegistraChaveInmetro = 42,

        [NomeFunction("SolicitaChaveInmetro"), TimeOutCacheFunction(5)]
        Function_SolicitaChaveInmetro = 43,

        [NomeFunction("SolicitaPecaInmetro"), TimeOutCacheFunction(5)]
        Function_SolicitaPecaInmetro = 44,

        /// <summary>
        /// This starts a run of members whose timeout argument is 20, above the 5 used by most of
        /// the preceding block.
        /// </summary>
        [NomeFunction("InformaIoTData"), TimeOutCacheFunction(20)]
        Function_InformaIoTData = 45,

        [NomeFunction("ListarSLDs"), TimeOutCacheFunction(20)]
        Function_ListarSLDs = 46,

        [NomeFunction("AtualizarChaveSLD"), TimeOutCacheFunction(20)]
        Function_AtualizarChaveSLD = 47,

        [NomeFunction("ListarSLDsAssinatura"), TimeOutCacheFunction(20)]
        Function_ListarSLDsAssinatura = 48,

        [NomeFunction("ConsultarCfgSLD"), TimeOutCacheFunction(20)]
        Function_ConsultarCfgSLD = 49,

        [NomeFunction("ObtemDadosSLD"), TimeOutCacheFunction(20)]
        Function_ObtemDadosSLD = 50,

        [NomeFunction("UploadFotosSPAREyes"), TimeOutCacheFunction(20)]
        Function_UploadFotosSPAREyes = 51,

        [NomeFunction("ConsultarListaCfgsSLDs"), TimeOutCacheFunction(20)]
        Function_ConsultarListaCfgsSLDs = 52,

        /// <summary>
        /// The timeout drops back to 5 here, between two runs of 20.
        /// </summary>
        [NomeFunction("ProcessamentoTicketGuardian"), TimeOutCacheFunction(5)]
        Function_ProcessamentoTicketGuardian = 53,

        [NomeFunction("SAPAtualizaContratos"), TimeOutCacheFunction(20)]
        Function_SAPAtualizaContratos = 54,

        [NomeFunction("ProcessaFilaPedidosEspelhoLoja"), TimeOutCacheFunction(20)]
        Function_ProcessaFilaPedidosEspelhoLoja = 55,

        [NomeFunction("RecebeArquivoIntermediarioBKP"), TimeOutCacheFunction(20)]
        Function_RecebeArquivoIntermediarioBKP = 56,

        [NomeFunction("SalvaBackupClientes"), TimeOutCacheFunction(20)]
        Function_SalvaBackupClientes = 57,

        [NomeFunction("ProcessamentoDadosManufatura"), TimeOutCacheFunction(20)]
        Function_ProcessamentoDadosManufatura = 58,

        [NomeFunction("AtualizaVeiculoPlanta"), TimeOutCacheFunction(5)]
        Function_AtualizaVeiculoPlanta = 59,

        [NomeFunction("AnonimizaCaminhoneiro"), TimeOutCacheFunction(5)]
        Function_AnonimizaCaminhoneiro = 60,

        [NomeFunction("MonitoraFlagDiagnosticoTempoReal"), TimeOutCacheFunction(5)]
        Function_MonitoraFlagDiagnosticoTempoReal = 61,

        [NomeFunction("ProcessamentoPlantaVeiculo"), TimeOutCacheFunction(20)]
        Function_ProcessamentoPlantaVeiculo = 62,

        [NomeFunction("AplicaItemFracionado"), TimeOutCacheFunction(20)]
        Function_AplicaItemFracionado = 63,

        [NomeFunction("PostaPedidoSalvarBackup"), TimeOutCacheFunction(20)]
        Function_PostaPedidoSalvarBackup = 64,

        [NomeFunction("ConsultaHistoricoBackupSalvo"), TimeOutCacheFunction(20)]
        Function_ConsultaHistoricoBackupSalvo = 65,

        [NomeFunction("ProcessamentoFilaVeiculo"), TimeOutCacheFunction(20)]
        Function_ProcessamentoFilaVeiculo = 66,

        [NomeFunction("AlertaEnvioDados"), TimeOutCacheFunction(5)]
        Function_AlertaEnvioDados = 67,

        /// <summary>
        /// This is one of six members with the largest timeout argument, 60. The others are
        /// ProcessaPrevisaoFaturamento, IntegraDadosArquivoTIF,
        /// ProcessaProtocolosAguardandoPlacasGuardian, ProcessaDadosHsWimSpar and
        /// AlertasEstimativaMGV.
        /// </summary>
        [NomeFunction("EfetuaLimpezaTabelas"), TimeOutCacheFunction(60)]
        Function_EfetuaLimpezaTabelas = 68,

        [NomeFunction("EnvioPushNotification"), TimeOutCacheFunction(10)]
        Function_EnvioPushNotification = 69,

        /// <summary>
        /// The argument is 30, a value shared only with SobeDadosSyncIndustria and
        /// ProcessaImportacoesArquivosMGV.
        /// </summary>
        [NomeFunction("EnvioDeTransacoesMGVPorEmail"), TimeOutCacheFunction(30)]
        Function_EnvioDeTransacoesMGVPorEmail = 70,

        [NomeFunction("ProcessaTarefasAssinaturaMGV"), TimeOutCacheFunction(10)]
        Function_ProcessaTarefasAssinaturaMGV = 71,

        [NomeFunction("SimuladorAutonomoDeAssinaturas"), TimeOutCacheFunction(10)]
        Function_SimuladorAutonomoDeAssinaturas = 72,

        [NomeFunction("SAPAtualizaVendas"), TimeOutCacheFunction(20)]
        Function_SAPAtualizaVendas = 73,

        [NomeFunction("ProcessamentoVendas"), TimeOutCacheFunction(20)]
        Function_ProcessamentoVendas = 74,

        [NomeFunction("ProcessaValidacaoLicencaPartner"), TimeOutCacheFunction(20)]
        Function_ProcessaValidacaoLicencaPartner = 75,

        [NomeFunction("AtualizaNotificacoesCaminhoneiro"), TimeOutCacheFunction(5)]
        Function_AtualizaNotificacoesCaminhoneiro = 76,

        [NomeFunction("ConsultarPecas"), TimeOutCacheFunction(20)]
        Function_ConsultarPecas = 77,

        [NomeFunction("MaintenanceDB"), TimeOutCacheFunction(20)]
        Function_MaintenanceDB = 78,

        [NomeFunction("SAPConsultaGarantia"), TimeOutCacheFunction(20)]
        Function_SAPConsultaGarantia = 79,

        [NomeFunction("AtualizarLotesSLD"), TimeOutCacheFunction(20)]
        Function_AtualizarLotesSLD = 80,

        [NomeFunction("ProcessamentoDadosPatio"), TimeOutCacheFunction(5)]
        Function_ProcessamentoDadosPatio = 81,

        [NomeFunction("ProcessaImportacoesArquivosMGV"), TimeOutCacheFunction(30)]
        Function_ProcessaImportacoesArquivosMGV = 82,

        [NomeFunction("ProcessaDadosGIP"), TimeOutCacheFunction(2)]
        Function_ProcessaDadosGIP = 83,

        /// <summary>
        /// The member name Function_AlertasGuardian and the function name
        /// "AlertaComunicacaoGuardian" differ beyond the prefix. Looking this member up by its
        /// function name must go through the attribute, not through the enum name.
        /// </summary>
        [NomeFunction("AlertaComunicacaoGuardian"), TimeOutCacheFunction(5)]
        Function_AlertasGuardian = 84,

        [NomeFunction("RecebeResultadosAutomatizados"), TimeOutCacheFunction(5)]
        Function_RecebeResultadosAutomatizados = 85,

        [NomeFunction("ProcessaDadosIndicadorGuardian"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosIndicadorGuardian = 86,

        /// <summary>
        /// The member is named ProcessaDadosP03, but the function name is "ProcessamentoP03".
        /// Contrast ProcessaDadosP03ScanAndGo below, whose function name matches its member name.
        /// </summary>
        [NomeFunction("ProcessamentoP03"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosP03 = 87,

        [NomeFunction("AtualizaInformacoesMonitoramentoMWS"), TimeOutCacheFunction(5)]
        Function_AtualizaInformacoesMonitoramentoMWS = 88,

        [NomeFunction("ProcessaDadosCelula"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosCelula = 89,

        [NomeFunction("ProcessaDadosBurnIn"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosBurnIn = 90,

        [NomeFunction("ProcessaBloqueioAutomaticoChaveLicenca"), TimeOutCacheFunction(5)]
        Function_ProcessaBloqueioAutomaticoChaveLicenca = 91,

        [NomeFunction("ProcessaDesativacaoUsuarioInativo"), TimeOutCacheFunction(5)]
        Function_ProcessaDesativacaoUsuarioInativo = 92,

        /// <summary>
        /// The value jumps from 92 to 94 here, so the integer 93 names no member.
        /// </summary>
        [NomeFunction("ContaBalancaPorAssinatura"), TimeOutCacheFunction(5)]
        Function_ContaBalancaPorAssinatura = 94,

        [NomeFunction("ProcessaDadosP03ScanAndGo"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosP03ScanAndGo = 95,

        [NomeFunction("ProcessaSolicitacaoAnonimizacao"), TimeOutCacheFunction(5)]
        Function_ProcessaSolicitacaoAnonimizacao = 96,

        [NomeFunction("AcompanhamentoContrato"), TimeOutCacheFunction(5)]
        Function_AcompanhamentoContrato = 97,

        [NomeFunction("MonitoramentoHardwareMWS"), TimeOutCacheFunction(5)]
        Function_MonitoramentoHardwareMWS = 98,

        /// <summary>
        /// This value, 99, is the last Function_ code before the Site_ block, which takes 100 to
        /// 107. The next Function_ member continues at 108.
        /// </summary>
        [NomeFunction("MonitoraLatencia"), TimeOutCacheFunction(5)]
        Function_MonitoraLatencia = 99,

        /// <summary>
        /// Enum.GetValues returns members sorted by value, not by declaration. In such a listing,
        /// Site_MGV through Site_EditorEtiquetas fall between Function_MonitoraLatencia and this
        /// member instead of appearing last.
        /// </summary>
        [NomeFunction("AlertaLogsProdutos"), TimeOutCacheFunction(5)]
        Function_AlertaLogsProdutos = 108,

        [NomeFunction("ProcessaCobrancasCartaoCredito"), TimeOutCacheFunction(5)]
        Function_ProcessaCobrancasCartaoCredito = 109,

        /// <summary>
        /// This has the longest timeout argument of the three SyncIndustria members: 30, against 10
        /// for the two that follow.
        /// </summary>
        [NomeFunction("SobeDadosSyncIndustria"), TimeOutCacheFunction(30)]
        Function_SobeDadosSyncIndustria = 110,

        [NomeFunction("ObtemDadosSyncIndustria"), TimeOutCacheFunction(10)]
        Function_ObtemDadosSyncIndustria = 111,

        [NomeFunction("AtualizaStatusSyncIndustria"), TimeOutCacheFunction(10)]
        Function_AtualizaStatusSyncIndustria = 112,

        [NomeFunction("ObtemUltimaAtualizacaoTotem"), TimeOutCacheFunction(10)]
        Function_ObtemUltimaAtualizacaoTotem = 113,

        [NomeFunction("InsereDadosDoTotemNaCloud"), TimeOutCacheFunction(10)]
        Function_InsereDadosDoTotemNaCloud = 114,

        [NomeFunction("ProcessaLogAplicacaoGuardian"), TimeOutCacheFunction(10)]
        Function_ProcessaLogAplicacaoGuardian = 115,

        [NomeFunction("ProcessaMediaFragmentacaoIndiceGuardian"), TimeOutCacheFunction(10)]
        Function_ProcessaMediaFragmentacaoIndiceGuardian = 116,

        /// <summary>
        /// The timeout argument is 60, while the neighbouring Guardian and MWS members use 10 and
        /// 20.
        /// </summary>
        [NomeFunction("ProcessaPrevisaoFaturamento"), TimeOutCacheFunction(60)]
        Function_ProcessaPrevisaoFaturamento = 117,

        [NomeFunction("AtualizaTabelasDadosMWS"), TimeOutCacheFunction(20)]
        Function_AtualizaTabelasDadosMWS = 118,

        [NomeFunction("ProcessamentoSolicitacaoConfiguracoesNuvemLMP"), TimeOutCacheFunction(10)]
        Function_ProcessamentoSolicitacaoConfiguracoesNuvemLMP = 119,

        [NomeFunction("ProcessamentoFeedbackComercial"), TimeOutCacheFunction(10)]
        Function_ProcessamentoFeedbackComercial = 120,

        [NomeFunction("IntegraDadosArquivoTIF"), TimeOutCacheFunction(60)]
        Function_IntegraDadosArquivoTIF = 121,

        [NomeFunction("VerificaInventarioMWS"), TimeOutCacheFunction(5)]
        Function_VerificaInventarioMWS = 122,

        /// <summary>
        /// The value skips from 122 to 124, so 123 is not a defined member.
        /// </summary>
        [NomeFunction("VerificaTerminalMWS"), TimeOutCacheFunction(5)]
        Function_VerificaTerminalMWS = 124,

        [NomeFunction("GatewayReconhecimentoImagem"), TimeOutCacheFunction(20)]
        Function_GatewayReconhecimentoImagem = 125,

        [NomeFunction("ProcessaAgendamentoBuild"), TimeOutCacheFunction(10)]
        Function_ProcessaAgendamentoBuild = 126,

        [NomeFunction("ProcessaProtocolosAguardandoPlacasGuardian"), TimeOutCacheFunction(60)]
        Function_ProcessaProtocolosAguardandoPlacasGuardian = 127,

        [NomeFunction("InsereTesteVazamentoGas"), TimeOutCacheFunction(20)]
        Function_InsereTesteVazamentoGas = 128,

        [NomeFunction("ConsultaTesteVazamentoGas"), TimeOutCacheFunction(20)]
        Function_ConsultaTesteVazamentoGas = 129,

        [NomeFunction("PriorizaTarefasMGV"), TimeOutCacheFunction(20)]
        Function_PriorizaTarefasMGV = 130,

        [NomeFunction("ComunicacaoAjusteRemoto"), TimeOutCacheFunction(20)]
        Function_ComunicacaoAjusteRemoto = 131,

        [NomeFunction("ProcessaAgendamentosGuardian"), TimeOutCacheFunction(5)]
        Function_ProcessaAgendamentosGuardian = 132,

        [NomeFunction("ProcessaDadosAjusteRemoto"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosAjusteRemoto = 133,

        [NomeFunction("ProcessaChamados"), TimeOutCacheFunction(20)]
        Function_ProcessaChamados = 134,

        [NomeFunction("ProcessaDadosSPF"), TimeOutCacheFunction(2)]
        Function_ProcessaDadosSPF = 135,

        /// <summary>
        /// The member name adds a "Processa" prefix that the function name
        /// "RegistroEquipamentoSemGateway" lacks.
        /// </summary>
        [NomeFunction("RegistroEquipamentoSemGateway"), TimeOutCacheFunction(2)]
        Function_ProcessaRegistroEquipamentoSemGateway = 136,

        /// <summary>
        /// As on the member above, the function name omits the "Processa" that follows Function_ in
        /// the member name.
        /// </summary>
        [NomeFunction("FormatacaoDadosCargaBalancasMGVSemGateway"), TimeOutCacheFunction(2)]
        Function_ProcessaFormatacaoDadosCargaBalancasMGVSemGateway = 137,

        [NomeFunction("RegistraLogProduto"), TimeOutCacheFunction(20)]
        Function_RegistraLogProduto = 138,

        [NomeFunction("VerificaExecucaoBackupsMGV"), TimeOutCacheFunction(5)]
        Function_VerificaExecucaoBackupsMGV = 139,

        [NomeFunction("ExecutaBackupAssinaturaMGV"), TimeOutCacheFunction(5)]
        Function_ExecutaBackupAssinaturaMGV = 140,

        [NomeFunction("RestauraBackupAssinaturaMGV"), TimeOutCacheFunction(5)]
        Function_RestauraBackupAssinaturaMGV = 141,

        /// <summary>
        /// This and AlertasEstimativaMGV below both use 60, surrounded by members using 5.
        /// </summary>
        [NomeFunction("ProcessaDadosHsWimSpar"), TimeOutCacheFunction(60)]
        Function_ProcessaDadosHsWimSpar = 142,

        [NomeFunction("AlertasEstimativaMGV"), TimeOutCacheFunction(60)]
        Function_AlertasEstimativaMGV = 143,

        [NomeFunction("ProcessaTesteConectividadeGuardian"), TimeOutCacheFunction(5)]
        Function_ProcessaTesteConectividadeGuardian = 144,

        [NomeFunction("ProcessamentoDadosTotem"), TimeOutCacheFunction(20)]
        Function_ProcessamentoDadosTotem = 145,

        [NomeFunction("TestaConexaoAlnolorFunction"), TimeOutCacheFunction(20)]
        Function_TestaConexaoAlnolorFunction = 146,

        [NomeFunction("ProcessaDadosDiretosIndustria"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosDiretosIndustria = 147,

        /// <summary>
        /// The value skips from 147 to 149 at this member, leaving 148 undefined.
        /// </summary>
        [NomeFunction("ProcessamentoDadosMGDLC"), TimeOutCacheFunction(20)]
        Function_ProcessamentoDadosMGDLC = 149,

        [NomeFunction("RegistraSDK"), TimeOutCacheFunction(20)]
        Function_RegistraSDK = 150,

        [NomeFunction("MonitoramentoAnomalias"), TimeOutCacheFunction(20)]
        Function_MonitoramentoAnomalias = 151,

        [NomeFunction("ProcessaRelatorioManufatura"), TimeOutCacheFunction(20)]
        Function_ProcessaRelatorioManufatura = 152,

        [NomeFunction("PriorizaImportacoesMGV"), TimeOutCacheFunction(20)]
        Function_PriorizaImportacoesMGV = 153,

        [NomeFunction("ProcessamentoDadosCPM"), TimeOutCacheFunction(20)]
        Function_ProcessamentoDadosCPM = 154,

        /// <summary>
        /// From here through value 159, and again from 161 through 165, members carry NomeFunction
        /// but no TimeOutCacheFunction. Code that reads the timeout must handle finding no such
        /// attribute on them. In these PubSub function names, "PubSub" comes first, whereas the
        /// member names place it after the event word, for example OnConnectPubSub.
        /// </summary>
        [NomeFunction("PubSubOnConnectFenleLorService")]
        Function_OnConnectPubSubFenleLorService = 155,

        /// <summary>
        /// This follows the same PubSub naming order as the member above: "PubSubOnConnected…" as
        /// the function name, against OnConnectedPubSub in the member name.
        /// </summary>
        [NomeFunction("PubSubOnConnectedFenleLorService")]
        Function_OnConnectedPubSubFenleLorService = 156,

        [NomeFunction("PubSubOnDisconnectedFenleLorService")]
        Function_OnDisconnectedPubSubFenleLorService = 157,

        [NomeFunction("PubSubOnEnvioComandoFenleLorService")]
        Function_OnEnvioComandoPubSubFenleLorService = 158,

        [NomeFunction("PubSubOnEnvioLogFenleLorService")]
        Function_OnEnvioLogPubSubFenleLorService = 159,

        /// <summary>
        /// Unlike the PubSub members before it and the five after it, this member declares a
        /// timeout, 20.
        /// </summary>
        [NomeFunction("GeraCartazesIzix"), TimeOutCacheFunction(20)]
        Function_GeraCartazesIzix = 160,

        /// <summary>
        /// This member has no TimeOutCacheFunction, as do the members from 161 through 165.
        /// </summary>
        [NomeFunction("RegistraWebHookEmail")]
        Function_RegistraWebHookEmail = 161,

        [NomeFunction("VerificacaoCargasPendentesMGV")]
        Function_VerificacaoCargasPendentesMGV = 162,

        /// <summary>
        /// The chat-related PubSub function names follow the same PubSub-first order as the
        /// FenleLorService ones above.
        /// </summary>
        [NomeFunction("PubSubOnConnectChatChamado")]
        Function_OnConnectPubSubChatChamado = 163,

        [NomeFunction("PubSubOnEnvioMensagemChatChamado")]
        Function_OnEnvioMensagemPubSubChatChamado = 164,

        /// <summary>
        /// This is the last member of the attribute-less run that starts at 161.
        /// </summary>
        [NomeFunction("ProcessaCargaSemGateway")]
        Function_ProcessaCargaSemGateway = 165,

        /// <summary>
        /// The value 167 is the highest in the enum. Nothing is assigned to 166.
        /// </summary>
        [NomeFunction("ProcessaDadosPesoOnlineIndicador"), TimeOutCacheFunction(5)]
        Function_ProcessaDadosPesoOnlineIndicador = 167,

        /// <summary>
        /// Site_ members carry neither attribute, so a reflection lookup of NomeFunction or
        /// TimeOutCacheFunction finds nothing on them. Their values, 100 to 107, lie inside the
        /// span of Function_ values, which run from 1 to 99 and from 108 to 167. A single numeric
        /// threshold therefore cannot separate the two groups; code has to use the name prefix, the
        /// attributes or the exact 100 to 107 range.
        /// </summary>
        Site_MGV = 100,
        Site_Guardian = 101,
        Site_Industria = 102,
        Site_Spar = 103,
        Site_Administrativo = 104,
        Site_Cliente = 105,
        Site_Monitor = 106,
        /// <summary>
        /// Site_EditorEtiquetas, at 107, is the highest Site_ value. Function_AlertaLogsProdutos
        /// takes 108 immediately above it.
        /// </summary>
        Site_EditorEtiquetas = 107,
    }
}
