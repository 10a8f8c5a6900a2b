/*
 * Gives each monitoring item an explicit integer id; the members carry no attributes, so each is
 * only a name bound to a number. Values are neither contiguous nor in list order: 2, 21 and 24 are
 * among the unused numbers, and several members placed late hold small values. No two members
 * share a value. This matters because C# accepts duplicate enum values silently, and a duplicate
 * would make two names indistinguishable when converted from their number.
 */
namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumItensMonitoramento
    {
        /// <summary>
        /// Zero is not a member, so a default value names no item; numbering starts at 1 and skips
        /// 2.
        /// </summary>
        ConectividadesComDispositivos = 1,
        CanalAssistenciaTecnica = 3,
        ProducaoDoDia = 4,
        ProducaoDoMes = 5,
        MaioresAcumulPesoHoje = 6,
        MaioresProdItemHoje = 7,
        ProdutosMaisPesadosHoje = 8,
        GuardianMonitorNivel123 = 9,
        ProdutosMaisPesadosMes = 10,
        ManutencaoTeclado = 11,        
        MaioresAcumulPesoItemMes = 13,
        QuebraDoDia = 14,
        QuebraDoMes = 15,
        ManutencaoDoCabecoteTermico = 16,
        PesagensSuspeitas = 17,
        FaltaRecepcaoTransacoes = 18,
        FalhasDeEtiquetas = 19,
        MaioresProdItemMes = 20,        
        CadastrosSuspeitos = 23,
        GuardianNivel4 = 25,
        InformacaoDoGateway = 26,
        MonitoramentoDeLink = 27,
        IndustriaNivel4 = 28,
        IntegracaoANTT = 29,
        InatividadeProdutos = 30,
        TolfluxNivel3 = 31,
        TolfluxNivel4 = 32,
        MonitoramentoDosIO = 35,        
        MonitoramentoDaProducao = 36,
        DetalheOrdemDeProducaoPorBal = 37,
        GerenciadoresDeModulosDePesagem = 39,
        ComparativoPorPeriodo = 40,
        MonitoramentoFilasGuardian = 41,
        AnaliseEGestaoDeTickets = 42,
        EstadoDasBalancas = 43,
        GerenciadorPorModuloDePesagem = 44,
        MaisVendidos = 45,
        MWSConferencia = 46,
        MWSOrdens = 47,
        MWSResultadoProducaoOrdensLista = 48,
        MWSProducao = 49,
        Carrossel = 50,
        MWSOrdensProgramadas = 51,
        MWSAcompanhamentoOrdens = 52,
        MWSAcompanhamentoOrdensLista = 53,
        FluxoDeCargaGIP = 56,
        MonitorOperacaoGIP = 58,
        /// <summary>
        /// This member holds 71 though it is listed before 63, 68 and 79. Position in the list
        /// never affects a value, since every value is explicit.
        /// </summary>
        TolfluxFluxoInstantaneo = 71, //Consulta se possui algum veículo no dia
        TolfluxFluxoInstantaneoGeral = 63, // Consulta pesagens dos últimos dois dias (Ontem e hoje).
        TolfluxErros = 68,
        MapaGeralNumeros = 79,
        /// <summary>Acúmulo Peso</summary>
        MonitorIndustriaNiveis123 = 84,
        NavioTolflux = 85,
        GraficoGeralNumeros = 90,
        GuardianNivel5 = 98,
        MonitoramentoTickets = 99,
        MonitoramentoTemperaturaCelulas = 100,
        MonitoramentoPesagensGrupos = 101,
        MonitoramentoTanques = 126,
        P03Nivel4 = 127,
        ProducaoBalanca = 131,
        MWSResultadoProducao = 132,
        ConsumoEtiquetaBalanca = 133,
        /// <summary>
        /// This member and the next take 12 and 22, numbers left free between earlier members. A
        /// new member must therefore be checked against the whole list, not just the last value.
        /// </summary>
        MaioresAcumulQuebraItemDia = 12,
        MaioresAcumulQuebraItemMes = 22,
        DispositivosConectados = 134,
        /// <summary>
        /// This value, 64, and the 70 two lines below also fill gaps well under the surrounding
        /// values.
        /// </summary>
        MonitoramentoDeCargaCentralizado = 64,
        FrequenciaTransacoes = 135,
        FilaTransacoesEImportacoes = 70,
        /// <summary>
        /// From here values rise in list order up to 420.
        /// </summary>
        GuardianYMSOcupacaoPatio = 173,
        GuardianIntegracoesWSREST = 179,
        GuardianOCRPingCameras = 181,
        GuardianOCREstadoServico = 182,
        GuardianOCRTempoProcessamento = 183,
        GuardianOCRIndiceAcerto = 184,
        SparStatusPostos = 186,
        GuardianYMSResumoSituacaoPatios = 187,
        GuardianResumoTicketsAguardandoLiberacao = 188,
        GuardianResumoStatusPontoDeControle = 189,
        GuardianResumoTicketsFluxo = 190,
        GuardianTempoMedioFluxo = 191,
        GuardianAgendamentoVeiculosPrevistos = 192,
        GuardianItensPesados = 193,
        GuardianManutencaoAgendamentos = 194,
        MonitorarConectividade = 195,
        MonitorTempoMedioSenhasMIT = 196,
        MonitorSatisfacaoClienteMIT = 197,
        MonitorFluxoClienteMIT = 198,
        MonitorSenhasPorDepartamentoMIT = 199,
        MonitorTemposRealEstimadoMIT = 200,
        MonitorConstantesCalibracaoIndustrial = 201,
        MonitorCountsIndustria = 202,
        TolbagNivel3 = 203,
        EnsakNivel3 = 204,
        VolumeChamados = 216,
        TempoAtendimentoChamados = 217,
        ChamadosEmAtraso = 218,
        SatisfacaoAtendimento = 219,
        /// <summary>
        /// Gráfico de barras com informações sobre a situação dos patios.
        /// </summary>
        GuardianYMSOcupacaoMultiplosPatios = 298,

        IndustriaProducaoPeriodo = 420,

        /// <summary>
        /// 999 is the largest value and is listed ahead of 972 to 981.
        /// </summary>
        IndustriaProducaoPorIndicador = 999, //usado como KPI
        IndustriaProducaoDoIndicador = 972,
        IndustriaProducaoOperador = 977,
        IndustriaProducaoLote = 978,
        IndustriaProducaoItem = 979,

        /// <summary>
        /// Listed last but not the largest value; 999 above is.
        /// </summary>
        SparIntegracaoAnttHistorico = 981,

    }
}
