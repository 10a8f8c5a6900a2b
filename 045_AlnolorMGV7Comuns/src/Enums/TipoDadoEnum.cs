using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Serializable, so the numeric values are persisted and must not be renumbered.
    /// </summary>
    [Serializable]
    [DefaultValue(Departamento)]
    public enum TipoDadoEnum
    {
        /// <summary>
        /// Departamento
        /// </summary>
        [Description("Departamento")]
        [TraducaoTag(1115)]
        [SincGlobal(true)]
        Departamento = 1,

        /// <summary>
        /// Synchronised globally but not marked as a transmission option, unlike Item.
        /// </summary>
        [Description("Balança")]
        [TraducaoTag(1027)]
        [SincGlobal(true)]
        Balanca = 2,

        /// <summary>
        /// The attributes act as flags: OpcaoTransmissao for data offered for sending, SincGlobal
        /// for global sync, IdentificacaoParaEtiqueta for the single character that identifies the
        /// block on flexible labels.
        /// </summary>
        [Description("Item")]        
        [TraducaoTag(1178)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        Item = 3,

        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Informação Extra")]
        [TraducaoTag(1176)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('1')]
        InformacaoExtra = 4,

        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Informação Nutricional")]
        [TraducaoTag(1177)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('A')]
        InformacaoNutricional = 5,

        /// <summary>
        /// Its label identifier '2' fits between InformacaoExtra '1' and Fracionador '3';
        /// identifiers should stay unique across members.
        /// </summary>
        [Description("Fornecedor")]
        [TraducaoTag(1171)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('2')]
        Fornecedor = 6,

        /// <summary>
        /// Has no label identifier, so it cannot be placed as a block on flexible labels.
        /// </summary>
        [Description("Tara")]
        [TraducaoTag(1170)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        Tara = 7,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Fracionador")]
        [TraducaoTag(1172)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('3')]
        Fracionador = 8,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Conservação")]
        [TraducaoTag(1175)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('4')]
        Conservacao = 9,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Campo Extra 1")]
        [TraducaoTag(1173)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('5')]
        CampoExtra1 = 10,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Campo Extra 2")]
        [TraducaoTag(1174)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('6')]
        CampoExtra2 = 11,
        /// <summary>
        /// Tipo do registro Teclado.
        /// </summary>
        [Description("Teclado")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116856)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Teclado = 12,
        /// <summary>
        /// Tipo do registro Mensagem.
        /// </summary>
        [Description("Mensagem")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116857)]
        [SincGlobal(true)]
        Mensagem = 13,
        /// <summary>
        /// Tipo do Registro Texto Genérico
        /// </summary>
        [Description("Texto Genérico")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116858)]
        TextoGenerico = 14,
        /// <summary>
        /// Utilizado para transmitir
        /// itemcod / campodescr / campomsg da associação manual
        /// </summary>
        [Description("Associação Manual")]
        [TraducaoTag(116859)]
        AssociacaoManual = 15,
        /// <summary>
        /// Tipo do Registro Imagem
        /// </summary>
        [Description("Imagem")]
        [TraducaoTag(1179)]
        [OpcaoTransmissao(true)]
        [IdentificacaoParaEtiqueta('9')]
        Imagem = 16,

        /// <summary>
        /// Offered for transmission but not globally synchronised.
        /// </summary>
        [Description("Som")]
        [TraducaoTag(1169)]
        [OpcaoTransmissao(true)]
        Som = 17,

        /// <summary>
        /// Members 18 to 25 describe single item fields and carry no transmission, sync or label
        /// attributes.
        /// </summary>
        [Description("Item: Código Especial")]
        [TraducaoTag(116860)]
        ItemCodigoEspecial = 18,

        [Description("Item: Descrição")]
        [TraducaoTag(1017)]
        ItemDescricao = 19,

        [Description("Item: Impressão Data")]
        [TraducaoTag(1112)]
        ItemImpressaoData = 20,

        [Description("Item: Lote")]
        [TraducaoTag(1114)]
        ItemLote = 21,

        [Description("Item: Preço")]
        [TraducaoTag(1108)]
        ItemPreco = 22,

        [Description("Item: Preço Promocional")]
        [TraducaoTag(1109)]
        ItemPrecoPromocional = 23,

        [Description("Item: Tipo de Venda")]
        [TraducaoTag(1111)]
        ItemTipoVenda = 24,

        [Description("Item: Validade")]
        [TraducaoTag(1110)]
        ItemValidade = 25,

        /// <summary>
        /// One of the kinds marked EnvioNaConfiguracao, along with Teclado, Glaciamento, Operadores
        /// and Wizard.
        /// </summary>
        [Description("Configuração")]
        [TraducaoTag(116852)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        ConfiguracaoAplicacao = 26,

        /// <summary>
        /// Offered for transmission with no sync flag.
        /// </summary>
        [Description("Limpar Imagem")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116853)]
        LimparImagem = 27,

        /// <summary>
        /// Carries only a description and a translation key.
        /// </summary>
        [Description("Acumulados")]
        [TraducaoTag(116854)]
        Acumulados = 28,
        /// <summary>
        /// Apenas para sincronismo
        /// </summary>
        [Description("Informações Adicionais")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116855)]
        InformacoesAdicionais = 29,

        /// <summary>
        /// Marked for transmission, global sync and sending with the configuration.
        /// </summary>
        [Description("Percentual de Glaciamento")]
        [TraducaoTag(117104)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Glaciamento = 30,
        /// <summary>
        /// Transmitir firmware para balança
        /// </summary>
        [Description("Firmware da Balança")]
        [TraducaoTag(119001)]
        FirmwareBalanca = 31,
        /// <summary>
        /// Transmitir firmware para display
        /// </summary>
        [Description("Firmware do Display")]
        [TraducaoTag(119002)]
        FirmwareDisplay = 32,

        /// <summary>
        /// Sent with the configuration and synchronised, but not listed as a transmission option.
        /// </summary>
        [Description("Operadores")]
        [TraducaoTag(117000)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Operadores = 33,

        /// <summary>
        /// Uses label identifiers '7' and '8' with CampoExtra4, continuing the digits after
        /// CampoExtra2's '6'.
        /// </summary>
        [Description("Campo Extra 3")]
        [TraducaoTag(1223)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('7')]
        CampoExtra3 = 34,

        [Description("Campo Extra 4")]
        [TraducaoTag(1224)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('8')]
        CampoExtra4 = 35,

        /// <summary>
        /// Offered for transmission and synchronised globally.
        /// </summary>
        [Description("Mídias")]
        [TraducaoTag(1225)]
        [SincGlobal(true)]
        Midias = 36,
        /// <summary>
        /// gerenciador de rede
        /// </summary>
        [Description("Auto Manager")]
        [TraducaoTag(1227)]
        AutoManager = 37,
        /// <summary>
        /// Guia rápido
        /// </summary>
        [Description("Wizard")]
        [TraducaoTag(1238)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Wizard = 38,
        /// <summary>
        /// Ler somente imagem do cabeçalho no TB_TIPOFAT
        /// </summary>
        [Description("Imagem Cabeçalho")]
        [TraducaoTag(115750)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        [IdentificacaoParaEtiqueta('0')]
        ImagemCabecalho = 40,
        /// <summary>
        /// Ler somente imagem do rodapé no TB_TPFATROD
        /// </summary>
        [Description("Imagem Rodape")]
        [TraducaoTag(115752)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        [IdentificacaoParaEtiqueta('B')]
        ImagemRodape = 41,

        /// <summary>
        /// Translation key 0 is shared by members 42-45, so translation lookup cannot tell them
        /// apart; the description is the only distinct text.
        /// </summary>
        [Description("Arquivo PCOL Rede Beta Inicial")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        PcolZalvenexInicial = 42,

        [Description("Arquivo PCOL Rede Beta Diário")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        PcolZalvenexDiario = 43,

        [Description("Arquivo Atualização Rede Beta")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        AtualizacaoZalvenex = 44,

        /// <summary>
        /// Value 39 is unused; stored values jump from 38 to 40.
        /// </summary>
        [Description("Arquivo NovPlus Rede Beta")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        NovPlusZalvenex = 45,
        // the members the ignore list of the import shows take the tag of the settings screen's label for the same field
        [OpcaoTransmissao(true)]
        [TraducaoTag(1225)]
        Midia,
        [TraducaoTag(1108)]
        Preco,
        [OpcaoTransmissao(true)]
        Configuracao,
        [TraducaoTag(1116)]
        InfoExtra,
        [TraducaoTag(1109)]
        PrecoPromocional,
        Operador,
        ItemBalanca,
        CMC,
        Legenda,
        [TraducaoTag(1107)]
        Descritivo,
        Fornecedores,
        Preco2,
        Preco3,
        Preco1Customizado,
        Preco2Customizado,
        Preco1,
        CMCMarkup,
        Eventos,
        InfExtra,
        Conservacoes,
        InformacoesNutricionais,
        PLU,
        INFORMACAO_EXTRA,
        DsItemComplementar,
        [TraducaoTag(1110)]
        Validade,
        Indefinido,
        PercentualGlaciamento,
        CAMPO_EXTRA1,
        CAMPO_EXTRA2,
        CAMPO_EXTRA3,
        Nutricional,
        Grupo,
        AIC_ITEM_DESCRICAO,
        AIC_CAMPO_EXTRA_1,
        AIC_CAMPO_EXTRA_2,
        AIC_CAMPO_EXTRA_3,
        AIC_CAMPO_EXTRA_4,
        AIC_CONSERVACAO,
        AIC_FORNECEDOR,
        AIC_FRACIONADOR,
        AIC_INFO_EXTRA,
        // numbered: the creation scripts list the numbers of members that follow
        CodigoEspecial = 88,
        PLUCliente,
        Destaque,
        DadoEmbalagem,
        InfNutri,
        [TraducaoTag(1114)]
        Lote,
        [TraducaoTag(1117)]
        InfoNutricional,
        TaraPre,
        ConfiguracaoMGV,
        Promocao,
        Carga,
        CamposExtras4,
        Fracionadores,
        Loja,
        TituloPlu,
        InformacaoConsumidor,
        DadosDeSaude,
        Mensagens,
        InformacoesExtras,
        Logotipo,
        RedeRede,
        Etiqueta,
        AIC_ITEM,
        AIC_ITEM_IMP_DATA,
        AIC_ITEM_LOTE,
        AIC_ITEM_PRECO,
        AIC_ITEM_PROMOCIONAL,
        AIC_ITEM_TIPO_VENDA,
        AIC_ITEM_VALIDADE,
        AIC_MIDIAS,
        AIC_DEPARTAMENTO,
        AIC_IMAGEM,
        AIC_INFO_NUTRICIONAL,
        AIC_SOM,
        AIC_OPERADOR,
        AIC_GLACIAMENTO,
        AIC_TARA,
        FORNECEDOR,
        EmbalagemTara,
        TecladoManual,
        MensagensItem,
        TextoCafeteria,
        Venda,
        BalancaMGVIII,
        Computador,
        MerchDisplay,
        Coberturas,
        MerchCondicional,
        TabelasMemoria,
        Balcao,
        tutpdItemDescricao,
        GlaciadosTeorAgua,
        ItemPadrao,
        [TraducaoTag(115580)]
        DesativaItemTxt,
        [TraducaoTag(1111)]
        TipoVenda,
        [TraducaoTag(1112)]
        ImprimeValidadeNaEmbalagem,
        ConservacaoTO,
        tdCenario,
        MidiaMGV7x,
        EXPORTAR_DEPARTAMENTOS,
        Utilitario,
        RegraAutomatica,
        SoftwareBalanca,
        ITENS,
        CONSERVACAO,
        InformacoesFracionador,
        Taras,
        DisponibilizarMidias,
        CodigoBarraMovel,
        CampoExtra,
        Receita,
        Alergenicos,
        Setor,
        TabelaFavoritosDepartamento,
        IMAGEM,
        INFORMACAO_NUTRICIONAL,
        GRUPO_DE_FRACIONADOR,
        TARA,
        FormatacaoItensCampoExtra1,
        FormatacaoItensCampoExtra2,
        FormatacaoItensCampoExtra3,
        FormatacaoItensCampoExtra4,
        FormatacaoItensConservacao,
        FormatacaoItensFornecedor,
        FormatacaoItensFracionador,
        FormatacaoItensInfoExtra,
        FormatacaoItensTextoGenerico,
        Limpar,
        CalculoPonto,
        RegraCalculo,
        Risco,
        Associacao18,
        Associacao,
        RedutorAnvisa,
        Convenio,
        CodigoBarras,
        MerchConcessao,
        Foto,
        DepartamentoTO,
        // Numbered explicitly: a new store's creation script lists the numbers of the members from here on.
        DescricaoItem = 187,
        MsgRodape,
        DescrMensagem,
        DescricaoAcessoRapido,
        TDPesos,
        TDNiveis,
        TDSetores,
        TDHistoricos,
        TDFaixas,
        TDFormulas,
        TDPaths,
        TDMPLUs,
        TDCampoExtra3,
        TDCampoExtra1,
        ConfiguracaoMGV_Geral,
        ConfiguracaoMGV_Geral2,
        ConfiguracaoMGV_Operadores,
        ConfiguracaoMGV_Etiquetas,
        ConfiguracaoMGV_Avancadas,
        ConfiguracaoMGV_CargaAutomatica,
        ConfiguracaoMGV_CargaRemota,
        ConfiguracaoMGV_IndexadorDigital,
        ConfiguracaoMGV_Espelho,
        EXPORTAR_TEXTO_GENERICO,
        ChaveCripto,
        ChaveComputador,
        ArquivoAtualizacao,
        ImportacaoCentralizada,
        CadastroManual,
        ManutencaoArquivoTexto,
        CadImagens,
        ConfiguracaoBalanca,
        ArquivoRun,
        ConfigParametrosGerais,
        Contadores,
        Departamentos,
        Display,
        ImpressaoEtiquetaPeso,
        ImpressaoEtiquetaPeso_1,
        ImpressaoEtiquetaPeso_2,
        ImpressaoEtiquetaPeso_3,
        ImpressaoEtiquetaPeso_4,
        ImpressaoEtiquetaPeso_5,
        ImpressaoEtiquetaQuantidade,
        ImpressaoEtiquetaQuantidade_1,
        Informacoes,
        LayoutEtiquetaQuantidade,
        LayoutEtiquetaDePeso,
        LimiteContadores,
        CadastroItem,
        SoftwareDisplay,
        DEPARTAMENTOS,
        SETORES,
        TECLADO,
        SONS,
        INFO_NUTRICIONAL,
        INFO_EXTRA,
        FORNECEDORES,
        TARAS,
        FRACIONADORES,
        ALERGICOS,
        MIDIAS,
        TreinamentoModelo,
        AntesDeMidia,
        ConfiguracoesTeclado,
        DIATransporte,
        AlergenicosNutricionais,
        SpamTop,
        NetworkLog,
        ParametrosDMP,
        Idioma,
        InformacoesNutricionaisChile,
        RastreabilidadeChile,
        AvisosLegaisChile,
        RastreabilidadeAsinNewChile,
        PerfilDeImpressao,
        AgrupadorDeRotulo,
        MensagensChile,
        Time,
        MensagemCarga,
        BloqueioOCR,
        Firmware,
        ArquivoFirmware,
        ECF26,
        ECFIIA,
        ECF27,
        ECFX,
        ECF18,
        PMVAIRON,
        ECF7,
        CodigoDeBarrasMGVIII,
        Identificacao,
        IdC1,
        IdC2,
        IdC3,
        IdC4,
        IdC5,
        InformacoesWEB,
        LinksDaBalanca,
        Depto,
        TabelaPLUMIX,
        TaraNF,
        ListaDeCompra,
        AplicacaoScanner,
        ConfiguracaoVerificador,
        ConfiguracaoDoIOT,
        ConfiguracaoBasicaDeContingencia,
        CargaIP,
        IdiomaIMES,
        MensagensIOT,
        ListaDeCompras2,
        PropagacaoCargaContaXLoja,
        Indicadores,
        Iextra,
        FornecedorPv,
        FracionadorPv,
        Base,
        ITEM,
        SOM,
        CAMPO_EXTRA_1,
        CAMPO_EXTRA_2,
        CAMPO_EXTRA_3,
        CAMPO_EXTRA_4,
        // numbered: the creation scripts list the numbers of members that follow
        AIC_TEXTO_GENERICO = 311,
        ItensBalanca,
        Codigos,
        DepVenda,
        FormatacaoItensDescricao,
        FormatacaoItensDepartamento,
        FormatacaoItensInformacaoNutricional,
        FormatacaoItensItem,
        FormatacaoItensMensagem,
        FormatacaoItensTara,
        FormatacaoItensTeclado,
        MidiaDigital,
        // numbered: the creation scripts list the numbers of members that follow
        AttAutomaticoFirmware = 327,
        RecepcaoVendas,
        InformacoesSoftware,
        GravacaoRelogio,
        LeituraEscalaLoja,
        GravacaoEscalaLoja,
        GravacaoDepartamento,
        GravacaoAdministrador,
        GravacaoUsuario,
        GravacaoGrupoOfertas,
        GravacaoCapaOfertas,
        GravacaoTexto,
        GravacaoVendedor,
        GravacaoGrupoImposto,
        GravacaoGrupoTecla,
        GravacaoInformacaoNutricional,
        GravacaoTclModelo2,
        DestravaBalanca,
        BloqueioDesbloqueioGaveta,
        AplicativoColetor,
        GravacaoTime,
        infoNutricional,
        BalancaMidia,
        BalancaSom,
        Pesagem,
        Temporaria,
        ArquivoDHX,
        ConfigPadrao,
        BalancaFracionador,
        CAMPOEXTRA3,
        BalancaConservacao,
        BALANCA_CAMPO_EXTRA_4,
        DadosCumulativoTransacao,
        Produto,
        InformacoesCargaKilo,
        InformacoesCargaEstoque,
        Merchandising,
        Manuseio,
        RegistroCFOP,
        ImagemProduto,
        TipoDadoProdutoCupom,
        CorProdutoEtiqueta,
        IntensidadeMedicao,
        ArquivoConfiguracao,
        ReceberAcumulados,
        ReceberTransacao,
        SorVersoesArvoreFamilia,
        TabelaTextoGenerico,
        CadastroMidia,
        DeletaBalancaDepto,
        CodigoPreEmbalado,
        DataVal,
        Nome,
        ImpressaoPercentualTara,
        InfoNutricionalProduto,
        IndexAnimal,
        Glaciamentos,
        Tecla,
        Datas,
        TipoDeVenda,
        Caixa,
        EtiquetaHorizontal,
        ValidadeBalanca,
        Descricao,
        CodEspecial,
        TDPLUs,
        TDAlarmes,
        TDPessoas,
        TDProdutos,
        TDPermissoesAplicacao,
        TDCampos,
        TDPerfis,
        TDCampoExtra4,
        BalancaMGV7x,
        DESCRITIVO_PRODUTO,
        INFORMACAO_IMPORTANTE_ALIMENTO,
        ListaCadProduto,
        ListaCadDepartamento,
        ListaCadFornecedor,
        ListaCadGlaciamento,
        Secao,
        Linha,
        Familia,
        Portador,
        Plano,
        Fav,
        CNPJEmitente,
        CPFCNPJCodigoTipoDeContaCtaExt,
        ImpostoPIS,
        ListaCadCampoExtra1,
        ListaCadCampoExtra2,
        ListaCadCampoExtra3,
        ListaCadCampoExtra4,
        ListaCadConservacao,
        ListaCadInformacaoExtra,
        ListaCadInformacaoNutricional,
        ListaCadFracionador,
        ListaCadTara,
        ListaCadOperador,
        ListaCadMensagens,
        BalancaConfiguraArqE1,
        BalancaConfiguraArqE2,
        BalancaConfiguraArqE3,
        BalancaConfiguraArqE4,
        DescricaoDoItem,
        Plu,
        FRACIONADOR,
        comSetoresCentralizados,
        ItemDeVenda,
        PRECO,
        PRECO_PROMOCIONAL,
        LinhasDescritivo,
        pluCodigoBarra,
        informacoesExtras,
        tpItens,
        DEPARTAMENTO,
        NaoUtilizado,
        DESCRICAO,
        CodigoInfoExtra,
        comFamiliasCentralizadas,
        epComposicoesCentralizadas,
        getCarregaVarejo,
        NutTipAporteProteina,
        comFornecedores,
        fornecedores,
        registrosOutrosComParametrizacao,
        OPERADORES,
        BALANCA,
        CodigoFornecedor,
        TEXTO_GENERICO,
        lItemDescricao,
        lCampoExtra1,
        lCampoExtra2,
        lCampoExtra3,
        lCampoExtra4,
        lConservacao,
        lFornecedor,
        lFracionador,
        lInfoExtra,
        Receituario,
        tpFamilias,
        equipamentosCentralizados,
        epItens,
        eqCabecalho,
        itemPromocao,
        NutCampos,
        ImagensMarketing,
        CAMPOEXTRA4,
        ITEM_DESCRITIVO,
        TEOR_DE_AGUA,
        VALIDADE_DATA,
        CodigoTaraFixa,
        CodigoConservacao,
        CodigoFracionador,
        CodigoInfoNutricional,
        CodigoMidia,
        ImagemProdutoPrincipal,
        lPLU,
        lItemImpData,
        lItemLote,
        lItemPreco,
        lItemPromocional,
        lItemTipoVenda,
        lItemValidade,
        lMidias,
        lDepartamento,
        lImagem,
        lInformacaoNutricional,
        lSom,
        lOperador,
        lGlaciamento,
        lTara,
        MsgInformacaoNutricional,
        VariacaoPadrao,
        RedesWifi,
        ConfiguracaoPopUp,
        Produtos,
        ProdutosPopUp,
        Lojas,
        JustificativaTara,
        PoliticaPromocional,
        JustificativaTransacao,
        PromocaoItem_ComEntidade,
        Ingrediente,
        IngredienteExpandido,
        IngredienteMomento,
        Nenhum,
        registros18DigitosCentralizados,
        grades,
        nutGrupos,
        tpTipoRegra,
        epItensCentralizados,
        epTipoRegra,
        epGrupoDesconto,
        operadoresExcetoOperadoresGrupos,
        itensCentralizados,
        DescontoNutricional,
        TabelaSom,
        INFORMACAOEXTRA,
        INFORMACAONUTRICIONAL,
        CAMPOEXTRA1,
        CAMPOEXTRA2,
        TabelaDecomposicao,
        ApelidosBalanca,
        InfoReceita,
        AtualizaDadosOperador,
        LoteBalanca,
        MENSAGENS,
        Itens_Descricao,
        Itens_Preco,
        Itens_InformacaoExtra,
        TIPO_VENDA,
        VALIDADE_EMBALAGEM,
        LOTE,
        ASSOCIACAO_DEPARTAMENTOS,
        CodigoImagem,
        DadosRFID,
        Sons,
        Entradas_Digitais,
        Entradas_Teclado,
        Visor_Mensagem,
        Limites_Balanca,
        Acumuladores_Veiculo,
        Configuracoes_Bluetooth,
        Volume_Programado,
        Contadores_Visor1,
        ValidadeEdicao,
        ConfigGerais,
        MsgVenda,
        TextosGenerico,
        EXTRA1,
        EXTRA2,
        EXTRA3,
        EXTRA4,
        MENSAGEM,
        PERC_GLACIAMENTO,
        OPERADOR,
        INFORMACOES_EXTRAS_A,
        INFORMACOES_EXTRAS_B,
        INFORMACOES_EXTRAS_C,
        INFORMACOES_EXTRAS_D,
        CONSERVACOES,
        INFORMACOES_EXTRAS,
        Divisao,
        ConfiguracaoCombo,
        Msg,
        TextoGenericoMovel,
        ZeraBalanca,
        ImagemGenerico,
        SomGenerico,
        PromocaoItem,
        CodigoTeclaAssociada,
        Variacao,
        DescricaoPlu,
        PromocaoLeve,
        ReceitaProduto,
        ArquivosFirmware,
        TodosPLU,
        MsgOperadores,
        Grupos,
        SubGrupos,
        Tabela,
        TeclaPLU,
        TeclaCupom,
        TeclaPR,
        MensagemPromocional,
        ModificadoresPLUs,
        Promoções,
        Ingredientes,
        ReceitaETeclaReceita,
        PermissoesOP,
        GrupoTaxaServico,
        ValidaCodBarrasEtiqueta,
        ListaSuperTeclasFuncoes,
        TemplateCupom,
        TABELA_NUTRI,
        BALANCA_FORNECEDOR,
        TipoEtiqueta,
        BalancaCampoExtra1,
        EstadoAssociacaoBalancaSomBalanca,
        EstadoAssociacaoBalancaTaraBalanca,
        caracteresEspeciaisMessageTag128MultLinha1,
        nutGruposAssociacao,
        nutGruposCalculados,
        AssociacaoGondolaEpItem,
        Fracionadora,
        CampoExtra3BalancaTO,
        BALANCA_CONSERVACAO,
        CampoExtra4BalancaTO,
        ACUMULADODIASALTERADOS,
        Anotacao,
        OfertasPorLoja,
        ObservacoesPorPesagem,
        PesagemPadraoOpcionalItemlog,
        DEPItemlog,
        AcumuladosItemLog,
        IngredientesItemLog,
        MultiploPrecoItemLog,
        ListaPedidoItenlog,
        UnidadeMedida,
        TipoCombinacao,
        ConservacaoItemLog,
        FracionadorItemLog,
        CoresItemLog,
        TaraItemLog,
        CfgComunicacao,
        AcumuladosVenda,
        RecepcaoTransacao,
        TABELA_INFO,
        BalancaCampoExtra2,
        ArquivoTextoFornecedor,
        cfgFTPST,
        DeletarItensBalanca,
        FontesBalanca,
        DepartamentoBalanca,
        GrupoBalanca,
        Historico,
        MensagemPLU,
        MensagemANVISA,
        MidiaSonora,
        OperadorImport,
        ItemPromocao,
        CONFIGURACAO,
        TEXTOS_GENERICOS,
        LIMPA_IMAGENS,
        ITEM_INF_LOTE,
        ITEM_PRECO,
        ITEM_VALIDADE,
        ITEM_DATA_PROD_VALIDADE,
        PROMOCAO,
        ITEM_PESO_UNIDADE,
        CapturaFoto_TF,
        Unidades_Venda,
        Codigo_Barras,
        Itens_DiasValidade,
        CodigoSom,
        Formulas,
        Verificacao_Balanca,
        Pesagem_Veiculos,
        Parametros_Balanca,
        Saidas,
        TiposOperacoes,
        Configuracao_Dispositivos_Port_USB,
        Termo,
        tdMidia,
        ClienteFinal,
        ProdutosPesagem,
        RecepcaoDadosGerenciais,
        Alfa,
        tdUsuario,
        tdSom,
        Tipo_fracionador,
        PrecosPromo,
        ArquivoOperador,
        ArquivoGlaciamento,
        IMAGEM_CABEC_RODAPE,
        CODIGO,
        EanFabrica,
        DiasValidade,
        TaraPreDeterminada,
        ImagemVitrine,
        SomVitrine,
        TabCampoExtra4,
        ITENS_DESCRICAO,
        BALANCAS,
        INFORMACOES_NUTRICIONAIS,
        TECLADOS,
        PERCENTUAL_GLACIAMENTO,
        ETIQUETA,
        Codigo,
        Chave,
        QT_CODIGOS_ESPECIAIS,
        MensagemPublicitaria,
        ufrCE1,
        ConsultaCamposExtra1,
        ConsultaCamposExtra2,
        ConsultaCamposExtra3,
        ConsultaCamposExtra4,
        ConsultaMidias,
        ConsultaConservacao,
        ConsultaImagens,
        SonAssociado,
        InfComplementar,
        lTextoGenerico,
        CamposExtras1,
        CamposExtras2,
        CamposExtras3,
        OpcoesFracionador,
        InformacoesExtra,
        Texto,
        FormasDistribuicao,
        TabelaNutricional,
        TipoTara,
    }
}
