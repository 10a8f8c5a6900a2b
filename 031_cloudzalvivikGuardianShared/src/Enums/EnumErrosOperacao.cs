/*
 * Lists operation result codes as one enum, with Nenhum as the empty case and
 * SucessoIdentificacaoTicket among members mostly named for errors. The DataContract and
 * EnumMember attributes place every member in the data contract under its own name, so a value
 * crossing a DataContractSerializer boundary travels as a member name, not as the number. Values
 * are explicit and follow no declaration order, and two pairs of names share one value each, so
 * names and numbers do not map one to one. Three members repeat a name and value of
 * EnumErrosOperacaoDetalhe.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Because the enum is a data contract, only members marked EnumMember belong to it; a member
    /// added without the attribute still compiles, but DataContractSerializer throws when asked to
    /// write that value. No Value is set on any attribute, so each wire form is the member name,
    /// and renaming a member changes what the other side must read.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public enum EnumErrosOperacao
    {
        [System.Runtime.Serialization.EnumMember()]
        Nenhum = 0,
        [System.Runtime.Serialization.EnumMember()]
        ErroNaoMapeado = 308473,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeTolerancia = 304059,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeValidacaoOCR = 304060,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeToleranciaDoPesoDaUltimaOperacao = 306422,
        /// <summary>
        /// From here to NaoAplicado the values climb 306440 to 306449 one by one, except that
        /// ErroToleranciaDePesoLiquido (308592) and ErroToleranciaUltimaOperacao (308533) sit in
        /// between, so declaration order is no guide to value order.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        ErroDeFaixaEntreTaraEPesoBruto = 306440,
        [System.Runtime.Serialization.EnumMember()]
        ErroMediaDasUltimasTresPesagens = 306441,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDeEixos = 306442,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDePesoBruto = 306443,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDePesoBrutoOrigem = 306444,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDePesoLiquidoDeOrigem = 306445,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDePesoLiquido = 308592,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaUltimaOperacao = 308533,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDePesoLiquidoDeOrigemParaOItem = 306446,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaDoCompartimento = 306447,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeToleranciaNaMediaUltimaTara = 306448,
        [System.Runtime.Serialization.EnumMember()]
        NaoAplicado = 306449,
        [System.Runtime.Serialization.EnumMember()]
        ExisteTicketAbertoComAPlacaCarretaInformada = 2144,
        [System.Runtime.Serialization.EnumMember()]
        PesoLiquidoMenorOuIgualAZero = 306784,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeToleranciaNaAtualizacaoDeTara = 308025,
        [System.Runtime.Serialization.EnumMember()]
        NaoHaSaldoSuficiente = 308067,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeToleranciaDeSaldoInsuficienteNaPesagemAposCalculo = 308097,
        [System.Runtime.Serialization.EnumMember()]
        ErroVeiculoNaoPossuiTaraOuPesagemInicial = 308273,
        [System.Runtime.Serialization.EnumMember()]
        ErroContagemItemPassouLimiteProgramado = 308274,
        [System.Runtime.Serialization.EnumMember()]
        ErroJaExisteTicketAbertoIdentificador = 308258,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteTicketAbertoPlacaCarreta = 308259,
        [System.Runtime.Serialization.EnumMember()]
        ErroPesoConjuntoInicialNaoPodeSerMaiorCavaloInicial = 308272,
        [System.Runtime.Serialization.EnumMember()]
        ErroConjuntoFinalMaiorPesoCavaloFinal = 308276,
        [System.Runtime.Serialization.EnumMember()]
        ErroPesoAbaixoPesoMinimo = 308263,
        [System.Runtime.Serialization.EnumMember()]
        ObrigatorioInformarToleranciaTodosDocumentosListaTicket = 308261,
        /// <summary>
        /// The conteiner checks use 308265, 308267, 308268 and 308269, with
        /// ErroOConteinerDeveTerOTamanhoDe11Caracteres apart at 308626; 308266 is no member, so
        /// (EnumErrosOperacao)308266 fails Enum.IsDefined and ToString prints it as the bare
        /// number.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        ErroConsistenciaDigitoVerificadorConteiner = 308269,
        [System.Runtime.Serialization.EnumMember()]
        ErroDivergenciaQuantidadeConteineresAssociadosEoDefinido = 308268,
        [System.Runtime.Serialization.EnumMember()]
        ErroSistemaConfiguradoParaObrigarAssociarAoMenosUmConteiner = 308265,
        [System.Runtime.Serialization.EnumMember()]
        ErroOConteinerDeveTerOTamanhoDe11Caracteres = 308626,
        [System.Runtime.Serialization.EnumMember()]
        ErroObrigatorioInformarQuantidadeConteineres = 308267,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioFluxo = 308447,
        [System.Runtime.Serialization.EnumMember()]
        ErroPesoMinimoOrigemNaoPodeSerMenorMaximoOrigem = 308279,
        [System.Runtime.Serialization.EnumMember()]
        ErroNumeroSegmentosInvalidos = 308264,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioTipoDoVeiculo = 308800,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioPesoBrutoVeiculo = 308801,
        [System.Runtime.Serialization.EnumMember()]
        ErroObrigatorioPreenchimentoResultadosFatores = 308277,
        [System.Runtime.Serialization.EnumMember()]
        ErroMotoristaEnvolvidoProblemasEmpresa = 308262,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeValidacaoDePesagemDevidoFaltaDeSaldoContrato = 1,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaDeSaldoNegativo = 308068,
        [System.Runtime.Serialization.EnumMember()]
        ContratoJaEncerrado = 308055,
        [System.Runtime.Serialization.EnumMember()]
        NaoHaSaldoPesagemSoPodeSerCancelada = 308061,
        [System.Runtime.Serialization.EnumMember()]
        ValorSaldoAlteradoVerifiqueADiferenca = 308062,
        [System.Runtime.Serialization.EnumMember()]
        VinculoDeVeiculoComContratoAtivo = 308069,
        [System.Runtime.Serialization.EnumMember()]
        VinculoDeVeiculoComContratoAtivoPlural = 308106,
        [System.Runtime.Serialization.EnumMember()]
        SaldoNegativoNaAlteracaoDoContrato = 308071,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoNaoEncontradoNoCadastroDeVeiculo = 308077,
        [System.Runtime.Serialization.EnumMember()]
        SaldoDeContratoEstaProximoDoFim = 308091,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoDigitadoNaoAtivo = 308078,
        [System.Runtime.Serialization.EnumMember()]
        ItemNaoEncontrado = 308143,
        [System.Runtime.Serialization.EnumMember()]
        SaldoInsuficienteNaTrocaDoContrato = 308148,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioEmissor = 308304,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioTransportadora = 308305,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioItem = 308306,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioPesoBrutoOrigem = 308307,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioToleranciaCompartimento = 308308,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioDocumento = 308309,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioIdentificador = 308310,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioMotorista = 308311,
        [System.Runtime.Serialization.EnumMember()]
        IdentificadorNaoCadastrado = 308326,
        [System.Runtime.Serialization.EnumMember()]
        FormatoPlacaCarretaInvalido = 308327,
        [System.Runtime.Serialization.EnumMember()]
        FormatoPlacaVeiculoInvalido = 308328,
        [System.Runtime.Serialization.EnumMember()]
        DocumentoInformadoJaAssociadoAoEmissorOutroTicket = 308329,
        [System.Runtime.Serialization.EnumMember()]
        NaoEPossivelAlterarNumeroCompartimento = 304938,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoTentarMarcarTicketExportar = 304620,
        [System.Runtime.Serialization.EnumMember()]
        UsuarioSemPermissaoParaRealizarAcao = 308446,
        [System.Runtime.Serialization.EnumMember()]
        ENecessarioAssociarTipoVeiculoAoTicketQuandoOperacaoConfiguradaValidarToleranciaDeEixo = 308486,
        [System.Runtime.Serialization.EnumMember()]
        InspecaoReprovada = 308527,
        [System.Runtime.Serialization.EnumMember()]
        OPesoAlvoNaoPodeSerMenorSomaLentaECorte = 308562,
        [System.Runtime.Serialization.EnumMember()]
        PesoBrutoInvalido = 308629,
        [System.Runtime.Serialization.EnumMember()]
        NaoHaEspacoDisponivelFilaDestino = 308640,
        [System.Runtime.Serialization.EnumMember()]
        NaoEPossivelRefazerOperacaoQuandoTicketPossuiApenasUmaOperacaoAtiva = 308781,
        [System.Runtime.Serialization.EnumMember()]
        PesoBalancaMenorTaraCadastrada = 308000,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoValidarIdentificadoresVeiculo = 308891,
        [System.Runtime.Serialization.EnumMember()]
        DesejaAtualizarOCadastroVeiculoIdentificadorObtido = 308893,
        [System.Runtime.Serialization.EnumMember()]
        DesejaAdicionarIdentificadorLidoListaIdentificadoresSecundario = 308897,
        [System.Runtime.Serialization.EnumMember()]
        FuncionalidadeDisponivelSomenteTicketsEncerrados = 309179,
        [System.Runtime.Serialization.EnumMember()]
        BloqueiaOperacaoMesmoTipo = 305020,
        [System.Runtime.Serialization.EnumMember()]
        TempoMinimoEntreOperacoes = 305021,
        [System.Runtime.Serialization.EnumMember()]
        VeiculosNoPatio = 305023,
        [System.Runtime.Serialization.EnumMember()]
        VerificaNumeroTotalCompartimentos = 305027,
        [System.Runtime.Serialization.EnumMember()]
        VerificaNumeroDocumentos = 305026,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoEmEstadoNaoLiberadoFila = 305063,
        [System.Runtime.Serialization.EnumMember()]
        DivergenciaEntreLadoDaOperacao = 307821,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoBloqueadoParaIdentificaocao = 306199,
        [System.Runtime.Serialization.EnumMember()]
        IdentificaSeTicketMarcadoParaCancelar = 305019,
        [System.Runtime.Serialization.EnumMember()]
        TicketBloqueado = 305022,
        [System.Runtime.Serialization.EnumMember()]
        SequenciaDeOperacoesNaoPermitida = 308135,
        [System.Runtime.Serialization.EnumMember()]
        NaoEPossivelRealizarAOperacaoAposUmaDosagem = 306566,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoAnteriorNaoEValidaParaFazerDosagem = 306781,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeIdentificacaoDoVeiculodevidoATaraDesatualizada = 307998,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoDeCavaloInicialNaoPodeSerExecutadaAposDeterminadasOperacoes = 306713,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoDeCavaloFinalNaoPodeSerExecutadaAposDeterminadasOperacoes = 306714,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoDeCavaloNaoPermiteOperacao = 306734,
        [System.Runtime.Serialization.EnumMember()]
        ProximaOperacaoDeveSerConjuntoInicial = 306770,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoAtualDeveSerCavaloFinal = 306725,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoAtualDeveSerPesagemFinal = 306726,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteUmaOperacaoDeEixoComoPesagemFinal = 306775,
        [System.Runtime.Serialization.EnumMember()]
        PesarApenasVeiculosCadastradosOuPreCadastrados = 307640,
        [System.Runtime.Serialization.EnumMember()]
        PesarApenasTicketsCadastrados = 305017,
        [System.Runtime.Serialization.EnumMember()]
        PesarApenasVeiculosCadastrados = 305018,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteUmaPesagemDeCavaloInicialFacaUmaPesagemInicial = 306689,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteUmaPesagemDeCavaloFinalFacaUmaPesagemFinal = 306710,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoConfiguradaParaIdentificarVeiculosRodoviarios = 304776,
        [System.Runtime.Serialization.EnumMember()]
        OperacaoConfiguradaParaIdentificarVeiculosFerroviarios = 304768,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteVeiculoNaPlataforma = 303142,
        [System.Runtime.Serialization.EnumMember()]
        ExistemRegistrosNaoPreenchidosCorretamenteTabelaFatoresCorrecaoAssociadoTicket = 308312,
        [System.Runtime.Serialization.EnumMember()]
        DadosBasicosDaDosagemNaoPreenchidos = 306567,
        [System.Runtime.Serialization.EnumMember()]
        AtualizacaoTaraSomenteVeiculosCadastrados = 307734,
        [System.Runtime.Serialization.EnumMember()]
        NecessarioPreenchimentoCampoMotivoLiberacaoOcr = 308325,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteUmVeiculoCadastradoComIdentificadorUtilizado = 308641,
        [System.Runtime.Serialization.EnumMember()]
        PlacaContemCaracterinvalido = 308451,
        [System.Runtime.Serialization.EnumMember()]
        CamposObrigatoriosNaoPreenchidos = 308452,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioPlacaCarreta = 308453,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioObservacaoTicket = 308454,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioNumeroCompartimentos = 309021,
        [System.Runtime.Serialization.EnumMember()]
        FormatoPlacaComposicaoInvalido = 308460,
        [System.Runtime.Serialization.EnumMember()]
        FormatoPlacaVagaoInvalido = 308461,
        [System.Runtime.Serialization.EnumMember()]
        ErroTicketAlteradoEmOutroPonto = 308462,
        [System.Runtime.Serialization.EnumMember()]
        GuardianConfiguradoParaIdentificarCompartimentoDeAmbasAsFormas = 308520,
        [System.Runtime.Serialization.EnumMember()]
        GuardianConfiguradoParaNaoPermitirAlteracaoNumeroCompartimentos = 308522,
        [System.Runtime.Serialization.EnumMember()]
        NaoEPermitidoCorrigirCadastroParaXXXOuYYY = 308555,
        [System.Runtime.Serialization.EnumMember()]
        ExistemErrosJustificadosComoErroDeCadastro = 308556,
        [System.Runtime.Serialization.EnumMember()]
        NaoHaveraCorrecaoDeCadastro = 308557,
        [System.Runtime.Serialization.EnumMember()]
        TicketCancelado = 308567,
        [System.Runtime.Serialization.EnumMember()]
        NaoEPossivelReabrirTicket = 308568,
        [System.Runtime.Serialization.EnumMember()]
        CampoObrigatorioCampoAdicional = 308620,
        [System.Runtime.Serialization.EnumMember()]
        SequencialAutomacaoDuplicado = 308651,
        [System.Runtime.Serialization.EnumMember()]
        ErroPlacaDoVeiculoDiferentePlacaCarreta = 304971,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoNaoFoiEncontradoNaFilaOperacaoEstaComAConfiguracaoAceitaSomenteVeiculosLiberadosNestaFilaHabilitada = 308830,
        [System.Runtime.Serialization.EnumMember()]
        NaoFoiPossivelGravarAlteracaoExistemElteracoesMaisRecentes = 307950,
        [System.Runtime.Serialization.EnumMember()]
        EsteIdentificadorEstaAssociadoListaIdentificadoresVeículo = 309001,
        [System.Runtime.Serialization.EnumMember()]
        ErroToleranciaMediaUltimasNAtualizacoesTara = 309014,

        /// <summary>
        /// TipoVeiculoAssociado (305024) and VeiculoPossuiTaraOuPesagemInicial (305025) fill the
        /// gaps left in the 305017 to 305027 block above.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        TipoVeiculoAssociado = 305024,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoPossuiTaraOuPesagemInicial = 305025,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoConsistirLadoOperacao = 305048,
        /// <summary>
        /// 305051 to 305055 are consecutive although ErroValidacaoFluxo (305243) is declared among
        /// them.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        NaoFoiPossivelEncontrarOTicketOuVeiculoComOTagInformado = 305051,
        [System.Runtime.Serialization.EnumMember()]
        ErroValidacaoFluxo = 305243,
        [System.Runtime.Serialization.EnumMember()]
        NaoFoiPossivelEncontrarOTicketOuVeiculoComAPlacaInformada = 305052,
        [System.Runtime.Serialization.EnumMember()]
        NaoFoiPossivelCarregarAConfiguracaoOperacao = 305053,
        [System.Runtime.Serialization.EnumMember()]
        NaoFoiPossivelCarregarAOperacao = 305054,
        [System.Runtime.Serialization.EnumMember()]
        NaoFoiPossivelCarregarOLadoDoPeriferico = 305055,
        [System.Runtime.Serialization.EnumMember()]
        PontoControleNaoAutorizadoRealizarOperacaoDesteTipo = 305073,
        [System.Runtime.Serialization.EnumMember()]
        TaraVeiculoMenorQuePesoMinimoConfigurado = 304863,
        [System.Runtime.Serialization.EnumMember()]
        ListaDeConteineresObrigatoria = 306773,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoAguardandoLiberacao = 306875,
        [System.Runtime.Serialization.EnumMember()]
        EssaOperacaoEInvalidaParaOEstadoAtualDoTicket = 307019,
        /// <summary>
        /// SucessoIdentificacaoTicket is 307047, not 0, so a comparison with Nenhum alone does not
        /// single it out from the error members.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        SucessoIdentificacaoTicket = 307047,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeValidacaoDaPesagemFinalMenorQueATara = 307999,
        /// <summary>
        /// ProximoDoFimDeSaldoDoContrato and SaldoProximoDoFim, four lines down, both equal 308063;
        /// Enum.ToString and Enum.GetName return a single name for that value and which one is not
        /// defined, so text output may show either.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        ProximoDoFimDeSaldoDoContrato = 308063,
        /// <summary>
        /// Enum.Parse of JaExistePlacaDaCarreta returns the same 2144 as
        /// ExisteTicketAbertoComAPlacaCarretaInformada, and turning that value back into text
        /// yields only one of the two names.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        JaExistePlacaDaCarreta = 2144,
        /// <summary>
        /// Sharing 308063 with ProximoDoFimDeSaldoDoContrato means a switch can hold only one of
        /// these two names as a case label.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        SaldoProximoDoFim = 308063,
        [System.Runtime.Serialization.EnumMember()]
        JaExisteUmVeiculoIdentificadoNoMCA = 308099,//MCA= Mesmo Caminhão Ativo - sendo pesado em outra operação,
        /// <summary>
        /// The three Coletor members take the consecutive values 308482 to 308484.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        ColetorNaoFoiEncontradoUmTicketLiberado = 308482,//Não foi encontrado nenhum ticket liberado para o veículo com o tag, placa ou documento informado.
        [System.Runtime.Serialization.EnumMember()]
        ColetorVeiculoNaoAutorizadoAPassarNessePonto = 308483,//Veículo não autorizado a passar nesse ponto.
        [System.Runtime.Serialization.EnumMember()]//"{0}" está configurado para identificar tags. Utilize o tag.
        ColetorVeiculoNaoLiberado = 308484,
        /// <summary>
        /// Tara scheduling and validity members use 308821 to 308824, 308829 and 308873, while
        /// VigenciaMenorDataAtual sits apart at 303309.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        AtualizarTaraSomenteVeiculosConfiguradosPorAgendamento = 308873,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoConfiguradoParaRealizarAtualizacaoTaraNaData = 308821,
        [System.Runtime.Serialization.EnumMember()]
        VigenciaMenorDataAtual = 303309,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoRegistrarUmaTaraComVigenciaInicialMaiorVigenciaFinal = 308822,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoRegistrarUmaTaraComVigenciaFinalMenorVigenciaInicial = 308823,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoPossuiPeriodoVigenciaAtivoVigenciaInformada = 308824,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoNaoEncontrado = 308829,
        /// <summary>
        /// 15396 is one of only three nonzero values below 300000, with 1 and 2144.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        VeiculoNaoPossuiTaraVigente = 15396,
        [System.Runtime.Serialization.EnumMember()]
        VeiculoBloqueadoPorTara = 303376,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoIdentificarVeiculoDevidaTaraDesatualizada = 307956,
        [System.Runtime.Serialization.EnumMember()]//Ao registrar operação na condição de atualização de tara - erro especifico do VTAC
        AoRegistrarOperacaoNaCondicaoDeAtualizacaoDeTara = 307952,
        [System.Runtime.Serialization.EnumMember()]//Veículo em Estado de atualização de tara sem operação de pesagem inicial disponivel"
        VeiculoEmEstadoDeAtualizacaoDeTaraSemOperacaoPesagemInicialDisponivelEstacaoControle = 308835,
        [System.Runtime.Serialization.EnumMember()]
        AlertaPesagemFinalRealizadaTaraDesatualizada = 308836,
        [System.Runtime.Serialization.EnumMember()]
        OArquivoNaoFoiEncontradoFuncionalidadeNaoPodeSerExecutada = 308680,
        [System.Runtime.Serialization.EnumMember()]
        ErroAoGravarASolicitacaoDeRepesar = 308900,
        // Erro ao obter limite de vagas da agenda no processamento do ticket (não bloqueante)
        [System.Runtime.Serialization.EnumMember()]
        ErroAgendaSemVagas = 313571,
        /// <summary>
        /// The agenda members take 313571, 313573, 313574, 313575 and 313578; 313572, 313576 and
        /// 313577 are not members, so casting those numbers gives values Enum.IsDefined rejects.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        ErroAgendaLimiteEmissor = 313573,
        [System.Runtime.Serialization.EnumMember()]
        ErroAgendaLimiteUsuario = 313578,
        [System.Runtime.Serialization.EnumMember()]
        ErroAgendaConsultaLimiteVagasTimeout = 313574,
        [System.Runtime.Serialization.EnumMember()]
        ErroAgendaConsultaLimiteVagasInesperado = 313575,
    }
}
