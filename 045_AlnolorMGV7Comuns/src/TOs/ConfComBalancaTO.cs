/*
 * Holds data transfer objects for scale communication, communication history and report queries.
 * Almost all of it is plain fields behind get/set properties, with no checks on the values
 * assigned. Most classes derive from AbstractTO, either directly or through ConfComBalancaTO, and
 * some override DescricaoTO to return Codigo. ConfiguracaoComunicacaoTO has the only real
 * behaviour. Its constructor fills in defaults, and its OpcoesDeComunicacao property loads its
 * value once through a caller-supplied delegate and then reuses it. FiltroRelatorioTO stands alone
 * as the set of criteria for a report query.
 */
using System;
using System.Runtime.Serialization;

using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// One row of a report query result. Weights are kept as double, while average weight and
    /// prices are decimal. The hour is stored both as an int in Hora and as text in HoraStr, and
    /// nothing keeps the two in step.
    /// </summary>
    public class ResultadoConsultaRelatorioTO : AbstractTO
    {
        private string FCodBalanca;
        private string FCodDepBalanca;
        private string FDescDepBalanca;
        private string FCodDepItem;
        private string FDescItem;
        private string FDescDepItem;
        private string FCodItem;
        private DateTime FData;
        private string FMesAno;
        private int FEtiquetasImpressas;
        private int FHora;
        private int FOcorrencia;
        private double FPesoEntrada;
        private double FPesoEntradaMensal;
        private double FPesoSaida;
        private double FPesoSaidaMensal;
        private double FPesoAcumulado;
        private double FPesoMensal;
        private int FPesoMaximoAtingido;
        private decimal FPesoMedio;
        private decimal FPreco;
        private decimal FPrecoMensal;
        private int FQtdAcumulada;
        private int FTolerancia;
        private int FTransacoes;
        private double FPesoTransacao;
        private string FHoraStr;

        public string CodBalanca { get => FCodBalanca; set => FCodBalanca = value; }
        public string CodDepBalanca { get => FCodDepBalanca; set => FCodDepBalanca = value; }
        public string DescDepBalanca { get => FDescDepBalanca; set => FDescDepBalanca = value; }
        public string CodDepItem { get => FCodDepItem; set => FCodDepItem = value; }
        public string DescItem { get => FDescItem; set => FDescItem = value; }
        public string DescDepItem { get => FDescDepItem; set => FDescDepItem = value; }
        public string CodItem { get => FCodItem; set => FCodItem = value; }
        public DateTime Data { get => FData; set => FData = value; }
        public string MesAno { get => FMesAno; set => FMesAno = value; }
        public int EtiquetasImpressas { get => FEtiquetasImpressas; set => FEtiquetasImpressas = value; }
        public int Hora { get => FHora; set => FHora = value; }
        public int Ocorrencia { get => FOcorrencia; set => FOcorrencia = value; }
        public double PesoEntrada { get => FPesoEntrada; set => FPesoEntrada = value; }
        public double PesoEntradaMensal { get => FPesoEntradaMensal; set => FPesoEntradaMensal = value; }
        public double PesoSaida { get => FPesoSaida; set => FPesoSaida = value; }
        public double PesoSaidaMensal { get => FPesoSaidaMensal; set => FPesoSaidaMensal = value; }
        public double PesoAcumulado { get => FPesoAcumulado; set => FPesoAcumulado = value; }
        public double PesoMensal { get => FPesoMensal; set => FPesoMensal = value; }
        public int PesoMaximoAtingido { get => FPesoMaximoAtingido; set => FPesoMaximoAtingido = value; }
        public decimal PesoMedio { get => FPesoMedio; set => FPesoMedio = value; }
        public decimal Preco { get => FPreco; set => FPreco = value; }
        public decimal PrecoMensal { get => FPrecoMensal; set => FPrecoMensal = value; }
        public int QtdAcumulada { get => FQtdAcumulada; set => FQtdAcumulada = value; }
        public int Tolerancia { get => FTolerancia; set => FTolerancia = value; }
        public int Transacoes { get => FTransacoes; set => FTransacoes = value; }
        public double PesoTransacao { get => FPesoTransacao; set => FPesoTransacao = value; }
        public string HoraStr { get => FHoraStr; set => FHoraStr = value; }

        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }

    /// <summary>
    /// The type is marked for both binary and data contract serialization, but NumeroLinhas is
    /// excluded from both. A deserialized copy therefore always carries 0 there, whatever the
    /// sender had set.
    /// </summary>
    [Serializable, DataContract]
    public abstract class EntidadeComLinhasAbstractTO : AbstractTO
    {
        [NonSerialized]
        private Int32 FNumeroLinhas = 0;

        [IgnoreDataMember]
        public Int32 NumeroLinhas
        {
            get { return this.FNumeroLinhas; }
            set { this.FNumeroLinhas = value; }
        }
    }

    /// <summary>
    /// Base for the per-scale communication state shared by ConfComunicacaoBalancaTO and
    /// ConfComunicacaoBalancaMGVIIITO.
    /// </summary>
    public class ConfComBalancaTO : AbstractTO
    {
        private Int32 FNumeroTentativas;
        private Int32 FPercentualProgresso;
        /// <summary>
        /// Starts as an empty array rather than null, so reading Length before any assignment gives
        /// 0. The setter accepts null, so that only holds until a caller assigns one.
        /// </summary>
        private byte[] FUltimaAtualizacao = new byte[0];
        private EstadoComunicacaoBalancaEnum FCodigoEstadoBalanca;
        private Int64 FTempoTransmissao;
        private String FDescricaoEstadoBalanca;
        private DateTime FDataProcessamento;

        public Int32 NumeroTentativas
        {
            get { return this.FNumeroTentativas; }
            set { this.FNumeroTentativas = value; }
        }

        public Int32 PercentualProgresso
        {
            get { return this.FPercentualProgresso; }
            set { this.FPercentualProgresso = value; }
        }

        public byte[] UltimaAtualizacao
        {
            get { return this.FUltimaAtualizacao; }
            set { this.FUltimaAtualizacao = value; }
        }

        public EstadoComunicacaoBalancaEnum CodigoEstadoBalanca
        {
            get { return this.FCodigoEstadoBalanca; }
            set { this.FCodigoEstadoBalanca = value; }
        }

        public Int64 TempoTransmissao
        {
            get { return this.FTempoTransmissao; }
            set { this.FTempoTransmissao = value; }
        }

        public String DescricaoEstadoBalanca
        {
            get { return this.FDescricaoEstadoBalanca; }
            set { this.FDescricaoEstadoBalanca = value; }
        }

        public override String DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public DateTime DataProcessamento
        {
            get { return this.FDataProcessamento; }
            set { this.FDataProcessamento = value; }
        }
    }

    /// <summary>
    /// Adds the configuration code, the scale code and an optional date range to the inherited
    /// state. Each date stays null until it is assigned.
    /// </summary>
    public class ConfComunicacaoBalancaTO : ConfComBalancaTO
    {
        private Int32 FCodConfComunicacao;
        private Int32 FCodigoBalanca;
        private DateTime? FDataInicial;
        private DateTime? FDataFinal;

        public Int32 CodConfComunicacao
        {
            get { return this.FCodConfComunicacao; }
            set { this.FCodConfComunicacao = value; }
        }

        public Int32 CodigoBalanca
        {
            get { return this.FCodigoBalanca; }
            set { this.FCodigoBalanca = value; }
        }

        public DateTime? DataInicial
        {
            get { return FDataInicial; }
            set { FDataInicial = value; }
        }

        public DateTime? DataFinal
        {
            get { return FDataFinal; }
            set { FDataFinal = value; }
        }
    }

    /// <summary>
    /// Describes one communication request: its type, target scales, options and state. The
    /// constructor's defaults apply unless the caller overwrites them.
    /// </summary>
    [Serializable]
    public class ConfiguracaoComunicacaoTO : AbstractTO
    {
        /// <summary>
        /// Public delegate field that the caller sets before reading OpcoesDeComunicacao. It
        /// receives the numeric Codigo and NumeroDaUnicadeDeNegocio, and its result is cached.
        /// </summary>
        public SelecionaTOsPorIdHandler<OpcoesComunicacaoTO> SelecionaTOsPorIdHandler;

        /// <summary>
        /// Tipo and TipoEnvio take their defaults here. The constructor assigns TipoEnvio the same
        /// value again, and Data is likewise set by both this initializer block and the
        /// constructor.
        /// </summary>
        private TipoConfiguracaoComunicacaoEnum FTipo = TipoConfiguracaoComunicacaoEnum.Transmissao;
        private TipoEnvioEnum FTipoEnvio = TipoEnvioEnum.TodasBalancas;
        private String FPrograma = string.Empty;
        private DateTime FData = DateTime.Now;
        private Boolean FSimultaneidade;
        private Int32 FNumeroTentativas;
        private Boolean FAgendamento;
        /// <summary>
        /// The constructor creates this list empty.
        /// </summary>
        private List<Int32> FListaCodigosBalancas;
        /// <summary>
        /// Unlike ListaCodigosBalancas, the constructor does not create this list, so it stays null
        /// until assigned.
        /// </summary>
        private List<Int32> FListaCodigosDepartamentos;
        /// <summary>
        /// Created empty by the constructor. Using a dictionary keeps at most one option per data
        /// type, and assigning an existing key replaces its option.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaOpcoesComunicacao;
        private IEnumerable<OpcoesComunicacaoTO> _opcoesDeComunicacao;
        private EstadoComunicacaoEnum FEstadoSolicitacao;

        public TipoConfiguracaoComunicacaoEnum Tipo
        {
            get { return this.FTipo; }
            set { this.FTipo = value; }
        }

        public TipoEnvioEnum TipoEnvio
        {
            get { return this.FTipoEnvio; }
            set { this.FTipoEnvio = value; }
        }

        public String Programa
        {
            get { return this.FPrograma; }
            set { this.FPrograma = value; }
        }

        public DateTime Data
        {
            get { return this.FData; }
            set { this.FData = value; }
        }

        public Boolean Simultaneidade
        {
            get { return this.FSimultaneidade; }
            set { this.FSimultaneidade = value; }
        }

        public Int32 NumeroTentativas
        {
            get { return this.FNumeroTentativas; }
            set { this.FNumeroTentativas = value; }
        }

        public Boolean Agendamento
        {
            get { return this.FAgendamento; }
            set { this.FAgendamento = value; }
        }

        public List<Int32> ListaCodigosBalancas
        {
            get { return this.FListaCodigosBalancas; }
            set { this.FListaCodigosBalancas = value; }
        }

        public List<Int32> ListaCodigosDepartamentos
        {
            get { return this.FListaCodigosDepartamentos; }
            set { this.FListaCodigosDepartamentos = value; }
        }

        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaOpcoesComunicacao
        {
            get { return this.FListaOpcoesComunicacao; }
            set { this.FListaOpcoesComunicacao = value; }
        }

        /// <summary>
        /// Passed as the second argument to SelecionaTOsPorIdHandler. It must be set before the
        /// first read of OpcoesDeComunicacao, because later changes do not reload a cached result.
        /// </summary>
        public int NumeroDaUnicadeDeNegocio { get; set; }
        /// <summary>
        /// Lazy read. With no handler set, it returns whatever was last assigned, which may be
        /// null. With a handler, the first read that finds the cache empty calls it and keeps the
        /// result. For example, with Codigo "12" and unit 3, the first read calls the handler with
        /// (12, 3) and later reads return that same sequence.
        /// </summary>
        public IEnumerable<OpcoesComunicacaoTO> OpcoesDeComunicacao {
            get
            {
                if (SelecionaTOsPorIdHandler != null)
                {
                    // The ??= pattern means the handler runs only while the cache is null. A
                    // handler that returns null is therefore called again on the next read. Codigo
                    // is converted with Convert.ToInt32, so a code that is not a number makes this
                    // throw.
                    _opcoesDeComunicacao = _opcoesDeComunicacao ?? SelecionaTOsPorIdHandler(Convert.ToInt32(Codigo), NumeroDaUnicadeDeNegocio);
                }

                return _opcoesDeComunicacao;
            }
            set
            {
                // Assigning replaces the cache outright. Assigning null makes the next read call
                // the handler again.
                _opcoesDeComunicacao = value;
            }
        }

        public string Solicitante { get; set; }

        public override String DescricaoTO
        {
            get { return this.Codigo; }
        }

        public int PortaSerialGerencRede { get; set; }

        public string EstadoSolicitacaoTraduzido { get; set; }
        public string EstadoSolicitacaoBalTraduzido { get; set; }

        public EstadoComunicacaoEnum EstadoSolicitacao
        {
            get { return FEstadoSolicitacao; }
            set { this.FEstadoSolicitacao = value; }
        }

        /// <summary>
        /// Starts every request with defaults: five attempts, program "MGV7", no simultaneity or
        /// scheduling, all scales, Pendente state, and empty strings instead of null for the
        /// translated states and VersaoGerencRede. VersaoSoftwareAtualizacaoAutomatica and
        /// AssinaturaUsuarioSolicitanteUpdtFirmwareCloud are left null.
        /// </summary>
        public ConfiguracaoComunicacaoTO()
        {
            this.Data = DateTime.Now;
            this.ListaCodigosBalancas = new List<int>();
            this.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            this.NumeroTentativas = 5;
            this.Programa = "MGV7";
            this.Simultaneidade = false;
            this.TipoEnvio = TipoEnvioEnum.TodasBalancas;
            // Records the name of the machine on which the object is constructed, not necessarily
            // the machine that later handles the request.
            this.Solicitante = System.Environment.MachineName;
            this.Agendamento = false;
            this.PortaSerialGerencRede = 0;
            this.VersaoGerencRede = string.Empty;
            this.EstadoSolicitacao = EstadoComunicacaoEnum.Pendente;
            this.EstadoSolicitacaoTraduzido = string.Empty;
            this.EstadoSolicitacaoBalTraduzido = string.Empty;
        }

        public string VersaoGerencRede { get; set; }

        public string VersaoSoftwareAtualizacaoAutomatica { get; set; }

        public bool UpdateFirmwareMGV7ViaCloud { get; set; }

        public string AssinaturaUsuarioSolicitanteUpdtFirmwareCloud { get; set; }
    }

    /// <summary>
    /// One row of a configuration that marks whether a given data type is used.
    /// </summary>
    public class ConfUtilizacaoEntidadeTO : AbstractTO
    {
        private Int32 FCodConfiguracao;
        private TipoDadoEnum FTipoDado;
        private Boolean FUtiliza;

        public Int32 CodConfiguracao
        {
            get { return this.FCodConfiguracao; }
            set { this.FCodConfiguracao = value; }
        }

        public TipoDadoEnum TipoDado
        {
            get { return this.FTipoDado; }
            set { this.FTipoDado = value; }
        }

        public Boolean Utiliza
        {
            get { return this.FUtiliza; }
            set { this.FUtiliza = value; }
        }

        public override String DescricaoTO
        {
            get { return this.Codigo; }
        }
    }

    /// <summary>
    /// This class and the seven that follow add no members of their own. They differ from
    /// EntidadeAssociavelTO only by type, so code can tell the kinds of association apart by the
    /// runtime type.
    /// </summary>
    public class BalancaTaraTO : EntidadeAssociavelTO { }

    public class BalancaCampoExtra1TO : EntidadeAssociavelTO { }

    public class BalancaCampoExtra2TO : EntidadeAssociavelTO { }

    public class BalancaFornecedorTO : EntidadeAssociavelTO { }

    public class BalancaInformacaoNutricionalTO : EntidadeAssociavelTO { }

    public class BalancaFracionadorTO : EntidadeAssociavelTO { }

    public class BalancaConservacaoTO : EntidadeAssociavelTO { }

    public class BalancaImagemTO : EntidadeAssociavelTO { }

    /// <summary>
    /// Same communication state as its base, plus a BalancaEntradaSaida flag that defaults to
    /// false.
    /// </summary>
    public class ConfComunicacaoBalancaMGVIIITO : ConfComBalancaTO
    {
        private Boolean FBalancaEntradaSaida;

        public Boolean BalancaEntradaSaida
        {
            get { return this.FBalancaEntradaSaida; }
            set { this.FBalancaEntradaSaida = value; }
        }
    }

    /// <summary>
    /// One scale's entry in a communication history. Note that CodigoBalanca is a string here,
    /// whereas ConfComunicacaoBalancaTO uses an Int32.
    /// </summary>
    public class DetalhesHistoricoComunicacaoTO : AbstractTO
    {
        private Int32 FDepartamento;
        private String FCodigoBalanca;
        private String FResultadoComunicacao;
        private TipoConfiguracaoComunicacaoEnum FTipoComunicacao;
        private Int32 FNumeroTentativas;
        private EstadoComunicacaoBalancaEnum FEstadoComunicacao;
        private Int64 FTempoTransmissao;
        private priralix.iot.cloud.prix.core.Enums.EnumProdutoTALNEVAN FTipoProduto;

        public Int32 Departamento
        {
            get { return this.FDepartamento; }
            set { this.FDepartamento = value; }
        }

        public String CodigoBalanca
        {
            get { return this.FCodigoBalanca; }
            set { this.FCodigoBalanca = value; }
        }

        public String ResultadoComunicacao
        {
            get { return this.FResultadoComunicacao; }
            set { this.FResultadoComunicacao = value; }
        }

        public TipoConfiguracaoComunicacaoEnum TipoComunicacao
        {
            get { return this.FTipoComunicacao; }
            set { this.FTipoComunicacao = value; }
        }

        public Int32 NumeroTentativas
        {
            get { return this.FNumeroTentativas; }
            set { this.FNumeroTentativas = value; }
        }

        public EstadoComunicacaoBalancaEnum EstadoComunicacao
        {
            get { return this.FEstadoComunicacao; }
            set { this.FEstadoComunicacao = value; }
        }

        public Int64 TempoTransmissao
        {
            get { return this.FTempoTransmissao; }
            set { this.FTempoTransmissao = value; }
        }
        public priralix.iot.cloud.prix.core.Enums.EnumProdutoTALNEVAN TipoProduto
        {
            get { return FTipoProduto; }
            set { FTipoProduto = value; }
        }
        /// <summary>
        /// True only when all three conditions hold: communication succeeded, it took exactly one
        /// attempt, and it was a transmission. For example, a transmission that succeeded on the
        /// second attempt gives false, and so does any other communication type even with one
        /// successful attempt.
        /// </summary>
        public Boolean DeveMostrarBotaoComparar
        {
            get
            {
                return this.EstadoComunicacao == EstadoComunicacaoBalancaEnum.SucessoComunicacao
                                        && this.NumeroTentativas == 1
                                        && this.TipoComunicacao == TipoConfiguracaoComunicacaoEnum.Transmissao;
            }
        }
        public override String DescricaoTO
        {
            get { return this.Codigo; }
        }
    }

    /// <summary>
    /// Criteria for a report query. Unlike most classes here it has no base type. The nullable
    /// codes are null until set, and the flags default to false.
    /// </summary>
    public class FiltroRelatorioTO
    {
        private Int32? FCodBalanca;
        private Int32? FCodDepartamentoBalanca;
        private Int32? FCodDepartamentoItem;
        private Int32? FCodItem;
        /// <summary>
        /// Both dates default to the clock at construction, each read separately. The initializers
        /// run in declaration order, so an unchanged filter has DataFim read just before
        /// DataInicio.
        /// </summary>
        private DateTime FDataFim = DateTime.Now;
        private DateTime FDataInicio = DateTime.Now;
        private PerformanceEnum FPerformance;
        private Boolean FTodasBalancas;
        private Boolean FTodosDias;
        private Boolean FTodosItens;
        private Boolean FOcorrencia;
        private Boolean FPesoMedio;
        private VisualizacaoEnum FVisualizacao;
        /// <summary>
        /// No initializer, so it is null until assigned, unlike Operadores, which starts as an
        /// empty list.
        /// </summary>
        private List<Int32> FListaDepartamento;
        private string FOrdenacao;
        private bool FRelatorioInfoExtItem;
        /// <summary>
        /// Starts empty, so callers can add operators without creating the list first. The setter
        /// still accepts null.
        /// </summary>
        private List<String> FOperadores = new List<String>();

        public Int32? CodBalanca
        {
            get { return this.FCodBalanca; }
            set { this.FCodBalanca = value; }
        }

        public Int32? CodDepartamentoBalanca
        {
            get { return this.FCodDepartamentoBalanca; }
            set { this.FCodDepartamentoBalanca = value; }
        }

        public Int32? CodDepartamentoItem
        {
            get { return this.FCodDepartamentoItem; }
            set { this.FCodDepartamentoItem = value; }
        }

        public Int32? CodItem
        {
            get { return this.FCodItem; }
            set { this.FCodItem = value; }
        }

        public DateTime DataFim
        {
            get { return this.FDataFim; }
            set { this.FDataFim = value; }
        }

        public DateTime DataInicio
        {
            get { return this.FDataInicio; }
            set { this.FDataInicio = value; }
        }

        public PerformanceEnum Performance
        {
            get { return this.FPerformance; }
            set { this.FPerformance = value; }
        }

        public Boolean TodasBalancas
        {
            get { return this.FTodasBalancas; }
            set { this.FTodasBalancas = value; }
        }

        public Boolean TodosDias
        {
            get { return this.FTodosDias; }
            set { this.FTodosDias = value; }
        }

        public Boolean TodosItens
        {
            get { return this.FTodosItens; }
            set { this.FTodosItens = value; }
        }

        public Boolean Ocorrencia
        {
            get { return this.FOcorrencia; }
            set { this.FOcorrencia = value; }
        }

        public Boolean PesoMedio
        {
            get { return FPesoMedio; }
            set { FPesoMedio = value; }
        }

        public VisualizacaoEnum Visualizacao
        {
            get { return this.FVisualizacao; }
            set { this.FVisualizacao = value; }
        }

        public List<Int32> ListaDepartamento
        {
            get { return FListaDepartamento; }
            set { FListaDepartamento = value; }
        }

        public String Ordenacao
        {
            get { return this.FOrdenacao; }
            set { this.FOrdenacao = value; }
        }

        public bool RelatorioInfoExtItem
        {
            get { return this.FRelatorioInfoExtItem; }
            set { this.FRelatorioInfoExtItem = value; }
        }

        public List<String> Operadores
        {
            get
           
                    { return this.FOperadores; }

            set
             
                    { this.FOperadores = value;  }

        }

        /// <summary>
        /// Auto-properties with language defaults: false for the flags and null for
        /// LoteTransacaoes.
        /// </summary>
        public bool ModoQuebra { get; set; }
        public String LoteTransacaoes { get; set; }
        public bool TransacoesCanceladas { get; set; }
    }
}
