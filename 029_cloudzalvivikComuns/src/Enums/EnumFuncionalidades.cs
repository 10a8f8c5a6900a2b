/*
 * Gives every feature of the product families a fixed integer ID, with one block of values per
 * family: MGV at 100 and 1000+, Guardian 2000+, MWS 3000+ plus 901–944, MIT 4000+, Portal
 * Industria 5000+ and 8500+, SPAR 6000+, SPF 7000+, GIP 7200+, 8000, and MGV7 9000+. Every member
 * has an explicit value, so moving a line changes nothing, while editing a number changes which
 * name any existing integer converts to. The underlying type is int and no two members share a
 * value, so ToString and Enum.GetName map each defined number back to exactly one name.
 */
using System;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Enum para IdFuncionalidade; para manter validade na tabela, manter a ordem (ID) das funcionalidades como está na tabela.
    /// </summary>
    public enum EnumFuncionalidades
    {
        /// <summary>
        /// Zero is what default(EnumFuncionalidades) and an uninitialised field of this type hold,
        /// so an ID that was never set reads as Default rather than as a real feature.
        /// </summary>
        Default = 0,
        
        //XXX0 reservado para MGV Original (VB)
        InventarioMonitor = 100,
        
        //XXXX0 reservado para MGV Original (VB)
        InventarioMGVCloud = 1000,
        /// <summary>
        /// The enum has no Flags attribute and its values are not bit positions, so OR-ing members
        /// just yields another number: 1001 | 1002 = 1003, which is ConfiguracaoGeral.
        /// </summary>
        ConfiguracaoCarga = 1001,
        Carga = 1002,
        ConfiguracaoGeral = 1003,
        /// <summary>
        /// 1004 has no member here; casting 1004 to this type gives an unnamed value that
        /// Enum.IsDefined rejects and ToString prints as "1004".
        /// </summary>
        CargaAutomatica = 1005,
        AgendamentoCarga = 1006,
        Gestao = 1007,
        CopiarDadosLoja = 1008,
        GestaoOrdemProducao = 1009,
        IntegracoesDaLoja = 1010,
        LimpezaDadosLoja = 1011,
        Exportacao = 1012,
        GestaoManutencao = 1013,
        DefinirPadraoDeCarga = 1014,
        MonitoramentoInatividadeProdutos = 1015,
        GestaoGondolasRefrigeradores = 1016,
        PedidoEspelhmanetoManual = 1017,
        BackupGuardian = 1018,
        LimpezaTransacoes = 1019,
        SituacaoBalancaAcoes = 1020,
        GerenciaEtiquetasBalanca = 1021,
        LoteFracionado = 1022,
        PesagemSuspeita = 1023,
        CadastrosSuspeitos = 1024,
        ConcederAcessoMGV = 1025,
        EnvioDeTransacoesMGVPorEmail = 1026,
        TransacoesCanceladas = 1027,
        IntegracaoDados = 1028,
        ModoQuebra = 1029,
        ModoAuditoria = 1030,
        ModoAuditoriaDepartamento = 1031,
        DataRetroativa = 1032,
        GestaoValidade = 1033,
        GestaoPrecoFuturo = 1034,
        GerenciamentoOperadores = 1035,
        SolicitacaoFornecedorBalanca = 1036,
        SolicitacaoTaraBalanca = 1037,
        MGVWebService = 1038,
        AberturaChamados = 1039,
        ImpressaoRDC429 = 1040,
        EnvioTransacoesIOT = 1041,
        TresPrecos = 1042,
        SelecaoLayoutEtiqueta= 1043,
        CancelarOrdem = 1044,
        DefinicaoPrecoVendasEAN13 = 1045,
        ImpressaoUruguai272018 = 1046,
        ImpressaoColombia3332011 = 1047,
        UtilizacaoMITCloud = 1048,
        ArmazenaSaldoImpressao = 1049,
        AcessoEditorEtiquetas = 1050,
        ColetaAutomaticaFotosTreinamentoItem = 1051,
        VIPAtualizacaoAutomaticaFirmware = 1052,
        MonitoramentoMGV = 1053,
        ConfigurarLMP = 1054,
        /// <summary>
        /// 1055 is skipped, so this block runs from 1000 to 1072 with that single gap.
        /// </summary>
        AceiteContrato = 1056,
        ImpressaoChile20606= 1057,
        ScanAndGo = 1058,
        AcessoRelatorios = 1059,
        CargaCompleta = 1060,
        CargaAlterados = 1061,
        CargaPersonalizada = 1062,
        BalancasSemGateway = 1063,
        ExecucaoBackupsMGV = 1064,
        UtilizacaoIzixCopilotMGVCloud = 1065,
        EfetuaPreDiagnosticoTransacaoMGV = 1066,
        ImprimirQRCodeInformacaoNutricional = 1067,
        PermiteReimpressaoEtiquetaViaLeitor = 1068,
        ItensIndustrializadosMGVCloud = 1069,
        PermiteSequencialAlpha = 1070,
        PermiteCadastrarEditarItemNaBalanca = 1071,
        PromocoesInteligentesEMidiasAutomaticas = 1072,

        //XXX00 reservado para Guardian (VB)
        InventarioGuardian = 2000,
        /// <summary>
        /// The numbering jumps from 2001 to 2005; 2002–2004 have no names in this enum.
        /// </summary>
        MonitoramentoGuardian = 2001,
        /// <summary>
        /// Members marked as not implemented still own their numbers, and those numbers stay taken;
        /// a new feature cannot reuse 2005 without clashing with this name.
        /// </summary>
        AnaliseGuardianTicket = 2005, //NÃO IMPLEMENTADO
        PreCadastro_VisualizacaoGeral = 2006,
        PreCadastro_VisualizacaoUsuario = 2007,
        LiberarOperacao = 2008, //NÃO IMPLEMENTADO
        CancelarOperacao = 2009, //NÃO IMPLEMENTADO
        CancelarTiket = 2010, //NÃO IMPLEMENTADO
        MarcarNaovalidarOCR = 2011, //NÃO IMPLEMENTADO
        MarcarParaCancelar = 2012, //NÃO IMPLEMENTADO
        ConsultaLog = 2013,
        ConcederAcessoGuardian = 2014,
        /// <summary>
        /// 2015 is unassigned, as are 2021 and 2053 further down this block.
        /// </summary>
        EnviarAlertasMotoristasGuardianFacil = 2016,
        TagsSLD = 2017, //NÃO IMPLEMENTADO
        ConfiguracaoPatio = 2018, //NÃO IMPLEMENTADO
        YMS = 2019,
        GestaoPatio = 2020,
        ConsultaAvisosChegadaGuardianFacil = 2022,
        EnviarPushNotificationMotoristasGuardianFacil = 2023,
        FormularioColetaDados = 2024,
        EnviarMensagemWhatsAppMotoristasGuardianFacil = 2025,
        EnviarSMSMotoristasGuardianFacil = 2026,
        AcessoNoteiroFormularioColetaDados = 2027,
        EnviarMensagemGuardianTipoWhatsApp = 2028,
        EnviarMensagemGuardianTipoSMS = 2029,
        EnviarMensagemGuardianTipoEmail = 2030,
        ColetaDadosCampo = 2031,
        OperacoesColetaDadosCampo = 2032,
        LGPDGuardian = 2033,
        GestaoAgendamento = 2034,
        GestaoIndicadoresGuardian = 2035,
        IntegracaoWSAPIRest = 2036,
        PreCadastro_VisualizacaoTransportadora = 2037,
        Agendamento_VisualizacaoGeral = 2038,
        Agendamento_VisualizacaoUsuario = 2039,
        Agendamento_VisualizacaoTransportadora = 2040,
        PreCadastro_ProtocoloParcial = 2041,
        PreCadastro_VisualizacaoEmissor = 2042,
        Agendamento_VisualizacaoEmissor = 2043,
        HistoricoLiberacaoErros = 2044,
        ManutencaoAgendamentosHistorico = 2045,
        ManutencaoAgendamentosAutorizar = 2046,
        ManutencaoAgendamentosNaoAutorizar = 2047,
        PermissaoAssumirResponsabilidadesDeVisoesCompartilhadas = 2048,
        GestaoUsuarios = 2049,
        GerarItensMonitoramentoPadrao = 2050,
        ConsultarTickets = 2051,
        ExportarTickets = 2052,
        ControleSafra = 2054,
        GuardianFacil = 2055,

        //XXX000 reservado para MWS (VB);
        InventarioMWS = 3000,
        /// <summary>
        /// 3001–3006 have no members, so the MWS block jumps from its inventory entry straight to
        /// 3007.
        /// </summary>
        BackupMWS = 3007,
        ConcederAcessoMWS = 3008,
        MonitoramentoMWS = 3009,

        /// <summary>
        /// These MWS entries take values 901–944, below the 1000 MGV block, even though they are
        /// declared after 3009; any numeric comparison or range test goes by value, so MWS_Terminal
        /// (944) &lt; InventarioMGVCloud (1000), and a check for the 3000 range does not include
        /// them.
        /// </summary>
        MWS_CadastroOperacao = 901,
        MWS_CadastroCentroTrabalho = 902,
        MWS_CadastroFase = 903,
        MWS_CadastroTipoLote = 904,
        MWS_CadastroUnidadeMedida = 905,
        MWS_CadastroTurno = 906,
        /// <summary>
        /// 907 is unassigned; 918 and 940 are skipped further down this group.
        /// </summary>
        MWS_CadastroTipoLimpezaSala = 908,
        MWS_CadastroMotivo = 909,
        MWS_CadastroFamilia = 910,
        MWS_CadastroDoencas = 911,
        MWS_CadastroEmpresa = 912,
        MWS_CadastroModalidade = 913,
        MWS_CadastroRota = 914,
        MWS_CadastroDenticao = 915,
        MWS_CadastroTolerancia = 916,
        MWS_CadastroSalas = 917,
        MWS_CadastroEmbalagem = 919,
        MWS_CadastroFonteImpressao = 920,
        MWS_CadastroLote = 921,
        MWS_CadastroCliente = 922,
        MWS_CadastroFornecedor = 923,
        MWS_CadastroCertificado = 924,
        MWS_CadastroListaPais = 925,
        MWS_CadastroVolumeEstrangeiro = 926,
        MWS_CadastroEstrutura = 927,
        MWS_CadastroEtiqueta = 928,
        MWS_CadastroLocal = 929,
        MWS_CadastroFormula = 930,
        MWS_CadastroItem = 931,
        MWS_ConfiguracaoPerifericos = 932,
        MWS_CadastroLinhaProducao = 933,
        MWS_CadastroFluxo = 934,
        MWS_CadastroGenerico1 = 935,
        MWS_CadastroGenerico2 = 936,
        MWS_CadastroGenerico3 = 937,
        MWS_CadastroOrdem = 938,
        MWS_CadastroClassificacao = 939,
        /// <summary>
        /// 940 has no member, so 939 is followed by 941.
        /// </summary>
        MWS_EstacaoControle = 941,
        MWS_ConfiguracaoVolume = 942,
        MWS_ConfiguracaoGeral = 943,
        MWS_Terminal = 944,

        //XXXX000 reservado para MIT (CLOUD)
        InventarioMIT = 4000,
        /// <summary>
        /// MIT entries are contiguous from 4000 to 4006.
        /// </summary>
        MonitoramentoMIT = 4001,
        BackupMIT = 4002,
        ConcederAcessoMIT = 4003,
        IzixMIT7 = 4004,
        EncarteMit = 4005,
        GerarCartazesPorIAMIT7 = 4006,

        //XXXX000 reservado para PORTAL INDUSTRIA (SF)
        InventarioPortalIndustria = 5000,
        /// <summary>
        /// The Portal Industria block is contiguous from 5000 to 5023 with no gaps.
        /// </summary>
        MonitoramentoPortalIndustria = 5001,
        CfgFenleLorServicePortalIndustria = 5002,
        ConcederAcessoPortalIndustria = 5003,
        IntegracaoApi = 5004,
        CadastroTI = 5005,
        ComunicacaoPortalIndustria = 5006,
        MinhasAssinaturas = 5007,
        Indicador = 5008,
        GestaoIndicador = 5009,
        InventarioProdutosPortalIndustria = 5010,
        ConsultaLogIndustria = 5011,
        ConsultaAtualizacaoFirmware = 5012,
        GestaoDispositivoPO3 = 5013,
        GestaoTolfluxFluxoOperacao = 5014,
        GestaoTolfluxMensagensAlertas = 5015,
        IndicadorSemGateway = 5016,
        CadastroCabecalho = 5017,
        GestaoTolfluxEventos = 5018,
        CoresCustomizaveis = 5019,
        PesagemEContagem = 5020,
        GestaoTolfluxSVP = 5021,
        MGR = 5022,
        P03Simulado = 5023,

        //XXXX000 reservado para SPAR (VB)
        ConfigurarSPARCloud = 6000,
        /// <summary>
        /// SPAR opens with the configuration entry at 6000 rather than with an inventory entry;
        /// InventarioSpar sits at 6005.
        /// </summary>
        EmitirMulta = 6001,
        ImprimirMulta = 6002,
        ExportarAnalises = 6003,
        MonitorarAnalises = 6004,
        InventarioSpar = 6005,
        RegistrarAnalises = 6006,
        RegistrarPostos = 6007,
        /// <summary>
        /// 6008 is unassigned, so 6007 is followed by 6009.
        /// </summary>
        IntegracaoSpar = 6009,
        AnalisarPesagensSpar = 6010,
        IntegracaoANTT = 6011,
        IntegracaoPadrao = 6012,
        AnaliseManualANTT = 6013,
        BackupSPAR = 6014,
        ConfigurarDadosAgente = 6015,

        /// <summary>
        /// SPAR numbering continues without gaps from 6009 to 6033; blank lines in this block only
        /// group declarations and do not affect values.
        /// </summary>
        ConcederAcessoSPAR = 6016,
        
        /// <summary>
        /// 6017–6019 follow the access entry directly; the grouping here is visual only.
        /// </summary>
        PreSelecao = 6017,
        PreValidacao = 6018,
        EditarECriarMulta = 6019,

        MonitoramentoSpar = 6020,
        /// <summary>
        /// Emite uma justificativa em uma multa spar com as permissões de CriaMultaJustificativa.
        /// </summary>
        EmitirJustificativa = 6021,

        /// <summary>
        /// Emite uma justificativa multipla ou correção de justificativa em várias multas spar com as permissões de CriaMultaJustificativa.
        /// ps: Só criar a permissão, não está em funcionamento pois até este memento as bases v1 não recebiam o dado do data mart
        /// </summary>
        JustificarEmLote = 6022,

        /// <summary>
        /// Utiliza DerParaDaImportacaoDeMODELOVEICULO para processar todos os registros de um Result e gravá-los como ModeloVeiculo do FusionDB.
        /// </summary>
        ImportarModeloVeiculo = 6023,

        /// <summary>
        /// Pairs with ImportarModeloVeiculo at 6023 as the next consecutive value.
        /// </summary>
        ExportarModeloVeiculo = 6024,

        IntegracaoFTP = 6025, // Nao esta sendo usado nem aparece na V2 - mas esta presente na base

        ///<summary>Permissão de Relatórios na v1 do SPAR.</summary>
        RelatoriosSPAR = 6026,

        /// <summary>
        /// Assume a análise de controle dos postos(SPAR v1).
        /// </summary>
        AssumirAnalise = 6027,

        /// <summary>Aprova o controle de posto na v1.</summary>
        AprovarControlePosto = 6028,

        /// <summary>
        /// 6029–6032 form a consecutive run of autuação entries.
        /// </summary>
        ExportarAutuacoes = 6029,

        AutuarEmLote = 6030,

        PreencherAutuacao = 6031,

        VerificarLiberarAutuacao = 6032,

        /// <summary>
        /// 6033 is the highest SPAR value; the next block begins at 7000.
        /// </summary>
        PainelHsWim = 6033,

        //XXXX000 reservado para SPF (VB)
        BackupSPF = 7000,
        /// <summary>
        /// SPF entries run contiguously from 7000 to 7006.
        /// </summary>
        ConcederAcessoSPF = 7001,
        ConsultarDadosSPFPowerBI = 7002,
        ConsultarComposicoesSPF = 7003,
        ConsultarLogsSPF = 7004,
        ConsultarConnectorPowerBI = 7005,
        AlterarConnectorPowerBI = 7006,

        //XXXX000 reservado para GIP (VB)
        ReceberRemessasGIP = 7201,
        /// <summary>
        /// 7202 is unassigned, so the GIP block goes 7201, then 7203.
        /// </summary>
        ConfigurarGIP = 7203,
        IntegracaoGIP_ML = 7204,
        IntegracaoGIP_MLPublish = 7205,
        IntegracaoGIP_REST = 7206,
        /// <summary>
        /// Declared between 7206 and 7207 but valued 7220; Enum.GetValues returns members sorted by
        /// value, not in declaration order, so this one is listed after 7219.
        /// </summary>
        IntegracaoGIP_REST_GET = 7220,
        IntegracaoGIP_SSW = 7207,
        IntegracaoGIP_SSW_NR3d = 7208,
        IntegracaoGIP_SSW_NRCliente = 7209,
        IntegracaoGIP_SSW_NRcliente3d = 7210,
        IntegracaoGIP_TXT = 7211,
        /// <summary>
        /// 7212–7214 have no members, so 7211 is followed by 7215.
        /// </summary>
        IntegracaoGIP_SFTP = 7215,
        IntegracaoGIP_ORACLE = 7216,
        MonitoramentoGIP = 7217,
        ReceberFluxoDeCargaGIP = 7218,
        IntegracaoGIP_BELT = 7219,
        /// <summary>
        /// 7221–7224 continue after the out-of-order 7220 and close the GIP block.
        /// </summary>
        BackupGIP = 7221,
        IntegracaoGIP_Shopee = 7222,
        ReceberLogsGIP = 7223,
        ReceberStatusOperacaoGIP = 7224,
        //XXXXX0000 reservado para portalindustria.api(VB)
        Comunicacao = 8000,

        //XXXXXX00 reservado para portalindustria
        ListaVisoesAssinatura = 8500,
        /// <summary>
        /// 8500–8502 sit apart from the single 8000 entry above, leaving 8001–8499 unnamed.
        /// </summary>
        PermissaoVisaoPessoal = 8501,
        PermissaoVisaoPersonalizada = 8502,

        //XXXXXX0000 reservado para MGV7 (CLOUD)
        MGV7_ConfiguracaoGeral = 9000,
        /// <summary>
        /// MGV7 entries mirror many of the 1000-block features under separate numbers; for example
        /// TresPrecos is 1042 while MGV7_TresPrecos is 9030, so the two are distinct values that
        /// never compare equal.
        /// </summary>
        MGV7_Cadastros = 9001,
        MGV7_Importacao = 9002,
        MGV7_Exportacao = 9003,
        MGV7_MacroMT1 = 9004,
        MGV7_CargaBalancas = 9005,
        MGV7_CargaRemota = 9006,
        MGV7_CargaAutomatica = 9007,
        MGV7_AssociacaoManual = 9008,
        MGV7_AgendamentoCargas = 9009,
        MGV7_RastreabilidadeProdutosVencidos = 9010,
        MGV7_PermiteFecharMonitorMGV = 9011,
        MGV7_ExportarArquivoLogLOGTOLEDO = 9012,
        MGV7_WebService = 9013,
        MGV7_PermiteDesativarItemBalanca = 9014,
        MGV7_EspelhoLoja = 9015,
        MGV7_PrecoFuturo = 9016,
        MGV7_ModoAuditoria = 9017,
        MGV7_GerenciamentoOperadores = 9018,
        MGV7_Inventario = 9019,
        MGV7_SolicitacaoFornecedorBalanca = 9020,
        MGV7_SolicitacaoTaraBalanca = 9021,
        MGV7_ModoAuditoriaDepartamento = 9022,
        MGV7_DataRetroativa = 9023,
        MGV7_IntegracaodeDados = 9024,
        MGV7_ModoQuebra = 9025,
        MGV7_TransacoesCanceladas = 9026,
        MGV7_ExportacaoAgendada = 9027,
        MGV7_EnvioTransacoesIoT = 9028,
        MGV7_ImpressaoRDC429 = 9029,
        MGV7_TresPrecos = 9030,
        MGV7_SelecaoLayoutEtiqueta = 9031,
        /// <summary>
        /// 9032 is unassigned, so 9031 is followed by 9033.
        /// </summary>
        MGV7_ColetaAutomaticaFotosTreinamentoItem = 9033,
        MGV7_VIPAtualizacaoAutomaticaFirmware = 9034,
        MGV7_ContigenciaMGV = 9035,
        MGV7_EnvioDeFirmwareViaFenleLor = 9036,
        MGV7_AcessoEditorEtiquetas = 9037,
        MGV7_PrecoPorFaixa = 9038,
        MGV7_ImprimirQRCodeInformacaoNutricional = 9039,
        MGV7_PermiteReimpressaoEtiquetaViaLeitor = 9040,
        MGV7_HabilitarIzix = 9041,
        MGV7_ItensIndustrializados = 9042,
        MGV7_PromocoesInteligentes = 9043,
        MGV7_PermiteUtilizarSequencialAlpha = 9044,
        /// <summary>
        /// 9045 is the largest value in the enum; any int above it cast to this type is undefined.
        /// </summary>
        MGV7_PermiteCadastrarEditarItemNaBalanca = 9045,
    }
}
