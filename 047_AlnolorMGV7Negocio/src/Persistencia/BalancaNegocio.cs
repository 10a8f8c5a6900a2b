/*
 * Manages one scale record in tbBalanca. It holds the scale's columns as properties, fills them
 * from a query row or a BalancaTO, turns them back into SQL parameters and saves them inside a
 * transaction. AtualizaDados and MontaTO read the same columns: the first writes into this
 * instance, the second into a new BalancaTO. Salva writes through the base class. For an existing
 * scale it then compares the current type, label and parameter codes with the Anterior snapshots
 * taken at load time, and unlinks items, extra information and images that the new setup may no
 * longer hold. Helper business objects are created on first use and linked to this instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using priralix.iot.cloud.prix.core.Enums;
using EnumTipoCriptoWifiBal = cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptoWifiBal;
using EnumTipoRedeBalanca = cloud.zalvivik.MGV.Shared.Enum.EnumTipoRedeBalanca;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public partial class BalancaNegocio : AbstractNegocio, IBalancaNegocio
    {
        #region atributos
        private int FCodTipoBalanca = 0;
        private int? FCodEtiqueta = 0;
        private int FCodParametro = 0;
        private int? FCodTexto = null;
        private int? FCodMsgPublicitaria = null;
        private string FObservacao = string.Empty;
        private bool _Ativa = true;
        private int? FCodQtdMemoriaRAM = 0;
        private int FMeioComunicacao = 0;
        private int FNumeroCargaPrograma = 0;
        private int FNumeroCargaBalanca = 0;
        private string FVersaoBalanca = string.Empty;
        private int? FCodTeclado = null;
        private string FEnderecoIP = string.Empty;
        private int FCodDepartamento = 0;
        private int? FTranceptores = null;
        private bool FUtilizaTexto = false;
        private bool FUtilizaMensagem = false;
        private bool FUtilizaTeclado = false;
        private int? FCodCartaoSom = null;
        private DateTime FData = DateTime.Now;
        private EstadoBalancaControleEnum FEstadoUltimaCom;
        private int FCodBalanca = 0;
        /// <summary>
        /// Snapshots of the label, sound card and parameter codes as last set by AtualizaDados or
        /// LimpaCampos. Salva compares the live codes with them to decide which unlink steps to
        /// run, so they must only be set when data is loaded or cleared.
        /// </summary>
        private int? FCodEtiquetaAnterior = 0;
        private int? FCodCartaoSomAnterior = 0;
        private int? FCodParametroAnterior = 0;
        private int? FNumeroEtiquetaImpressa = 0;
        private int? FCapacidadeCartao;
        private string FVersaoCartao;
        /// <summary>
        /// Backing fields for the helpers exposed by EtiquetaLoja, CartaoSom, MeioComNegocio and
        /// TipoBalanca. Each stays null until its property is first read.
        /// </summary>
        private EtiquetaLojaNegocio FEtiquetaLoja;
        private CartaoSomNegocio FCartaoSomNegocio;
        /// <summary>
        /// Null until first read. The ListaMidiasAssociadas getter replaces null with an empty
        /// list, while AtualizaDados(BalancaTO) stores the TO's own list object here.
        /// </summary>
        private List<MidiaTO> FListaMidiasAssociadas = null;
        private MeioComunicacaoNegocio FMeioComunicacaoNegocio;
        private TipoBalancaNegocio FTipoBalancaNegocio;
        private readonly IDictionary<string, TipoBalancaTO> FCacheTipoBalanca = new Dictionary<string, TipoBalancaTO>();
        private readonly IDictionary<string, MeioComunicacaoTO> FCacheMeioComunicacao = new Dictionary<string, MeioComunicacaoTO>();
        private readonly IDictionary<string, EtiquetaLojaTO> FCacheEtiquetaLoja = new Dictionary<string, EtiquetaLojaTO>();
        private readonly IDictionary<string, CartaoSomTO> FCacheCartaoSom = new Dictionary<string, CartaoSomTO>();
        /// <summary>
        /// Set on every DataSet load from a department query, or taken by reference from a TO.
        /// Salva passes this field itself, not the property, to SalvaListaDeptosBalanca.
        /// </summary>
        private List<DeptosBalancaTO> FListaDeptosAssociados = null;
        /// <summary>
        /// Image lists built on first read of the two private properties below and then kept for
        /// the life of the instance. LimpaCampos does not reset them.
        /// </summary>
        private List<BalancaImagemTO> FListaBalancaImagensRodape;
        private List<BalancaImagemTO> FListaBalancaImagensCabecalho;
        /// <summary>
        /// Starts as an empty TO, so InformacoesDMP returns an object even before any load.
        /// </summary>
        private InformacoesDMPTO _InformacoesDMP = new InformacoesDMPTO();
        private bool _copiaDeLoja = false;
        private IList<EtiquetaTO> FListaEtiquetasCadastradas;
        #endregion
        #region propriedades

        /// <summary>
        /// Second and third label slots. They have no backing fields, and in this file only
        /// AtualizaDados(BalancaTO) sets them together with their Anterior copies. Salva handles a
        /// change in either of them like a change in CodEtiqueta.
        /// </summary>
        public int? CodEtiqueta2 { get; set; }

        public int? CodEtiqueta3 { get; set; }

        public int? CodEtiqueta2Anterior { get; set; }

        public int? CodEtiqueta3Anterior { get; set; }

        /// <summary>
        /// Device sequence checked by AvaliaCriacaoDeDeviceId. When it is zero or negative, or the
        /// licensing service does not know it, Salva requests a new device registration for this
        /// scale.
        /// </summary>
        public int DipSequencial { get; set; }

        public string MacAddress { get; set; }

        public string IdentificadorUnico { get; set; }

        public bool? UtilizaDHCP { get; set; }

        public string LocalModeloPersonalizado { get; set; }

        /// <summary>
        /// These explicit interface members cast to the concrete types. Assigning any other
        /// implementation through the interface throws InvalidCastException.
        /// </summary>
        IEtiquetaLojaNegocio IBalancaNegocio.EtiquetaLoja { get => EtiquetaLoja; set => EtiquetaLoja = (EtiquetaLojaNegocio)value; }

        IMeioComunicacaoNegocio IBalancaNegocio.MeioComNegocio { get => MeioComNegocio; set => MeioComNegocio = (MeioComunicacaoNegocio)value; }

        ITipoBalancaNegocio IBalancaNegocio.TipoBalanca { get => TipoBalanca; set => TipoBalanca = (TipoBalancaNegocio)value; }

        /// <summary>
        /// Built on first read with this instance's business unit and linked to it. Assigning a
        /// value replaces the helper, and assigning null makes the next read build a fresh one.
        /// </summary>
        public EtiquetaLojaNegocio EtiquetaLoja
        {
            get
            {
                if (FEtiquetaLoja == null)
                {
                    FEtiquetaLoja = new EtiquetaLojaNegocio(base.NumeroUnidadeNegocio);
                    FEtiquetaLoja.Link(this);
                }
                return FEtiquetaLoja;
            }
            set { FEtiquetaLoja = value; }
        }

        /// <summary>
        /// Same create-once-and-link pattern as EtiquetaLoja. MeioComNegocio and TipoBalanca below
        /// follow it as well.
        /// </summary>
        public CartaoSomNegocio CartaoSom
        {
            get
            {
                if (FCartaoSomNegocio == null)
                {
                    FCartaoSomNegocio = new CartaoSomNegocio(base.NumeroUnidadeNegocio);
                    FCartaoSomNegocio.Link(this);
                    return FCartaoSomNegocio;
                }
                else
                    return FCartaoSomNegocio;
            }
            set { FCartaoSomNegocio = value; }
        }

        public MeioComunicacaoNegocio MeioComNegocio
        {
            get
            {
                if (FMeioComunicacaoNegocio == null)
                {
                    FMeioComunicacaoNegocio = new MeioComunicacaoNegocio(base.NumeroUnidadeNegocio);
                    FMeioComunicacaoNegocio.Link(this);
                }
                return FMeioComunicacaoNegocio;
            }
            set { FMeioComunicacaoNegocio = value; }
        }

        public TipoBalancaNegocio TipoBalanca
        {
            get
            {
                if (FTipoBalancaNegocio == null)
                {
                    FTipoBalancaNegocio = new TipoBalancaNegocio(base.NumeroUnidadeNegocio);
                    FTipoBalancaNegocio.Link(this);
                }
                return FTipoBalancaNegocio;
            }
            set { FTipoBalancaNegocio = value; }
        }

        /// <summary>
        /// Footer images tied to this scale, loaded once through a linked BalancaImagemNegocio and
        /// cast to BalancaImagemTO. Associations changed after that first read are not reflected in
        /// this cached list.
        /// </summary>
        private List<BalancaImagemTO> ListaBalancaImagensRodape
        {
            get
            {
                if (this.FListaBalancaImagensRodape == null)
                {
                    BalancaImagemNegocio balancaN = new BalancaImagemNegocio(base.NumeroUnidadeNegocio);
                    balancaN.Link(this);
                    this.FListaBalancaImagensRodape = balancaN.SelecionaImagemAssociada(PosicionamentoImagemEnum.Rodape).Cast<BalancaImagemTO>().ToList();
                }
                return this.FListaBalancaImagensRodape;
            }
        }

        /// <summary>
        /// Header images, loaded and cached in the same way as the footer list above.
        /// </summary>
        private List<BalancaImagemTO> ListaBalancaImagensCabecalho
        {
            get
            {
                if (this.FListaBalancaImagensCabecalho == null)
                {
                    BalancaImagemNegocio balancaN = new BalancaImagemNegocio(base.NumeroUnidadeNegocio);
                    balancaN.Link(this);
                    this.FListaBalancaImagensCabecalho = balancaN.SelecionaImagemAssociada(PosicionamentoImagemEnum.Cabecalho).Cast<BalancaImagemTO>().ToList();
                }
                return this.FListaBalancaImagensCabecalho;
            }
        }

        public int CodTipoBalanca
        {
            get { return FCodTipoBalanca; }
            set { FCodTipoBalanca = value; }
        }

        public int? CodEtiqueta
        {
            get { return FCodEtiqueta; }
            set { FCodEtiqueta = value; }
        }

        public int CodParametro
        {
            get { return FCodParametro; }
            set { FCodParametro = value; }
        }

        public int? CodTexto
        {
            get { return FCodTexto; }
            set { FCodTexto = value; }
        }

        public int? CodMsgPublicitaria
        {
            get { return FCodMsgPublicitaria; }
            set { FCodMsgPublicitaria = value; }
        }

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Drives the derived state on load: an inactive scale always gets ESTADO_INATIVO. When
        /// this turns false, Salva records a disabled-scale notice.
        /// </summary>
        public bool Ativa
        {
            get { return _Ativa; }
            set { _Ativa = value; }
        }

        /// <summary>
        /// Salva overwrites this from the scale type via
        /// TipoBalancaNegocio.RetornaCodigoMemoriaRam, so a value set by a caller is replaced
        /// before the row is written.
        /// </summary>
        public int? CodQtdMemoriaRAM
        {
            get { return FCodQtdMemoriaRAM; }
            set { FCodQtdMemoriaRAM = value; }
        }

        public int MeioComunicacao
        {
            get { return FMeioComunicacao; }
            set { FMeioComunicacao = value; }
        }

        /// <summary>
        /// The program load counter and the scale load counter below are compared on load. A stored
        /// BALANCA_COM_PROGRAMA_DIFERENTE whose two counters differ is reported as
        /// BALANCA_COM_CARGA_DIFERENTE. Salva sets them to 1 and 0 for a new record.
        /// </summary>
        public int NumeroCargaPrograma
        {
            get { return FNumeroCargaPrograma; }
            set { FNumeroCargaPrograma = value; }
        }

        public int NumeroCargaBalanca
        {
            get { return FNumeroCargaBalanca; }
            set { FNumeroCargaBalanca = value; }
        }

        public string VersaoBalanca
        {
            get { return FVersaoBalanca; }
            set { FVersaoBalanca = value; }
        }

        public int SituacaoLoginBalanca
        {
            get;
            set;
        }

        public int? CodTeclado
        {
            get { return FCodTeclado; }
            set { FCodTeclado = value; }
        }

        /// <summary>
        /// Read by VerificarEnderecoBalancaDisponivel at call time, so it must hold the address to
        /// check before that call.
        /// </summary>
        public string EnderecoIP
        {
            get { return FEnderecoIP; }
            set { FEnderecoIP = value; }
        }

        public int CodDepartamento
        {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }

        public int? Tranceptores
        {
            get { return FTranceptores; }
            set { FTranceptores = value; }
        }

        public bool UtilizaTexto
        {
            get { return FUtilizaTexto; }
            set { FUtilizaTexto = value; }
        }

        public bool UtilizaMensagem
        {
            get { return FUtilizaMensagem; }
            set { FUtilizaMensagem = value; }
        }

        public bool UtilizaTeclado
        {
            get { return FUtilizaTeclado; }
            set { FUtilizaTeclado = value; }
        }
        public int? CodCartaoSom
        {
            get { return FCodCartaoSom; }
            set { FCodCartaoSom = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public EstadoBalancaControleEnum EstadoUltimaCom
        {
            get { return FEstadoUltimaCom; }
            set { FEstadoUltimaCom = value; }
        }

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public int? CodEtiquetaAnterior
        {
            get { return FCodEtiquetaAnterior; }
            set { FCodEtiquetaAnterior = value; }
        }

        /// <summary>
        /// Type code as loaded. When CodTipoBalanca no longer equals it, Salva runs
        /// SalvaComMudancaTipoBalanca for an existing scale.
        /// </summary>
        private int? CodigoTipoBalancaAnterior
        {
            get;
            set;
        }

        public int? CodCartaoSomAnterior
        {
            get { return FCodCartaoSomAnterior; }
            set { FCodCartaoSomAnterior = value; }
        }

        public int? CodParametroAnterior
        {
            get { return FCodParametroAnterior; }
            set { FCodParametroAnterior = value; }
        }

        public int? NumeroEtiquetaImpressa
        {
            get { return FNumeroEtiquetaImpressa; }
            set { FNumeroEtiquetaImpressa = value; }
        }

        public int? CapacidadeCartao
        {
            get { return FCapacidadeCartao; }
            set { FCapacidadeCartao = value; }
        }

        public string VersaoCartao
        {
            get { return FVersaoCartao; }
            set { FVersaoCartao = value; }
        }

        /// <summary>
        /// LimpaCampos sets 9000. A row without BAL_DEVICE_ID leaves the current value, and a NULL
        /// in BAL_PORTA_COMUNICACAO reads as 0.
        /// </summary>
        public int PortaComunicacao
        {
            get;
            set;
        }

        public DateTime? DataUltimaComunicacaoGW
        {
            get;
            set;
        }

        public string DeviceId
        {
            get;
            set;
        }

        public string SharedKey
        {
            get;
            set;
        }

        public string NumeroSerie
        {
            get;
            set;
        }

        public string LoteFabricacao
        {
            get;
            set;
        }

        /// <summary>
        /// Never returns null: a null backing field is replaced by an empty list that is kept, so
        /// items added to the returned list stay with the instance. The attributes hide the
        /// property from designers and their serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MidiaTO> ListaMidiasAssociadas
        {
            get
            {
                FListaMidiasAssociadas = FListaMidiasAssociadas ?? new List<MidiaTO>();

                return FListaMidiasAssociadas;
            }
            set
            {
                FListaMidiasAssociadas = value;
            }
        }

        /// <summary>
        /// Same null-to-empty rule as ListaMidiasAssociadas. The list created here is the one Salva
        /// later saves as the scale's departments.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DeptosBalancaTO> ListaDeptosAssociados
        {
            get
            {
                if (FListaDeptosAssociados == null)
                    FListaDeptosAssociados = new List<DeptosBalancaTO>();
                return FListaDeptosAssociados;
            }
            set { FListaDeptosAssociados = value; }
        }

        /// <summary>
        /// Reset to false on each DataSet load and set only when the row carries
        /// BAL_DMP_POSSUI_DADOS. It is written to the database as its own column, next to the
        /// InformacoesDMP fields.
        /// </summary>
        public bool PossuiDadosDMP
        {
            get;
            set;
        }

        /// <summary>
        /// Replaced by a new object on each DataSet load. AtualizaDados(BalancaTO) keeps the
        /// current object when the TO's value is null.
        /// </summary>
        public InformacoesDMPTO InformacoesDMP
        {
            get { return _InformacoesDMP; }
            set { _InformacoesDMP = value; }

        }

        public bool CopiaDeLoja
        {
            get { return _copiaDeLoja; }
            set { _copiaDeLoja = value; }
        }

        public event EventHandler onRegistroExcluido;

        #endregion

        #region construtores
        /// <summary>
        /// Points the base class at tbBalanca with BAL_CODIGO as key. Both constructors call it,
        /// and BalancaExisteNaBaseOficial and Salva's lookup of the stored state use Chave.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalanca";
            Chave = "BAL_CODIGO";
        }

        public BalancaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit goes to the base class and is reused for every helper this class
        /// creates.
        /// </summary>
        public BalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region metodos

        /// <summary>
        /// Método que remove informações extras de uma balança
        /// </summary>
        /// <param name="balancaTO"></param>
        public void RemoveInformacaoExtra(BalancaTO balancaTO)
        {
            // Copies only the code from the TO into this instance, which overwrites Codigo for any
            // later call. It then sends the full parameter set to the named query.
            Codigo = balancaTO.Codigo;
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoInfoExtra", parametros, false);
        }

        /// <summary>
        /// No parameters are sent, so no scale code narrows what this query removes.
        /// </summary>
        public void RemoveTodasInformacoesExtras()
        {
            Executa("excluirTodosRelacionamentosInfoExtras", null, false);
        }

        /// <summary>
        /// Método que remove um item de uma balança
        /// </summary>
        /// <param name="balancaTO"></param>
        public void RemoveItem(BalancaTO balancaTO)
        {
            // Same pattern as RemoveInformacaoExtra: Codigo is replaced by the TO's code before
            // the parameters are built.
            Codigo = balancaTO.Codigo;
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoItem", parametros, false);
        }

        /// <summary>
        /// Método que remove a associação do teclado com as balanças
        /// </summary>
        public void DesassociaTeclado()
        {
            // Builds parameters from this instance's current fields, so Codigo must already
            // identify the scale. DesassociaMensagemPublicitaria and DesassociaTextoGenerico rely
            // on the same precondition.
            SqlParameter[] parametros = ObtemParametros();
            Executa("desassociarTeclado", parametros, false);
        }

        /// <summary>
        /// Método que remove a associação do teclado com TODAS as balanças
        /// </summary>
        public void DesassociaTodosTeclados()
        {
            Executa("desassociarTodosTeclados", null, false);
        }

        /// <summary>
        /// Método que remove a associação da mensagem publicitária com as balanças
        /// </summary>
        public void DesassociaMensagemPublicitaria()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("desassociarMensagemPublicitaria", parametros, false);
        }

        /// <summary>
        /// Método que remove a associação da mensagem publicitária com TODAS as balanças
        /// </summary>
        public void DesassociaTodasMensagensPublicitarias()
        {
            Executa("desassociarTodasMensagensPublicitarias", null, false);
        }


        /// <summary>
        /// Método que remove a associação do texto genérico com as balanças
        /// </summary>
        public void DesassociaTextoGenerico()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("desassociarTextoGenerico", parametros, false);
        }

        /// <summary>
        /// Code of the active scale that already uses this scale's IP address; -1 when the address is free.
        /// </summary>
        public int VerificarEnderecoBalancaDisponivel()
        {
            // Passes the current EnderecoIP as is, with no trimming or format check in this
            // method.
            return SelecionaPorEnderecoIPBaseOficial(EnderecoIP);
        }

        /// <summary>
        /// Inserts the current scale straight into tbBalanca, outside the supervision tables.
        /// </summary>
        public bool InsereBalancaSemModoSupervisao()
        {
            try
            {
                // Opens the connection for this call only. The finally block closes it whether the
                // command succeeds or throws.
                AbreConexaoParaMetodo();
                // The SQL text comes from the shared query reader, keyed by "inserir" and this
                // object's Tipo. The command runs on the current Conexao and Transaction.
                using (SqlCommand cmd = new SqlCommand(LeitorQuery.ObtemInstancia().ObtemQuery("inserir", Tipo), Conexao, Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    // Only parameters whose name appears as a substring of the query text are
                    // attached. A name that is a prefix of another, such as @BAL_VERSAO inside
                    // @BAL_VERSAO_CARTAO, is also attached whenever the longer name appears.
                    cmd.Parameters.AddRange(ObtemParametros().Where(p => cmd.CommandText.Contains(p.ParameterName)).ToArray());
                    // Returns true when the insert affected at least one row.
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            finally
            {
                FinalizaConexao();
            }
        }

        public int QuantidadeBalancasAtivas()
        {
            // Reads the first cell of the first table, so the query must return at least one row
            // with a non-NULL count.
            DataSet ds = Seleciona(BD_SQL.Tabela.tbBalanca.QUERYS.QUANTIDADE_BALANCAS_ATIVAS, null, true);
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        #endregion

        #region MétodosBD
        /// <summary>
        /// Atualiza os TO com os dados do DataSet
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read. An empty result clears the instance through LimpaCampos
            // instead, and ChamaEventoDadoAtualizado fires at the end in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["BAL_CODIGO"].ToString();
                CodTipoBalanca = Convert.ToInt32(drAtual["TPB_CODIGO"]);
                // Each Anterior snapshot is taken right after its live value, so a Salva that
                // follows the load sees no pending type, label, sound card or parameter change.
                CodigoTipoBalancaAnterior = CodTipoBalanca;
                if (drAtual["ETL_CODIGO"] != DBNull.Value)
                {
                    CodEtiqueta = Convert.ToInt32(drAtual["ETL_CODIGO"]);
                }
                else
                {
                    CodEtiqueta = null;
                }
                CodEtiquetaAnterior = CodEtiqueta;
                CodParametro = Convert.ToInt32(drAtual["PBL_CODIGO"]);
                CodParametroAnterior = CodParametro;
                if (drAtual["GEN_CODIGO"] != DBNull.Value)
                {
                    CodTexto = Convert.ToInt32(drAtual["GEN_CODIGO"]);
                }
                else
                {
                    CodTexto = null;
                }
                if (drAtual["MSG_CODIGO"] != DBNull.Value)
                {
                    CodMsgPublicitaria = Convert.ToInt32(drAtual["MSG_CODIGO"]);
                }
                else
                {
                    CodMsgPublicitaria = null;
                }
                Observacao = Convert.ToString(drAtual["BAL_OBSERVACAO"]);
                if (drAtual["RAM_CODIGO"] != DBNull.Value)
                {
                    CodQtdMemoriaRAM = Convert.ToInt32(drAtual["RAM_CODIGO"]);
                }
                else
                {
                    CodQtdMemoriaRAM = null;
                }
                // The plain Convert calls used for TPB_CODIGO, PBL_CODIGO, MCM_CODIGO, DPT_CODIGO,
                // the load counters, the three BAL_UTILIZA flags and BAL_DATA throw on a NULL
                // value, so those columns must be filled.
                Ativa = drAtual["BAL_ATIVA"].DBNullAsBoolean();
                MeioComunicacao = Convert.ToInt32(drAtual["MCM_CODIGO"]);
                NumeroCargaPrograma = Convert.ToInt32(drAtual["BAL_NUMERO_CARGA_PROG"]);
                NumeroCargaBalanca = Convert.ToInt32(drAtual["BAL_NUMERO_CARGA_ATUAL"]);
                VersaoBalanca = Convert.ToString(drAtual["BAL_VERSAO"]);

                SituacaoLoginBalanca = drAtual["BAL_SITUACAO_LOGIN"].DBNullAsInt();
                if (drAtual["TCL_CODIGO"] != DBNull.Value)
                {
                    CodTeclado = Convert.ToInt32(drAtual["TCL_CODIGO"]);
                }
                else
                {
                    CodTeclado = null;
                }
                EnderecoIP = Convert.ToString(drAtual["BAL_ENDERECO_IP"]);
                CodDepartamento = Convert.ToInt32(drAtual["DPT_CODIGO"]);
                if (drAtual["TCR_CODIGO"] != DBNull.Value)
                {
                    Tranceptores = Convert.ToInt32(drAtual["TCR_CODIGO"]);
                }
                else
                {
                    Tranceptores = null;
                }
                UtilizaTexto = Convert.ToBoolean(drAtual["BAL_UTILIZA_GEN_CODIGO"]);
                UtilizaMensagem = Convert.ToBoolean(drAtual["BAL_UTILIZA_MSG_CODIGO"]);
                UtilizaTeclado = Convert.ToBoolean(drAtual["BAL_UTILIZA_TCL_CODIGO"]);
                if (drAtual["CTS_CODIGO"] != DBNull.Value)
                {
                    CodCartaoSom = Convert.ToInt32(drAtual["CTS_CODIGO"]);
                }
                else
                {
                    CodCartaoSom = null;
                }
                CodCartaoSomAnterior = CodCartaoSom;
                Data = Convert.ToDateTime(drAtual["BAL_DATA"]);
                // For an active scale the stored state is adjusted from the row's own counters.
                // Example: stored BALANCA_COM_PROGRAMA_DIFERENTE with program load 7 and scale
                // load 6 becomes BALANCA_COM_CARGA_DIFERENTE. With 7 and 7 it stays as stored.
                if (Ativa)
                {
                    EstadoUltimaCom = (EstadoBalancaControleEnum)drAtual["BAL_ESTADO"];
                    if ((EstadoUltimaCom == EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE)
                     && (!NumeroCargaBalanca.Equals(NumeroCargaPrograma)))
                        EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE;
                    #region Tratamento para bug antigo
                    // An active scale is never reported as ESTADO_INATIVO: a stored inactive state
                    // on an active row is shown as ESTADO_DESCONHECIDO.
                    if (EstadoUltimaCom == EstadoBalancaControleEnum.ESTADO_INATIVO)
                        EstadoUltimaCom = EstadoBalancaControleEnum.ESTADO_DESCONHECIDO;
                    #endregion
                }
                else
                    EstadoUltimaCom = EstadoBalancaControleEnum.ESTADO_INATIVO;

                if (drAtual["BAL_CAPACIDADE_CARTAO"] != DBNull.Value)
                {
                    CapacidadeCartao = Convert.ToInt32(drAtual["BAL_CAPACIDADE_CARTAO"]);
                }
                else
                {
                    CapacidadeCartao = null;
                }
                if (drAtual["BAL_VERSAO_CARTAO"] != DBNull.Value)
                {
                    VersaoCartao = Convert.ToString(drAtual["BAL_VERSAO_CARTAO"]);
                }
                else
                {
                    VersaoCartao = null;
                }

                if (drAtual["BAL_NUM_ETQS_IMPRESSAS"] != DBNull.Value)
                {
                    NumeroEtiquetaImpressa = Convert.ToInt32(drAtual["BAL_NUM_ETQS_IMPRESSAS"]);
                }
                else
                {
                    NumeroEtiquetaImpressa = null;
                }

                // Departments are loaded with a separate query on each call, keyed by the numeric
                // code, so Codigo must parse as an integer here.
                DeptosBalancaNegocio deptoBalancaNegocio = new DeptosBalancaNegocio(NumeroUnidadeNegocio);
                deptoBalancaNegocio.Link(this);
                FListaDeptosAssociados = deptoBalancaNegocio.SelecionaPorBalanca(Convert.ToInt32(Codigo), null);

                // DMP values are reset first, so a row from a query without the BAL_DMP_ columns
                // leaves nothing behind from an earlier load.
                PossuiDadosDMP = false;
                InformacoesDMP = new InformacoesDMPTO();

                if (drAtual.Table.Columns.Contains("BAL_DMP_POSSUI_DADOS"))
                {
                    PossuiDadosDMP = Convert.ToBoolean(drAtual["BAL_DMP_POSSUI_DADOS"]);
                    CarregaDadosDMP(drAtual, out var dadosDMP);
                    InformacoesDMP = dadosDMP;
                }

                // BAL_DEVICE_ID marks the whole group of connection columns. When it is present
                // the other five are read as well; when it is absent these properties keep their
                // earlier values.
                if (drAtual.Table.Columns.Contains("BAL_DEVICE_ID"))
                {
                    DeviceId = drAtual["BAL_DEVICE_ID"].DBNullAsString();
                    SharedKey = drAtual["BAL_SHARED_KEY"].DBNullAsString();
                    PortaComunicacao = drAtual["BAL_PORTA_COMUNICACAO"].DBNullAsInt(0);
                    DataUltimaComunicacaoGW = drAtual["BAL_ULTIMA_CX_GW"].DBNullAsDateTimeNullable();
                    LocalModeloPersonalizado = drAtual["BAL_LOCAL_MODELO_PERSONALIZADO"].DBNullAsString();
                    IdentificadorUnico = drAtual["BAL_IDENTIFICADOR_UNICO"].DBNullAsString();
                }


            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Always returns a new InformacoesDMPTO; when BAL_DMP_POSSUI_DADOS is absent, every field
        /// keeps its default. Nullable integer columns are cast to the enum types, so a NULL
        /// becomes a null enum rather than the enum's zero member.
        /// </summary>
        private void CarregaDadosDMP(DataRow drAtual, out InformacoesDMPTO retorno)
        {
            retorno = new InformacoesDMPTO();

            if (drAtual.Table.Columns.Contains("BAL_DMP_POSSUI_DADOS"))
            {
                retorno.TipoBalanca = (TipoBalancaEnum?)drAtual["BAL_DMP_TIPO_BALANCA"].DBNullAsIntNullable();
                retorno.VersaoBalanca = drAtual["BAL_DMP_VERSAO_BALANCA"].DBNullAsString();
                retorno.VersaoIPD = drAtual["BAL_DMP_VERSAO_IP"].DBNullAsString();

                retorno.VersaoWifiWeb = drAtual["BAL_DMP_VERSAO_WIFIWEB"].DBNullAsString();
                retorno.VersaoSO = drAtual["BAL_DMP_VERSAO_SO"].DBNullAsString();
                retorno.Idioma = (EnumIdiomaBalanca?)drAtual["BAL_DMP_BAL_IDIOMA"].DBNullAsIntNullable();
                retorno.TipoExportacao = (EnumModoExportacaoBalanca?)drAtual["BAL_DMP_TIPO_EXPORTACAO"].DBNullAsIntNullable();
                retorno.EndRede = drAtual["BAL_DMP_END_REDE"].DBNullAsByteNullable();
                retorno.Depto = drAtual["BAL_DMP_DEPTO"].DBNullAsByteNullable();
                retorno.ncarga = drAtual["BAL_DMP_NUM_CARGA"].DBNullAsIntNullable();
                retorno.TipoRede = (EnumTipoRedeBalanca?)drAtual["BAL_DMP_TIPO_REDE"].DBNullAsIntNullable();
                retorno.MacAddressWifi = drAtual["BAL_DMP_MAC_ADDRESS_WIFI"].DBNullAsString();
                retorno.IP = drAtual["BAL_DMP_ENDERECO_IP"].DBNullAsString();
                retorno.Mask = drAtual["BAL_DMP_MASK"].DBNullAsString();
                retorno.Gateway = drAtual["BAL_DMP_GATEWAY"].DBNullAsString();
                retorno.IPPorta = drAtual["BAL_DMP_IPPORTA"].DBNullAsIntNullable();
                retorno.ChaveCripto = drAtual["BAL_DMP_CHAVECRIPTO"].DBNullAsString();
                retorno.IPGerenciadorWeb = drAtual["BAL_DMP_IP_GW"].DBNullAsString();
                retorno.WIFI_SSID = drAtual["BAL_DMP_WIFI_SSID"].DBNullAsString();
                retorno.WIFI_OWNCHAN = drAtual["BAL_DMP_WIFI_OWNCHAN"].DBNullAsIntNullable();
                retorno.WIFI_WEP_FLAG = (EnumTipoCriptoWifiBal?)drAtual["BAL_DMP_WIFI_WEP_FLAG"].DBNullAsIntNullable();
                retorno.IP_MIT = drAtual["BAL_DMP_IP_MIT"].DBNullAsString();
                retorno.IPPorta_MIT = drAtual["BAL_DMP_IP_PORTA_MIT"].DBNullAsIntNullable();
                retorno.DataHoraUltimaManutencao = drAtual["BAL_DMP_DT_ULTIMA_MANUTENCAO"].DBNullAsDateTimeNullable();
                retorno.DataHoraUltimaCalibracao = drAtual["BAL_DMP_DT_ULTIMA_CALIBRACAO"].DBNullAsDateTimeNullable();
                retorno.TemperaturaCPU = drAtual["BAL_DMP_TEMPERATURA_CPU"].DBNullAsByteNullable();
                retorno.ProcessamentoCPU = drAtual["BAL_DMP_PROCESSAMENTO_CPU"].DBNullAsByteNullable();
                retorno.ErrosIntegridade = drAtual["BAL_DMP_ERROS_INTEGRIDADE"].DBNullAsByteNullable();
                retorno.ErrosGerais = drAtual["BAL_DMP_ERROS_GERAIS"].DBNullAsString();
                retorno.NumeroEtiqueta = drAtual["BAL_DMP_NUM_ETIQUETA"].DBNullAsShortNullable();
                retorno.ContadorEtiquetasImpressas = drAtual["BAL_DMP_CONTADOR_ETIQUETAS"].DBNullAsIntNullable();
                retorno.QualidadeSinalWifi = drAtual["BAL_DMP_QUALIDADE_SINAL_WIFI"].DBNullAsIntNullable();
            }

        }

        /// <summary>
        /// Método que popula a partir da linha que é retornada do banco de dados.
        /// </summary>
        /// <param name="drAtual"></param>
        /// <returns></returns>
        public BalancaTO MontaTO(DataRow drAtual, bool carregaDeptosAssociados = true, DataTable dtDeptosAssociados = null)
        {
            // Builds a detached BalancaTO from one row without changing this instance's fields.
            // Unlike AtualizaDados, it can issue several extra queries per row: the supervision
            // load numbers for active scales, departments and media when carregaDeptosAssociados
            // is true, and the header and footer image checks every time.
            BalancaTO balancaTO = new BalancaTO();
            balancaTO.Codigo = drAtual["BAL_CODIGO"].ToString();
            balancaTO.CodTipoBalanca = Convert.ToInt32(drAtual["TPB_CODIGO"]);
            balancaTO.CodEtiquetLoja = drAtual["ETL_CODIGO"].DBNullAsIntNullable();
            balancaTO.CodParametro = Convert.ToInt32(drAtual["PBL_CODIGO"]);
            balancaTO.CodTexto = drAtual["GEN_CODIGO"].DBNullAsIntNullable();
            if (drAtual["MSG_CODIGO"] != DBNull.Value)
            {
                balancaTO.CodMsgPublicitaria = Convert.ToInt32(drAtual["MSG_CODIGO"]);
            }
            else
            {
                balancaTO.CodMsgPublicitaria = null;
            }

            balancaTO.Observacao = Convert.ToString(drAtual["BAL_OBSERVACAO"]);
            balancaTO.Ativa = drAtual["BAL_ATIVA"].DBNullAsBoolean();
            balancaTO.CodQtdMemoriaRAM = drAtual["RAM_CODIGO"].DBNullAsIntNullable();
            balancaTO.MeioComunicacao = Convert.ToInt32(drAtual["MCM_CODIGO"]);
            balancaTO.NumeroCargaPrograma = Convert.ToInt32(drAtual["BAL_NUMERO_CARGA_PROG"]);
            balancaTO.NumeroCargaBalanca = Convert.ToInt32(drAtual["BAL_NUMERO_CARGA_ATUAL"]);
            balancaTO.VersaoBalanca = Convert.ToString(drAtual["BAL_VERSAO"]);

            balancaTO.SituacaoLoginBalanca = drAtual["BAL_SITUACAO_LOGIN"].DBNullAsInt();

            balancaTO.CodTeclado = drAtual["TCL_CODIGO"].DBNullAsIntNullable();

            balancaTO.EnderecoIP = Convert.ToString(drAtual["BAL_ENDERECO_IP"]);
            balancaTO.CodDepartamento = Convert.ToInt32(drAtual["DPT_CODIGO"]);
            balancaTO.Tranceptores = drAtual["TCR_CODIGO"].DBNullAsIntNullable();
            balancaTO.UtilizaTexto = Convert.ToBoolean(drAtual["BAL_UTILIZA_GEN_CODIGO"]);
            balancaTO.UtilizaMensagem = Convert.ToBoolean(drAtual["BAL_UTILIZA_MSG_CODIGO"]);
            balancaTO.UtilizaTeclado = Convert.ToBoolean(drAtual["BAL_UTILIZA_TCL_CODIGO"]);
            balancaTO.CodCartaoSom = drAtual["CTS_CODIGO"].DBNullAsIntNullable();
            balancaTO.Data = Convert.ToDateTime(drAtual["BAL_DATA"]);
            if (balancaTO.Ativa)
            {
                // This pair from the supervision table takes the place of the row's two load
                // counters that AtualizaDados uses when choosing between the carga and programa
                // states.
                Tuple<int, int> tupleCargas = SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(Convert.ToInt32(balancaTO.Codigo), false);
                balancaTO.EstadoUltimaCom = (EstadoBalancaControleEnum)drAtual["BAL_ESTADO"];

                // Example: stored BALANCA_COM_CARGA_DIFERENTE with pair (5, 5) becomes
                // BALANCA_COM_PROGRAMA_DIFERENTE, and the check below leaves it alone because the
                // pair is equal. Stored BALANCA_COM_PROGRAMA_DIFERENTE with pair (5, 6) becomes
                // BALANCA_COM_CARGA_DIFERENTE.
                if (balancaTO.EstadoUltimaCom == EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE
                        && tupleCargas.Item1 == tupleCargas.Item2)
                    balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE;

                if (balancaTO.EstadoUltimaCom == EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE
                    && tupleCargas.Item1 != tupleCargas.Item2)
                    balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE;
                #region Tratamento para bug antigo
                if (balancaTO.EstadoUltimaCom == EstadoBalancaControleEnum.ESTADO_INATIVO)
                    balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.ESTADO_DESCONHECIDO;
                #endregion
            }
            else
                balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.ESTADO_INATIVO;

            balancaTO.VersaoCartao = drAtual["BAL_VERSAO_CARTAO"].DBNullAsString();

            balancaTO.CapacidadeCartao = drAtual["BAL_CAPACIDADE_CARTAO"].DBNullAsIntNullable();

            balancaTO.NumeroEtiquetaImpressa = drAtual["BAL_NUM_ETQS_IMPRESSAS"].DBNullAsIntNullable();

            // TPB_NOME is present only in queries that bring the type name. Without it,
            // DescricaoTipoBalanca keeps the TO's default.
            if (drAtual.Table.Columns.Contains("TPB_NOME"))
                balancaTO.DescricaoTipoBalanca = drAtual["TPB_NOME"].DBNullAsString();

            // When false, no department or media query runs and both lists keep the TO's defaults.
            // dtDeptosAssociados is passed to SelecionaPorBalanca unchanged.
            if (carregaDeptosAssociados)
            {
                // Each helper is linked to this instance before use and disposed when its using
                // block ends.
                using (var deptoBalancaNegocio = new DeptosBalancaNegocio(NumeroUnidadeNegocio))
                {
                    deptoBalancaNegocio.Link(this);
                    balancaTO.ListaDeptosAssociados = deptoBalancaNegocio.SelecionaPorBalanca(Convert.ToInt32(balancaTO.Codigo), dtDeptosAssociados);
                }

                using (var midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
                {
                    midiaNegocio.Link(this);
                    balancaTO.Midias = midiaNegocio.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo));
                }
            }

            balancaTO.PossuiDadosDMP = false;
            balancaTO.InformacoesDMP = new InformacoesDMPTO();

            if (drAtual.Table.Columns.Contains("BAL_DMP_POSSUI_DADOS"))
            {
                balancaTO.PossuiDadosDMP = Convert.ToBoolean(drAtual["BAL_DMP_POSSUI_DADOS"]);
                CarregaDadosDMP(drAtual, out var dadosDMP);
                balancaTO.InformacoesDMP = dadosDMP;
            }

            // The header and footer checks run for every row, whatever carregaDeptosAssociados
            // says.
            balancaTO.CodImagemCabecalho = VerificaImagemCabecalho(Convert.ToInt32(balancaTO.Codigo));

            balancaTO.CodImagemRodape = VerificaImagemRodape(Convert.ToInt32(balancaTO.Codigo));

            if (drAtual.Table.Columns.Contains("BAL_DEVICE_ID"))
            {
                balancaTO.DeviceId = drAtual["BAL_DEVICE_ID"].DBNullAsString();
                balancaTO.SharedKey = drAtual["BAL_SHARED_KEY"].DBNullAsString();
                balancaTO.PortaComunicacao = drAtual["BAL_PORTA_COMUNICACAO"].DBNullAsInt(0);
                balancaTO.DataUltimaComunicacaoGW = drAtual["BAL_ULTIMA_CX_GW"].DBNullAsDateTimeNullable();
                balancaTO.LocalModeloPersonalizado = drAtual["BAL_LOCAL_MODELO_PERSONALIZADO"].DBNullAsString();
                balancaTO.IdentificadorUnico = drAtual["BAL_IDENTIFICADOR_UNICO"].DBNullAsString();
            }
            return balancaTO;
        }

        /// <summary>
        /// Método que popula os campos a partir de um BalancaTO.
        /// </summary>
        /// <param name="balancaTO"></param>
        public void AtualizaDados(BalancaTO balancaTO)
        {
            // Copies every field from the TO and sets each Anterior snapshot to its live value. A
            // following Salva therefore sees no pending change until a caller edits the live
            // fields.
            Codigo = balancaTO.Codigo;
            CodTipoBalanca = balancaTO.CodTipoBalanca;
            CodigoTipoBalancaAnterior = balancaTO.CodTipoBalanca;
            CodEtiqueta = balancaTO.CodEtiquetLoja;
            CodEtiquetaAnterior = balancaTO.CodEtiquetLoja;
            CodParametro = balancaTO.CodParametro;
            CodParametroAnterior = balancaTO.CodParametro;
            CodTexto = balancaTO.CodTexto;
            CodMsgPublicitaria = balancaTO.CodMsgPublicitaria;
            Observacao = balancaTO.Observacao;
            Ativa = balancaTO.Ativa;
            CodQtdMemoriaRAM = balancaTO.CodQtdMemoriaRAM;
            MeioComunicacao = balancaTO.MeioComunicacao;
            NumeroCargaPrograma = balancaTO.NumeroCargaPrograma;
            NumeroCargaBalanca = balancaTO.NumeroCargaBalanca;
            VersaoBalanca = balancaTO.VersaoBalanca;
            SituacaoLoginBalanca = balancaTO.SituacaoLoginBalanca;
            CodTeclado = balancaTO.CodTeclado;
            EnderecoIP = balancaTO.EnderecoIP;
            CodDepartamento = balancaTO.CodDepartamento;
            Tranceptores = balancaTO.Tranceptores;
            UtilizaTexto = balancaTO.UtilizaTexto;
            UtilizaMensagem = balancaTO.UtilizaMensagem;
            UtilizaTeclado = balancaTO.UtilizaTeclado;
            CodCartaoSom = balancaTO.CodCartaoSom;
            CodCartaoSomAnterior = balancaTO.CodCartaoSom;
            Data = balancaTO.Data;
            EstadoUltimaCom = balancaTO.EstadoUltimaCom;
            VersaoCartao = balancaTO.VersaoCartao;
            CapacidadeCartao = balancaTO.CapacidadeCartao;
            NumeroEtiquetaImpressa = balancaTO.NumeroEtiquetaImpressa;
            // The list references are shared with the TO, so later edits on either side, including
            // the Clear in LimpaCampos, affect both.
            FListaDeptosAssociados = balancaTO.ListaDeptosAssociados;
            FListaMidiasAssociadas = balancaTO.Midias;
            PossuiDadosDMP = balancaTO.PossuiDadosDMP;

            DeviceId = balancaTO.DeviceId;
            SharedKey = balancaTO.SharedKey;
            PortaComunicacao = balancaTO.PortaComunicacao;
            DataUltimaComunicacaoGW = balancaTO.DataUltimaComunicacaoGW;
            LoteFabricacao = balancaTO.LoteFabricacao;
            NumeroSerie = balancaTO.NumeroSerie;
            // The chained assignment sets both the live value and the Anterior value of the second
            // and third label slots in one statement.
            CodEtiqueta2 = CodEtiqueta2Anterior = balancaTO.CodEtiqueta2;
            CodEtiqueta3 = CodEtiqueta3Anterior = balancaTO.CodEtiqueta3;
            DipSequencial = balancaTO.DipSequencial;
            MacAddress = balancaTO.MacAddress;
            IdentificadorUnico = balancaTO.IdentificadorUnico;
            LocalModeloPersonalizado = balancaTO.LocalModeloPersonalizado;


            // A null DMP object in the TO keeps the current InformacoesDMP instead of clearing it.
            if (balancaTO.InformacoesDMP != null)
                InformacoesDMP = balancaTO.InformacoesDMP;
        }

        /// <summary>
        /// Resets to new-scale defaults: active, port 9000, state BALANCA_COM_CARGA_DIFERENTE,
        /// empty strings and zero codes, with CodTexto, CodMsgPublicitaria and CodTeclado set to
        /// null. Tranceptores, the three Utiliza flags, the extra label slots, DipSequencial,
        /// MacAddress, IdentificadorUnico and LocalModeloPersonalizado keep their current values.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodTipoBalanca = 0;
            CodigoTipoBalancaAnterior = 0;
            CodEtiqueta = 0;
            CodEtiquetaAnterior = 0;
            CodParametro = 0;
            CodParametroAnterior = 0;
            CodTexto = null;
            CodMsgPublicitaria = null;
            Observacao = string.Empty;
            Ativa = true;
            CodQtdMemoriaRAM = 0;
            MeioComunicacao = 0;
            NumeroCargaPrograma = 0;
            NumeroCargaBalanca = 0;
            VersaoBalanca = string.Empty;
            SituacaoLoginBalanca = 0;
            CodTeclado = null;
            EnderecoIP = string.Empty;
            CodDepartamento = 0;
            CodCartaoSom = 0;
            CodCartaoSomAnterior = 0;
            Data = DateTime.Now;
            EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE;
            VersaoCartao = string.Empty;
            CapacidadeCartao = 0;
            NumeroEtiquetaImpressa = 0;
            PossuiDadosDMP = false;
            InformacoesDMP = new InformacoesDMPTO();

            DeviceId = string.Empty;
            SharedKey = string.Empty;
            PortaComunicacao = 9000;
            DataUltimaComunicacaoGW = null;
            LoteFabricacao = string.Empty;
            NumeroSerie = string.Empty;

            // Existing lists are emptied in place, so any TO still holding the same list object
            // sees it empty as well.
            if (FListaDeptosAssociados != null)
                FListaDeptosAssociados.Clear();
            else
                FListaDeptosAssociados = new List<DeptosBalancaTO>();

            FListaMidiasAssociadas = FListaMidiasAssociadas ?? new List<MidiaTO>();
            FListaMidiasAssociadas.Clear();

            // Raised after every field is reset, so handlers read the cleared state.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtêm os campos da tbBalanca a partir do TO.
        /// </summary>
        /// 
        /// <returns>array de parâmetro</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The slot count must match the filled indices: 0 to 26 fixed, then 27 to 66 through
            // the running index i, 67 in all. Adding a column means raising this size, or the last
            // assignment throws IndexOutOfRangeException.
            SqlParameter[] parametros = new SqlParameter[67];
            parametros[0] = new SqlParameter("@BAL_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@TPB_CODIGO", CodTipoBalanca);
            // An empty nullable code is sent as DBNull.Value so the column receives NULL. The same
            // pattern repeats for the other optional codes below.
            if (CodEtiqueta != null)
            {
                parametros[2] = new SqlParameter("@ETL_CODIGO", CodEtiqueta);
            }
            else
            {
                parametros[2] = new SqlParameter("@ETL_CODIGO", DBNull.Value);
            }
            parametros[3] = new SqlParameter("@PBL_CODIGO", CodParametro);
            if (CodTexto != null)
            {
                parametros[4] = new SqlParameter("@GEN_CODIGO", CodTexto);
            }
            else
            {
                parametros[4] = new SqlParameter("@GEN_CODIGO", DBNull.Value);
            }
            if (CodMsgPublicitaria != null)
            {
                parametros[5] = new SqlParameter("@MSG_CODIGO", CodMsgPublicitaria);
            }
            else
            {
                parametros[5] = new SqlParameter("@MSG_CODIGO", DBNull.Value);
            }
            parametros[6] = new SqlParameter("@BAL_OBSERVACAO", Observacao);
            if (CodQtdMemoriaRAM != null)
            {
                parametros[7] = new SqlParameter("@RAM_CODIGO", CodQtdMemoriaRAM);
            }
            else
            {
                parametros[7] = new SqlParameter("@RAM_CODIGO", DBNull.Value);
            }
            parametros[8] = new SqlParameter("@MCM_CODIGO", MeioComunicacao);
            parametros[9] = new SqlParameter("@BAL_NUMERO_CARGA_PROG", NumeroCargaPrograma);
            parametros[10] = new SqlParameter("@BAL_NUMERO_CARGA_ATUAL", NumeroCargaBalanca);
            parametros[11] = new SqlParameter("@BAL_VERSAO", VersaoBalanca);
            if (CodTeclado != null)
            {
                parametros[12] = new SqlParameter("@TCL_CODIGO", CodTeclado);
            }
            else
            {
                parametros[12] = new SqlParameter("@TCL_CODIGO", DBNull.Value);
            }
            parametros[13] = new SqlParameter("@BAL_ENDERECO_IP", EnderecoIP);
            parametros[14] = new SqlParameter("@DPT_CODIGO", CodDepartamento);
            if (Tranceptores != null)
            {
                parametros[15] = new SqlParameter("@TCR_CODIGO", Tranceptores);
            }
            else
            {
                parametros[15] = new SqlParameter("@TCR_CODIGO", DBNull.Value);
            }
            parametros[16] = new SqlParameter("@BAL_UTILIZA_GEN_CODIGO", UtilizaTexto);
            parametros[17] = new SqlParameter("@BAL_UTILIZA_MSG_CODIGO", UtilizaMensagem);
            parametros[18] = new SqlParameter("@BAL_UTILIZA_TCL_CODIGO", UtilizaTeclado);
            if (CodCartaoSom != null)
            {
                parametros[19] = new SqlParameter("@CTS_CODIGO", CodCartaoSom);
            }
            else
            {
                parametros[19] = new SqlParameter("@CTS_CODIGO", DBNull.Value);
            }
            parametros[20] = new SqlParameter("@BAL_DATA", Data);
            parametros[21] = new SqlParameter("@BAL_ESTADO", EstadoUltimaCom);
            if (VersaoCartao != null)
            {
                parametros[22] = new SqlParameter("@BAL_VERSAO_CARTAO", VersaoCartao);
            }
            else
            {
                parametros[22] = new SqlParameter("@BAL_VERSAO_CARTAO", DBNull.Value);
            }
            if (CapacidadeCartao != null)
            {
                parametros[23] = new SqlParameter("@BAL_CAPACIDADE_CARTAO", CapacidadeCartao);
            }
            else
            {
                parametros[23] = new SqlParameter("@BAL_CAPACIDADE_CARTAO", DBNull.Value);
            }
            if (NumeroEtiquetaImpressa != null)
            {
                parametros[24] = new SqlParameter("@BAL_NUM_ETQS_IMPRESSAS", NumeroEtiquetaImpressa);
            }
            else
            {
                parametros[24] = new SqlParameter("@BAL_NUM_ETQS_IMPRESSAS", DBNull.Value);
            }
            parametros[25] = new SqlParameter("@BAL_ATIVA", Ativa);

            parametros[26] = new SqlParameter("@BAL_SITUACAO_LOGIN", SituacaoLoginBalanca);

            // From here on, each slot uses i += 1 inside the index, which increments before the
            // slot is written. The order of these lines sets the slot positions; queries bind by
            // parameter name, not position.
            int i = 26; i += 1;
            parametros[i] = new SqlParameter("@BAL_DMP_POSSUI_DADOS", PossuiDadosDMP);
            // Enum values are cast to int? first, so NullAsDBNull receives a nullable number and a
            // missing enum becomes NULL.
            parametros[i += 1] = new SqlParameter("@BAL_DMP_TIPO_BALANCA", ((int?)InformacoesDMP.TipoBalanca).NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_VERSAO_BALANCA", InformacoesDMP.VersaoBalanca.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_VERSAO_IP", InformacoesDMP.VersaoIPD.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_VERSAO_WIFIWEB", InformacoesDMP.VersaoWifiWeb.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_VERSAO_SO", InformacoesDMP.VersaoSO.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_BAL_IDIOMA", ((int?)InformacoesDMP.Idioma).NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_TIPO_EXPORTACAO", ((int?)InformacoesDMP.TipoExportacao).NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_END_REDE", InformacoesDMP.EndRede.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_DEPTO", InformacoesDMP.Depto.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_NUM_CARGA", InformacoesDMP.ncarga.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_ENDERECO_IP", InformacoesDMP.IP.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_TIPO_REDE", ((int?)InformacoesDMP.TipoRede).NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_MAC_ADDRESS_WIFI", InformacoesDMP.MacAddressWifi.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_MASK", InformacoesDMP.Mask.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_GATEWAY", InformacoesDMP.Gateway.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_IPPORTA", InformacoesDMP.IPPorta.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_CHAVECRIPTO", InformacoesDMP.ChaveCripto.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_IP_GW", InformacoesDMP.IPGerenciadorWeb.NullAsDBNull());            
            parametros[i += 1] = new SqlParameter("@BAL_DMP_WIFI_SSID", InformacoesDMP.WIFI_SSID.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_WIFI_OWNCHAN", InformacoesDMP.WIFI_OWNCHAN.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_WIFI_WEP_FLAG", ((int?)InformacoesDMP.WIFI_WEP_FLAG).NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_IP_MIT", InformacoesDMP.IP_MIT.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_IP_PORTA_MIT", InformacoesDMP.IPPorta_MIT.NullAsDBNull());
            // Dates pass through AjustaDataParaSQL, so values at or below the SQL minimum are sent
            // as NULL.
            parametros[i += 1] = new SqlParameter("@BAL_DMP_DT_ULTIMA_MANUTENCAO", AjustaDataParaSQL(InformacoesDMP.DataHoraUltimaManutencao));
            parametros[i += 1] = new SqlParameter("@BAL_DMP_DT_ULTIMA_CALIBRACAO", AjustaDataParaSQL(InformacoesDMP.DataHoraUltimaCalibracao));
            parametros[i += 1] = new SqlParameter("@BAL_DMP_TEMPERATURA_CPU", InformacoesDMP.TemperaturaCPU.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_PROCESSAMENTO_CPU", InformacoesDMP.ProcessamentoCPU.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_ERROS_INTEGRIDADE", InformacoesDMP.ErrosIntegridade.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_ERROS_GERAIS", InformacoesDMP.ErrosGerais.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_NUM_ETIQUETA", InformacoesDMP.NumeroEtiqueta.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_CONTADOR_ETIQUETAS", InformacoesDMP.ContadorEtiquetasImpressas.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_QUALIDADE_SINAL_WIFI", InformacoesDMP.QualidadeSinalWifi.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DEVICE_ID", DeviceId.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_SHARED_KEY", SharedKey.NullAsDBNull());
            // Sent as a plain int, with no NULL mapping. A scale cleared by LimpaCampos stores
            // 9000 here.
            parametros[i += 1] = new SqlParameter("@BAL_PORTA_COMUNICACAO", PortaComunicacao);
            parametros[i += 1] = new SqlParameter("@BAL_ULTIMA_CX_GW", AjustaDataParaSQL(DataUltimaComunicacaoGW));
            // Always sent as NULL from this class; no property of the instance feeds this column.
            parametros[i += 1] = new SqlParameter("@BAL_ORDEM_TRANSMISSAO", DBNull.Value);
            parametros[i += 1] = new SqlParameter("@BAL_LOCAL_MODELO_PERSONALIZADO", LocalModeloPersonalizado.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_IDENTIFICADOR_UNICO", IdentificadorUnico.NullAsDBNull());
          

            return parametros;
        }

        /// <summary>
        /// Example: a DateTime? holding DateTime.MinValue is at or below the limit from
        /// Metodos.DateTimeMinSQL, so it is replaced by null and sent as DBNull. A null input is
        /// sent as DBNull directly, and later dates pass through.
        /// </summary>
        private object AjustaDataParaSQL(DateTime? data)
        {
            if (data != null && data <= Metodos.DateTimeMinSQL())
                data = null;

            return data.NullAsDBNull();
        }

        /// <summary>
        /// Método que salva no BD a instância que o objeto está apontando.
        /// </summary>
        /// <returns></returns>
        public override bool Salva()
        {
            // Saves the caller's disconnected flag, because the save forces connected mode and the
            // finally block must restore it.
            bool baseTrabalharDesconectado = base.TrabalharDesconectado;
            // The helpers come from the same TransactionFacade instance whose BeginTransaction,
            // CommitTransaction and RollBackTransaction calls are made below.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var itemNegocio = transaction.Fabrica<ItemNegocio>(base.NumeroUnidadeNegocio);
            var itemBalancaNegocio = transaction.Fabrica<ItemBalancaNegocio>(base.NumeroUnidadeNegocio);
            var deptoBalancaNegocio = transaction.Fabrica<DeptosBalancaNegocio>(base.NumeroUnidadeNegocio);
            var balancaMidiaNegocio = transaction.Fabrica<BalancaMidiaNegocio>(base.NumeroUnidadeNegocio);
            var tipoBalancaNegocio = transaction.Fabrica<TipoBalancaNegocio>(base.NumeroUnidadeNegocio);

            try
            {

                #region ANTT DECLARAÇÃO DE VOLUME
                /*
                    Identificador: DE-B15.2-07/13 - DESENVOLVEDOR
                    Declaração: () [X] ( ) ()
                    Justificativa: Método sobrescrito será colocado um bloco try catch,
                    pois trata de comunicação com o banco de dados, e neste bloco teremos 
                    transações, com isso poderemos não só tratar os erros de BD, a qualquer 
                    momento, como informar para o usuário, e fazer as devidas implementações,
                    como Rollback, por exemplo.
                */
                #endregion

                AbreConexao();
                base.TrabalharDesconectado = false;
                transaction.BeginTransaction();
                bool novoRegistro = base.NovoRegistro;
                bool ativaAnterior = false;
                int? codEtiquetaAntiga = null;
                // The memory code is taken from the current scale type on every save, before the
                // row is written.
                CodQtdMemoriaRAM = tipoBalancaNegocio.RetornaCodigoMemoriaRam(CodTipoBalanca);


                // Converts Codigo to int for the licensing call, so a new scale must already carry
                // a numeric code at this point. A failed registration is logged inside the method
                // and the save goes on.
                AvaliaCriacaoDeDeviceId();


                // A new scale starts with program load 1 and scale load 0, so the two counters
                // differ until a load reaches the scale.
                if (novoRegistro)
                {
                    NumeroCargaBalanca = 0;
                    NumeroCargaPrograma = 1;
                }
                else
                {
                    // Reads the stored active flag and label before base.Salva overwrites them,
                    // within the same transaction. The disabled-scale notice and the label change
                    // log compare against these database values, not the in-memory snapshots.
                    DataSet data = ListaRegistros("BAL_ATIVA,ETL_CODIGO", Tabela, "BAL_CODIGO = " + Convert.ToInt32(Codigo), Chave, Transaction, false);
                    ativaAnterior = Convert.ToBoolean(data.Tables[0].Rows[0]["BAL_ATIVA"]);
                    codEtiquetaAntiga = data.Tables[0].Rows[0]["ETL_CODIGO"].DBNullAsIntNullable();
                }

                // A false result from the base save rolls back and returns before any follow-up
                // step runs.
                if (!base.Salva())
                {
                    transaction.RollBackTransaction();
                    return false;
                }
                else
                {
                    if (!novoRegistro)
                    {
                        // Uses the label read from the database. The steps below compare with the
                        // in-memory Anterior snapshots instead, so both can fire for the same
                        // edit.
                        if (codEtiquetaAntiga != CodEtiqueta)
                        {
                            VerificaAlteracaoEtiqueta(transaction, codEtiquetaAntiga);
                        }

                        // Type, label, image and parameter steps run in this order within one
                        // transaction, and each unlinks data that the new setup may not support.
                        // An exception in any of them rolls back the row update as well.
                        if (CodTipoBalanca != CodigoTipoBalancaAnterior)
                        {
                            SalvaComMudancaTipoBalanca();
                        }
                        // A slot is checked only when it changed and now holds a value. Clearing a
                        // slot to null runs no unlink for it.
                        if (CodEtiqueta != CodEtiquetaAnterior && CodEtiqueta.HasValue)
                        {
                            SalvaComMudancaEtiqueta(CodEtiqueta.Value);
                        }
                        if (CodEtiqueta2 != CodEtiqueta2Anterior && CodEtiqueta2.HasValue)
                        {
                            SalvaComMudancaEtiqueta(CodEtiqueta2.Value);
                        }
                        if (CodEtiqueta3 != CodEtiqueta3Anterior && CodEtiqueta3.HasValue)
                        {
                            SalvaComMudancaEtiqueta(CodEtiqueta3.Value);
                        }
                        // Image cleanup runs when any of the three slots changed, but only when
                        // the main slot has a value, because VerificaRemocaoImagensAssociadas
                        // reads CodEtiqueta.Value.
                        if ((CodEtiqueta != CodEtiquetaAnterior || CodEtiqueta2 != CodEtiqueta2Anterior || CodEtiqueta3 != CodEtiqueta3Anterior) && CodEtiqueta.HasValue)
                        {
                            VerificaRemocaoImagensAssociadas();
                        }
                        if (CodParametro != CodParametroAnterior)
                        {
                            SalvaComMudancaConfiguracao();
                        }
                    }

                    // Departments are saved for new and existing scales alike, keyed by the
                    // numeric code.
                    deptoBalancaNegocio.SalvaListaDeptosBalanca(FListaDeptosAssociados, Convert.ToInt32(Codigo));

                    if (novoRegistro)
                    {
                        AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(base.NumeroUnidadeNegocio);
                        autoManagerMessageNegocio.Link(this);
                        autoManagerMessageNegocio.RegistraAberturaBalanca(Convert.ToInt32(Codigo), base.NumeroUnidadeNegocio);
                    }

                    // Example: an existing scale stored as active and now saved inactive records
                    // InformativaBalancaDesabilitada. Saving an already inactive scale again
                    // records nothing. A new scale created inactive always records it.
                    if (!Ativa)
                    {
                        if ((!novoRegistro && ativaAnterior != Ativa)
                            || novoRegistro)
                        {
                            AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(base.NumeroUnidadeNegocio);
                            autoManagerMessageNegocio.Link(this);
                            autoManagerMessageNegocio.RegistraInformativaHardware(InformativaEnum.InformativaBalancaDesabilitada, Convert.ToInt32(Codigo), base.NumeroUnidadeNegocio, string.Empty);
                        }
                    }

                    transaction.CommitTransaction();
                }
            }
            catch (SqlException sqlEx)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, sqlEx, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlEx);
                return false;
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();

                // DadosInvalidosException is not logged, but like every other non-SQL exception it
                // rolls back and fills MensagemErroCadastro.
                if (!(ex is DadosInvalidosException))
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                }

                base.MensagemErroCadastro = ex.Message;

                // When no error handler consumes the event, the exception is rethrown to the
                // caller instead of returning false.
                if (!ChamaErroEvento())
                    throw ex;

                return false;
            }
            finally
            {
                // Runs after success and failure alike: it restores the caller's disconnected mode
                // and closes the connection.
                base.TrabalharDesconectado = baseTrabalharDesconectado;
                FinalizaConexao();
            }
            return true;
        }
        #endregion


        #region Metodos Privados

        /// <summary>
        /// Called from Salva when a label slot changed. It gathers the images linked through
        /// BalancaImagemNegocio and the labels in the three slots, keeps the images those labels
        /// still print, and unlinks the rest from this scale. It needs CodEtiqueta to have a value.
        /// </summary>
        private void VerificaRemocaoImagensAssociadas()
        {
            TransactionFacade transacaoDb = TransactionFacade.ObtemInstancia(this);
            var negocioBalancaImagem = transacaoDb.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);

            var negocioImagem = transacaoDb.Fabrica<ImagemNegocio>(NumeroUnidadeNegocio);

            var listaCodigosEntidade = new List<int>();
            listaCodigosEntidade.Add(Convert.ToInt32(this.Codigo));

            // ############## VERIFICA SE FEZ A ASSOCIAÇÃO DA IMAGEM COM A BALANÇA
            if (negocioBalancaImagem.ExisteImagemAssociada(Convert.ToInt32(this.Codigo)))
            {
                List<int> listaCodigosImagem = new List<int>();
                List<ImagemTO> listaImagens = new List<ImagemTO>();
                // Each linked image code is collected together with its full ImagemTO, whose
                // position ImagensParaManter needs.
                foreach (BalancaImagemTO balancaImagemTO in negocioBalancaImagem.SelecionaTOs())
                {
                    listaCodigosImagem.Add(balancaImagemTO.CodEntidade);
                    var imagemTO = negocioImagem.SelecionaPorCodigo(balancaImagemTO.CodEntidade, false);
                    listaImagens.Add(imagemTO);
                }

                var listaEtiquetas = new List<EtiquetaTO>();
                // The label business object is built for the logged-in store, while the
                // store-label one uses this scale's business unit. Each slot resolves its store
                // label to a label code before loading that label with the second argument true.
                using (var negocioEtiqueta = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                using (var negocioEtiquetaLoja = transacaoDb.Fabrica<EtiquetaLojaNegocio>(NumeroUnidadeNegocio))
                {
                    var etiquetaLojaTO = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(this.CodEtiqueta.Value);

                    listaEtiquetas.Add(negocioEtiqueta.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true));

                    if (this.CodEtiqueta2.HasValue)
                    {
                        etiquetaLojaTO = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(this.CodEtiqueta2.Value);

                        listaEtiquetas.Add(negocioEtiqueta.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true));
                    }
                    if (this.CodEtiqueta3.HasValue)
                    {
                        etiquetaLojaTO = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(this.CodEtiqueta3.Value);

                        listaEtiquetas.Add(negocioEtiqueta.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true));
                    }
                }

                // Removes from listaCodigosImagem, in place, every image whose position the
                // current labels still print. The codes left over are the ones unlinked below.
                this.ImagensParaManter(listaCodigosImagem, listaEtiquetas, listaImagens);

                // ############## VERIFICA SE NÃO EXISTE NENHUMA ETIQUETA ASSOCIADA COM A IMAGEM
                var tipoGrupo = TipoDadoEnum.Imagem;
                var listaTipo = new List<FamiliaBalancaMGV3Enum>();

                // listaCodigosEntidade always holds this scale's code, so the guard skips only
                // when no image is left to unlink. The scale family list passed is empty.
                if (listaCodigosEntidade.Count > 0 && listaCodigosImagem.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigosImagem, tipoGrupo, listaCodigosEntidade, listaTipo);
                }
            }
        }

        /// <summary>
        /// The first parameter holds image codes and is changed in place. Example: images 10 at
        /// RODAPE and 11 at CABECALHO, with labels that print only a footer image. Code 10 is
        /// removed from the list and kept, while 11 stays and is unlinked. An image at any other
        /// position always stays in the list.
        /// </summary>
        private void ImagensParaManter(List<int> listaCodigosEntidade, List<EtiquetaTO> listaEtiquetas, List<ImagemTO> listaImagens )
        {
            bool utilizaImgRodape = false;
            bool utilizaImgCabecalho = false;
            bool utilizaImgItem = false;
            this.DeterminaTipoImagensUtilizadas(listaEtiquetas, ref utilizaImgRodape, ref utilizaImgCabecalho, ref utilizaImgItem);

            // ############# REMOVE O CÓDIGO DAS IMAGENS QUE NÃO DEVEM SER REMOVIDAS
            if (utilizaImgItem)
            {
                // The item-image flag protects images positioned at INFERIOR_FECHAMENTO_IMPRESSAO;
                // the image is matched to the code by its Codigo.
                listaCodigosEntidade.RemoveAll(codigo => listaImagens.Any(i => i.Posicionamento == PosicionamentoImagemEnum.INFERIOR_FECHAMENTO_IMPRESSAO && Convert.ToInt32(i.Codigo) == codigo));
            }

            if (utilizaImgRodape)
            {
                listaCodigosEntidade.RemoveAll(codigo => listaImagens.Any(i => i.Posicionamento == PosicionamentoImagemEnum.RODAPE && Convert.ToInt32(i.Codigo) == codigo));
            }

            if (utilizaImgCabecalho)
            {
                listaCodigosEntidade.RemoveAll(codigo => listaImagens.Any(i => i.Posicionamento == PosicionamentoImagemEnum.CABECALHO && Convert.ToInt32(i.Codigo) == codigo));
            }
        }

        /// <summary>
        /// The flags are an OR across all labels. Once one label marks a kind of image as used,
        /// later labels are not checked for that kind.
        /// </summary>
        private void DeterminaTipoImagensUtilizadas(List<EtiquetaTO> listaEtiquetas, ref bool utilizaImgRodape, ref bool utilizaImgCabecalho, ref bool utilizaImgItem)
        {
            foreach (var etiquetaTO in listaEtiquetas)
            {
                // ############# VERIFICA SE IMPRIME A IMAGEM DO ITEM
                if (!utilizaImgItem)
                {
                    utilizaImgItem = VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgItem, etiquetaTO.AlturaImgItem, etiquetaTO.LarguraImgItem);
                }

                // ############# VERIFICA SE IMPRIME A IMAGEM DE RODAPÉ
                if (!utilizaImgRodape)
                {
                    utilizaImgRodape = VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgRodape, etiquetaTO.AlturaImgRodape, etiquetaTO.LarguraImgRodape);
                }

                // ############# VERIFICA SE IMPRIME A IMAGEM DE CABEÇALHO
                if (!utilizaImgCabecalho)
                {
                    utilizaImgCabecalho = VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgCabecalho, etiquetaTO.AlturaImgCabecalho, etiquetaTO.LarguraImgCabecalho);
                }
            }
        }

        /// <summary>
        /// Writes an audit log entry with the old and new label numbers. Each code goes through two
        /// lookups: store label to label code, then label code to label number. A missing side is
        /// shown as 0.
        /// </summary>
        private int? VerificaAlteracaoEtiqueta(TransactionFacade transactionFacade, int? etiquetaAnterior)
        {
            // ############# GERA LOG DE ALTERAÇÃO DE ETIQUETA 
            try
            {
                var negocioEtiquetaLoja = transactionFacade.Fabrica<EtiquetaLojaNegocio>(this.NumeroUnidadeNegocio);
                var negocioEtiqueta = transactionFacade.Fabrica<EtiquetaNegocio>(this.NumeroUnidadeNegocio);

                int? numEtiquetaAlterar = null;
                if (etiquetaAnterior != null)
                {
                    // After this line etiquetaAnterior holds the label code, not the store label
                    // code, and that label code is what the method returns.
                    etiquetaAnterior = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(etiquetaAnterior.Value).CodigoEtiqueta;
                    numEtiquetaAlterar = negocioEtiqueta.SelecionaPorCodigo(etiquetaAnterior.Value, false).Numero;
                }

                int? numEtiquetaAtual = null;
                if (CodEtiqueta!= null)
                {
                    var codEtiquetaNume = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(CodEtiqueta.Value).CodigoEtiqueta;
                    var numEtiqueta = negocioEtiqueta.SelecionaPorCodigo(codEtiquetaNume, false).Numero;
                    numEtiquetaAtual = numEtiqueta;
                }

                // adiciona nome de usuario logado no app
                var usuarioLogado = string.Empty;
                if (!string.IsNullOrEmpty(InformacoesMGV.UsuarioLogado))
                {
                    usuarioLogado = string.Format("Usuário: {0}", InformacoesMGV.UsuarioLogado);
                }

                // Example: store label 4 resolves to a label numbered 3 and the new one to a label
                // numbered 5. The message reads "Etiqueta Alterada de: 3 para: 5." followed by the
                // user, when one is logged in.
                var mensagem = string.Format("Loja: {0} - Balança: {1} - Etiqueta Alterada de: {2} ", NumeroUnidadeNegocio, this.Codigo, Metodos.NullAsInt(numEtiquetaAlterar, 0)) +
                               string.Format("para: {0}. {1}", Metodos.NullAsInt(numEtiquetaAtual, 0), usuarioLogado);

                LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.MarcadasUsuarioEditado, null, this.Codigo, 
                    InformacoesMGV.CodigoUsuarioCorrente, true, true);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failing lookup never aborts the
                // surrounding save.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroConsultar, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return etiquetaAnterior;
        }

        /// <summary>
        /// Registers this scale with the licensing service under the store's device when it has no
        /// known device. On success the returned sequence is kept in DipSequencial; on failure the
        /// problem is logged and DipSequencial stays as it was.
        /// </summary>
        private void AvaliaCriacaoDeDeviceId()
        {
            var licenciamentoNeg = Licenciamento.GetLicenciamento();

            if (this.DipSequencial <= 0 || licenciamentoNeg.ConsultaDadosDispositivo(this.DipSequencial) == null)
            {
                using (var negocioLoja = new LojaNegocio())
                {
                    var loja = LojaNegocio.SelecionaLojasNoBDPeloId(NumeroUnidadeNegocio, false);

                    // Uses the store's device sequence as the parent. CodTipoBalanca is cast
                    // directly to EnumProdutoTALNEVAN, so the two enumerations must keep matching
                    // numeric values.
                    var deviceBalanca=
                        licenciamentoNeg.AssociaBalanca(loja.DipSequencial, Convert.ToInt32(this.Codigo), (EnumProdutoTALNEVAN)this.CodTipoBalanca);
                    // A null registration ends the method without an exception, so Salva carries
                    // on and writes the row.
                    if (deviceBalanca == null)
                    {
                        LoggerApp.GeraLog(GetType().Name + " - " + MethodBase.GetCurrentMethod().Name + " Não foi possível associar a nova balança " + this.Codigo + " na FenleLor.", CategoriaLogAplicacao.ErroConsultar, true, true);

                        return;
                    }

                    this.DipSequencial = deviceBalanca.Sequencial;
                }
            }
        }

        /// <summary>
        /// Counts rows in tbBalanca whose key equals the integer code, using the current Conexao
        /// and Transaction, and closes the connection in the finally block.
        /// </summary>
        public bool BalancaExisteNaBaseOficial(int codigoBalanca)
        {
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2}", "tbBalanca", Chave, codigoBalanca);

            try
            {
                AbreConexaoParaMetodo();
                using (SqlCommand command = new SqlCommand(sql, Conexao, Transaction))
                {
                    object resultado = command.ExecuteScalar();
                    // COUNT(*) comes back as an int, so the unboxing cast holds. Any count above
                    // zero means the scale exists.
                    return ((int)resultado) > 0;
                }
            }
            finally
            {
                FinalizaConexao();
            }
        }
        
        /// <summary>
        /// Runs when the parameter set changed. It may unlink items, for a descriptive type change
        /// or an accumulator change, and extra information, for a descriptive type change. Generic
        /// and MVForceSemChave scales are targeted through the MVFORCE family; DP, Neogrid and
        /// AS2EKLIPSE through the DP family; any other type by this scale's code.
        /// </summary>
        private void SalvaComMudancaConfiguracao()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            var negocioImagemBalanca = transactionFacade.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);           
            var negocioItemBalanca = transactionFacade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            var negocioItemExtraBalanca = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);

            List<int> listaCodigoEntidade;
            var listaCodigoBalanca = new List<int>();
            var listaTipoBalanca = new List<FamiliaBalancaMGV3Enum>();
            // Example: a DP scale gets an empty code list and the DP family. A type outside both
            // groups gets its own code and an empty family list.
            if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaGenerica) ||
                this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.MVForceSemChave))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.MVFORCE);
            }
            else if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.DP) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Neogrid) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.AS2EKLIPSE))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.DP);
            }
            else
            {
                listaCodigoBalanca.Add(Convert.ToInt32(Codigo));
            }

            // Item and extra-information unlinks depend on whether the descriptive type of the
            // parameter set changed and on the capacity flag for the new scale type.
            if (VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.ItemBalanca))
            {
                listaCodigoEntidade = new List<int>();
                foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
                }

                if (listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
                }
            }

            if (VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.InfoExtra))
            {
                listaCodigoEntidade = new List<int>();
                foreach (BalancaInfoExtraTO balancaInfoExtraTO in negocioItemExtraBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(balancaInfoExtraTO.CodEntidade);
                }

                if (listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.InfoExtra, listaCodigoBalanca, listaTipoBalanca);
                }
            }

            // A change in the accumulator option can unlink items even when the descriptive type
            // stayed the same. Every item code returned by SelecionaTOs is then passed again.
            if (VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca())
            {
                listaCodigoEntidade = new List<int>();
                foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
                }

                if (listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
                }
            }
        }

        /// <summary>
        /// Runs when the scale type changed. It picks the target from the new type, using the same
        /// grouping as SalvaComMudancaConfiguracao, and unlinks all items returned by SelecionaTOs
        /// whenever there are any, without a capacity check.
        /// </summary>
        private void SalvaComMudancaTipoBalanca()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            var negocioItemBalanca = transactionFacade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
           
            var listaCodigoBalanca = new List<int>();
            var listaTipoBalanca = new List<FamiliaBalancaMGV3Enum>();
            if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaGenerica) ||
                this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.MVForceSemChave))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.MVFORCE);
            }
            else if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.DP) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Neogrid) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.AS2EKLIPSE))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.DP);
            }
            else
            {
                listaCodigoBalanca.Add(Convert.ToInt32(Codigo));
            }

            var listaCodigoEntidade = new List<int>();
            foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
            {
                listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
            }

            if (listaCodigoEntidade.Count > 0)
            {
                DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
            }
        }

        /// <summary>
        /// listaCodigoBalanca holds this scale's code, and the unlink targets this scale alone. The
        /// types that SalvaComMudancaConfiguracao targets by family leave it empty, so the
        /// Count &gt; 0 guards skip them and their links stay.
        /// </summary>
        private void SalvaComMudancaEtiqueta(int codEtiqueta)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            var negocioImagemBalanca = transactionFacade.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
            var negocioItemBalanca = transactionFacade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            var negocioItemExtraBalanca = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);

            List<int> listaCodigoEntidade;
            var listaCodigoBalanca = new List<int>();
            var listaTipoBalanca = new List<FamiliaBalancaMGV3Enum>();

            // Casts the stored int to TipoBalancaEnum. Example: a type outside these five gets its
            // own code added, so the unlinks below can run; the five listed types leave the list
            // empty.
            if (!new[] { TipoBalancaEnum.BalancaGenerica, TipoBalancaEnum.MVForceSemChave, TipoBalancaEnum.DP, TipoBalancaEnum.Neogrid, TipoBalancaEnum.AS2EKLIPSE }.Contains((TipoBalancaEnum)this.CodTipoBalanca))
                listaCodigoBalanca.Add(Convert.ToInt32(Codigo));

            // Items and extra information are checked separately, each through the ParamFoto1
            // capacity flag for this scale type.
            if (VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum.ItemBalanca, codEtiqueta))
            {
                listaCodigoEntidade = new List<int>();
                foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
                }

                if (listaCodigoBalanca.Count > 0 && listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
                }
            }

            if (VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum.InfoExtra, codEtiqueta))
            {
                listaCodigoEntidade = new List<int>();
                foreach (BalancaInfoExtraTO balancaInfoExtraTO in negocioItemExtraBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(balancaInfoExtraTO.CodEntidade);
                }

                if (listaCodigoBalanca.Count > 0 && listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.InfoExtra, listaCodigoBalanca, listaTipoBalanca);
                }
            }
        }

        /// <summary>
        /// An image counts as used only when at least one of height or width is nonzero and the
        /// print option is not nao_utilizar. A 0x0 area means it is unused even when printing is enabled.
        /// </summary>
        private bool VerificaSeImagemEUtilizada(OpcaoImpressaoImagemEnum opcaoImpressao, int altura, int largura)
        {
            // Example: height 0, width 40 and any option other than nao_utilizar gives true.
            // Height 0 and width 0 gives false whatever the option.
            return (altura != 0 || largura != 0) && opcaoImpressao != OpcaoImpressaoImagemEnum.nao_utilizar;
        }
        
        #region Verifica Afetação

        /// <summary>
        /// Opens its own connection and begins and commits a transaction on the facade from
        /// TransactionFacade.ObtemInstancia(this). Called from Salva, it runs while Salva's
        /// transaction is still open.
        /// </summary>
        public bool VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum tipoDado, int codigoEtiqueta)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = transactionFacade.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio);
            List<ImagemEtiquetaTO> listaImagemEtiquetaTO;
            var ok = false;

            try
            {
                AbreConexao();

                transactionFacade.BeginTransaction();

                listaImagemEtiquetaTO = new List<ImagemEtiquetaTO>();
                imagemEtiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta);

                var limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);
                var balancaTO = new BalancaTO();
                Dictionary<ParametroCapacidadeEnum, bool> listaDadosCapacidade;

                balancaTO.CodTipoBalanca = this.CodTipoBalanca;
                // The capacity query receives a BalancaTO that carries only the scale type, so no
                // other field of this instance affects the answer.
                listaDadosCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(tipoDado, balancaTO);

                // Returns the ParamFoto1 entry's value, or false when the dictionary has no such
                // key.
                foreach (KeyValuePair<ParametroCapacidadeEnum, bool> entry in listaDadosCapacidade)
                {
                    if (entry.Key == ParametroCapacidadeEnum.ParamFoto1)
                    {
                        ok = entry.Value;
                        break;
                    }
                }
                
                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On error it rolls back, logs and rethrows, so Salva's own catch block rolls back
                // the whole save.
                transactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroConsultar, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return ok;
        }

        /// <summary>
        /// Returns true only when the current and previous parameter sets differ in TipoDescritivo
        /// and the capacity entry ItensBalanca is true for this scale type. It uses the same
        /// connection and transaction pattern as VerificaEtiquetaAfetaCapacidadeBalanca.
        /// </summary>
        public bool VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum tipoDado)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ParametroBalancaNegocio parametroBalancaNegocio = transactionFacade.Fabrica<ParametroBalancaNegocio>(NumeroUnidadeNegocio);

            ParametroBalancaTO parametroBalancaTOAntigo;
            ParametroBalancaTO parametroBalancaTOAtual;
            LimiteDadosNegocio limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);
            BalancaTO balancaTO;
            Dictionary<ParametroCapacidadeEnum, bool> listaDadosCapacidade;

            var ok = false;

            try
            {
                AbreConexao();

                transactionFacade.BeginTransaction();

                parametroBalancaTOAntigo = new ParametroBalancaTO();
                parametroBalancaTOAtual = new ParametroBalancaTO();
                listaDadosCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                balancaTO = new BalancaTO();
                balancaTO.CodTipoBalanca = this.CodTipoBalanca;

                parametroBalancaTOAtual = parametroBalancaNegocio.SelecionaPorCodigo(this.CodParametro);
                // A null CodParametroAnterior converts to 0, so parameter set 0 is loaded as the
                // previous one.
                parametroBalancaTOAntigo = parametroBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(CodParametroAnterior));

                if (parametroBalancaTOAtual.TipoDescritivo != parametroBalancaTOAntigo.TipoDescritivo)
                {
                    listaDadosCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(tipoDado, balancaTO);

                    foreach (KeyValuePair<ParametroCapacidadeEnum, bool> entry in listaDadosCapacidade)
                    {
                        // The key checked is always ItensBalanca, even when tipoDado is InfoExtra;
                        // tipoDado only changes which capacity list is queried.
                        if (entry.Key == ParametroCapacidadeEnum.ItensBalanca)
                        {
                            ok = entry.Value;
                            break;
                        }
                    }
                }

                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroConsultar, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return ok;
        }

        /// <summary>
        /// Same pattern as VerificaTipoDescritivoAfetaCapacidadeBalanca, but it compares
        /// AtivaAcumulados and always queries the ItemBalanca capacity list.
        /// </summary>
        public bool VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ParametroBalancaNegocio parametroBalancaNegocio = transactionFacade.Fabrica<ParametroBalancaNegocio>(NumeroUnidadeNegocio);

            ParametroBalancaTO parametroBalancaTOAntigo;
            ParametroBalancaTO parametroBalancaTOAtual;
            LimiteDadosNegocio limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);
            BalancaTO balancaTO;
            Dictionary<ParametroCapacidadeEnum, bool> listaDadosCapacidade;

            var ok = false;

            try
            {
                AbreConexao();

                transactionFacade.BeginTransaction();

                parametroBalancaTOAntigo = new ParametroBalancaTO();
                parametroBalancaTOAtual = new ParametroBalancaTO();
                listaDadosCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                balancaTO = new BalancaTO();
                balancaTO.CodTipoBalanca = this.CodTipoBalanca;

                parametroBalancaTOAtual = parametroBalancaNegocio.SelecionaPorCodigo(this.CodParametro);
                parametroBalancaTOAntigo = parametroBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(CodParametroAnterior));

                if (parametroBalancaTOAtual.AtivaAcumulados != parametroBalancaTOAntigo.AtivaAcumulados)
                {
                    listaDadosCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.ItemBalanca, balancaTO);

                    foreach (KeyValuePair<ParametroCapacidadeEnum, bool> entry in listaDadosCapacidade)
                    {
                        if(entry.Key == ParametroCapacidadeEnum.ItensBalanca)
                        {
                            ok = entry.Value;
                            break;
                        }
                    }
                }

                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Unlike the two methods above, it rolls back and rethrows without writing a log
                // entry.
                transactionFacade.RollBackTransaction();
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return ok;
        }

        #endregion Verifica Afetação

        #endregion
    }
}
