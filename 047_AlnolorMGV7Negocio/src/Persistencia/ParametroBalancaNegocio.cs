/*
 * Manages one scale parameter set, a row of tbParametrosBalanca keyed by PBL_CODIGO. It loads the
 * row from a DataSet or a ParametroBalancaTO, fills defaults, validates and normalizes values,
 * builds named SqlParameters, and saves or deletes through the inherited data-access base. For an
 * existing record, Salva first compares TipoDescritivo and AtivaAcumulados with their Atual
 * snapshots and removes dependent data from linked scales when they differ. Snapshots are
 * refreshed only after a commit, so the load path must set them before Salva. Row-to-TO mapping
 * tolerates tables that lack newer columns, and import, export and the default LED setup build on
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Newtonsoft.Json;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using cloud.zalvivik.MGV.Shared.Enum;

using System.Drawing;
using Alnolor.MGV7.Comuns.Atributos;
using ParametrosEspeciaisIATO = cloud.zalvivik.MGV.Shared.TO.ParametrosEspeciaisIATO;
using EnumEventoLed = Alnolor.MGV7.Comuns.Enums.EnumEventoLed;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Holds every setting of a parameter set as a mutable property on top of AbstractNegocio,
    /// which supplies the inherited Codigo, NovoRegistro, Seleciona, Executa and the base save. A
    /// caller fills the object from a DataSet, a TO or the defaults, then calls Salva. Change
    /// detection in Salva needs TipoDescritivoAtual and AtivaAcumuladosAtual to hold the stored
    /// values first. The region at the end only forwards ICadastro and IAcessoBanco members to the
    /// base implementation.
    /// </summary>
    public class ParametroBalancaNegocio : AbstractNegocio, IParametroBalancaNegocio
    {
        #region Propriedades

        /// <summary>
        /// Public flag read by ValidaTipoPreco. While it is true, the check that keeps this set's
        /// promotional price mode in line with the application configuration is skipped, just as it
        /// is for a new record.
        /// </summary>
        public bool AtualizandoConfigAplicacao;

        /// <summary>
        /// Backing field for the lazily built ConfiguracaoAplicacaoNegocio property. It stays null
        /// until that property is first read, and the first read loads it.
        /// </summary>
        ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;

        bool FHabilitaPrecoPorFaixa;
        /// <summary>
        /// Turns price bands on. When this is true, ValidaSalvar rejects a Faixa1 greater than
        /// Faixa2. When it is false, the two band values are saved as they are, with no ordering
        /// check.
        /// </summary>
        public bool HabilitaPrecoPorFaixa
        {
            get { return FHabilitaPrecoPorFaixa; }
            set { FHabilitaPrecoPorFaixa = value; }
        }

        double FFaixa1;
        public double Faixa1
        {
            get { return FFaixa1; }
            set { FFaixa1 = value; }
        }

        double FFaixa2;
        public double Faixa2
        {
            get { return FFaixa2; }
            set { FFaixa2 = value; }
        }
        /// <summary>
        /// Set to true by the initializer, but ValorPadrao sets it to false. A freshly constructed
        /// object and one reset through LimpaCampos therefore start with different values here.
        /// </summary>
        public bool PermiteImpressaoPrecoUnitarioZerado { get; set; } = true;

        string FDescricao = string.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Starts empty. Salva replaces an empty value with a fixed default before saving,
        /// ValorPadrao assigns the same default, and ValidaSalvar then requires a length of exactly
        /// four characters.
        /// </summary>
        string FSenha = string.Empty;
        public string Senha
        {
            get { return FSenha; }
            set { FSenha = value; }
        }

        bool FAtivaImprTara = true;
        public bool AtivaImprTara
        {
            get { return FAtivaImprTara; }
            set { FAtivaImprTara = value; }
        }

        bool FAtivaImprDataEmbalagem = true;
        public bool AtivaImprDataEmbalagem
        {
            get { return FAtivaImprDataEmbalagem; }
            set { FAtivaImprDataEmbalagem = value; }
        }

        bool FAtivaImprDataValidade = true;
        public bool AtivaImprDataValidade
        {
            get { return FAtivaImprDataValidade; }
            set { FAtivaImprDataValidade = value; }
        }

        bool FAdiantaDataEmbalagem = false;
        public bool AdiantaDataEmbalagem
        {
            get
            {
                return false;
            }
            set { FAdiantaDataEmbalagem = value; }
        }

        bool FAtivaImprInformacaoExtra = true;
        public bool AtivaImprInformacaoExtra
        {
            get { return FAtivaImprInformacaoExtra; }
            set { FAtivaImprInformacaoExtra = value; }
        }

        bool FAtivaImprInformacaoNutricional = true;
        public bool AtivaImprInformacaoNutricional
        {
            get { return FAtivaImprInformacaoNutricional; }
            set { FAtivaImprInformacaoNutricional = value; }
        }

        bool FAtivaImprTextoGenerico;
        public bool AtivaImprTextoGenerico
        {
            get { return FAtivaImprTextoGenerico; }
            set { FAtivaImprTextoGenerico = value; }
        }

        bool FAvancaEtiqueta = true;
        public bool AvancaEtiqueta
        {
            get { return FAvancaEtiqueta; }
            set { FAvancaEtiqueta = value; }
        }

        bool FAtivaImprImagemCabecalho;
        public bool AtivaImprImagemCabecalho
        {
            get { return FAtivaImprImagemCabecalho; }
            set { FAtivaImprImagemCabecalho = value; }
        }

        bool FAtivaImprImagemRodape;
        public bool AtivaImprImagemRodape
        {
            get { return FAtivaImprImagemRodape; }
            set { FAtivaImprImagemRodape = value; }
        }

        bool FAtivaImprLote;
        public bool AtivaImprLote
        {
            get { return FAtivaImprLote; }
            set { FAtivaImprLote = value; }
        }

        bool FAtivaImprHora = true;
        public bool AtivaImprHora
        {
            get { return FAtivaImprHora; }
            set { FAtivaImprHora = value; }
        }

        bool FAtivaComandoImpr = true;
        public bool AtivaComandoImpr
        {
            get { return FAtivaComandoImpr; }
            set { FAtivaComandoImpr = value; }
        }

        bool FAtivaApresentacaoRelogio;
        public bool AtivaApresentacaoRelogio
        {
            get { return FAtivaApresentacaoRelogio; }
            set { FAtivaApresentacaoRelogio = value; }
        }

        bool FAtivaBeeper = true;
        public bool AtivaBeeper
        {
            get { return FAtivaBeeper; }
            set { FAtivaBeeper = value; }
        }

        bool FAtivaAcumulados = true;
        public bool AtivaAcumulados
        {
            get { return FAtivaAcumulados; }
            set { FAtivaAcumulados = value; }
        }

        /// <summary>
        /// Snapshot of AtivaAcumulados as it was last loaded from the database or saved.
        /// DadoAcumuladoAlterado compares it with the live value to decide whether item data must
        /// be removed from linked scales. Salva refreshes it after a commit, and
        /// AtualizaDados(DataSet) and ImportaDataRow set it on load.
        /// </summary>
        bool FAtivaAcumuladosAtual = true;
        public bool AtivaAcumuladosAtual
        {
            get { return FAtivaAcumuladosAtual; }
            set { FAtivaAcumuladosAtual = value; }
        }

        bool FDigitacaoLote;
        public bool DigitacaoLote
        {
            get { return FDigitacaoLote; }
            set { FDigitacaoLote = value; }
        }

        bool FAtivaModoCodigo = true;
        public bool AtivaModoCodigo
        {
            get { return FAtivaModoCodigo; }
            set { FAtivaModoCodigo = value; }
        }


        bool FAtivaImprPLU = true;
        public bool AtivaImprPLU
        {
            get { return FAtivaImprPLU; }
            set { FAtivaImprPLU = value; }
        }

        bool FAtivaTaraProgramada;
        public bool AtivaTaraProgramada
        {
            get { return FAtivaTaraProgramada; }
            set { FAtivaTaraProgramada = value; }
        }

        bool FAtivaDataRetroativa;
        public bool AtivaDataRetroativa
        {
            get { return FAtivaDataRetroativa; }
            set { FAtivaDataRetroativa = value; }
        }

        bool FAtivaModuloSom;

        public bool AtivaModuloSom
        {
            get { return FAtivaModuloSom; }
            set { FAtivaModuloSom = value; }
        }

        bool FAtivaModoComunicaOpera;
        public bool AtivaModoComunicaOpera
        {
            get { return FAtivaModoComunicaOpera; }
            set { FAtivaModoComunicaOpera = value; }
        }

        bool FAtivaTeclado;
        bool FAtivaTecla123;
        bool FAtivaTeclaLiga;
        bool FAtivaTeclaTara;

        public bool AtivaTeclado
        {
            get { return FAtivaTeclado; }
            set { FAtivaTeclado = value; }
        }

        public bool AtivaTecla123
        {
            get { return FAtivaTecla123; }
            set { FAtivaTecla123 = value; }
        }

        public bool AtivaTeclaLiga
        {
            get { return FAtivaTeclaLiga; }
            set { FAtivaTeclaLiga = value; }
        }

        public bool AtivaTeclaTara
        {
            get { return FAtivaTeclaTara; }
            set { FAtivaTeclaTara = value; }
        }

        bool FAtivaTeclaFixaPreco;
        public bool AtivaTeclaFixaPreco
        {
            get { return FAtivaTeclaFixaPreco; }
            set { FAtivaTeclaFixaPreco = value; }
        }

        bool FAtivaTeclaImprimir;
        public bool AtivaTeclaImprimir
        {
            get { return FAtivaTeclaImprimir; }
            set { FAtivaTeclaImprimir = value; }
        }

        bool FOtimizaImpr;
        public bool OtimizaImpr
        {
            get { return FOtimizaImpr; }
            set { FOtimizaImpr = value; }
        }

        bool FAtivaSupressao = true;
        public bool AtivaSupressao
        {
            get { return FAtivaSupressao; }
            set { FAtivaSupressao = value; }
        }

        /// <summary>
        /// Both display-time settings default to Um here and in ValorPadrao. AtualizaDados(TO) and
        /// AtribuiValoresParaTO force them to Zero instead of reading a value.
        /// </summary>
        TempoVisualizacaoDisplayEnum FTempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.Um;
        public TempoVisualizacaoDisplayEnum TempoVisualizacaoPreco
        {
            get { return FTempoVisualizacaoPreco; }
            set { FTempoVisualizacaoPreco = value; }
        }

        TempoVisualizacaoDisplayEnum FTempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.Um;
        public TempoVisualizacaoDisplayEnum TempoVisualizacaoDescritivo
        {
            get { return FTempoVisualizacaoDescritivo; }
            set { FTempoVisualizacaoDescritivo = value; }
        }

        public bool ImprimeApenasPrimeiraParteEtq { get; set; }

        bool FAtivaReimpressao = true;
        public bool AtivaReimpressao
        {
            get { return FAtivaReimpressao; }
            set { FAtivaReimpressao = value; }
        }

        TipoLoteEnum FTipoLote;
        public TipoLoteEnum TipoLote
        {
            get { return FTipoLote; }
            set { FTipoLote = value; }
        }

        TipoDescritivoItemEnum FTipoDescritivo = TipoDescritivoItemEnum.UmaLinha;
        public TipoDescritivoItemEnum TipoDescritivo
        {
            get { return FTipoDescritivo; }
            set { FTipoDescritivo = value; }
        }

        /// <summary>
        /// Snapshot of TipoDescritivo taken at load or after a successful save.
        /// TipoDescritivoAlterado compares the two. If this is left at its initializer value while
        /// the stored row holds something else, Salva may remove data that did not need removing,
        /// or miss a real change.
        /// </summary>
        TipoDescritivoItemEnum FTipoDescritivoAtual = TipoDescritivoItemEnum.UmaLinha;
        public TipoDescritivoItemEnum TipoDescritivoAtual
        {
            get { return FTipoDescritivoAtual; }
            set { FTipoDescritivoAtual = value; }
        }

        TipoControleSupervisaoEnum FControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral;
        public TipoControleSupervisaoEnum ControleSupervisao
        {
            get { return FControleSupervisao; }
            set { FControleSupervisao = value; }
        }

        /// <summary>
        /// Tolerance in minutes, default 10. ValidaSalvar snaps any value outside the fixed list of
        /// choices to the nearest allowed entry, so an arbitrary integer here does not reach the
        /// database unchanged.
        /// </summary>
        int FToleranciaMinutosFalhaConexaoMGV = 10;
        public int ToleranciaMinutosFalhaConexaoMGV
        {
            get { return FToleranciaMinutosFalhaConexaoMGV; }
            set { FToleranciaMinutosFalhaConexaoMGV = value; }
        }

        [System.ComponentModel.DefaultValue(default(TipoModoComandaEnum))]
        public TipoModoComandaEnum ModoComanda { get; set; }

        public bool ImprimeUltimoDigitoEAN13 { get; set; } = true;

        bool FContarDia = true;
        public bool ContarDia
        {
            get { return FContarDia; }
            set { FContarDia = value; }
        }

        /// <summary>
        /// Set to the construction time by the initializer. ValidaSalvar overwrites it with
        /// DateTime.Now just before the base validation, so the saved PBL_DATA reflects the
        /// validation moment and not the loaded value.
        /// </summary>
        DateTime FDataHora = DateTime.Now;
        public DateTime DataHora
        {
            get { return FDataHora; }
            set { FDataHora = value; }
        }

        bool FInverteImprEtiqueta;
        public bool InverteImprEtiqueta
        {
            get { return FInverteImprEtiqueta; }
            set { FInverteImprEtiqueta = value; }
        }

        SolicitacaoFornecedorEnum FSolicitacaoFornecedor;
        public SolicitacaoFornecedorEnum SolicitacaoFornecedor
        {
            get { return FSolicitacaoFornecedor; }
            set { FSolicitacaoFornecedor = value; }
        }

        /// <summary>
        /// The backing field FAtivaCadOperadores is exposed as AtivaGerenciamentoOperadores and
        /// persisted in column PBL_OPERADORES. It defaults to true both here and in ValorPadrao.
        /// </summary>
        bool FAtivaCadOperadores = true;
        public bool AtivaGerenciamentoOperadores
        {
            get { return FAtivaCadOperadores; }
            set { FAtivaCadOperadores = value; }
        }

        bool FSolicitaDataValidadeInvesDias;
        public bool SolicitaDataValidadeInvesDias
        {
            get { return FSolicitaDataValidadeInvesDias; }
            set { FSolicitaDataValidadeInvesDias = value; }
        }

        public bool BloqueiaAtivaTaraPredeterminada { get; set; }

        bool _AtivaModoQuebra;
        public bool AtivaModoQuebra
        {
            get { return _AtivaModoQuebra; }
            set { _AtivaModoQuebra = value; }
        }

        public bool ImprimeDadosFlexiveis { get; set; }

        public bool ImprimeEmPapelContinuo { get; set; }

        public bool AtivaDataSacrificio { get; set; }

        public bool ConsideraImgItemParte2aEtq { get; set; }

        public bool ModoAutoServico { get; set; }

        public bool ExibePrecoTecladoAcessoRapido { get; set; }

        public bool ExibeCodigoItemTecladoAcessoRapido { get; set; }

        /// <summary>
        /// Seconds before returning to the main screen. AtualizaDados(DataSet) passes 30 to
        /// DBNullAsInt for this column, ValorPadrao sets 30, and ObtemParametros rewrites any value
        /// of zero or less to 30 before building the parameter. A value of -5, for example, is
        /// saved as 30.
        /// </summary>
        public int TempoEmSegundosParaRetornarTelaPrincipal { get; set; }

        public bool BloqueiaTecladoParaLogin { get; set; }

        public bool BloqueiaImpressaoAtePesoRetornarZero { get; set; }

        public bool DesativarImpressao { get; set; }

        int FConfiguracaoFormatoData;
        public int ConfiguracaoFormatoData
        {
            get { return FConfiguracaoFormatoData; }
            set { FConfiguracaoFormatoData = value; }
        }

        int FConfiguracaoFormatoDataValidade;
        public int ConfiguracaoFormatoDataValidade
        {
            get { return FConfiguracaoFormatoDataValidade; }
            set { FConfiguracaoFormatoDataValidade = value; }
        }

        int FConfiguracaoFormatoDataSacrificio;
        public int ConfiguracaoFormatoDataSacrificio
        {
            get { return FConfiguracaoFormatoDataSacrificio; }
            set { FConfiguracaoFormatoDataSacrificio = value; }
        }

        /// <summary>
        /// Stored as an int but exposed as EnumTiposSolicitacoesTara through casts in both
        /// directions. The setter accepts any enum value and the getter returns whatever integer
        /// was stored, with no range check.
        /// </summary>
        int FTiposDeSolicitacaoTara;
        public EnumTiposSolicitacoesTara TiposDeSolicitacaoTara
        {
            get { return (EnumTiposSolicitacoesTara)FTiposDeSolicitacaoTara; }
            set { FTiposDeSolicitacaoTara = (int)value; }
        }

        public ReconhecimentoItemEnum TipoReconhecimentoItem { get; set; }

        public MetodoReconhecimentoItemEnum MetodoReconhecimentoItem { get; set; }

        public bool HabilitaFalaBalanca { get; set; }

        public bool ColetaAutomaticaFotosTreinamento { get; set; }

        public bool HabilitaReconhecimentoOperador { get; set; }

        /// <summary>
        /// JSON text form of ParametrosEspeciaisIA. AtualizaDados(DataSet) fills only this string
        /// and leaves the object property as it was. ValorPadrao serializes a new default TO into
        /// it. AtribuiValoresParaTO fills both forms on the TO.
        /// </summary>
        public string ParametrosEspeciaisIAData { get; set; }

        public ParametrosEspeciaisIATO ParametrosEspeciaisIA { get; set; }

        public bool SuprimirRDC429_PorcaoEmbalagem { get; set; }

        public bool SuprimirRDC429_LinhaPorcao { get; set; }

        public bool SuprimirRDC429_ColVD { get; set; }

        public bool SuprimirRDC429_ColPorcao100g { get; set; }

        public bool BloqueioImpressaoAbaixoPesoMinimo { get; set; }

        /// <summary>
        /// Minimum weight used when BloqueioImpressaoAbaixoPesoMinimo is on. ValidaSalvar then
        /// requires it to be between 2 and 32000 inclusive. When the block is off, any value is
        /// saved unchecked. ValorPadrao uses 40.
        /// </summary>
        public int PesoMinimoParaImpressao { get; set; }

        public bool SuprimirRDC429_AltoEm { get; set; }

        public bool HabilitaFrisoLED { get; set; }

        /// <summary>
        /// Strip colour as six hexadecimal digits, matched case-insensitively. ValidaSalvar
        /// replaces a malformed value with a fixed colour, or rejects it when HabilitaFrisoLED is
        /// on. CriaParametrosFitaLedPadrao reads it to colour the Default LED event.
        /// </summary>
        public string CorFrisoLED { get; set; } = "000000";

        public bool FlexibilizacaoGeralDados { get; set; }

        public bool DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 { get; set; }

        public bool SolicitaNumeroEtiquetasAoImprimirItemEan13 { get; set; }

        /// <summary>
        /// JSON form of ParametrosFitaLed. ObtemParametros rewrites it on every call, either from
        /// the object when it has an event list or from a freshly built default. Any text placed
        /// here alone is therefore overwritten at save.
        /// </summary>
        public string ParametrosFitaLedData { get; set; }

        public ParametrosFitaLedTO ParametrosFitaLed { get; set; }

        public bool ConfiguracaoPermiteAttAutomaticaFirmware { get; set; }

        public bool HabilitaIntegracaoMIT { get; set; }

        public bool ImprimeInformacaoNutricionalComoQRCode { get; set; }

        public bool PermiteConfiguracaoCodigoBarras { get; set; }

        public TipoCodigoBarrasEnum ConfiguracaoEAN13 { get; set; }

        public int NumeroDigitosCodigoEAN13 { get; set; }

        /// <summary>
        /// ValidaSalvar clears this flag unless ConfiguracaoEAN13 is
        /// ProdutoVariavelConjuntoDigitadoPeloOperador, so it can only be saved as true together
        /// with that bar-code mode.
        /// </summary>
        public bool UtilizaIndicadorUso { get; set; }

        public TipoCode128Enum TipoCODE128 { get; set; }

        public TipoGS1Enum ConfiguracaoGS1 { get; set; }

        public int DigitoDestaque { get; set; }

        public bool ImprimeFundoReverso { get; set; }

        /// <summary>
        /// Promotional price mode. ValidaSalvar checks it against the application configuration
        /// through ValidaTipoPreco. A new record takes over the application's mode when that mode
        /// is one of the three-price variants.
        /// </summary>
        public PrecoPromocionalEnum PrecoPromocional { get; set; }

        public int ApresentacaoEAN13 { get; set; }

        public bool PrecoSolicitado { get; set; }

        public cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode TipoQRCode { get; set; }

        public string CamposQRCode { get; set; }

        public bool ImprimeLegendaQRCode { get; set; }

        public bool MontaDigitalLinkQRCode { get; set; }

        /// <summary>
        /// Semicolon-separated integer codes of EnumMGVCamposCode128. ObtemOrdemCamposCode128 turns
        /// them into an ordered list. ObtemParametros saves null as an empty string.
        /// </summary>
        public string CamposCode128 { get; set; }

        public string CamposQRCodeLegenda { get; set; }

        public int ValorDigito128Personalizavel { get; set; }

        public bool Imprime13Digitos { get; set; }

        /// <summary>
        /// Legend spacing and size. ValidaSalvar replaces a value that is not a defined
        /// ConfiguracaoLegendaEnum member with Pequeno, although the defaults from ValorPadrao are
        /// Medio.
        /// </summary>
        public ConfiguracaoLegendaEnum EspacamentoLegenda { get; set; }

        public ConfiguracaoLegendaEnum TamanhoLegenda { get; set; }

        public ParametroBalancaTO FParametrosBalancaTO { get; set; }

        /// <summary>
        /// Lazily created on first read. The property builds ConfiguracaoAplicacaoNegocio for this
        /// business unit, links it to this object, loads it with "selecionarTodos" and caches it.
        /// Later reads reuse the cached instance without reloading, so configuration changes made
        /// elsewhere after the first read are not seen. ValidaSalvar and
        /// VerificaCadastroFornecedorLote read its FConfiguracaoAplicacaoTO.
        /// </summary>
        public IConfiguracaoAplicacaoNegocio ConfiguracaoAplicacaoNegocio
        {
            get
            {
                if (FConfiguracaoAplicacaoNegocio == null)
                {
                    FConfiguracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoAplicacaoNegocio.Link(this);
                    ((Cadastro)FConfiguracaoAplicacaoNegocio).AtualizaDados(FConfiguracaoAplicacaoNegocio.Seleciona("selecionarTodos"));
                }
                return FConfiguracaoAplicacaoNegocio;
            }
        }

        /// <summary>
        /// Default legend texts for the three-price modes. When one is empty in a three-price mode,
        /// ValidaSalvar fills it with a version spelled without the cedilla, which differs from
        /// these initializers and from ValorPadrao.
        /// </summary>
        public string LegendaPreco1 { get; set; } = "Preço1";

        public string LegendaPreco2 { get; set; } = "Preço2";

        public string LegendaPreco3 { get; set; } = "Preço3";

        public bool ImprimeIdentificacaoAIQRCode { get; set; } = true;

        public string UrlDigitalLink { get; set; } = "https://digitallink.example/dl/gs1/"; 

        /// <summary>
        /// Defaults to SolicitarAprovacaoDados both here and in ValorPadrao.
        /// </summary>
        public ComportamentoArmazenamentoTransacoesCheioEnum ComportamentoArmazenamentoTransacoesCheio { get; set; } = ComportamentoArmazenamentoTransacoesCheioEnum.SolicitarAprovacaoDados;
        #endregion

        #region Construtor
        /// <summary>
        /// Both constructors end in ConstroiClasse. This one leaves the business unit to the base
        /// default, while the other passes it to the base constructor first.
        /// </summary>
        public ParametroBalancaNegocio()
        {
            ConstroiClasse();
        }

        public ParametroBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Sets the table name and key column that the inherited data-access methods use.
        /// ImportaDataRow passes Chave and Tabela straight into ListaRegistros to test whether a
        /// row exists. It also creates an empty FParametrosBalancaTO.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbParametrosBalanca";
            Chave = "PBL_CODIGO";
            FParametrosBalancaTO = new ParametroBalancaTO();
        }
        #endregion

        #region Métodos Públicos
        #region AlteraTipoDescritivo

        /// <summary>
        /// Called only from Salva, for records that already exist, inside the transaction Salva has
        /// begun and before base.Salva writes the row. The helper objects come from the
        /// TransactionFacade instance tied to this object. Per linked scale, capacity flags are
        /// read once for extra information and once for packing data, and the scale code list from
        /// MontaListaCodBalanca becomes the target of each disassociation.
        /// </summary>
        private void TipoDescritivoAlterado(BalancaNegocio balancaNegocio)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            Dictionary<ParametroCapacidadeEnum, bool> parametrosDadoEmbalagemRelacionados = new Dictionary<ParametroCapacidadeEnum, bool>();
            Dictionary<ParametroCapacidadeEnum, bool> parametrosInformacoesExtrasRelacionados = new Dictionary<ParametroCapacidadeEnum, bool>();
            List<AbstractTO> informacoesExtrasAssociadas;
            List<AbstractTO> itensAssociados;
            List<Int32> codigosBalanca = new List<int>();
            List<Int32> codigosInformacoesExtras = new List<int>();
            List<Int32> codigosItens;

            InformacaoExtraNegocio informacaoExtraNegocio = transactionFacade.Fabrica<InformacaoExtraNegocio>(NumeroUnidadeNegocio);
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            LimiteDadosNegocio limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);

            // This runs only when the description type differs from the value last loaded or
            // saved. For every scale using this parameter set, it removes extra information and
            // item data from that scale when its capacity flags say the data depends on the
            // description type. A flag missing from the capacity dictionary (no limit rule for
            // the scale type) reads as false.
            if (TipoDescritivo != TipoDescritivoAtual)
            {
                foreach (BalancaTO balancaTO1 in balancaNegocio.ConsultaPorCodParametro(Codigo))
                {
                    parametrosDadoEmbalagemRelacionados = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.DadoEmbalagem, balancaTO1);
                    parametrosInformacoesExtrasRelacionados = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.InformacaoExtra, balancaTO1);
                    // Reads the ItensBalanca flag from the extra-information capacity dictionary.
                    // Despite the variable name, this flag decides whether the scale's associated
                    // extra information is removed.
                    bool usaDataEmbalagemDefault = parametrosInformacoesExtrasRelacionados.ContainsKey(ParametroCapacidadeEnum.ItensBalanca) ? parametrosInformacoesExtrasRelacionados[ParametroCapacidadeEnum.ItensBalanca] : false;
                    codigosBalanca = MontaListaCodBalanca(balancaTO1);

                    if (usaDataEmbalagemDefault)
                    {
                        //Desassocia
                        informacoesExtrasAssociadas = informacaoExtraNegocio.ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO1.Codigo), "selecionarInfoExtraAssociadas");
                        codigosInformacoesExtras = MontaListaCodInformacoesExtras(informacoesExtrasAssociadas);

                        // Disassociation is skipped when the scale has no associated extra
                        // information, so an empty code list never reaches
                        // DesassociaDadosBalancas.
                        if (codigosInformacoesExtras.Count > 0)
                            balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.Modelo, codigosInformacoesExtras, TipoDadoEnum.InformacaoExtra, codigosBalanca, new List<FamiliaBalancaMGV3Enum>());

                    }

                    // Reads ItensBalanca again, this time from the packing-data capacity
                    // dictionary, and decides whether the scale's associated items are removed as
                    // packing data.
                    bool usaDataEmbalagemFuturoDefault = parametrosDadoEmbalagemRelacionados.ContainsKey(ParametroCapacidadeEnum.ItensBalanca) ? parametrosDadoEmbalagemRelacionados[ParametroCapacidadeEnum.ItensBalanca] : false;

                    if (usaDataEmbalagemFuturoDefault)
                    {
                        //Desassocia
                        itensAssociados = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO1.Codigo), "itensAssociadosBalanca", true);
                        codigosItens = MontaListaCodItens(itensAssociados);

                        if (codigosItens.Count > 0)
                            balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.Modelo, codigosItens, TipoDadoEnum.DadoEmbalagem, codigosBalanca, new List<FamiliaBalancaMGV3Enum>());

                    }
                }
            }
        }
        #endregion

        #region AlteraDadosAcumulados

        /// <summary>
        /// Mirrors TipoDescritivoAlterado for the accumulation setting but touches only packing
        /// data, never extra information. It runs from Salva under the same transaction and in the
        /// same existing-record case, right after TipoDescritivoAlterado.
        /// </summary>
        private void DadoAcumuladoAlterado(BalancaNegocio balancaNegocio)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            Dictionary<ParametroCapacidadeEnum, bool> informacoesExtrasRelacionados = new Dictionary<ParametroCapacidadeEnum, bool>();
            List<Int32> codigosBalanca = new List<int>();
            List<AbstractTO> itensAssociados = new List<AbstractTO>();
            List<Int32> codigosItens = new List<Int32>();
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            LimiteDadosNegocio limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);

            // Same pattern as TipoDescritivoAlterado. When the accumulation setting changes, item
            // data is removed from every scale linked to this parameter set whose capacity marks
            // UsaInformacaoDadosAcumulados; a missing flag reads as false.
            if (AtivaAcumulados != AtivaAcumuladosAtual)
            {
                foreach (BalancaTO balancaTO1 in balancaNegocio.ConsultaPorCodParametro(Codigo))
                {
                    Dictionary<ParametroCapacidadeEnum, bool> parametrosDadoEmbalagemRelacionados = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.DadoEmbalagem, balancaTO1);

                    codigosBalanca = MontaListaCodBalanca(balancaTO1);

                    bool usaAcumuladosFuturoDefault = parametrosDadoEmbalagemRelacionados.ContainsKey(ParametroCapacidadeEnum.UsaInformacaoDadosAcumulados) ? parametrosDadoEmbalagemRelacionados[ParametroCapacidadeEnum.UsaInformacaoDadosAcumulados] : false;

                    if (usaAcumuladosFuturoDefault)
                    {
                        //Desassocia
                        itensAssociados = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO1.Codigo), "itensAssociadosBalanca", true);
                        codigosItens = MontaListaCodItens(itensAssociados);

                        // Skips the call when the scale has no associated items. Removal is always
                        // by the Modelo association type, with an empty family filter list.
                        if (codigosItens.Count > 0)
                            balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.Modelo, codigosItens, TipoDadoEnum.DadoEmbalagem, codigosBalanca, new List<FamiliaBalancaMGV3Enum>());

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns each ItemTO code into an int. The foreach casts every element to ItemTO, so a list
        /// holding another AbstractTO type throws InvalidCastException. A non-numeric Codigo makes
        /// Convert.ToInt32 throw FormatException. An empty input gives an empty list, which the
        /// callers test before disassociating.
        /// </summary>
        private List<Int32> MontaListaCodItens(List<AbstractTO> itensAssociados)
        {
            List<int> listaCodItens = new List<int>();

            foreach (ItemTO itemTO in itensAssociados)
            {
                listaCodItens.Add(Convert.ToInt32(itemTO.Codigo));
            }

            return listaCodItens;
        }

        /// <summary>
        /// Same conversion as MontaListaCodItens for extra-information TOs. Every element must be
        /// an InformacaoExtraTO with a numeric Codigo.
        /// </summary>
        private List<Int32> MontaListaCodInformacoesExtras(List<AbstractTO> informacoesExtrasAssociadas)
        {
            List<int> listaCodInformacaoExtra = new List<int>();

            foreach (InformacaoExtraTO informacaoExtraTO in informacoesExtrasAssociadas)
            {
                listaCodInformacaoExtra.Add(Convert.ToInt32(informacaoExtraTO.Codigo));
            }

            return listaCodInformacaoExtra;
        }

        /// <summary>
        /// Always returns a one-element list. Scale types 10 and 11 map to the code -1, types 12 to
        /// 14 map to -2, and any other type maps to the scale's own code. For example,
        /// CodTipoBalanca 12 gives [-2], while type 5 with Codigo "7" gives [7]. The negative codes
        /// are passed on to DesassociaDadosBalancas unchanged.
        /// </summary>
        private List<int> MontaListaCodBalanca(BalancaTO balancaTO)
        {
            List<int> listaCodBalanca = new List<int>();

            if (balancaTO.CodTipoBalanca == 10 || balancaTO.CodTipoBalanca == 11)
            {
                listaCodBalanca.Add(-1);
                return listaCodBalanca;
            }
            else if (balancaTO.CodTipoBalanca == 12 || balancaTO.CodTipoBalanca == 13 || balancaTO.CodTipoBalanca == 14)
            {
                listaCodBalanca.Add(-2);
                return listaCodBalanca;
            }
            else
            {
                listaCodBalanca.Add(Convert.ToInt32(balancaTO.Codigo));
                return listaCodBalanca;
            }
        }

        /// <summary>
        /// Runs ValidaExcluir, then executes "excluir" with the full parameter array built from the
        /// current state. It returns true when at least one row was affected. Every failure is
        /// logged and returns false, unless no error-event handler takes the error, in which case
        /// the exception is rethrown.
        /// </summary>
        public override bool Exclui()
        {
            try
            {
                ValidaExcluir();

                SqlParameter[] parametros = ObtemParametros();

                return (Executa("excluir", parametros, false) > 0);
            }
            catch (SqlException se)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, se, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                // For error code 547, the message key is set to "3504" and the error event is
                // raised. Other SQL errors go to TrataErro, and the method then returns false.
                if (TransformaErroSGBD.GetErrorCodeID(se).Equals(547))
                {
                    MensagemErroCadastro = "3504";
                    if (!ChamaErroEvento())
                        throw se;
                }
                else
                    TrataErro(se);
                return false;
            }
            catch (Exception e)
            {
                MensagemErroCadastro = e.Message;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (!ChamaErroEvento())
                    throw e;
                return false;
            }
        }

        /// <summary>
        /// Saves inside one transaction. For an existing record, it first removes data made
        /// inconsistent by changes to the description type or accumulation setting, then calls
        /// base.Salva, commits, and refreshes the two snapshots. A false result or any exception
        /// rolls back. The connection is closed in the finally block on every path, including the
        /// early false return.
        /// </summary>
        public override bool Salva()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            BalancaNegocio balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            try
            {
                // An empty password is replaced before anything else, so ValidaSalvar's
                // four-character rule is met for records saved without one.
                if (string.IsNullOrEmpty(Senha))
                {
                    Senha = "1234";
                }

                // The connection is opened before the transaction begins, and both happen before
                // the comparison methods run, so their queries and removals execute after
                // BeginTransaction.
                AbreConexao();
                transactionFacade.BeginTransaction();

                // The comparisons run only for existing records. A new record has no stored
                // description type or accumulation value whose change could leave scales with
                // stale associations.
                if (!NovoRegistro)
                {
                    TipoDescritivoAlterado(balancaNegocio);
                    DadoAcumuladoAlterado(balancaNegocio);
                }

                // On a false result, the transaction is rolled back after the disassociations
                // above have already been issued in it, and the snapshots are left unchanged.
                if (!base.Salva())
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }
                transactionFacade.CommitTransaction();

                // Snapshots move forward only after the commit. After a failed save they still
                // hold the stored values, so a retry detects the same changes again.
                TipoDescritivoAtual = TipoDescritivo;
                AtivaAcumuladosAtual = AtivaAcumulados;

            }
            catch (SqlException sex)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataErro(sex);
                return false;
            }
            catch (Exception e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                if (!ChamaErroEvento())
                    throw e;
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Copies the first row of the first table into the properties. The first block uses
        /// Convert and expects non-null columns. Later columns go through the DBNullAs helpers. An
        /// empty first table resets the object through LimpaCampos instead. The data-updated event
        /// is raised in both cases. A DataSet with no tables at all throws on Tables[0].
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["PBL_CODIGO"].ToString();
                Descricao = Convert.ToString(drAtual["PBL_DESCRICAO"]);
                Senha = Convert.ToString(drAtual["PBL_SENHA"]);
                HabilitaPrecoPorFaixa = Convert.ToBoolean(drAtual["PBL_PRECO_FAIXA"]);
                Faixa1 = Convert.ToDouble(drAtual["PBL_FAIXA1"]);
                Faixa2 = Convert.ToDouble(drAtual["PBL_FAIXA2"]);
                AtivaImprTara = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TARA"]);
                AtivaImprDataEmbalagem = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_EMBALAGEM"]);
                AtivaImprDataValidade = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_VALIDADE"]);
                AdiantaDataEmbalagem = Convert.ToBoolean(drAtual["PBL_ADIANTA_DATA_EMBALAGEM_DIA"]);
                AtivaImprInformacaoExtra = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IE"]);
                AtivaImprInformacaoNutricional = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IN"]);
                AtivaImprTextoGenerico = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TXT_GEN"]);
                AvancaEtiqueta = Convert.ToBoolean(drAtual["PBL_AVANCA_ETQ"]);
                AtivaImprImagemCabecalho = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_CABECALHO"]);
                AtivaImprImagemRodape = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_RODAPE"]);
                AtivaImprLote = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_LOTE_DATA"]);
                AtivaImprHora = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_HORA"]);
                AtivaComandoImpr = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_AUTO_PRE_EMPAC"]);
                OtimizaImpr = Convert.ToBoolean(drAtual["PBL_OTIMIZA_IMP_PRE_EMPAC"]);
                AtivaSupressao = Convert.ToBoolean(drAtual["PBL_ATIVA_SUPRESSAO_ZEROS"]);
                AtivaApresentacaoRelogio = Convert.ToBoolean(drAtual["PBL_ATIVA_RELOGIO"]);
                AtivaBeeper = Convert.ToBoolean(drAtual["PBL_ATIVA_BEEPER"]);
                AtivaAcumulados = Convert.ToBoolean(drAtual["PBL_ATIVA_ACUMULADOS"]);
                DigitacaoLote = Convert.ToBoolean(drAtual["PBL_DIGITA_LOTE_DIRETO_BAL"]);
                AtivaModoCodigo = Convert.ToBoolean(drAtual["PBL_ATIVA_MODO_CODIGO"]);
                AtivaImprPLU = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_PESQ_POS_PLU"]);
                AtivaTaraProgramada = Convert.ToBoolean(drAtual["PBL_ATIVA_TARA_PRE_PROG"]);
                AtivaDataRetroativa = Convert.ToBoolean(drAtual["PBL_ATIVA_DATA_RETROATIVA"]);
                // The column is not read. The sound-module flag is always false after loading,
                // matching the constant false that ObtemParametros writes for it.
                AtivaModuloSom = false;
                AtivaModoComunicaOpera = Convert.ToBoolean(drAtual["PBL_MODO_COMUNICA_OPERA"]);
                AtivaTeclado = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLADO_30_TECLAS"]);
                AtivaTecla123 = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_TECLADO_123"]);
                AtivaTeclaLiga = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_LIGA"]);
                AtivaTeclaTara = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_TARA"]);
				AtivaReimpressao= Convert.ToBoolean(drAtual["PBL_ATIVA_REIMP_ETQ_PESO_ESTAVEL"]);
                TipoLote = (Alnolor.MGV7.Comuns.Enums.TipoLoteEnum)Convert.ToInt32(drAtual["PBL_TIPO_LOTE"]);
                TempoVisualizacaoPreco = (Alnolor.MGV7.Comuns.Enums.TempoVisualizacaoDisplayEnum)Convert.ToInt32(drAtual["PBL_TEMPO_VISUALIZA_PRECO"]);
                TempoVisualizacaoDescritivo = (Alnolor.MGV7.Comuns.Enums.TempoVisualizacaoDisplayEnum)Convert.ToInt32(drAtual["PBL_TEMPO_VISUALIZA_DESCRITIVO"]);
                TipoDescritivo = (Alnolor.MGV7.Comuns.Enums.TipoDescritivoItemEnum)Convert.ToInt32(drAtual["PBL_TIPO_DESCRITIVO"]);
                ControleSupervisao = (Alnolor.MGV7.Comuns.Enums.TipoControleSupervisaoEnum)Convert.ToInt32(drAtual["PBL_CONTROLE_SUPERVISAO"]);
                ToleranciaMinutosFalhaConexaoMGV = Convert.ToInt32(drAtual["PBL_TOLERANCIA_MINUTOS_FALHA_CONEXAO_MGV"]);
                ContarDia = Convert.ToBoolean(drAtual["PBL_CONTAR_DIA_ATUAL_VALIDADE"]);
                DataHora = Convert.ToDateTime(drAtual["PBL_DATA"]);
                AtivaTeclaFixaPreco = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_FIXA_PRECO"]);
                InverteImprEtiqueta = Convert.ToBoolean(drAtual["PBL_IMPRESSAO_INVERTIDA_ETIQUETA"]);
                AtivaTeclaImprimir = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_IMPRIMIR"]);
                ModoComanda = (Alnolor.MGV7.Comuns.Enums.TipoModoComandaEnum)Convert.ToInt32(drAtual["PBL_MODO_COMANDA"]);
                AtivaGerenciamentoOperadores = Convert.ToBoolean(drAtual["PBL_OPERADORES"]);
                SolicitaDataValidadeInvesDias = Convert.ToBoolean(drAtual["PBL_SOLICITA_DATA_INVES_DIAS"]);
                ImprimeApenasPrimeiraParteEtq = Convert.ToBoolean(drAtual["PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ"]);
                BloqueiaAtivaTaraPredeterminada = drAtual["PBL_BLOQUEIA_ATIVA_TARA_PRE"].DBNullAsBoolean();
                AtivaModoQuebra = drAtual["PBL_ATIVA_MODO_QUEBRA"].DBNullAsBoolean();
                ImprimeEmPapelContinuo = drAtual["PBL_PAPEL_CONTINUO"].DBNullAsBoolean();
                ImprimeDadosFlexiveis = drAtual["PBL_DADOS_FLEXIVEIS"].DBNullAsBoolean();
                AtivaDataSacrificio = drAtual["PBL_ATIVA_DATA_SACRIFICIO"].DBNullAsBoolean();
                ConsideraImgItemParte2aEtq = drAtual["PBL_IMG_ITEM_CAB_2_ETQ"].DBNullAsBoolean();
                ModoAutoServico = drAtual["PBL_MODO_AA"].DBNullAsBoolean();
                ExibePrecoTecladoAcessoRapido = drAtual["PBL_EXIBIR_PRECO_ICONE_TECLADO"].DBNullAsBoolean();
                ExibeCodigoItemTecladoAcessoRapido = drAtual["PBL_EXIBIR_CODIGO_ICONE_TECLADO"].DBNullAsBoolean();
                TempoEmSegundosParaRetornarTelaPrincipal = drAtual["PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA"].DBNullAsInt(30);
                BloqueiaTecladoParaLogin = drAtual["PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR"].DBNullAsBoolean();
                BloqueiaImpressaoAtePesoRetornarZero = drAtual["PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"].DBNullAsBoolean();
                SolicitacaoFornecedor = (SolicitacaoFornecedorEnum)Convert.ToInt32(drAtual["PBL_SOLICITACAO_FORNECEDOR"]);
                TipoReconhecimentoItem = (ReconhecimentoItemEnum)drAtual["PBL_TIPO_RECONHECIMENTO"].DBNullAsInt();
                MetodoReconhecimentoItem = (MetodoReconhecimentoItemEnum)drAtual["PBL_METODO_RECONHECIMENTO"].DBNullAsInt();
                HabilitaFalaBalanca = drAtual["PBL_HABILITA_FALA_BALANCA"].DBNullAsBoolean();

                ColetaAutomaticaFotosTreinamento = drAtual["PBL_HABILITA_CONTROLE_IMAGEM"].DBNullAsBoolean();
                HabilitaReconhecimentoOperador = drAtual["PBL_HABILITA_RECONHECIMENTO_OP"].DBNullAsBoolean();
                PermiteImpressaoPrecoUnitarioZerado = drAtual["PBL_PERMITE_IMP_PRECO_UNIT_ZERADO"].DBNullAsBoolean();
                // Only the JSON text is taken. ParametrosEspeciaisIA keeps whatever object it held
                // before, because this path does not deserialize.
                ParametrosEspeciaisIAData = drAtual["PBL_PARAMETROS_ESPECIAIS_IA"].ToString();
                DesativarImpressao = drAtual["PBL_DESATIVA_IMPRESSAO"].DBNullAsBoolean();

                SuprimirRDC429_ColPorcao100g = drAtual["PBL_RDC429_SUPRIMIR_PORCAO100G"].DBNullAsBoolean();
                SuprimirRDC429_ColVD = drAtual["PBL_RDC429_SUPRIMIR_COLUNA_VD"].DBNullAsBoolean();
                SuprimirRDC429_LinhaPorcao = drAtual["PBL_RDC429_SUPRIMIR_PORCAO"].DBNullAsBoolean();
                SuprimirRDC429_PorcaoEmbalagem = drAtual["PBL_RDC429_SUPRIMIR_PORCAO_EMBALAGEM"].DBNullAsBoolean();

                BloqueioImpressaoAbaixoPesoMinimo = drAtual["PBL_BLOQUEIO_IMPRESSAO_ABAIXO_MINIMO"].DBNullAsBoolean();
                PesoMinimoParaImpressao = drAtual["PBL_PESO_MINIMO"].DBNullAsInt();
                SuprimirRDC429_AltoEm = drAtual["PBL_RDC429_SUPRIMIR_ALTO_EM"].DBNullAsBoolean();
                HabilitaFrisoLED = drAtual["PBL_HABILITA_FRISO_LED"].DBNullAsBoolean();
                CorFrisoLED = drAtual["PBL_COR_FRISO_LED"].DBNullAsString();
                FlexibilizacaoGeralDados = drAtual["PBL_FLEXIBILIZACAO_COMPLETA"].DBNullAsBoolean();
                DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = drAtual["PBL_DECLARACAO_SIMPLIFICADA_RDC429"].DBNullAsBoolean();
                SolicitaNumeroEtiquetasAoImprimirItemEan13 = drAtual["PBL_SOLICITAR_NUMERO_ETIQUETAS_EAN_13"].DBNullAsBoolean();
                // As with the IA parameters, only the text is loaded. ParametrosFitaLed is not
                // rebuilt from it, so ObtemParametros serializes a default configuration when the
                // object or its event list is null.
                ParametrosFitaLedData = drAtual["PBL_CONFIGURACAO_FITA_LED"].ToString();
                ConfiguracaoPermiteAttAutomaticaFirmware = drAtual["PBL_CONF_PERMITE_ATT_AUTOMATICA"].DBNullAsBoolean();
                HabilitaIntegracaoMIT = drAtual["PBL_INTEGRACAO_MIT"].DBNullAsBoolean();
                // Re-reads the price-band columns with DBNull-tolerant helpers. These values
                // replace the ones read by Convert at the top of the method.
                HabilitaPrecoPorFaixa = drAtual["PBL_PRECO_FAIXA"].DBNullAsBoolean();
                Faixa1 = drAtual["PBL_FAIXA1"].DBNullAsDouble();
                Faixa2 = drAtual["PBL_FAIXA2"].DBNullAsDouble();
                ImprimeInformacaoNutricionalComoQRCode = drAtual["PBL_IMPRIME_INFO_NUTRI_COMO_QRCODE"].DBNullAsBoolean();
                ConfiguracaoFormatoData = drAtual["PBL_FORMATO_CONFIGURACAO_DATA"].DBNullAsInt();
                ConfiguracaoFormatoDataValidade = drAtual["PBL_FORMATO_CONFIGURACAO_DATA_VALIDADE"].DBNullAsInt();
                ConfiguracaoFormatoDataSacrificio = drAtual["PBL_FORMATO_CONFIGURACAO_DATA_SACRIFICIO"].DBNullAsInt();
                PermiteConfiguracaoCodigoBarras = drAtual["PBL_HABILITA_CONFIGURACAO_CODIGO_BARRAS"].DBNullAsBoolean();
                ConfiguracaoEAN13 = (TipoCodigoBarrasEnum)drAtual["PBL_CONFIGURACAO_EAN_13"].DBNullAsInt();
                NumeroDigitosCodigoEAN13 = drAtual["PBL_DIGITOS_CODIGO_EAN_13"].DBNullAsInt();
                ImprimeUltimoDigitoEAN13 = drAtual["PBL_IMPRIME_ULTIMO_DIGITO_EAN_13"].DBNullAsBoolean();
                UtilizaIndicadorUso = drAtual["PBL_UTILIZA_INDICADOR_USO"].DBNullAsBoolean();
                TipoCODE128 = (TipoCode128Enum)drAtual["PBL_TIPO_CODE_128"].DBNullAsInt();
                ConfiguracaoGS1 = (TipoGS1Enum)drAtual["PBL_GS1"].DBNullAsInt();
                DigitoDestaque = drAtual["PBL_DIGITO_DESTAQUE_CODE_BAR"].DBNullAsInt();
                ImprimeFundoReverso = drAtual["PBL_IMP_FUNDO_REVERSO"].DBNullAsBoolean();
                PrecoPromocional = (PrecoPromocionalEnum)drAtual["PBL_PRECO_PROMOCIONAL"].DBNullAsInt();
                ApresentacaoEAN13 = drAtual["PBL_APRESENTACAO_EAN_13"].DBNullAsInt();
                LegendaPreco1 = drAtual["PBL_LEGENDA_PRECO_1"].DBNullAsString();
                LegendaPreco2 = drAtual["PBL_LEGENDA_PRECO_2"].DBNullAsString();
                LegendaPreco3 = drAtual["PBL_LEGENDA_PRECO_3"].DBNullAsString();
                PrecoSolicitado = drAtual["PBL_PRECO_SOLICITADO"].DBNullAsBoolean();
                TipoQRCode = (cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode)drAtual["PBL_TIPO_QRCODE"].DBNullAsInt();
                CamposQRCode = drAtual["PBL_CAMPOS_QRCODE"].DBNullAsString();
                CamposCode128 = drAtual["PBL_CAMPOS_CODE128"].DBNullAsString();
                CamposQRCodeLegenda = drAtual["PBL_CAMPOS_QRCODE_IMPRESSAO_LEGENDA"].DBNullAsString();
                ValorDigito128Personalizavel = drAtual["PBL_VALOR_CMP_PERSONALIZAVEL"].DBNullAsInt();
                Imprime13Digitos = drAtual["PBL_IMPRIME_13_DIGITOS"].DBNullAsBoolean();
                ImprimeLegendaQRCode = drAtual["PBL_LEGENDA_QRCODE"].DBNullAsBoolean();
                ImprimeIdentificacaoAIQRCode = drAtual["PBL_IDENTIFICACAO_AI_QRCODE"].DBNullAsBoolean();
                UrlDigitalLink = drAtual["PBL_URL_DIGITALLINK_QRCODE"].DBNullAsString();
                MontaDigitalLinkQRCode = drAtual["PBL_DIGITALLINK_QRCODE"].DBNullAsBoolean();
                TiposDeSolicitacaoTara = (EnumTiposSolicitacoesTara)drAtual["PBL_TIPOS_SOLICITACAO_TARA"].DBNullAsInt();
                EspacamentoLegenda = (ConfiguracaoLegendaEnum)drAtual["PBL_ESPACAMENTO_LEGENDA"].DBNullAsInt();
                TamanhoLegenda = (ConfiguracaoLegendaEnum)drAtual["PBL_TAMANHO_LEGENDA"].DBNullAsInt();
                ComportamentoArmazenamentoTransacoesCheio = (ComportamentoArmazenamentoTransacoesCheioEnum)drAtual["PBL_COMPORTAMENTO_ARMAZENAMENTO_TRANSACOES_CHEIO"].DBNullAsInt();
                // The snapshots are taken from the freshly loaded values, so an immediate Salva
                // with no edits finds no change and removes nothing.
                TipoDescritivoAtual = TipoDescritivo;
                AtivaAcumuladosAtual = AtivaAcumulados;
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies a TO into the properties. A null TO leaves the object untouched. This overload
        /// sets neither snapshot and raises no event, so a caller that follows it with Salva on an
        /// existing record must set TipoDescritivoAtual and AtivaAcumuladosAtual itself, as
        /// ImportaDataRow does.
        /// </summary>
        public void AtualizaDados(ParametroBalancaTO parametroBalancaTO)
        {
            if (parametroBalancaTO != null)
            {
                Codigo = parametroBalancaTO.Codigo;
                Descricao = parametroBalancaTO.Descricao;
                Senha = parametroBalancaTO.Senha;
                HabilitaPrecoPorFaixa = parametroBalancaTO.HabilitaPrecoPorFaixa;
                Faixa1 = parametroBalancaTO.Faixa1;
                Faixa2 = parametroBalancaTO.Faixa2;
                AtivaImprTara = parametroBalancaTO.AtivaImprTara;
                AtivaImprDataEmbalagem = parametroBalancaTO.AtivaImprDataEmbalagem;
                AtivaImprDataValidade = parametroBalancaTO.AtivaImprDataValidade;
                AdiantaDataEmbalagem = parametroBalancaTO.AdiantaDataEmbalagem;
                AtivaImprInformacaoExtra = parametroBalancaTO.AtivaImprInformacaoExtra;
                AtivaImprInformacaoNutricional = parametroBalancaTO.AtivaImprInformacaoNutricional;
                AtivaImprTextoGenerico = parametroBalancaTO.AtivaImprTextoGenerico;
                AvancaEtiqueta = parametroBalancaTO.AvancaEtiqueta;
                AtivaImprImagemCabecalho = parametroBalancaTO.AtivaImprImagemCabecalho;
                AtivaImprImagemRodape = parametroBalancaTO.AtivaImprImagemRodape;
                AtivaImprLote = parametroBalancaTO.AtivaImprLote;
                AtivaImprHora = parametroBalancaTO.AtivaImprHora;
                AtivaComandoImpr = parametroBalancaTO.AtivaComandoImpr;
                OtimizaImpr = false;
                AtivaSupressao = false;
                AtivaApresentacaoRelogio = parametroBalancaTO.AtivaApresentacaoRelogio;
                AtivaBeeper = parametroBalancaTO.AtivaBeeper;
                AtivaAcumulados = parametroBalancaTO.AtivaAcumulados;
                DigitacaoLote = parametroBalancaTO.DigitacaoLote;
                AtivaModoCodigo = parametroBalancaTO.AtivaModoCodigo;
                AtivaImprPLU = parametroBalancaTO.AtivaImprPLU;
                AtivaTaraProgramada = parametroBalancaTO.AtivaTaraProgramada;
                AtivaDataRetroativa = parametroBalancaTO.AtivaDataRetroativa;
                AtivaModuloSom = false;
                AtivaModoComunicaOpera = parametroBalancaTO.AtivaModoComunicaOpera;
                AtivaTeclado = false;
                AtivaTecla123 = false;
                AtivaTeclaLiga = false;
                AtivaTeclaTara = false;
                AtivaReimpressao = parametroBalancaTO.AtivaReimpressao;
                TipoLote = parametroBalancaTO.TipoLote;
                TempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.Zero;
                TempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.Zero;
                TipoDescritivo = parametroBalancaTO.TipoDescritivo;
                ControleSupervisao = parametroBalancaTO.ControleSupervisao;
                ToleranciaMinutosFalhaConexaoMGV = parametroBalancaTO.ToleranciaMinutosFalhaConexaoMGV;
                ContarDia = parametroBalancaTO.ContarDia;
                DataHora = parametroBalancaTO.DataHora;
                AtivaTeclaFixaPreco = false;
                InverteImprEtiqueta = parametroBalancaTO.InverteImprEtiqueta;
                AtivaTeclaImprimir = false;
                ModoComanda = parametroBalancaTO.ModoComanda;
                AtivaGerenciamentoOperadores = parametroBalancaTO.AtivaGerenciamentoOperadores;
                SolicitaDataValidadeInvesDias = parametroBalancaTO.SolicitaDataValidadeInvesDias;
                ImprimeApenasPrimeiraParteEtq = false;
                // The TO property PreTaraPermanentementeAtiva feeds
                // BloqueiaAtivaTaraPredeterminada. AtribuiValoresParaTO fills it from column
                // PBL_BLOQUEIA_ATIVA_TARA_PRE.
                BloqueiaAtivaTaraPredeterminada = parametroBalancaTO.PreTaraPermanentementeAtiva;
                // Several settings here are forced to fixed values (false, or Zero for the
                // display times) instead of being copied from the TO. Whatever the TO holds for
                // them is discarded, so an import can never switch them on.
                AtivaModoQuebra = parametroBalancaTO.AtivaModoQuebra;        
                ImprimeDadosFlexiveis = parametroBalancaTO.ImprimeDadosFlexiveis;
                ImprimeEmPapelContinuo = parametroBalancaTO.ImprimeEmPapelContinuo;
                AtivaDataSacrificio = parametroBalancaTO.AtivaDataSacrificio;
                ConsideraImgItemParte2aEtq = parametroBalancaTO.ConsideraImgItemParte2aEtq;
                PermiteImpressaoPrecoUnitarioZerado = parametroBalancaTO.PermiteImpressaoPrecoUnitarioZerado;
                ModoAutoServico = parametroBalancaTO.ModoAutoServico;
                ExibePrecoTecladoAcessoRapido = parametroBalancaTO.ExibePrecoTecladoAcessoRapido;
                TempoEmSegundosParaRetornarTelaPrincipal = parametroBalancaTO.TempoEmSegundosParaRetornarTelaPrincipal;
                ExibeCodigoItemTecladoAcessoRapido = parametroBalancaTO.ExibeCodigoItemTecladoAcessoRapido;
                SolicitacaoFornecedor = parametroBalancaTO.SolicitacaoFornecedor;
                ParametrosEspeciaisIA = parametroBalancaTO.ParametrosEspeciaisIA;
                ParametrosEspeciaisIAData = parametroBalancaTO.ParametrosEspeciaisIAData;
                DesativarImpressao = parametroBalancaTO.DesativarImpressao;
                TipoReconhecimentoItem = parametroBalancaTO.TipoReconhecimentoItem;
                MetodoReconhecimentoItem = parametroBalancaTO.MetodoReconhecimentoItem;
                HabilitaFalaBalanca = parametroBalancaTO.HabilitaFalaBalanca;
                ColetaAutomaticaFotosTreinamento = parametroBalancaTO.ColetaAutomaticaFotosTreinamento;
                HabilitaReconhecimentoOperador = parametroBalancaTO.HabilitaReconhecimentoOperador;
                SuprimirRDC429_ColPorcao100g = parametroBalancaTO.SuprimirRDC429_ColPorcao100g;
                SuprimirRDC429_ColVD = parametroBalancaTO.SuprimirRDC429_ColVD;
                SuprimirRDC429_LinhaPorcao = parametroBalancaTO.SuprimirRDC429_LinhaPorcao;
                SuprimirRDC429_PorcaoEmbalagem = parametroBalancaTO.SuprimirRDC429_PorcaoEmbalagem;
                PesoMinimoParaImpressao = parametroBalancaTO.PesoMinimoParaImpressao;
                BloqueioImpressaoAbaixoPesoMinimo = parametroBalancaTO.BloqueioImpressaoAbaixoPesoMinimo;
                SuprimirRDC429_AltoEm = parametroBalancaTO.SuprimirRDC429_AltoEm;
                HabilitaFrisoLED = parametroBalancaTO.HabilitaFrisoLED;
                CorFrisoLED = parametroBalancaTO.CorFrisoLED;
                FlexibilizacaoGeralDados = parametroBalancaTO.FlexibilizacaoGeralDados;
                DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = parametroBalancaTO.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429;
                SolicitaNumeroEtiquetasAoImprimirItemEan13 = parametroBalancaTO.SolicitaNumeroEtiquetasAoImprimirItemEan13;
                ParametrosFitaLed = parametroBalancaTO.ParametrosFitaLed;
                ParametrosFitaLedData = parametroBalancaTO.ParametrosFitaLedData;
                HabilitaIntegracaoMIT = parametroBalancaTO.HabilitaIntegracaoMIT;
                ImprimeInformacaoNutricionalComoQRCode = parametroBalancaTO.ImprimeInformacaoNutricionalComoQRCode;
                ConfiguracaoFormatoData = parametroBalancaTO.ConfiguracaoFormatoData;
                ConfiguracaoFormatoDataValidade = parametroBalancaTO.ConfiguracaoFormatoDataValidade;
                ConfiguracaoFormatoDataSacrificio = parametroBalancaTO.ConfiguracaoFormatoDataSacrificio;
                PermiteConfiguracaoCodigoBarras = parametroBalancaTO.PermiteConfiguracaoCodigoBarras;
                ConfiguracaoEAN13 = parametroBalancaTO.ConfiguracaoEAN13;
                NumeroDigitosCodigoEAN13 = parametroBalancaTO.NumeroDigitosCodigoEAN13;
                ImprimeUltimoDigitoEAN13 = parametroBalancaTO.ImprimeUltimoDigitoEAN13;
                UtilizaIndicadorUso = parametroBalancaTO.UtilizaIndicadorUso;
                TipoCODE128 = parametroBalancaTO.TipoCODE128;
                // The TO carries ConfiguracaoGS1 as a plain int, which AtribuiValoresParaTO fills
                // with DBNullAsInt. The cast into TipoGS1Enum does not check that the value is
                // defined.
                ConfiguracaoGS1 = (TipoGS1Enum)parametroBalancaTO.ConfiguracaoGS1;
                DigitoDestaque = parametroBalancaTO.DigitoDestaque;
                ImprimeFundoReverso = parametroBalancaTO.ImprimeFundoReverso;
                PrecoPromocional = parametroBalancaTO.PrecoPromocional;
                ApresentacaoEAN13 = parametroBalancaTO.ApresentacaoEAN13;
                LegendaPreco1 = parametroBalancaTO.LegendaPreco1;
                LegendaPreco2 = parametroBalancaTO.LegendaPreco2;
                LegendaPreco3 = parametroBalancaTO.LegendaPreco3;
                PrecoSolicitado = parametroBalancaTO.PrecoSolicitado;
                TipoQRCode = parametroBalancaTO.TipoQRCode;
                CamposQRCode = parametroBalancaTO.CamposQRCode;
                CamposCode128 = parametroBalancaTO.CamposCode128;
                CamposQRCodeLegenda = parametroBalancaTO.CamposQRCodeLegenda;
                ValorDigito128Personalizavel = parametroBalancaTO.ValorDigito128Personalizavel;
                Imprime13Digitos = parametroBalancaTO.Imprime13Digitos;
                ImprimeLegendaQRCode = parametroBalancaTO.ImprimeLegendaQRCode;
                ImprimeIdentificacaoAIQRCode = parametroBalancaTO.ImprimeIdentificacaoAIQRCode;
                UrlDigitalLink = parametroBalancaTO.UrlDigitalLink;
                MontaDigitalLinkQRCode = parametroBalancaTO.MontaDigitalLinkQRCode;
                TiposDeSolicitacaoTara = parametroBalancaTO.TiposDeSolicitacaoTara;
                EspacamentoLegenda = parametroBalancaTO.EspacamentoLegenda;
                TamanhoLegenda = parametroBalancaTO.TamanhoLegenda;
                ComportamentoArmazenamentoTransacoesCheio = parametroBalancaTO.ComportamentoArmazenamentoTransacoesCheio;
                BloqueiaTecladoParaLogin = parametroBalancaTO.BloqueiaTecladoParaLogin;
                BloqueiaImpressaoAtePesoRetornarZero = parametroBalancaTO.BloqueiaImpressaoAtePesoRetornarZero;
            }
        }

        /// <summary>
        /// Empties the key and description, applies every default through ValorPadrao, and raises
        /// the empty-record event. The snapshots and NovoRegistro are not touched here.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Descricao = string.Empty;

            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Sets every setting to its default. CriaParametrosFitaLedPadrao reads HabilitaFrisoLED
        /// and CorFrisoLED, so those must be assigned before the LED call. With them false and
        /// black, the Default LED event is coloured black.
        /// </summary>
        public void ValorPadrao()
        {
            Senha = "1234";
            AtivaImprTara = true;
            AtivaImprDataEmbalagem = true;
            AtivaImprDataValidade = true;
            AdiantaDataEmbalagem = false;
            AtivaImprInformacaoExtra = true;
            AtivaImprInformacaoNutricional = true;
            AtivaImprTextoGenerico = false;
            AvancaEtiqueta = true;
            AtivaImprImagemCabecalho = false;
            AtivaImprImagemRodape = false;
            AtivaImprLote = false;
            AtivaImprHora = true;
            AtivaComandoImpr = true;
            OtimizaImpr = false;
            AtivaSupressao = true;
            AtivaApresentacaoRelogio = false;
            AtivaBeeper = true;
            AtivaAcumulados = true;
            DigitacaoLote = false;
            AtivaModoCodigo = true;
            AtivaImprPLU = true;
            AtivaTaraProgramada = false;
            AtivaDataRetroativa = false;
            AtivaModuloSom = false;
            AtivaModoComunicaOpera = false;
            AtivaTeclado = false;
            AtivaTecla123 = false;
            AtivaTeclaLiga = false;
            AtivaTeclaTara = false;
            AtivaReimpressao = true;
            TipoLote = TipoLoteEnum.DataCompleta;
            TempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.Um;
            TempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.Um;
            TipoDescritivo = TipoDescritivoItemEnum.UmaLinha;
            ControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral;
            ToleranciaMinutosFalhaConexaoMGV = 10;
            SolicitacaoFornecedor = SolicitacaoFornecedorEnum.NaoSolicita;
            ContarDia = true;
            DataHora = DateTime.Now;
            AtivaTeclaFixaPreco = false;
            InverteImprEtiqueta = false;
            AtivaTeclaImprimir = false;
            ModoComanda = TipoModoComandaEnum.Desligado;
            AtivaGerenciamentoOperadores = true;
            SolicitaDataValidadeInvesDias = false;
            ImprimeApenasPrimeiraParteEtq = false;
            BloqueiaAtivaTaraPredeterminada = false;
            AtivaModoQuebra = false;
            ImprimeEmPapelContinuo = false;
            ImprimeDadosFlexiveis = false;
            AtivaDataSacrificio = false;
            ConsideraImgItemParte2aEtq = false;
            PermiteImpressaoPrecoUnitarioZerado = false;
            ModoAutoServico = false;
            ExibePrecoTecladoAcessoRapido = false;
            ExibeCodigoItemTecladoAcessoRapido = false;
            TempoEmSegundosParaRetornarTelaPrincipal = 30;
            BloqueiaTecladoParaLogin = false;
            BloqueiaImpressaoAtePesoRetornarZero = false;
            TipoReconhecimentoItem = ReconhecimentoItemEnum.Nenhum;
            MetodoReconhecimentoItem = MetodoReconhecimentoItemEnum.Off;
            HabilitaFalaBalanca = false;
            ColetaAutomaticaFotosTreinamento = false;
            HabilitaReconhecimentoOperador = false;
            // Stores the JSON of a new default IA TO. The object property itself is left
            // unchanged.
            ParametrosEspeciaisIAData = JsonConvert.SerializeObject(new ParametrosEspeciaisIATO());
            DesativarImpressao = false;
            SuprimirRDC429_ColPorcao100g = false;
            SuprimirRDC429_ColVD = false;
            SuprimirRDC429_LinhaPorcao = false;
            SuprimirRDC429_PorcaoEmbalagem = false;
			
			BloqueiaImpressaoAtePesoRetornarZero = false;
            PesoMinimoParaImpressao = 40;
            SuprimirRDC429_AltoEm = false;
            HabilitaFrisoLED = false;
            CorFrisoLED = "000000";
            FlexibilizacaoGeralDados = false;
            DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = false;
            SolicitaNumeroEtiquetasAoImprimirItemEan13 = true;
            // Builds the default LED configuration from the strip settings assigned just above and
            // keeps its JSON text in step with it.
            ParametrosFitaLed = CriaParametrosFitaLedPadrao();
            ParametrosFitaLedData = JsonConvert.SerializeObject(ParametrosFitaLed);
            HabilitaIntegracaoMIT = true;
            HabilitaPrecoPorFaixa = false;
            Faixa1 = 0;
            Faixa2 = 0;
            ImprimeInformacaoNutricionalComoQRCode = false;
            ConfiguracaoFormatoData = 0;
            ConfiguracaoFormatoDataValidade = 0;
            ConfiguracaoFormatoDataSacrificio = 0;
            PermiteConfiguracaoCodigoBarras = false;
            ConfiguracaoEAN13 = TipoCodigoBarrasEnum.ConfirmaUltimoDigitoConformeNormaIndustria;
            ApresentacaoEAN13 = 0;
            NumeroDigitosCodigoEAN13 = 4;
            ImprimeUltimoDigitoEAN13 = true;
            UtilizaIndicadorUso = false;
            TipoQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode.NaoUtilizar;
            CamposQRCode = string.Empty;
            CamposQRCodeLegenda = string.Empty;
            ImprimeLegendaQRCode = false;
            ImprimeIdentificacaoAIQRCode = false;
            MontaDigitalLinkQRCode = false;
            UrlDigitalLink = "https://digitallink.example/dl/gs1/";
            CamposCode128 = string.Empty;
            ValorDigito128Personalizavel = 0;
            Imprime13Digitos = false;
            DigitoDestaque = 0;
            TipoCODE128 = TipoCode128Enum.DigitoAntesCodigoBarrasCodePersonalizado;
            ConfiguracaoGS1 = TipoGS1Enum.Nenhum;
            ImprimeFundoReverso = false;
            PrecoPromocional = PrecoPromocionalEnum.Desativado;
            LegendaPreco1 = "Preço1";
            LegendaPreco2 = "Preço2";
            LegendaPreco3 = "Preço3";
            PrecoSolicitado = false;
            TiposDeSolicitacaoTara = EnumTiposSolicitacoesTara.Nehum;
            EspacamentoLegenda = ConfiguracaoLegendaEnum.Medio;
            TamanhoLegenda = ConfiguracaoLegendaEnum.Medio;
            ComportamentoArmazenamentoTransacoesCheio = ComportamentoArmazenamentoTransacoesCheioEnum.SolicitarAprovacaoDados;
        }

        /// <summary>
        /// Builds the named parameters for the stored procedures, in a fixed-size array filled in
        /// order through i. Adding a parameter without enlarging the array makes i run past the end
        /// and throws IndexOutOfRangeException. The method also writes normalized values back into
        /// TempoEmSegundosParaRetornarTelaPrincipal and ParametrosFitaLedData, so calling it
        /// changes the object even when only a select follows.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[122];
            int i = 0;
            // Index 0 must stay the code. SelecionaPorCodigo and ConsultaPorCodBalanca overwrite
            // parametros[0] with their own lookup parameter and reuse the rest of the array.
            parametros[i++] = new SqlParameter("@PBL_CODIGO", Codigo);
            parametros[i++] = new SqlParameter("@PBL_DESCRICAO", Descricao);
            parametros[i++] = new SqlParameter("@PBL_SENHA", Senha);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_TARA", AtivaImprTara);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_DATA_EMBALAGEM", AtivaImprDataEmbalagem);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_DATA_VALIDADE", AtivaImprDataValidade);
            parametros[i++] = new SqlParameter("@PBL_ADIANTA_DATA_EMBALAGEM_DIA", false);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_IE", AtivaImprInformacaoExtra);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_IN", AtivaImprInformacaoNutricional);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_TXT_GEN", AtivaImprTextoGenerico);
            parametros[i++] = new SqlParameter("@PBL_AVANCA_ETQ", AvancaEtiqueta);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_IMG_CABECALHO", AtivaImprImagemCabecalho);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_IMG_RODAPE", AtivaImprImagemRodape);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_LOTE_DATA", AtivaImprLote);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_HORA", AtivaImprHora);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_AUTO_PRE_EMPAC", AtivaComandoImpr);
            parametros[i++] = new SqlParameter("@PBL_OTIMIZA_IMP_PRE_EMPAC", OtimizaImpr);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_SUPRESSAO_ZEROS", AtivaSupressao);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMPRESSAO_LEGENDAS_ETQ", false);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_RELOGIO", AtivaApresentacaoRelogio);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_BEEPER", AtivaBeeper);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_ACUMULADOS", AtivaAcumulados);
            parametros[i++] = new SqlParameter("@PBL_DIGITA_LOTE_DIRETO_BAL", DigitacaoLote);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_MODO_CODIGO", AtivaModoCodigo);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_IMP_PESQ_POS_PLU", AtivaImprPLU);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TARA_PRE_PROG", AtivaTaraProgramada);
            // The stored retroactive-date flag depends on FunEspBoiSuino being active. When that
            // feature is off, false is saved whatever the property holds.
            parametros[i++] = new SqlParameter("@PBL_ATIVA_DATA_RETROATIVA", FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.FuncionalidadesSistemaEnum.FunEspBoiSuino) ? AtivaDataRetroativa : false);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_MODULO_SOM", false);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TECLADO_30_TECLAS", AtivaTeclado);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TECLA_TECLADO_123", AtivaTecla123);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TECLA_LIGA", AtivaTeclaLiga);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TECLA_TARA", AtivaTeclaTara);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_REIMP_ETQ_PESO_ESTAVEL", AtivaReimpressao);
            parametros[i++] = new SqlParameter("@PBL_TIPO_LOTE", TipoLote);
            parametros[i++] = new SqlParameter("@PBL_TEMPO_VISUALIZA_PRECO", TempoVisualizacaoPreco);
            parametros[i++] = new SqlParameter("@PBL_TEMPO_VISUALIZA_DESCRITIVO", TempoVisualizacaoDescritivo);
            parametros[i++] = new SqlParameter("@PBL_TIPO_DESCRITIVO", TipoDescritivo);
            parametros[i++] = new SqlParameter("@PBL_CONTROLE_SUPERVISAO", ControleSupervisao);
            parametros[i++] = new SqlParameter("@PBL_CONTAR_DIA_ATUAL_VALIDADE", ContarDia);
            parametros[i++] = new SqlParameter("@PBL_DATA", DataHora);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TECLA_FIXA_PRECO", AtivaTeclaFixaPreco);
            parametros[i++] = new SqlParameter("@PBL_IMPRESSAO_INVERTIDA_ETIQUETA", InverteImprEtiqueta);
            parametros[i++] = new SqlParameter("@PBL_MODO_COMUNICA_OPERA", AtivaModoComunicaOpera);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_TECLA_IMPRIMIR", AtivaTeclaImprimir);
            parametros[i++] = new SqlParameter("@PBL_MODO_COMANDA", (int)ModoComanda);
            parametros[i++] = new SqlParameter("@PBL_OPERADORES", AtivaGerenciamentoOperadores);
            parametros[i++] = new SqlParameter("@PBL_SOLICITA_DATA_INVES_DIAS", SolicitaDataValidadeInvesDias);
            parametros[i++] = new SqlParameter("@PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ", ImprimeApenasPrimeiraParteEtq);
            parametros[i++] = new SqlParameter("@PBL_BLOQUEIA_ATIVA_TARA_PRE", BloqueiaAtivaTaraPredeterminada);
            // Likewise, quebra mode is saved only when ModuloDataEmbalagemImpressaoTempoReal is
            // active, and false otherwise.
            parametros[i++] = new SqlParameter("@PBL_ATIVA_MODO_QUEBRA", FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ModuloDataEmbalagemImpressaoTempoReal) ? AtivaModoQuebra : false);
            parametros[i++] = new SqlParameter("@PBL_PAPEL_CONTINUO", ImprimeEmPapelContinuo);
            parametros[i++] = new SqlParameter("@PBL_DADOS_FLEXIVEIS", ImprimeDadosFlexiveis);
            parametros[i++] = new SqlParameter("@PBL_ATIVA_DATA_SACRIFICIO", AtivaDataSacrificio);
            parametros[i++] = new SqlParameter("@PBL_IMG_ITEM_CAB_2_ETQ", this.ConsideraImgItemParte2aEtq);
            parametros[i++] = new SqlParameter("@PBL_MODO_AA", this.ModoAutoServico);
            parametros[i++] = new SqlParameter("@PBL_EXIBIR_PRECO_ICONE_TECLADO", this.ExibePrecoTecladoAcessoRapido);
            parametros[i++] = new SqlParameter("@PBL_EXIBIR_CODIGO_ICONE_TECLADO", this.ExibeCodigoItemTecladoAcessoRapido);
            // Rewrites a non-positive timeout on the object itself before adding the parameter, so
            // the property also holds 30 after this call.
            if (TempoEmSegundosParaRetornarTelaPrincipal <= 0)
            {
                TempoEmSegundosParaRetornarTelaPrincipal = 30;
            }
            parametros[i++] = new SqlParameter("@PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA", TempoEmSegundosParaRetornarTelaPrincipal);
            parametros[i++] = new SqlParameter("@PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR", BloqueiaTecladoParaLogin);
            parametros[i++] = new SqlParameter("@PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO", BloqueiaImpressaoAtePesoRetornarZero);
            parametros[i++] = new SqlParameter("@PBL_INDICADOR_USO", 9);
            parametros[i++] = new SqlParameter("@PBL_SOLICITACAO_FORNECEDOR", SolicitacaoFornecedor);
            parametros[i++] = new SqlParameter("@PBL_TIPO_RECONHECIMENTO", TipoReconhecimentoItem);
            parametros[i++] = new SqlParameter("@PBL_METODO_RECONHECIMENTO", MetodoReconhecimentoItem);
            parametros[i++] = new SqlParameter("@PBL_HABILITA_FALA_BALANCA", HabilitaFalaBalanca);
            parametros[i++] = new SqlParameter("@PBL_HABILITA_CONTROLE_IMAGEM", ColetaAutomaticaFotosTreinamento);
            parametros[i++] = new SqlParameter("@PBL_HABILITA_RECONHECIMENTO_OP", HabilitaReconhecimentoOperador);
            parametros[i++] = new SqlParameter("@PBL_PERMITE_IMP_PRECO_UNIT_ZERADO", PermiteImpressaoPrecoUnitarioZerado);
            parametros[i++] = new SqlParameter("@PBL_PARAMETROS_ESPECIAIS_IA", ParametrosEspeciaisIAData);
            parametros[i++] = new SqlParameter("@PBL_DESATIVA_IMPRESSAO", DesativarImpressao);
            parametros[i++] = new SqlParameter("@PBL_RDC429_SUPRIMIR_PORCAO100G", SuprimirRDC429_ColPorcao100g);
            parametros[i++] = new SqlParameter("@PBL_RDC429_SUPRIMIR_COLUNA_VD", SuprimirRDC429_ColVD);
            parametros[i++] = new SqlParameter("@PBL_RDC429_SUPRIMIR_PORCAO", SuprimirRDC429_LinhaPorcao);
            parametros[i++] = new SqlParameter("@PBL_RDC429_SUPRIMIR_PORCAO_EMBALAGEM", SuprimirRDC429_PorcaoEmbalagem);
            parametros[i++] = new SqlParameter("@PBL_BLOQUEIO_IMPRESSAO_ABAIXO_MINIMO", BloqueioImpressaoAbaixoPesoMinimo);
            parametros[i++] = new SqlParameter("@PBL_PESO_MINIMO", PesoMinimoParaImpressao);
            parametros[i++] = new SqlParameter("@PBL_RDC429_SUPRIMIR_ALTO_EM", SuprimirRDC429_AltoEm);
            parametros[i++] = new SqlParameter("@PBL_HABILITA_FRISO_LED", HabilitaFrisoLED);
            parametros[i++] = new SqlParameter("@PBL_COR_FRISO_LED", CorFrisoLED);
            parametros[i++] = new SqlParameter("@PBL_FLEXIBILIZACAO_COMPLETA", FlexibilizacaoGeralDados);
            parametros[i++] = new SqlParameter("@PBL_DECLARACAO_SIMPLIFICADA_RDC429", DeclaracaoSimplificadaQtdsNaoSignificativasRDC429);
            parametros[i++] = new SqlParameter("@PBL_SOLICITAR_NUMERO_ETIQUETAS_EAN_13", SolicitaNumeroEtiquetasAoImprimirItemEan13);
            // The LED JSON is regenerated here on every call. A configured object with an event
            // list is serialized as it is. Otherwise a fresh default from
            // CriaParametrosFitaLedPadrao is serialized, based on the current strip enable flag
            // and colour.
            if (ParametrosFitaLed != null && ParametrosFitaLed.EventosLed != null)
            {
                ParametrosFitaLedData = JsonConvert.SerializeObject(ParametrosFitaLed);
            }
            else
            {
                ParametrosFitaLedData = JsonConvert.SerializeObject(CriaParametrosFitaLedPadrao());
            }
            parametros[i++] = new SqlParameter("@PBL_CONFIGURACAO_FITA_LED", ParametrosFitaLedData);
            parametros[i++] = new SqlParameter("@PBL_CONF_PERMITE_ATT_AUTOMATICA", ConfiguracaoPermiteAttAutomaticaFirmware);
            parametros[i++] = new SqlParameter("@PBL_TOLERANCIA_MINUTOS_FALHA_CONEXAO_MGV", ToleranciaMinutosFalhaConexaoMGV);
            parametros[i++] = new SqlParameter("@PBL_INTEGRACAO_MIT", HabilitaIntegracaoMIT);
            parametros[i++] = new SqlParameter("@PBL_PRECO_FAIXA", HabilitaPrecoPorFaixa);
            parametros[i++] = new SqlParameter("@PBL_FAIXA1", Faixa1);
            parametros[i++] = new SqlParameter("@PBL_FAIXA2", Faixa2);
            parametros[i++] = new SqlParameter("@PBL_IMPRIME_INFO_NUTRI_COMO_QRCODE", ImprimeInformacaoNutricionalComoQRCode);
            parametros[i++] = new SqlParameter("@PBL_FORMATO_CONFIGURACAO_DATA", ConfiguracaoFormatoData);
            parametros[i++] = new SqlParameter("@PBL_FORMATO_CONFIGURACAO_DATA_VALIDADE", ConfiguracaoFormatoDataValidade);
            parametros[i++] = new SqlParameter("@PBL_FORMATO_CONFIGURACAO_DATA_SACRIFICIO", ConfiguracaoFormatoDataSacrificio);
            parametros[i++] = new SqlParameter("@PBL_HABILITA_CONFIGURACAO_CODIGO_BARRAS", PermiteConfiguracaoCodigoBarras);
            parametros[i++] = new SqlParameter("@PBL_CONFIGURACAO_EAN_13", ConfiguracaoEAN13);
            parametros[i++] = new SqlParameter("@PBL_DIGITOS_CODIGO_EAN_13", NumeroDigitosCodigoEAN13);
            parametros[i++] = new SqlParameter("@PBL_IMPRIME_ULTIMO_DIGITO_EAN_13", ImprimeUltimoDigitoEAN13);
            parametros[i++] = new SqlParameter("@PBL_UTILIZA_INDICADOR_USO", UtilizaIndicadorUso);
            parametros[i++] = new SqlParameter("@PBL_TIPO_CODE_128", TipoCODE128);
            parametros[i++] = new SqlParameter("@PBL_GS1", ConfiguracaoGS1);
            parametros[i++] = new SqlParameter("@PBL_DIGITO_DESTAQUE_CODE_BAR", DigitoDestaque);
            parametros[i++] = new SqlParameter("@PBL_IMP_FUNDO_REVERSO", ImprimeFundoReverso);
            parametros[i++] = new SqlParameter("@PBL_PRECO_PROMOCIONAL", PrecoPromocional);
            parametros[i++] = new SqlParameter("@PBL_APRESENTACAO_EAN_13", ApresentacaoEAN13);
            parametros[i++] = new SqlParameter("@PBL_LEGENDA_PRECO_1", LegendaPreco1.NullAsString());
            parametros[i++] = new SqlParameter("@PBL_LEGENDA_PRECO_2", LegendaPreco2.NullAsString());
            parametros[i++] = new SqlParameter("@PBL_LEGENDA_PRECO_3", LegendaPreco3.NullAsString());
            parametros[i++] = new SqlParameter("@PBL_PRECO_SOLICITADO", PrecoSolicitado);
            parametros[i++] = new SqlParameter("@PBL_TIPO_QRCODE", TipoQRCode);
            // Null field lists are sent as empty strings.
            parametros[i++] = new SqlParameter("@PBL_CAMPOS_QRCODE", CamposQRCode ?? string.Empty);
            parametros[i++] = new SqlParameter("@PBL_LEGENDA_QRCODE", ImprimeLegendaQRCode);
            parametros[i++] = new SqlParameter("@PBL_IDENTIFICACAO_AI_QRCODE", ImprimeIdentificacaoAIQRCode);
            parametros[i++] = new SqlParameter("@PBL_DIGITALLINK_QRCODE", MontaDigitalLinkQRCode);
            parametros[i++] = new SqlParameter("@PBL_URL_DIGITALLINK_QRCODE", UrlDigitalLink.NullAsString());
            parametros[i++] = new SqlParameter("@PBL_CAMPOS_CODE128", CamposCode128 ?? string.Empty);
            parametros[i++] = new SqlParameter("@PBL_CAMPOS_QRCODE_IMPRESSAO_LEGENDA", CamposQRCodeLegenda ?? string.Empty);
            parametros[i++] = new SqlParameter("@PBL_IMPRIME_13_DIGITOS", Imprime13Digitos);
            parametros[i++] = new SqlParameter("@PBL_VALOR_CMP_PERSONALIZAVEL", ValorDigito128Personalizavel);
            parametros[i++] = new SqlParameter("@PBL_TIPOS_SOLICITACAO_TARA", TiposDeSolicitacaoTara);
            parametros[i++] = new SqlParameter("@PBL_ESPACAMENTO_LEGENDA", EspacamentoLegenda);
            parametros[i++] = new SqlParameter("@PBL_TAMANHO_LEGENDA", TamanhoLegenda);
            parametros[i++] = new SqlParameter("@PBL_COMPORTAMENTO_ARMAZENAMENTO_TRANSACOES_CHEIO", ComportamentoArmazenamentoTransacoesCheio);
            return parametros;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws. Required fields come first;
        /// under remote load each missing field raises its own error before the generic one. Then
        /// come the code range, description length, password length, minimum weight, LED colour,
        /// QR-code feature, price bands and price mode. Several values are corrected rather than
        /// rejected, and DataHora is stamped just before base.ValidaSalvar.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                if (Funcoes.VerificaSeCargaRemota())
                {
                    if (string.IsNullOrEmpty(Codigo.Trim()))
                        throw new DadosInvalidosException("116802", Codigo);

                    if (string.IsNullOrEmpty(Senha.Trim()))
                        throw new DadosInvalidosException("116803", Codigo);

                    if (string.IsNullOrEmpty(Descricao.Trim()))
                        throw new DadosInvalidosException("116804", Codigo);
                }

                throw new CampoObrigatorioException("998");
            }

            // Passes the range 1 to 99 to the inherited ValidaCodigo and rejects the record when
            // the call returns false.
            if (!ValidaCodigo(1, 99))
                throw new DadosInvalidosException("3500", Codigo);

            if (Descricao.Length > 50)
                throw new DadosInvalidosException("2002797", Codigo);

            if (Senha.Length != 4)
                throw new DadosInvalidosException("2002798", Codigo);

            // The weight range applies only while the block is active. For example, 1 is rejected
            // with the block on and saved as it is with the block off.
            if (BloqueioImpressaoAbaixoPesoMinimo)
                if (PesoMinimoParaImpressao < 2 || PesoMinimoParaImpressao > 32000)
                    throw new DadosInvalidosException("27531", Codigo);

            // A colour counts as valid only at exactly six characters, all hexadecimal, compared
            // case-insensitively. "0b3359" passes, while "#0B3359" fails on length and "12AB5"
            // fails at five characters. An invalid colour throws when the strip is enabled;
            // otherwise it is quietly replaced with a fixed colour.
            if (string.IsNullOrEmpty(CorFrisoLED) || CorFrisoLED.Length != 6 || CorFrisoLED.Any(c => !"0123456789ABCDEF".Contains(c.ToString().ToUpper())))
            {
                if (HabilitaFrisoLED)
                    throw new DadosInvalidosException("27584", Codigo);

                CorFrisoLED = "0b3359";
            }

            // Printing nutrition information as a QR code needs the UtilizaDigitalLinkQRCode
            // feature; without it the save is rejected.
            if (ImprimeInformacaoNutricionalComoQRCode && !FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.UtilizaDigitalLinkQRCode))
                throw new DadosInvalidosException("2002519", Codigo);

            if (ConfiguracaoEAN13 != TipoCodigoBarrasEnum.ProdutoVariavelConjuntoDigitadoPeloOperador && UtilizaIndicadorUso)
                UtilizaIndicadorUso = false;


            // Only a reversed band pair is rejected; equal limits are accepted. For example, 5 and
            // 5 passes, while 6 and 5 throws.
            if (HabilitaPrecoPorFaixa && (Faixa1 > Faixa2))
                throw new DadosInvalidosException("2002814", Codigo);

            // For a new record, or while AtualizandoConfigAplicacao is set, ValidaTipoPreco
            // returns true, so this check can only fail for existing records.
            if (!ValidaTipoPreco(ConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional, PrecoPromocional))
                throw new DadosInvalidosException("2002806", Codigo);

            // A new record takes over the application's price mode only when that mode is a
            // three-price one. In any other case its own value is kept.
            if(NovoRegistro && VerificaTresPrecos(ConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional))
                PrecoPromocional = ConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional;

            // In a three-price mode, empty legends get default texts. Outside those modes, empty
            // legends are saved as they are.
            if (VerificaTresPrecos(PrecoPromocional))
            {
                if (string.IsNullOrEmpty(LegendaPreco1))
                    LegendaPreco1 = "Preco1";

                if (string.IsNullOrEmpty(LegendaPreco2))
                    LegendaPreco2 = "Preco2";

                if (string.IsNullOrEmpty(LegendaPreco3))
                    LegendaPreco3 = "Preco3";
            }

            // Values that are not defined members, such as an out-of-range integer loaded from the
            // database, fall back to Pequeno.
            if (!Enum.IsDefined(typeof(ConfiguracaoLegendaEnum), TamanhoLegenda))
                TamanhoLegenda = ConfiguracaoLegendaEnum.Pequeno;

            if (!Enum.IsDefined(typeof(ConfiguracaoLegendaEnum), EspacamentoLegenda))
                EspacamentoLegenda = ConfiguracaoLegendaEnum.Pequeno;

            ValidaAjustaValorToleranciaMinutos();

            DataHora = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Compares the application mode with this set's mode. The result is false when exactly one
        /// of them is a three-price mode, or when both are three-price modes but different ones.
        /// For example, PrecosCorte against Desativado gives false, and PrecosCorte against
        /// PrecosCorteEProgressivo gives false. Two modes that are not three-price modes pass even
        /// when they differ.
        /// </summary>
        private bool ValidaTipoPreco(PrecoPromocionalEnum tipoLoja, PrecoPromocionalEnum tipoImportado)
        {
            if (this.AtualizandoConfigAplicacao || this.NovoRegistro)
                return true;

            var precoLoja = VerificaTresPrecos(tipoLoja);
            var precoImportado = VerificaTresPrecos(tipoImportado);

            // Não pode importar o parâmetro de exportação c/ 3 preços
            // e tenta usar num parâmetro de exportação c/ outro tipo de promo.
            if ((precoLoja && !precoImportado) || (!precoLoja && precoImportado))
                return false;

            if (precoLoja && precoImportado)
                if (tipoLoja != tipoImportado)
                    return false;

            return true;
        }

        /// <summary>
        /// The three-price modes are exactly PrecosCorteComDesconto, PrecosCorteEProgressivo and
        /// PrecosCorte. Every other PrecoPromocionalEnum value returns false.
        /// </summary>
        private bool VerificaTresPrecos(PrecoPromocionalEnum tipoPreco)
            => tipoPreco == PrecoPromocionalEnum.PrecosCorteComDesconto || tipoPreco == PrecoPromocionalEnum.PrecosCorteEProgressivo ||tipoPreco == PrecoPromocionalEnum.PrecosCorte;

        /// <summary>
        /// Leaves a listed value unchanged and otherwise replaces it with the closest list entry.
        /// OrderBy is a stable sort, so a tie goes to the earlier entry. For example, 12 becomes
        /// 10, 35 ties between 30 and 40 and becomes 30, 100 becomes 60, and 0 becomes 5.
        /// </summary>
        private void ValidaAjustaValorToleranciaMinutos()
        {
            var intervalosSelecionaveis = new List<int> { 5, 10, 15, 20, 25, 30, 40, 50, 60 };
            if (intervalosSelecionaveis.Contains(this.ToleranciaMinutosFalhaConexaoMGV)) return;

            var intervaloMaisProximo = intervalosSelecionaveis.OrderBy(v => Math.Abs(v - this.ToleranciaMinutosFalhaConexaoMGV)).First();
            this.ToleranciaMinutosFalhaConexaoMGV = intervaloMaisProximo;
        }

        /// <summary>
        /// Trimming means that whitespace-only values count as missing. Each of the three strings
        /// must be non-null, or Trim throws.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty)
                && !Senha.Trim().Equals(string.Empty)
                && !Descricao.Trim().Equals(string.Empty);
        }

        /// <summary>
        /// Reads the supplier-lot flag from the cached application configuration, building that
        /// configuration first if this is the first read.
        /// </summary>
        public bool VerificaCadastroFornecedorLote()
        {
            return ConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
        }

        /// <summary>
        /// Maps one row into a TO. Columns in the first block are read unconditionally with
        /// Convert, so they must exist and be non-null. Every later column is guarded by
        /// Columns.Contains, so rows from tables lacking newer columns still map and leave those TO
        /// properties at their defaults. Several settings are forced to false or Zero, matching
        /// AtualizaDados(TO).
        /// </summary>
        public ParametroBalancaTO AtribuiValoresParaTO(ParametroBalancaTO parametroBalanca, DataRow drAtual)
        {
            parametroBalanca.Codigo = drAtual["PBL_CODIGO"].ToString();
            parametroBalanca.Descricao = Convert.ToString(drAtual["PBL_DESCRICAO"]);
            parametroBalanca.Senha = Convert.ToString(drAtual["PBL_SENHA"]);
            parametroBalanca.AtivaImprTara = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TARA"]);
            parametroBalanca.AtivaImprDataEmbalagem = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_EMBALAGEM"]);
            parametroBalanca.AtivaImprDataValidade = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_VALIDADE"]);
            parametroBalanca.AdiantaDataEmbalagem = false;
            parametroBalanca.AtivaImprInformacaoExtra = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IE"]);
            parametroBalanca.AtivaImprInformacaoNutricional = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IN"]);
            parametroBalanca.AtivaImprTextoGenerico = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TXT_GEN"]);
            parametroBalanca.AtivaImprImagemCabecalho = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_CABECALHO"]);
            parametroBalanca.AtivaImprImagemRodape = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_RODAPE"]);
            parametroBalanca.AtivaImprLote = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_LOTE_DATA"]);
            parametroBalanca.AtivaImprHora = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_HORA"]);
            parametroBalanca.AtivaComandoImpr = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_AUTO_PRE_EMPAC"]);
            parametroBalanca.OtimizaImpr = false;
            parametroBalanca.AtivaSupressao = false;
            parametroBalanca.AtivaUsoEtiqueta = false;
            parametroBalanca.AtivaApresentacaoRelogio = Convert.ToBoolean(drAtual["PBL_ATIVA_RELOGIO"]);
            parametroBalanca.AtivaBeeper = Convert.ToBoolean(drAtual["PBL_ATIVA_BEEPER"]);
            parametroBalanca.AtivaAcumulados = Convert.ToBoolean(drAtual["PBL_ATIVA_ACUMULADOS"]);
            parametroBalanca.DigitacaoLote = Convert.ToBoolean(drAtual["PBL_DIGITA_LOTE_DIRETO_BAL"]);
            parametroBalanca.AtivaModoCodigo = Convert.ToBoolean(drAtual["PBL_ATIVA_MODO_CODIGO"]);
            parametroBalanca.AtivaImprPLU = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_PESQ_POS_PLU"]);
            parametroBalanca.AtivaTaraProgramada = Convert.ToBoolean(drAtual["PBL_ATIVA_TARA_PRE_PROG"]);
            parametroBalanca.AtivaDataRetroativa = Convert.ToBoolean(drAtual["PBL_ATIVA_DATA_RETROATIVA"]);
            parametroBalanca.AtivaModuloSom = false;
            parametroBalanca.AtivaModoComunicaOpera = Convert.ToBoolean(drAtual["PBL_MODO_COMUNICA_OPERA"]);
            parametroBalanca.AtivaTeclado = false;
            parametroBalanca.AtivaTecla123 = false;
            parametroBalanca.AtivaTeclaLiga = false;
            parametroBalanca.AtivaTeclaTara = false;
            parametroBalanca.AtivaReimpressao = Convert.ToBoolean(drAtual["PBL_ATIVA_REIMP_ETQ_PESO_ESTAVEL"]);
            parametroBalanca.TipoLote = (TipoLoteEnum)Convert.ToInt32(drAtual["PBL_TIPO_LOTE"]);
            parametroBalanca.TempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.Zero;
            parametroBalanca.TempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.Zero;
            parametroBalanca.TipoDescritivo = (TipoDescritivoItemEnum)Convert.ToInt32(drAtual["PBL_TIPO_DESCRITIVO"]);
            parametroBalanca.ControleSupervisao = (TipoControleSupervisaoEnum)Convert.ToInt32(drAtual["PBL_CONTROLE_SUPERVISAO"]);
            parametroBalanca.ContarDia = Convert.ToBoolean(drAtual["PBL_CONTAR_DIA_ATUAL_VALIDADE"]);
            parametroBalanca.DataHora = Convert.ToDateTime(drAtual["PBL_DATA"]);
            parametroBalanca.AtivaTeclaFixaPreco = false;
            parametroBalanca.InverteImprEtiqueta = Convert.ToBoolean(drAtual["PBL_IMPRESSAO_INVERTIDA_ETIQUETA"]);
            parametroBalanca.AtivaTeclaImprimir = false;
            parametroBalanca.ModoComanda = (TipoModoComandaEnum)Convert.ToInt32(drAtual["PBL_MODO_COMANDA"]);
            parametroBalanca.AtivaGerenciamentoOperadores = Convert.ToBoolean(drAtual["PBL_OPERADORES"]);
            parametroBalanca.SolicitaDataValidadeInvesDias = Convert.ToBoolean(drAtual["PBL_SOLICITA_DATA_INVES_DIAS"]);
            // Even when the column exists, the value is set to false and never read from the row.
            if(drAtual.Table.Columns.Contains("PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ"))
            {
                parametroBalanca.ImprimeApenasPrimeiraParteEtq = false;
            }
            if(drAtual.Table.Columns.Contains("PBL_AVANCA_ETQ"))
            {
                parametroBalanca.AvancaEtiqueta = Convert.ToBoolean(drAtual["PBL_AVANCA_ETQ"]);
            }


            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIA_ATIVA_TARA_PRE"))
            {
                parametroBalanca.PreTaraPermanentementeAtiva = drAtual["PBL_BLOQUEIA_ATIVA_TARA_PRE"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_ATIVA_MODO_QUEBRA"))
            {
                parametroBalanca.AtivaModoQuebra = drAtual["PBL_ATIVA_MODO_QUEBRA"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_PAPEL_CONTINUO"))
            {
                parametroBalanca.ImprimeEmPapelContinuo = drAtual["PBL_PAPEL_CONTINUO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_DADOS_FLEXIVEIS"))
            {
                parametroBalanca.ImprimeDadosFlexiveis = drAtual["PBL_DADOS_FLEXIVEIS"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_ATIVA_DATA_SACRIFICIO"))
            {
                parametroBalanca.AtivaDataSacrificio = drAtual["PBL_ATIVA_DATA_SACRIFICIO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_IMG_ITEM_CAB_2_ETQ"))
            {
                parametroBalanca.ConsideraImgItemParte2aEtq = drAtual["PBL_IMG_ITEM_CAB_2_ETQ"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_MODO_AA"))
            {
                parametroBalanca.ModoAutoServico = drAtual["PBL_MODO_AA"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_EXIBIR_PRECO_ICONE_TECLADO"))
            {
                parametroBalanca.ExibePrecoTecladoAcessoRapido = drAtual["PBL_EXIBIR_PRECO_ICONE_TECLADO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA"))
            {
                parametroBalanca.TempoEmSegundosParaRetornarTelaPrincipal = drAtual["PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA"].DBNullAsInt(30);
            }
            if (drAtual.Table.Columns.Contains("PBL_EXIBIR_CODIGO_ICONE_TECLADO"))
            {
                parametroBalanca.ExibeCodigoItemTecladoAcessoRapido = drAtual["PBL_EXIBIR_CODIGO_ICONE_TECLADO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR"))
            {
                parametroBalanca.BloqueiaTecladoParaLogin= drAtual["PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"))
            {
                parametroBalanca.BloqueiaImpressaoAtePesoRetornarZero = drAtual["PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_SOLICITACAO_FORNECEDOR"))
            {
                parametroBalanca.SolicitacaoFornecedor = (SolicitacaoFornecedorEnum)Convert.ToInt32(drAtual["PBL_SOLICITACAO_FORNECEDOR"]);
            }
            if (drAtual.Table.Columns.Contains("PBL_TIPO_RECONHECIMENTO"))
            {
                parametroBalanca.TipoReconhecimentoItem = (ReconhecimentoItemEnum)Convert.ToInt32(drAtual["PBL_TIPO_RECONHECIMENTO"]);
            }
            if (drAtual.Table.Columns.Contains("PBL_METODO_RECONHECIMENTO"))
            {
                parametroBalanca.MetodoReconhecimentoItem = (MetodoReconhecimentoItemEnum)Convert.ToInt32(drAtual["PBL_METODO_RECONHECIMENTO"]);
            }
            if (drAtual.Table.Columns.Contains("PBL_HABILITA_FALA_BALANCA"))
            {
                parametroBalanca.HabilitaFalaBalanca = drAtual["PBL_HABILITA_FALA_BALANCA"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_HABILITA_CONTROLE_IMAGEM"))
            {
                parametroBalanca.ColetaAutomaticaFotosTreinamento = drAtual["PBL_HABILITA_CONTROLE_IMAGEM"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_HABILITA_RECONHECIMENTO_OP"))
            {
                parametroBalanca.HabilitaReconhecimentoOperador = drAtual["PBL_HABILITA_RECONHECIMENTO_OP"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_PERMITE_IMP_PRECO_UNIT_ZERADO"))
            {
                parametroBalanca.PermiteImpressaoPrecoUnitarioZerado = drAtual["PBL_PERMITE_IMP_PRECO_UNIT_ZERADO"].DBNullAsBoolean();
            }
            // When the column exists, both forms are filled. If the JSON fails to deserialize, the
            // TO keeps the object it already held, because DesserializaParametrosEspeciaisIA
            // returns its second argument on error. Without the column, the text becomes empty and
            // the object is left unchanged.
            if (drAtual.Table.Columns.Contains("PBL_PARAMETROS_ESPECIAIS_IA"))
            {
                parametroBalanca.ParametrosEspeciaisIAData = drAtual["PBL_PARAMETROS_ESPECIAIS_IA"].ToString();
                parametroBalanca.ParametrosEspeciaisIA = DesserializaParametrosEspeciaisIA(parametroBalanca.ParametrosEspeciaisIAData, parametroBalanca.ParametrosEspeciaisIA);
            }
            else
            {
                parametroBalanca.ParametrosEspeciaisIAData = string.Empty;
            }
            if (drAtual.Table.Columns.Contains("PBL_DESATIVA_IMPRESSAO"))
            {
                parametroBalanca.DesativarImpressao = drAtual["PBL_DESATIVA_IMPRESSAO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_RDC429_SUPRIMIR_COLUNA_VD"))
            {
                parametroBalanca.SuprimirRDC429_ColVD = drAtual["PBL_RDC429_SUPRIMIR_COLUNA_VD"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_RDC429_SUPRIMIR_PORCAO"))
            {
                parametroBalanca.SuprimirRDC429_LinhaPorcao = drAtual["PBL_RDC429_SUPRIMIR_PORCAO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_RDC429_SUPRIMIR_PORCAO100G"))
            {
                parametroBalanca.SuprimirRDC429_ColPorcao100g = drAtual["PBL_RDC429_SUPRIMIR_PORCAO100G"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_RDC429_SUPRIMIR_PORCAO_EMBALAGEM"))
            {
                parametroBalanca.SuprimirRDC429_PorcaoEmbalagem = drAtual["PBL_RDC429_SUPRIMIR_PORCAO_EMBALAGEM"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIO_IMPRESSAO_ABAIXO_MINIMO"))
            {
                parametroBalanca.BloqueioImpressaoAbaixoPesoMinimo = drAtual["PBL_BLOQUEIO_IMPRESSAO_ABAIXO_MINIMO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_PESO_MINIMO"))
            {
                parametroBalanca.PesoMinimoParaImpressao = drAtual["PBL_PESO_MINIMO"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_RDC429_SUPRIMIR_ALTO_EM"))
            {
                parametroBalanca.SuprimirRDC429_AltoEm = drAtual["PBL_RDC429_SUPRIMIR_ALTO_EM"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_HABILITA_FRISO_LED"))
            {
                parametroBalanca.HabilitaFrisoLED = drAtual["PBL_HABILITA_FRISO_LED"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_COR_FRISO_LED"))
            {
                parametroBalanca.CorFrisoLED = drAtual["PBL_COR_FRISO_LED"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_FLEXIBILIZACAO_COMPLETA"))
            {
                parametroBalanca.FlexibilizacaoGeralDados = drAtual["PBL_FLEXIBILIZACAO_COMPLETA"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_DECLARACAO_SIMPLIFICADA_RDC429"))
            {
                parametroBalanca.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = drAtual["PBL_DECLARACAO_SIMPLIFICADA_RDC429"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_SOLICITAR_NUMERO_ETIQUETAS_EAN_13"))
            {
                parametroBalanca.SolicitaNumeroEtiquetasAoImprimirItemEan13 = drAtual["PBL_SOLICITAR_NUMERO_ETIQUETAS_EAN_13"].DBNullAsBoolean();
            }
            // The LED text is copied without deserializing, and a missing column gives an empty
            // string. ParametrosFitaLed on the TO is not touched.
            if (drAtual.Table.Columns.Contains("PBL_CONFIGURACAO_FITA_LED"))
            {
                parametroBalanca.ParametrosFitaLedData = drAtual["PBL_CONFIGURACAO_FITA_LED"].ToString();
            }
            else
            {
                parametroBalanca.ParametrosFitaLedData = string.Empty;
            }
            if (drAtual.Table.Columns.Contains("PBL_CONF_PERMITE_ATT_AUTOMATICA"))
            {
                parametroBalanca.ConfiguracaoPermiteAttAutomaticaFirmware = drAtual["PBL_CONF_PERMITE_ATT_AUTOMATICA"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_TOLERANCIA_MINUTOS_FALHA_CONEXAO_MGV"))
            {
                parametroBalanca.ToleranciaMinutosFalhaConexaoMGV = drAtual["PBL_TOLERANCIA_MINUTOS_FALHA_CONEXAO_MGV"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_INTEGRACAO_MIT"))
            {
                parametroBalanca.HabilitaIntegracaoMIT = drAtual["PBL_INTEGRACAO_MIT"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_PRECO_FAIXA"))
            {
                parametroBalanca.HabilitaPrecoPorFaixa = drAtual["PBL_PRECO_FAIXA"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_FAIXA1"))
            {
                parametroBalanca.Faixa1 = drAtual["PBL_FAIXA1"].DBNullAsDouble();
            }
            if (drAtual.Table.Columns.Contains("PBL_FAIXA2"))
            {
                parametroBalanca.Faixa2 = drAtual["PBL_FAIXA2"].DBNullAsDouble();
            }
            if (drAtual.Table.Columns.Contains("PBL_IMPRIME_INFO_NUTRI_COMO_QRCODE"))
            {
                parametroBalanca.ImprimeInformacaoNutricionalComoQRCode = drAtual["PBL_IMPRIME_INFO_NUTRI_COMO_QRCODE"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_FORMATO_CONFIGURACAO_DATA"))
            {
                parametroBalanca.ConfiguracaoFormatoData = drAtual["PBL_FORMATO_CONFIGURACAO_DATA"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_FORMATO_CONFIGURACAO_DATA_VALIDADE"))
            {
                parametroBalanca.ConfiguracaoFormatoDataValidade = drAtual["PBL_FORMATO_CONFIGURACAO_DATA_VALIDADE"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_FORMATO_CONFIGURACAO_DATA_SACRIFICIO"))
            {
                parametroBalanca.ConfiguracaoFormatoDataSacrificio = drAtual["PBL_FORMATO_CONFIGURACAO_DATA_SACRIFICIO"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_HABILITA_CONFIGURACAO_CODIGO_BARRAS"))
            {
                parametroBalanca.PermiteConfiguracaoCodigoBarras = drAtual["PBL_HABILITA_CONFIGURACAO_CODIGO_BARRAS"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_CONFIGURACAO_EAN_13"))
            {
                parametroBalanca.ConfiguracaoEAN13 = (TipoCodigoBarrasEnum)drAtual["PBL_CONFIGURACAO_EAN_13"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_DIGITOS_CODIGO_EAN_13"))
            {
                parametroBalanca.NumeroDigitosCodigoEAN13 = drAtual["PBL_DIGITOS_CODIGO_EAN_13"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_IMPRIME_ULTIMO_DIGITO_EAN_13"))
            {
                parametroBalanca.ImprimeUltimoDigitoEAN13 = drAtual["PBL_IMPRIME_ULTIMO_DIGITO_EAN_13"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_UTILIZA_INDICADOR_USO"))
            {
                parametroBalanca.UtilizaIndicadorUso = drAtual["PBL_UTILIZA_INDICADOR_USO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_TIPO_CODE_128"))
            {
                parametroBalanca.TipoCODE128 = (TipoCode128Enum)drAtual["PBL_TIPO_CODE_128"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_GS1"))
            {
                parametroBalanca.ConfiguracaoGS1 = drAtual["PBL_GS1"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_DIGITO_DESTAQUE_CODE_BAR"))
            {
                parametroBalanca.DigitoDestaque = drAtual["PBL_DIGITO_DESTAQUE_CODE_BAR"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_IMP_FUNDO_REVERSO"))
            {
                parametroBalanca.ImprimeFundoReverso = drAtual["PBL_IMP_FUNDO_REVERSO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_PRECO_PROMOCIONAL"))
            {
                parametroBalanca.PrecoPromocional = (PrecoPromocionalEnum)drAtual["PBL_PRECO_PROMOCIONAL"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_APRESENTACAO_EAN_13"))
            {
                parametroBalanca.ApresentacaoEAN13 = drAtual["PBL_APRESENTACAO_EAN_13"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_LEGENDA_PRECO_1"))
            {
                parametroBalanca.LegendaPreco1 = drAtual["PBL_LEGENDA_PRECO_1"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_LEGENDA_PRECO_2"))
            {
                parametroBalanca.LegendaPreco2 = drAtual["PBL_LEGENDA_PRECO_2"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_LEGENDA_PRECO_3"))
            {
                parametroBalanca.LegendaPreco3 = drAtual["PBL_LEGENDA_PRECO_3"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_PRECO_SOLICITADO"))
            {
                parametroBalanca.PrecoSolicitado = drAtual["PBL_PRECO_SOLICITADO"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_TIPO_QRCODE"))
            {
                parametroBalanca.TipoQRCode = (cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode)drAtual["PBL_TIPO_QRCODE"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_CAMPOS_QRCODE"))
            {
                parametroBalanca.CamposQRCode = drAtual["PBL_CAMPOS_QRCODE"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_CAMPOS_CODE128"))
            {
                parametroBalanca.CamposCode128 = drAtual["PBL_CAMPOS_CODE128"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_CAMPOS_QRCODE_IMPRESSAO_LEGENDA"))
            {
                parametroBalanca.CamposQRCodeLegenda = drAtual["PBL_CAMPOS_QRCODE_IMPRESSAO_LEGENDA"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_VALOR_CMP_PERSONALIZAVEL"))
            {
                parametroBalanca.ValorDigito128Personalizavel = drAtual["PBL_VALOR_CMP_PERSONALIZAVEL"].DBNullAsInt();
            }
            if (drAtual.Table.Columns.Contains("PBL_IMPRIME_13_DIGITOS"))
            {
                parametroBalanca.Imprime13Digitos = drAtual["PBL_IMPRIME_13_DIGITOS"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_LEGENDA_QRCODE"))
            {
                parametroBalanca.ImprimeLegendaQRCode = drAtual["PBL_LEGENDA_QRCODE"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_IDENTIFICACAO_AI_QRCODE"))
            {
                parametroBalanca.ImprimeIdentificacaoAIQRCode = drAtual["PBL_IDENTIFICACAO_AI_QRCODE"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_DIGITALLINK_QRCODE"))
            {
                parametroBalanca.UrlDigitalLink = drAtual["PBL_URL_DIGITALLINK_QRCODE"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("PBL_URL_DIGITALLINK_QRCODE"))
            {
                parametroBalanca.MontaDigitalLinkQRCode = drAtual["PBL_DIGITALLINK_QRCODE"].DBNullAsBoolean();
            }
            if (drAtual.Table.Columns.Contains("PBL_TIPOS_SOLICITACAO_TARA"))
            {
                parametroBalanca.TiposDeSolicitacaoTara= (EnumTiposSolicitacoesTara)drAtual["PBL_TIPOS_SOLICITACAO_TARA"].DBNullAsInt();
            }
            // These two columns use Convert.ToInt32 instead of a DBNull helper, so a null value in
            // either throws instead of defaulting.
            if (drAtual.Table.Columns.Contains("PBL_ESPACAMENTO_LEGENDA"))
            {
                parametroBalanca.EspacamentoLegenda = (ConfiguracaoLegendaEnum)Convert.ToInt32(drAtual["PBL_ESPACAMENTO_LEGENDA"]);
            }
            if (drAtual.Table.Columns.Contains("PBL_TAMANHO_LEGENDA"))
            {
                parametroBalanca.TamanhoLegenda = (ConfiguracaoLegendaEnum)Convert.ToInt32(drAtual["PBL_TAMANHO_LEGENDA"]);
            }
            if (drAtual.Table.Columns.Contains("PBL_COMPORTAMENTO_ARMAZENAMENTO_TRANSACOES_CHEIO"))
            {
                parametroBalanca.ComportamentoArmazenamentoTransacoesCheio = (ComportamentoArmazenamentoTransacoesCheioEnum)Convert.ToInt32(drAtual["PBL_COMPORTAMENTO_ARMAZENAMENTO_TRANSACOES_CHEIO"]);
            }
            
            return parametroBalanca;
        }

        /// <summary>
        /// Maps every row returned by "selecionarTodos". A result with no tables gives an empty
        /// list, and the output keeps the row order.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> parametroBalancaTOList = new List<AbstractTO>();
            DataSet dsTO = Seleciona("selecionarTodos");
            if (dsTO.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsTO.Tables[0].Rows)
                {
                    ParametroBalancaTO parametroBalancaTO = new ParametroBalancaTO();
                    parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, drAtual);
                    parametroBalancaTOList.Add(parametroBalancaTO);
                }
            }
            return parametroBalancaTOList;
        }

        /// <summary>
        /// Same mapping as SelecionaTOs, returned as a typed list.
        /// </summary>
        public List<ParametroBalancaTO> SelecionaTodosParametros()
        {
            List<ParametroBalancaTO> parametroBalancaTOList = new List<ParametroBalancaTO>();
            DataSet dsTO = Seleciona("selecionarTodos");
            if (dsTO.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsTO.Tables[0].Rows)
                {
                    ParametroBalancaTO parametroBalancaTO = new ParametroBalancaTO();
                    parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, drAtual);
                    parametroBalancaTOList.Add(parametroBalancaTO);
                }
            }
            return parametroBalancaTOList;
        }

        /// <summary>
        /// Builds the full parameter array from the current object state, with ObtemParametros'
        /// side effects, then replaces index 0 with the requested code. The result is null when no
        /// row matches, and only the first row is mapped.
        /// </summary>
        public ParametroBalancaTO SelecionaPorCodigo(int codigo)
        {
            ParametroBalancaTO parametroBalancaTO = null;
            SqlParameter[] parametros = ObtemParametros();
            parametros[0] = new SqlParameter("@PBL_CODIGO", codigo);

            DataSet dsTO = Seleciona("selecionarPorCodigo", parametros);
            if (dsTO.Tables.Count > 0 && dsTO.Tables[0].Rows.Count > 0)
            {
                parametroBalancaTO = new ParametroBalancaTO();
                DataRow drAtual = dsTO.Tables[0].Rows[0];
                parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, drAtual);
            }
            return parametroBalancaTO;
        }

        public ParametroBalancaTO ConsultaPorCodBalanca(int codBalanca)
        {
            ParametroBalancaTO parametroBalancaTO = new ParametroBalancaTO();
            SqlParameter[] parametros = ObtemParametros();
            parametros[0] = new SqlParameter("@BAL_CODIGO", codBalanca);

            DataSet dsTO = Seleciona("selecionarPorCodigoBalanca", parametros);
            if (dsTO.Tables.Count > 0 && dsTO.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dsTO.Tables[0].Rows[0];
                parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, drAtual);
            }
            else
                return null;

            return parametroBalancaTO;
        }

        /// <summary>
        /// Keys the dictionary by each TO's Codigo. Dictionary.Add throws ArgumentException if two
        /// rows ever map to the same code.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> parametroBalancaTOList = new Dictionary<string, AbstractTO>();
            DataSet dsTO = Seleciona("selecionarTodos");
            if (dsTO.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsTO.Tables[0].Rows)
                {
                    AbstractTO parametroBalancaTO = new ParametroBalancaTO();
                    parametroBalancaTO = AtribuiValoresParaTO((ParametroBalancaTO)parametroBalancaTO, drAtual);
                    parametroBalancaTOList.Add(parametroBalancaTO.Codigo, parametroBalancaTO);
                }
            }
            return parametroBalancaTOList;
        }

        /// <summary>
        /// Reads the first line only to choose the layout: a line of 42 characters or fewer selects
        /// the MGV5 layout, and a longer one selects MGV7. For example, 40 characters gives MGV5
        /// and 43 gives MGV7. The base stream is rewound and wrapped in a new reader, because the
        /// old reader may have buffered data past that line. An empty stream imports nothing. The
        /// stream is closed in every case.
        /// </summary>
        public void ImportaParametrosBalanca(System.IO.StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                string linha;
                if ((linha = stream.ReadLine()) != null)
                {
                    stream.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                    stream = new System.IO.StreamReader(stream.BaseStream);
                    ImportacaoParametrosBalanca importacaoParametrosBalanca;
                    if (linha.Length <= 42)
                        importacaoParametrosBalanca = new ImportacaoParametrosBalanca(new LayoutArquivoParametrosBalancaMGV5(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    else
                        importacaoParametrosBalanca = new ImportacaoParametrosBalanca(new LayoutArquivoParametrosBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);

                    importacaoParametrosBalanca.EstadoImportNegocio = estadoImportacaoNegocio;
                    importacaoParametrosBalanca.Importa(stream, qtdeLinhas);
                }
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Exports every stored parameter set, read through SelecionaTOs.
        /// </summary>
        public void ExportaParametroBalanca(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> itensParaExportar = SelecionaTOs();
            ExportaParametroBalanca(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// Export always uses the MGV7 layout, whatever layout the data was imported with.
        /// </summary>
        public void ExportaParametroBalanca(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoParametrosBalanca exportacao = new ExportacaoParametrosBalanca(exportaArquivoTO, new LayoutArquivoParametrosBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            this.ExportaEntidade<ParametroBalancaTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        /// <summary>
        /// Imports one row as a save. The row is mapped to a TO and copied into the properties, and
        /// then existence is checked by code. A non-numeric code makes TryParse yield 0, so the
        /// filter looks for PBL_CODIGO = 0. For an existing row the snapshots are loaded from the
        /// stored record, so Salva compares the imported values against the database and not
        /// against the TO.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            Codigo = dados["PBL_CODIGO"].ToString();
            ParametroBalancaTO parametroBalancaTO = new ParametroBalancaTO();
            parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, dados);
            AtualizaDados(parametroBalancaTO);

            int codigoFiltro;
            int.TryParse(Codigo, out codigoFiltro);
            DataSet ds = base.ListaRegistros(Chave, Tabela, string.Format("PBL_CODIGO = {0}", codigoFiltro), Chave, Transaction, false);
            // The insert-or-update decision is made from whether a row with this code already
            // exists. The save then takes the matching path, comparing against the stored row.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                NovoRegistro = false;
                ParametroBalancaTO parametroArmazenado = SelecionaPorCodigo(codigoFiltro);
                if (parametroArmazenado != null)
                {
                    TipoDescritivoAtual = parametroArmazenado.TipoDescritivo;
                    AtivaAcumuladosAtual = parametroArmazenado.AtivaAcumulados;
                }
            }
            else
                NovoRegistro = true;

            Salva();
        }

        /// <summary>
        /// Creates one entry per EnumEventoLed value, in the colour given by each value's
        /// CorLedDefaultAttribute, and sorts the list by enum value. For example, with the strip
        /// enabled and CorFrisoLED "C8A050", the Default event gets "6E582C" from AtenuaCorLed.
        /// </summary>
        public ParametrosFitaLedTO CriaParametrosFitaLedPadrao()
        {
            var parametrosFitaLed = new ParametrosFitaLedTO();
            parametrosFitaLed.EventosLed = new List<EventoLedTO>();
            foreach (EnumEventoLed evento in Enum.GetValues(typeof(EnumEventoLed)))
            {
                string cor = CorLedDefaultAttribute.RecuperaAttribute(evento);
                // Only the Default (RansiEstavel) event follows the strip colour. When the strip is enabled
                // it gets the dimmed CorFrisoLED. When the strip is disabled it gets black. When
                // CorFrisoLED is empty it keeps the attribute default. Every other event always
                // gets its attribute default.
                if (evento == EnumEventoLed.Default && !string.IsNullOrEmpty(CorFrisoLED))
                {
                    if (HabilitaFrisoLED)
                    {
                        cor = AtenuaCorLed(CorFrisoLED);
                    }
                    else
                    {
                        cor = "000000";
                    }
                }

                parametrosFitaLed.EventosLed.Add(new EventoLedTO
                {
                    EventoLed = evento,
                    CorSelecionada = cor
                });
            }
            parametrosFitaLed.EventosLed = parametrosFitaLed.EventosLed.OrderBy(x => x.EventoLed).ToList();
            return parametrosFitaLed;
        }

        /// <summary>
        /// Removes any leading '#' and converts the hex text to bytes. It then scales each of the
        /// first three bytes with TruncaValorCor and formats them back as six uppercase hex digits.
        /// Input yielding fewer than three bytes throws IndexOutOfRangeException, and any bytes
        /// after the third are ignored.
        /// </summary>
        private static string AtenuaCorLed(string corHex)
        {
            corHex = corHex.TrimStart('#');
            byte[] hexbytes = Metodos.ConvertHexadecimalToByteList(corHex);
            hexbytes[0] = TruncaValorCor(hexbytes[0]);
            hexbytes[1] = TruncaValorCor(hexbytes[1]);
            hexbytes[2] = TruncaValorCor(hexbytes[2]);
            Color c = System.Drawing.Color.FromArgb(hexbytes[0], hexbytes[1], hexbytes[2]);
            return String.Format("{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }

        /// <summary>
        /// Multiplies by 0.55, and Convert.ToInt32 rounds halves to the even neighbour. For
        /// example, 255 becomes 140 (from 140.25), 10 becomes 6 (from 5.5), 30 becomes 16 (from
        /// 16.5) and 1 becomes 1 (from 0.55). Zero stays zero, and the largest possible result,
        /// 140, fits in a byte.
        /// </summary>
        private static byte TruncaValorCor(byte cor)
        {
            int novaCor = cor;
            if (novaCor > 0)
            {
                novaCor = Convert.ToInt32(novaCor * 0.55);
            }
            return (byte)(novaCor);
        }

        /// <summary>
        /// Formats an integer as uppercase hexadecimal and pads a single digit with a leading zero.
        /// For example, 10 becomes "0A" and 255 becomes "FF". Values of 256 or more give three or
        /// more digits, such as "12C" for 300. A negative value gives the two's-complement form, so
        /// -1 gives "FFFFFFFF".
        /// </summary>
        public static string GetValorHexa(int valorInt)
        {
            string valorString = Convert.ToString(Convert.ToInt32(valorInt), 16).ToUpper();
            if (valorString.Length == 1)
            {
                valorString = "0" + valorString;
            }

            return valorString;
        }

        /// <summary>
        /// Returns null, not an empty list, for null or empty input. Each piece between semicolons
        /// must parse as an int, so "3;1;5" gives three entries with Ordem 0, 1 and 2, while "3;"
        /// or "3;x" throws FormatException on the empty or non-numeric piece. The cast to
        /// EnumMGVCamposCode128 does not check that the value is defined.
        /// </summary>
        public static List<CamposCode128TO> ObtemOrdemCamposCode128(string ordemCamposCode128)
        {
            if (string.IsNullOrEmpty(ordemCamposCode128))
                return null;

            var camposOrdenacao = new List<CamposCode128TO>();

            // recebe os valores separados por ';' e converte para lista
            var listaCampos = ordemCamposCode128.Split(';').ToList().ConvertAll(o => (EnumMGVCamposCode128)Convert.ToInt32(o));

            // monta a lista da classe CamposCode128TO com a ordenação que deve ser imprimida
            for (int i = 0; i < listaCampos.Count; i++)
            {
                var campo = listaCampos[i];
                camposOrdenacao.Add(new CamposCode128TO(campo) { Ordem = i });
            }

            return camposOrdenacao;
        }

        /// <summary>
        /// Any exception during deserialization is swallowed, and the object passed in is returned
        /// unchanged. A caller that passes its current object therefore keeps it when the JSON is
        /// malformed.
        /// </summary>
        private static ParametrosEspeciaisIATO DesserializaParametrosEspeciaisIA(string parametros, ParametrosEspeciaisIATO parametrosEspeciaisIATO)
        {
            try
            {
                parametrosEspeciaisIATO = JsonConvert.DeserializeObject<ParametrosEspeciaisIATO>(parametros);
                return parametrosEspeciaisIATO;
            }
            catch
            {
                return parametrosEspeciaisIATO;
            }
        }
        #endregion

        #region Interface

        /// <summary>
        /// Every member in this region is an explicit ICadastro or IAcessoBanco implementation that
        /// forwards directly to the inherited base member of the same name, with no added logic.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// These IAcessoBanco members likewise only forward to the base connection, transaction and
        /// query helpers.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
