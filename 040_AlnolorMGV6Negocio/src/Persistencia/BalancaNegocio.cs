/*
 * Business and persistence object for the tbBalanca table, keyed by BAL_CODIGO. An instance holds
 * one balança's fields, loads them from a DataSet or a BalancaTO, and turns them into the 66 SQL
 * parameters built by ObtemParametros. Read methods build BalancaTO lists through MontaTO, which
 * derives the communication state and runs more queries for each row. Salva works inside one
 * TransactionFacade transaction and compares the ...Anterior snapshots taken at load time with the
 * current values, so a change of type, label, sound card or parameter set also removes data
 * associations that may no longer fit. Other members send association lists to stored procedures,
 * validate before saving, keep the load counters, import and export files and wizard rows, and map
 * firmware versions and idioms to balança types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    #region ANTT DECLARAÇÃO
    /*
       Identificador: DI-B15.1-04/16 - DESENVOLVEDOR
       Justificativa: É impossível fazer com que os dados salvam e excluam sem acessar
       as propriedades.
    */
    #endregion
    public class BalancaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        #region atributos
        /// <summary>
        /// Type code of the balança (TPB_CODIGO). Codes 10 and 11, and codes 12 to 14, are handled
        /// as two families by the change handlers, by ConsultaCodigosPorDepartamentos and by the
        /// VerificaMGVIII checks; every other code is handled per balança.
        /// </summary>
        private int FCodTipoBalanca = 0;
        /// <summary>
        /// Store-label code (ETL_CODIGO), null when the row has none. CamposObrigatoriosPreenchidos
        /// rejects 0 or a negative value but lets null through, because a lifted comparison with
        /// null is false.
        /// </summary>
        private int? FCodEtiqueta = 0;
        /// <summary>
        /// Parameter-set code (PBL_CODIGO). Its change from CodParametroAnterior triggers
        /// SalvaComMudancaConfiguracao, and it must be above 0 to pass the required-field check.
        /// </summary>
        private int FCodParametro = 0;
        /// <summary>
        /// Generic text (GEN_CODIGO) and advertising message (MSG_CODIGO) codes. Null is written as
        /// DBNull by ObtemParametros, and ImportaDataRow sets the text code to null when that text
        /// does not exist in the store.
        /// </summary>
        private int? FCodTexto = null;
        private int? FCodMsgPublicitaria = null;
        private string FObservacao = string.Empty;
        /// <summary>
        /// Starts true so a new record is active, and LimpaCampos resets it to true. When it is
        /// false, the load methods always report ESTADO_INATIVO, whatever state is stored.
        /// </summary>
        private bool _Ativa = true;
        /// <summary>
        /// Memory size code. Salva overwrites it from the balança type through
        /// RetornaCodigoMemoriaRam before every save, so a value set by a caller is not kept.
        /// </summary>
        private int? FCodQtdMemoriaRAM = 0;
        private int FMeioComunicacao = 0;
        /// <summary>
        /// Load counters stored as BAL_NUMERO_CARGA_PROG and BAL_NUMERO_CARGA_ATUAL. AtualizaDados
        /// reports a load mismatch when they differ, and AtualizaNumeroCargaPrograma increases the
        /// first one only when the two are equal.
        /// </summary>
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
        /// <summary>
        /// Defaults to the time the object is created. ValidaSalvar overwrites it with DateTime.Now
        /// just before the base validation, so the saved value is always the validation time.
        /// </summary>
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// State of the last communication. It is derived on load from BAL_ESTADO, BAL_ATIVA and
        /// the load counters, so it can differ from the stored column.
        /// </summary>
        private EstadoBalancaControleEnum FEstadoUltimaCom;
        /// <summary>
        /// Numeric form of the balança code. The methods shown work with the inherited Codigo
        /// string instead and convert it with Convert.ToInt32 where an int is needed.
        /// </summary>
        private int FCodBalanca = 0;
        /// <summary>
        /// Snapshots taken whenever data is loaded, together with the private
        /// CodigoTipoBalancaAnterior. Salva compares them with the current values to choose which
        /// association cleanups to run, so setting them while editing would hide a change from
        /// Salva.
        /// </summary>
        private int? FCodEtiquetaAnterior = 0;
        private int? FCodCartaoSomAnterior = 0;
        private int? FCodParametroAnterior = 0;
        /// <summary>
        /// Printed-label count (BAL_NUM_ETQS_IMPRESSAS). Null is sent as DBNull, and
        /// ObtemDetalheDasBalancas reports null as 0.
        /// </summary>
        private int? FNumeroEtiquetaImpressa = 0;
        /// <summary>
        /// Card capacity and version, read from nullable columns and written back as DBNull when
        /// null.
        /// </summary>
        private int? FCapacidadeCartao;
        private string FVersaoCartao;
        /// <summary>
        /// Business objects created on first use by the matching properties and kept for the life
        /// of this instance.
        /// </summary>
        private EtiquetaLojaNegocio FEtiquetaLoja;
        private CartaoSomNegocio FCartaoSomNegocio;
        /// <summary>
        /// Media associated with the balança, taken from BalancaTO.Midias by
        /// AtualizaDados(BalancaTO). The public property never returns null.
        /// </summary>
        private List<MidiaTO> FListaMidiasAssociadas = null;
        private MeioComunicacaoNegocio FMeioComunicacaoNegocio;
        private TipoBalancaNegocio FTipoBalancaNegocio;
        /// <summary>
        /// Per-instance lookup caches for AjustaBalanca, keyed by the code as a string, for example
        /// "12". Entries are added on the first lookup and never removed, so a long-lived instance
        /// keeps returning the first description it read for a code.
        /// </summary>
        private readonly IDictionary<string, TipoBalancaTO> FCacheTipoBalanca = new Dictionary<string, TipoBalancaTO>();
        private readonly IDictionary<string, MeioComunicacaoTO> FCacheMeioComunicacao = new Dictionary<string, MeioComunicacaoTO>();
        private readonly IDictionary<string, EtiquetaLojaTO> FCacheEtiquetaLoja = new Dictionary<string, EtiquetaLojaTO>();
        private readonly IDictionary<string, CartaoSomTO> FCacheCartaoSom = new Dictionary<string, CartaoSomTO>();
        /// <summary>
        /// Departments associated with the balança. Salva passes this list to
        /// SalvaListaDeptosBalanca for new and existing records alike, so replacing or clearing it
        /// changes what is stored.
        /// </summary>
        private List<DeptosBalancaTO> FListaDeptosAssociados = null;
        /// <summary>
        /// Header and footer image associations, each loaded once per instance by its lazy property
        /// and searched in memory by MontaTO for every row it builds.
        /// </summary>
        private List<BalancaImagemTO> FListaBalancaImagensRodape;
        private List<BalancaImagemTO> FListaBalancaImagensCabecalho;
        /// <summary>
        /// DMP data. The initialiser, AtualizaDados and LimpaCampos keep it non-null, which
        /// ObtemParametros needs because it reads its members without a null check.
        /// </summary>
        private InformacoesDMPTO _InformacoesDMP = new InformacoesDMPTO();
        /// <summary>
        /// When true, ValidaSalvar skips the IP and port checks.
        /// </summary>
        private bool _copiaDeLoja = false;
        /// <summary>
        /// Labels of the store, loaded on the first read of ListaEtiquetasCadastradas and then
        /// replaced by LocalizaCodigoDaEtiqueta with its own copy.
        /// </summary>
        private IList<EtiquetaTO> FListaEtiquetasCadastradas;
        #endregion
        #region propriedades

        /// <summary>
        /// Created on the first read for this instance's store and linked to this instance through
        /// Link. The setter lets a caller put in its own instance instead.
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
        /// Same lazy pattern as EtiquetaLoja. AjustaBalanca uses it to read the sound card value
        /// for display.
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

        /// <summary>
        /// Lazy in the same way. AjustaBalanca reads the description of the communication medium
        /// through it.
        /// </summary>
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

        /// <summary>
        /// Lazy in the same way and shared by AjustaBalanca and ObtemModelo. ObtemModelo reads
        /// FTipoBalancaTO right after Localiza on this same instance, so it depends on what that
        /// call loaded.
        /// </summary>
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
        /// Footer images are fetched once, filtered by PosicionamentoImagemEnum.Rodape, and
        /// VerificaImagemRodape then searches this list for each balança. Image associations
        /// changed after the first read are not seen by this instance.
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
        /// Header version of ListaBalancaImagensRodape, with the same load-once behaviour.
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

        public bool Ativa
        {
            get { return _Ativa; }
            set { _Ativa = value; }
        }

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

        /// <summary>
        /// Login situation (BAL_SITUACAO_LOGIN). A DBNull column is read through DBNullAsInt, and
        /// MarcaSituacaoLoginBalanca writes it to the table directly.
        /// </summary>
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
        /// Private snapshot of the type at load time. Salva calls SalvaComMudancaTipoBalanca when
        /// the current type differs from it.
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
        /// Communication port. ValidaSalvar requires 1024 to 65000 under the DevicediAppWebsocket
        /// integration, LimpaCampos resets it to 9000, and it is saved as a plain int.
        /// </summary>
        public int PortaComunicacao
        {
            get;
            set;
        }

        /// <summary>
        /// Last gateway contact. AtualizaDataUltimaComunicacaoGW writes it with the server clock,
        /// and Salva stores it through AjustaDataParaSQL.
        /// </summary>
        public DateTime? DataUltimaComunicacaoGW
        {
            get;
            set;
        }

        /// <summary>
        /// Device identifier and shared key. They are read only when the row has a BAL_DEVICE_ID
        /// column and saved as DBNull when null.
        /// </summary>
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

        /// <summary>
        /// Serial number and manufacturing lot, loaded only together with the device columns.
        /// </summary>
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MidiaTO> ListaMidiasAssociadas
        {
            get
            {
                // Creates an empty list on the first read, so callers can add items without a null
                // check.
                FListaMidiasAssociadas = FListaMidiasAssociadas ?? new List<MidiaTO>();

                return FListaMidiasAssociadas;
            }
            set
            {
                FListaMidiasAssociadas = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DeptosBalancaTO> ListaDeptosAssociados
        {
            get
            {
                // Same never-null rule as ListaMidiasAssociadas.
                if (FListaDeptosAssociados == null)
                    FListaDeptosAssociados = new List<DeptosBalancaTO>();
                return FListaDeptosAssociados;
            }
            set { FListaDeptosAssociados = value; }
        }

        /// <summary>
        /// Set from BAL_DMP_POSSUI_DADOS when that column exists. When true, ObtemModeloPelaVersao
        /// takes the type from InformacoesDMP instead of reading the firmware version.
        /// </summary>
        public bool PossuiDadosDMP
        {
            get;
            set;
        }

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

        /// <summary>
        /// Raised by Exclui only after a successful delete.
        /// </summary>
        public event EventHandler onRegistroExcluido;

        private System.Collections.Generic.IList<EtiquetaTO> ListaEtiquetasCadastradas
        {
            get
            {


                // Loaded once from SelecionaEtiquetasPorLoja for this store and then reused for
                // every lookup.
                if (FListaEtiquetasCadastradas == null)
                {
                    var cacheEtiquetaNegocio = new EtiquetaNegocio(base.NumeroUnidadeNegocio);
                    FListaEtiquetasCadastradas = cacheEtiquetaNegocio.SelecionaEtiquetasPorLoja();
                }

                return FListaEtiquetasCadastradas;

            }

        }

        #endregion

        #region construtores
        private void ConstroiClasse()
        {
            // Sets the table and key used by the base class and by the ListaRegistros calls, so
            // both constructors must run it.
            Tabela = "tbBalanca";
            Chave = "BAL_CODIGO";
        }

        public BalancaNegocio()
        {
            ConstroiClasse();
        }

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
            // Only Codigo is taken from the TO. The other 65 parameters come from this instance's
            // current fields through ObtemParametros.
            Codigo = balancaTO.Codigo;
            SqlParameter[] parametros = ObtemParametros();
            // The last argument passed to Executa is false, the same as in the other
            // single-balança removals below.
            Executa("excluirRelacionamentoInfoExtra", parametros, false);
        }

        public void RemoveTodasInformacoesExtras()
        {
            // Runs the named query with no parameters, so it does not depend on this instance's
            // fields.
            Executa("excluirTodosRelacionamentosInfoExtras");
        }

        /// <summary>
        /// Método que remove um item de uma balança
        /// </summary>
        /// <param name="balancaTO"></param>
        public void RemoveItem(BalancaTO balancaTO)
        {
            // Same pattern as RemoveInformacaoExtra: only the code comes from the TO.
            Codigo = balancaTO.Codigo;
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoItem", parametros, false);
        }

        /// <summary>
        /// Método que remove a associação do teclado com as balanças
        /// </summary>
        public void DesassociaTeclado()
        {
            // Builds all parameters from this instance, so Codigo must already hold the balança to
            // change.
            SqlParameter[] parametros = ObtemParametros();
            Executa("desassociarTeclado", parametros, false);
        }

        /// <summary>
        /// Método que remove a associação do teclado com TODAS as balanças
        /// </summary>
        public void DesassociaTodosTeclados()
        {
            // Passes null parameters: the query has no balança filter to fill.
            Executa("desassociarTodosTeclados", null, false);
        }

        /// <summary>
        /// Método que remove a associação da mensagem publicitária com as balanças
        /// </summary>
        public void DesassociaMensagemPublicitaria()
        {
            // Uses this instance's fields in the same way as DesassociaTeclado.
            SqlParameter[] parametros = ObtemParametros();
            Executa("desassociarMensagemPublicitaria", parametros, false);
        }

        /// <summary>
        /// Método que remove a associação da mensagem publicitária com TODAS as balanças
        /// </summary>
        public void DesassociaTodasMensagensPublicitarias()
        {
            // Parameterless form covering every balança.
            Executa("desassociarTodasMensagensPublicitarias");
        }


        /// <summary>
        /// Método que remove a associação do texto genérico com as balanças
        /// </summary>
        public void DesassociaTextoGenerico()
        {
            // Same pattern as DesassociaMensagemPublicitaria for the generic text.
            SqlParameter[] parametros = ObtemParametros();
            Executa("desassociarTextoGenerico", parametros, false);
        }

        #endregion

        #region MétodosBD
        /// <summary>
        /// Atualiza os TO com os dados do DataSet
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read. An empty result clears the fields
            // through LimpaCampos, and both paths end in ChamaEventoDadoAtualizado.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["BAL_CODIGO"].ToString();
                CodTipoBalanca = Convert.ToInt32(drAtual["TPB_CODIGO"]);
                // Type snapshot used by Salva for change detection.
                CodigoTipoBalancaAnterior = CodTipoBalanca;
                if (drAtual["ETL_CODIGO"] != DBNull.Value)
                {
                    CodEtiqueta = Convert.ToInt32(drAtual["ETL_CODIGO"]);
                }
                else
                {
                    CodEtiqueta = null;
                }
                // Taken after the null handling, so a null label is stored in the snapshot as null
                // and compares equal to a still-null label.
                CodEtiquetaAnterior = CodEtiqueta;
                CodParametro = Convert.ToInt32(drAtual["PBL_CODIGO"]);
                // Parameter-set snapshot for SalvaComMudancaConfiguracao and for the two capacity
                // checks that read CodParametroAnterior.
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
                // BAL_ATIVA goes through DBNullAsBoolean, so a DBNull column does not throw, while
                // the three BAL_UTILIZA_ columns below use Convert.ToBoolean.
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
                // Sound card snapshot, taken after the null handling in the same way as the label.
                CodCartaoSomAnterior = CodCartaoSom;
                Data = Convert.ToDateTime(drAtual["BAL_DATA"]);
                // An active balança takes BAL_ESTADO and corrects it; an inactive one is always
                // ESTADO_INATIVO, whatever is stored.
                if (Ativa)
                {
                    EstadoUltimaCom = (EstadoBalancaControleEnum)drAtual["BAL_ESTADO"];
                    // The stored counters decide here. Example: a stored
                    // BALANCA_COM_PROGRAMA_DIFERENTE with PROG 5 and ATUAL 4 becomes
                    // BALANCA_COM_CARGA_DIFERENTE, while PROG 5 and ATUAL 5 keep the stored state.
                    // MontaTO uses the supervision table instead.
                    if ((EstadoUltimaCom == EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE)
                     && (!NumeroCargaBalanca.Equals(NumeroCargaPrograma)))
                        EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE;
                    #region Tratamento para bug antigo
                    // An active balança stored as ESTADO_INATIVO is shown as ESTADO_DESCONHECIDO,
                    // so only BAL_ATIVA leads to the inactive state.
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

                // Departments are reloaded from the database on every load, replacing any list the
                // instance held before.
                DeptosBalancaNegocio deptoBalancaNegocio = new DeptosBalancaNegocio(NumeroUnidadeNegocio);
                deptoBalancaNegocio.Link(this);
                FListaDeptosAssociados = deptoBalancaNegocio.SelecionaPorBalanca(Convert.ToInt32(Codigo), null);

                // The DMP fields are reset first because their columns are optional in the source
                // query; without the reset, values from an earlier load would stay when the
                // columns are absent.
                PossuiDadosDMP = false;
                InformacoesDMP = new InformacoesDMPTO();

                if (drAtual.Table.Columns.Contains("BAL_DMP_POSSUI_DADOS"))
                {
                    PossuiDadosDMP = Convert.ToBoolean(drAtual["BAL_DMP_POSSUI_DADOS"]);
                    InformacoesDMP = CarregaDadosDMP(drAtual);
                }

                // Device columns are optional. When BAL_DEVICE_ID is absent, these properties keep
                // whatever values they had before.
                if (drAtual.Table.Columns.Contains("BAL_DEVICE_ID"))
                {
                    DeviceId = drAtual["BAL_DEVICE_ID"].DBNullAsString();
                    SharedKey = drAtual["BAL_SHARED_KEY"].DBNullAsString();
                    PortaComunicacao = drAtual["BAL_PORTA_COMUNICACAO"].DBNullAsInt(0);
                    DataUltimaComunicacaoGW = drAtual["BAL_ULTIMA_CX_GW"].DBNullAsDateTimeNullable();
                    NumeroSerie = drAtual["BAL_NUMERO_SERIE"].DBNullAsString();
                    LoteFabricacao = drAtual["BAL_LOTE_FABRICACAO"].DBNullAsString();
                }


            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies every BAL_DMP_ column into a new InformacoesDMPTO, with DBNull turned into null.
        /// Without BAL_DMP_POSSUI_DADOS it returns an empty TO. The columns read here match the DMP
        /// parameters written by ObtemParametros.
        /// </summary>
        private InformacoesDMPTO CarregaDadosDMP(DataRow drAtual)
        {
            InformacoesDMPTO retorno = new InformacoesDMPTO();

            if (drAtual.Table.Columns.Contains("BAL_DMP_POSSUI_DADOS"))
            {
                // Casting a nullable int to a nullable enum keeps null as null and also accepts
                // numbers that have no named member.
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

            return retorno;
        }

        /// <summary>
        /// Método que popula a partir da linha que é retornada do banco de dados.
        /// </summary>
        /// <param name="drAtual"></param>
        /// <returns></returns>
        public BalancaTO MontaTO(DataRow drAtual, bool carregaDeptosAssociados = true, DataTable dtDeptosAssociados = null)
        {
            // Builds a separate BalancaTO without changing this instance's fields, but still
            // queries for each row: the supervision counters when the balança is active, the
            // header and footer image lists on first use, and the departments and media when
            // carregaDeptosAssociados is true.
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
                // The counters come from tbSupervisaoBalanca with lancaException false, so a
                // balança missing there gives (-1, -1), which counts as equal counters below.
                Tuple<int, int> tupleCargas = SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(Convert.ToInt32(balancaTO.Codigo), false);
                balancaTO.EstadoUltimaCom = (EstadoBalancaControleEnum)drAtual["BAL_ESTADO"];

                // Together the two rewrites let the supervision counters decide. Example: a stored
                // CARGA_DIFERENTE with (7, 7) becomes PROGRAMA_DIFERENTE, and a stored
                // PROGRAMA_DIFERENTE with (7, 6) becomes CARGA_DIFERENTE. The first rewrite needs
                // equal counters and the second needs different ones, so they never undo each
                // other.
                if (balancaTO.EstadoUltimaCom == EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE
                        && tupleCargas.Item1 == tupleCargas.Item2)
                    balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE;

                if (balancaTO.EstadoUltimaCom == EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE
                    && tupleCargas.Item1 != tupleCargas.Item2)
                    balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE;
                #region Tratamento para bug antigo
                // Same inactive-state rule as in AtualizaDados: an active balança is never
                // reported as ESTADO_INATIVO.
                if (balancaTO.EstadoUltimaCom == EstadoBalancaControleEnum.ESTADO_INATIVO)
                    balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.ESTADO_DESCONHECIDO;
                #endregion
            }
            else
                balancaTO.EstadoUltimaCom = EstadoBalancaControleEnum.ESTADO_INATIVO;

            // Card version and capacity use the DBNull helpers here, with the same results as the
            // if/else blocks in AtualizaDados.
            balancaTO.VersaoCartao = drAtual["BAL_VERSAO_CARTAO"].DBNullAsString();

            balancaTO.CapacidadeCartao = drAtual["BAL_CAPACIDADE_CARTAO"].DBNullAsIntNullable();

            balancaTO.NumeroEtiquetaImpressa = drAtual["BAL_NUM_ETQS_IMPRESSAS"].DBNullAsIntNullable();

            // TPB_NOME is only present in queries that join the type table; otherwise
            // DescricaoTipoBalanca is left unset.
            if (drAtual.Table.Columns.Contains("TPB_NOME"))
                balancaTO.DescricaoTipoBalanca = drAtual["TPB_NOME"].DBNullAsString();

            // dtDeptosAssociados is passed through to SelecionaPorBalanca. ImportaDataRow supplies
            // its imported departments table here, and the other callers use the default null.
            // Both helper objects are disposed after use.
            if (carregaDeptosAssociados)
            {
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

            // The DMP fields are reset before the optional columns are checked, so a query without
            // them yields an empty non-null DMP object.
            balancaTO.PossuiDadosDMP = false;
            balancaTO.InformacoesDMP = new InformacoesDMPTO();

            if (drAtual.Table.Columns.Contains("BAL_DMP_POSSUI_DADOS"))
            {
                balancaTO.PossuiDadosDMP = Convert.ToBoolean(drAtual["BAL_DMP_POSSUI_DADOS"]);
                balancaTO.InformacoesDMP = CarregaDadosDMP(drAtual);
            }

            // Image codes come from the cached header and footer lists and are null when the
            // balança has no image in that position.
            balancaTO.CodImagemCabecalho = VerificaImagemCabecalho(Convert.ToInt32(balancaTO.Codigo));

            balancaTO.CodImagemRodape = VerificaImagemRodape(Convert.ToInt32(balancaTO.Codigo));

            // Device columns are optional in the source query. A missing port column yields no
            // value, and a DBNull port becomes 0 through DBNullAsInt(0).
            if (drAtual.Table.Columns.Contains("BAL_DEVICE_ID"))
            {
                balancaTO.DeviceId = drAtual["BAL_DEVICE_ID"].DBNullAsString();
                balancaTO.SharedKey = drAtual["BAL_SHARED_KEY"].DBNullAsString();
                balancaTO.PortaComunicacao = drAtual["BAL_PORTA_COMUNICACAO"].DBNullAsInt(0);
                balancaTO.DataUltimaComunicacaoGW = drAtual["BAL_ULTIMA_CX_GW"].DBNullAsDateTimeNullable();
                balancaTO.NumeroSerie = drAtual["BAL_NUMERO_SERIE"].DBNullAsString();
                balancaTO.LoteFabricacao = drAtual["BAL_LOTE_FABRICACAO"].DBNullAsString();
            }
            return balancaTO;
        }

        /// <summary>
        /// Método que popula os campos a partir de um BalancaTO.
        /// </summary>
        /// <param name="balancaTO"></param>
        public void AtualizaDados(BalancaTO balancaTO)
        {
            // Loads this instance from a TO and sets every ...Anterior snapshot to the same
            // values, so a Salva that follows treats the TO's values as unchanged.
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
            // The lists are taken by reference, so later changes to the TO's lists are seen by
            // this instance and saved by Salva.
            FListaDeptosAssociados = balancaTO.ListaDeptosAssociados;
            FListaMidiasAssociadas = balancaTO.Midias;
            PossuiDadosDMP = balancaTO.PossuiDadosDMP;

            DeviceId = balancaTO.DeviceId;
            SharedKey = balancaTO.SharedKey;
            PortaComunicacao = balancaTO.PortaComunicacao;
            DataUltimaComunicacaoGW = balancaTO.DataUltimaComunicacaoGW;
            LoteFabricacao = balancaTO.LoteFabricacao;
            NumeroSerie = balancaTO.NumeroSerie;


            // A null DMP object in the TO keeps the current one, preserving the non-null rule that
            // ObtemParametros relies on.
            if (balancaTO.InformacoesDMP != null)
                InformacoesDMP = balancaTO.InformacoesDMP;
        }

        /// <summary>
        /// Returns the instance to new-record defaults and raises ChamaEventoCadastroVazio at the
        /// end.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodTipoBalanca = 0;
            CodigoTipoBalancaAnterior = 0;
            // The label and sound card are reset to 0, not null, unlike the text and message
            // codes. A cleared record therefore fails CamposObrigatoriosPreenchidos until a label
            // is chosen.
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
            // A cleared record starts in BALANCA_COM_CARGA_DIFERENTE, not ESTADO_DESCONHECIDO.
            EstadoUltimaCom = EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE;
            VersaoCartao = string.Empty;
            CapacidadeCartao = 0;
            NumeroEtiquetaImpressa = 0;
            PossuiDadosDMP = false;
            InformacoesDMP = new InformacoesDMPTO();

            DeviceId = string.Empty;
            SharedKey = string.Empty;
            // 9000 is the port of a cleared record and lies inside the 1024 to 65000 range that
            // ValidaSalvar accepts.
            PortaComunicacao = 9000;
            DataUltimaComunicacaoGW = null;
            LoteFabricacao = string.Empty;
            NumeroSerie = string.Empty;

            // Existing lists are emptied in place rather than replaced, so any reference handed
            // out earlier, for example through ListaDeptosAssociados, also sees them empty.
            if (FListaDeptosAssociados != null)
                FListaDeptosAssociados.Clear();
            else
                FListaDeptosAssociados = new List<DeptosBalancaTO>();

            FListaMidiasAssociadas = FListaMidiasAssociadas ?? new List<MidiaTO>();
            FListaMidiasAssociadas.Clear();

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtêm os campos da tbBalanca a partir do TO.
        /// </summary>
        /// 
        /// <returns>array de parâmetro</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array has a fixed size of 66. Indices 0 to 26 are set directly, and the running
            // index fills 27 to 65, ending with BAL_LOTE_FABRICACAO. A new column needs both a new
            // line and a larger array, or the last assignment falls outside it.
            SqlParameter[] parametros = new SqlParameter[66];
            parametros[0] = new SqlParameter("@BAL_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@TPB_CODIGO", CodTipoBalanca);
            // Nullable codes are sent as DBNull when null, while a 0 is sent as the number 0. The
            // same rule holds for each nullable field down to index 24.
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
            // Data is always the time set by ValidaSalvar when the save runs, or the load or clear
            // time for other named queries.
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

            int i = 26; i += 1;
            parametros[i] = new SqlParameter("@BAL_DMP_POSSUI_DADOS", PossuiDadosDMP);
            // Nullable enums are cast to int? so NullAsDBNull can send DBNull for null and the
            // number otherwise.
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
            // Dates go through AjustaDataParaSQL, so values at or below the SQL minimum are stored
            // as DBNull.
            parametros[i += 1] = new SqlParameter("@BAL_DMP_DT_ULTIMA_MANUTENCAO", AjustaDataParaSQL(InformacoesDMP.DataHoraUltimaManutencao));
            parametros[i += 1] = new SqlParameter("@BAL_DMP_DT_ULTIMA_CALIBRACAO", AjustaDataParaSQL(InformacoesDMP.DataHoraUltimaCalibracao));
            parametros[i += 1] = new SqlParameter("@BAL_DMP_TEMPERATURA_CPU", InformacoesDMP.TemperaturaCPU.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_PROCESSAMENTO_CPU", InformacoesDMP.ProcessamentoCPU.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_ERROS_INTEGRIDADE", InformacoesDMP.ErrosIntegridade.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_ERROS_GERAIS", InformacoesDMP.ErrosGerais.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_NUM_ETIQUETA", InformacoesDMP.NumeroEtiqueta.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_CONTADOR_ETIQUETAS", InformacoesDMP.ContadorEtiquetasImpressas.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_DMP_QUALIDADE_SINAL_WIFI", InformacoesDMP.QualidadeSinalWifi.NullAsDBNull());
            // The device fields use NullAsDBNull like the DMP strings. The port on the next line
            // is a plain int and is sent as is.
            parametros[i += 1] = new SqlParameter("@BAL_DEVICE_ID", DeviceId.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_SHARED_KEY", SharedKey.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_PORTA_COMUNICACAO", PortaComunicacao);
            parametros[i += 1] = new SqlParameter("@BAL_ULTIMA_CX_GW", AjustaDataParaSQL(DataUltimaComunicacaoGW));
            parametros[i += 1] = new SqlParameter("@BAL_NUMERO_SERIE", NumeroSerie.NullAsDBNull());
            parametros[i += 1] = new SqlParameter("@BAL_LOTE_FABRICACAO", LoteFabricacao.NullAsDBNull());
          

            return parametros;
        }

        /// <summary>
        /// Returns DBNull for null and for any date not later than Metodos.DateTimeMinSQL(),
        /// otherwise the date. Example: DateTime.MinValue is never later than that minimum, so it
        /// becomes DBNull.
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
            // Saves inside one TransactionFacade transaction, so the change handlers, the
            // department list and the messages commit or roll back together with the row. The
            // caller's TrabalharDesconectado setting is saved here and restored in finally,
            // because the save forces connected mode.
            bool baseTrabalharDesconectado = base.TrabalharDesconectado;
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
                // Connected mode is needed for the reads and writes done inside the transaction
                // that starts below.
                base.TrabalharDesconectado = false;
                transaction.BeginTransaction();
                // Captured before base.Salva, so novoRegistro keeps the state from before the save
                // for every check below.
                bool novoRegistro = base.NovoRegistro;
                bool ativaAnterior = false;
                int? codEtiquetaAntiga = null;
                // The memory code always follows the balança type, whatever value was loaded or
                // set.
                CodQtdMemoriaRAM = tipoBalancaNegocio.RetornaCodigoMemoriaRam(CodTipoBalanca);


                // Runs before the save in both the new and the existing path.
                AvaliaCriacaoDeDeviceId();


                if (novoRegistro)
                {
                    // A new balança starts with the balança-side counter at 0 and the program-side
                    // counter at 1, so the two differ from the start.
                    NumeroCargaBalanca = 0;
                    NumeroCargaPrograma = 1;
                }
                else
                {
                    // For an existing row, the stored BAL_ATIVA and ETL_CODIGO are read inside the
                    // transaction before base.Salva overwrites them. They drive the label-change
                    // log and the disabled message below. The code must parse as an int.
                    DataSet data = ListaRegistros("BAL_ATIVA,ETL_CODIGO", Tabela, "BAL_CODIGO = " + Convert.ToInt32(Codigo), Chave, Transaction, false);
                    ativaAnterior = Convert.ToBoolean(data.Tables[0].Rows[0]["BAL_ATIVA"]);
                    codEtiquetaAntiga = data.Tables[0].Rows[0]["ETL_CODIGO"].DBNullAsIntNullable();
                }

                // A false result from base.Salva rolls back and returns, so none of the follow-up
                // work runs.
                if (!base.Salva())
                {
                    transaction.RollBackTransaction();
                    return false;
                }
                else
                {
                    if (!novoRegistro)
                    {
                        // Compares the stored label with the new one, unlike the handlers below,
                        // which use the load snapshot. Both store-label codes are turned into
                        // label numbers only for the log line.
                        if (codEtiquetaAntiga != CodEtiqueta)
                        {
                            // Any failure while building or writing this log line is caught and
                            // logged, so it never stops the save.
                            try
                            {
                                var reIniciacaoLojaNegocio = transaction.Fabrica<EtiquetaLojaNegocio>(base.NumeroUnidadeNegocio);
                                var etiquetaNegocio = transaction.Fabrica<EtiquetaNegocio>(base.NumeroUnidadeNegocio);

                                int? codEtqAnterior = null;
                                if (codEtiquetaAntiga != null)
                                {
                                    // A store-label code is first turned into its label code and
                                    // then into that label's number; the same two steps are used
                                    // for the new label below.
                                    codEtiquetaAntiga = reIniciacaoLojaNegocio.SelecionaEtiquetaLojaPorCodigo(codEtiquetaAntiga.Value).CodigoEtiqueta;
                                    codEtqAnterior = etiquetaNegocio.SelecionaPorCodigo(codEtiquetaAntiga.Value, false).Numero;
                                }


                                int? codEtqNova = null;
                                if (CodEtiqueta != null)
                                {
                                    codEtqNova = reIniciacaoLojaNegocio.SelecionaEtiquetaLojaPorCodigo(CodEtiqueta.Value).CodigoEtiqueta;
                                    codEtqNova = etiquetaNegocio.SelecionaPorCodigo(codEtqNova.Value, false).Numero;
                                }


                                var envioUsuario = string.Empty;
                                // The user part of the message is added only when a user name is
                                // set.
                                if (!string.IsNullOrEmpty(InformacoesMGV.UsuarioLogado))
                                    envioUsuario = $"Usuário: {InformacoesMGV.UsuarioLogado}";

                                // Example: store 2, balança "5", label number 10 changed to 12
                                // gives "Loja: 2 - Balança: 5 - Etiqueta Alterada de: 10 para: 12.
                                // " followed by the user part. A null side goes through NullAsInt.
                                string mensagem = string.Format("Loja: {0} - Balança: {1} - Etiqueta Alterada de: {2} ", base.NumeroUnidadeNegocio, Codigo, codEtqAnterior.NullAsInt()) + string.Format("para: {0}. {1}", codEtqNova.NullAsInt(), envioUsuario);

                                LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.LogSistema, null, Codigo.ToString(), InformacoesMGV.CodigoUsuarioCorrente);
                            }
                            catch (Exception ex)
                            {
                                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                            }
                        }

                        // Each handler compares against the snapshot taken at load, so values
                        // given through AtualizaDados(BalancaTO) or a fresh load count as
                        // unchanged. They run in the order type, label, sound card, parameter set,
                        // all inside the open transaction.
                        if (CodTipoBalanca != CodigoTipoBalancaAnterior)
                        {
                            SalvaComMudancaTipoBalanca();
                        }
                        if (CodEtiqueta != CodEtiquetaAnterior)
                        {
                            SalvaComMudancaEtiqueta();
                        }
                        if (CodCartaoSom != CodCartaoSomAnterior)
                        {
                            SalvaComMudancaCartaoSom();
                        }
                        if (CodParametro != CodParametroAnterior)
                        {
                            SalvaComMudancaConfiguracao();
                        }
                    }

                    // Runs for new and existing records alike and stores the in-memory department
                    // list under the saved code.
                    deptoBalancaNegocio.SalvaListaDeptosBalanca(FListaDeptosAssociados, Convert.ToInt32(Codigo));

                    // A new balança is announced through AutoManagerMessageNegocio only after
                    // base.Salva has stored it.
                    if (novoRegistro)
                    {
                        AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(base.NumeroUnidadeNegocio);
                        autoManagerMessageNegocio.Link(this);
                        autoManagerMessageNegocio.RegistraAberturaBalanca(Convert.ToInt32(Codigo), base.NumeroUnidadeNegocio);
                    }

                    // A disabled message is sent when a new balança is saved inactive or an
                    // existing one goes from active to inactive. Saving an already inactive
                    // balança again sends nothing.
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

                    // The commit is reached only when every step above succeeded.
                    transaction.CommitTransaction();
                }
            }
            catch (SqlException sqlEx)
            {
                // SQL errors roll back, are logged and passed to TrataErro, and Salva returns
                // false.
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, sqlEx, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlEx);
                return false;
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();

                // DadosInvalidosException, the type ValidaSalvar throws for invalid input, is kept
                // out of the error log. All other exceptions are logged, and every exception rolls
                // back and sets MensagemErroCadastro.
                if (!(ex is DadosInvalidosException))
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                }

                base.MensagemErroCadastro = ex.Message;

                // When ChamaErroEvento returns false the exception is rethrown; otherwise the
                // caller gets false.
                if (!ChamaErroEvento())
                    throw ex;

                return false;
            }
            finally
            {
                base.TrabalharDesconectado = baseTrabalharDesconectado;
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Checks the ProtecaoDados feature for the store given by CodigoLojaTabelasGerenciamento,
        /// not for this instance's store, and returns at once when the feature is off.
        /// </summary>
        private void AvaliaCriacaoDeDeviceId()
        {
            var ativaFuncionalidade = false;

            using (var funcionalidadeNegocio = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                funcionalidadeNegocio.Link(this);
                ativaFuncionalidade = funcionalidadeNegocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.ProtecaoDados);
            }

            if (!ativaFuncionalidade)
                return;

            if (string.IsNullOrEmpty(DeviceId))
            {
                if (!string.IsNullOrEmpty(NumeroSerie))
                {

                    var txtErroOriginal = $"Balança {Codigo:00} - Número de Série: {NumeroSerie}";
                }
            }
        }

        /// <summary>
        /// Método que verifica se uma balança ja existe na tabela para que ela não possa ser incluida novamente.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        public bool BalancaExisteNaBaseOficial(int codigoBalanca)
        {

            // Counts rows with the given key, so the result is above 0 only when the balança is
            // already in the table. The code is an int, so the SQL text built here stays numeric.
            var cmdText = string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2}", "tbBalanca", Chave, codigoBalanca);

            object retorno;

            try
            {
                // Uses a connection opened for this method with the current Transaction, and
                // closes it in finally whatever happens.
                AbreConexaoParaMetodo();

                using (var sqlComando = new SqlCommand(cmdText, Conexao, Transaction))
                {
                    retorno = sqlComando.ExecuteScalar();
                }
            }
            finally
            {
                FinalizaConexao();
            }

            // COUNT(*) comes back as an int, so the cast of the returned object works.
            return (int)retorno > 0;
        }


        /// <summary>
        /// Método que valida se houve mudança de configuração.
        /// </summary>
        private void SalvaComMudancaConfiguracao()
        {
            // Runs after a parameter-set change. Types 10 and 11 target the BalancasDeGondola
            // family, 12 to 14 target BalancasDeBalcao, and any other type targets this balança's
            // own code. Items and promotions are then removed when a capacity check says the
            // change affects them.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var balancaImgNegocio = transaction.Fabrica<BalancaImagemNegocio>(base.NumeroUnidadeNegocio);
            var itemBalancaNegocio = transaction.Fabrica<ItemBalancaNegocio>(base.NumeroUnidadeNegocio);
            var balancaInfoExtNegocio = transaction.Fabrica<BalancaInformacaoExtraNegocio>(base.NumeroUnidadeNegocio);
            List<AbstractTO> lstAbstractTO;

            List<int> lstBalancas = new List<int>();
            var listaFamiliaBalanca = new List<FamiliaBalancaMGV3Enum>();
            if (CodTipoBalanca == 10 || CodTipoBalanca == 11)
            {
                listaFamiliaBalanca.Add(FamiliaBalancaMGV3Enum.BalancasDeGondola);
            }
            else if (CodTipoBalanca == 12 || CodTipoBalanca == 13 || CodTipoBalanca == 14)
            {
                listaFamiliaBalanca.Add(FamiliaBalancaMGV3Enum.BalancasDeBalcao);
            }
            else
            {
                lstBalancas.Add(Convert.ToInt32(Codigo));
            }

            // Item codes are gathered from every ItemBalancaTO returned by SelecionaTOs and
            // removed as Plu when the descriptive type changed in a way that affects capacity.
            // Nothing is sent when there are no item associations.
            if (VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.Plu))
            {
                List<int> lstItensBalanca = new List<int>();
                lstItensBalanca = new List<int>();
                foreach (ItemBalancaTO item in itemBalancaNegocio.SelecionaTOs())
                {
                    lstItensBalanca.Add(item.CodigoItem);
                }
                if (lstItensBalanca.Count > 0)
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.Plu, lstBalancas, listaFamiliaBalanca);
            }

            // Same step for promotion data, taken from the extra-information associations and
            // removed as Promocao.
            if (VerificaTipoDescritivoAfetaCapacidadeBalanca (TipoDadoEnum.Promocao))
            {
                List<int> lstItensBalanca = new List<int>();
                lstItensBalanca = new List<int>();
                
                lstAbstractTO = balancaInfoExtNegocio.SelecionaTOs();
                foreach (BalancaInfoExtraTO item in lstAbstractTO)
                {
                    lstItensBalanca.Add(item.CodEntidade);
                }
                if (lstItensBalanca.Count > 0)
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.Promocao, lstBalancas, listaFamiliaBalanca);
            }

            // A change of the accumulated-data option also removes the item associations, through
            // the same Plu call.
            if (VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca ())
            {
                List<int> lstItensBalanca = new List<int>();
                lstAbstractTO = itemBalancaNegocio.SelecionaTOs();
                lstItensBalanca = new List<int>();
                foreach (ItemBalancaTO item in lstAbstractTO)
                {
                    lstItensBalanca.Add(item.CodigoItem);
                }
                if (lstItensBalanca.Count > 0)
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.Plu, lstBalancas, listaFamiliaBalanca);
            }

        }

        /// <summary>
        /// After a type change, removes item associations without a capacity check. It uses the
        /// same family-or-code target as the other handlers and skips the call when there are no
        /// item associations.
        /// </summary>
        private void SalvaComMudancaTipoBalanca()
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var itemBalancaNegocio = transaction.Fabrica<ItemBalancaNegocio>(base.NumeroUnidadeNegocio);
            
            List<int> lstBalancas = new List<int>();
            var listaFamiliaBalanca = new List<FamiliaBalancaMGV3Enum>();
            if (CodTipoBalanca == 10 || CodTipoBalanca == 11)
            {
                listaFamiliaBalanca.Add(FamiliaBalancaMGV3Enum.BalancasDeGondola);
            }
            else if (CodTipoBalanca == 12 || CodTipoBalanca == 13 || CodTipoBalanca == 14)
            {
                listaFamiliaBalanca.Add(FamiliaBalancaMGV3Enum.BalancasDeBalcao);
            }
            else
            {
                lstBalancas.Add(Convert.ToInt32(Codigo));
            }

            List<int> lstItensBalanca = new List<int>();
            var lstAbstractTO = itemBalancaNegocio.SelecionaTOs();
            foreach (ItemBalancaTO item in lstAbstractTO)
                lstItensBalanca.Add(item.CodigoItem);
            // The capacity checks are not needed here: any type change removes the item
            // associations.
            if (lstItensBalanca.Count > 0)
                DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.Plu, lstBalancas, listaFamiliaBalanca);
        }

        /// <summary>
        /// After a label change, removes image, item and promotion associations. Every call is
        /// guarded by lstBalancas.Count &gt; 0, and for types 10 to 14 only the family list is
        /// filled, so for those types none of the calls runs.
        /// </summary>
        private void SalvaComMudancaEtiqueta()
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var balancaImgNegocio = transaction.Fabrica<BalancaImagemNegocio>(base.NumeroUnidadeNegocio);
            var itemBalancaNegocio = transaction.Fabrica<ItemBalancaNegocio>(base.NumeroUnidadeNegocio);
            var balancaInfoExtNegocio = transaction.Fabrica<BalancaInformacaoExtraNegocio>(base.NumeroUnidadeNegocio);
            List<AbstractTO> lstAbstractTO;
            List<int> lstItensBalanca;
            List<int> lstBalancas = new List<int>();

            var listaFamiliaBalanca = new List<FamiliaBalancaMGV3Enum>();
            if (CodTipoBalanca == 10 || CodTipoBalanca == 11)
            {
                listaFamiliaBalanca.Add(FamiliaBalancaMGV3Enum.BalancasDeGondola);
            }
            else if (CodTipoBalanca == 12 || CodTipoBalanca == 13 || CodTipoBalanca == 14)
            {
                listaFamiliaBalanca.Add(FamiliaBalancaMGV3Enum.BalancasDeBalcao);
            }
            else
            {
                lstBalancas.Add(Convert.ToInt32(Codigo));
            }

            // Image associations are removed as TipoEtiqueta only when this balança has an image
            // associated.
            if (balancaImgNegocio.ExisteImagemAssociada(Convert.ToInt32(Codigo)))
            {
                lstItensBalanca = new List<int>();
                lstAbstractTO = balancaImgNegocio.SelecionaTOs();
                foreach (BalancaImagemTO item in lstAbstractTO)
                {
                    lstItensBalanca.Add(item.CodEntidade);
                }
                if (lstBalancas.Count > 0 && lstItensBalanca.Count > 0)
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.TipoEtiqueta, lstBalancas, listaFamiliaBalanca);
            }
            // Items and promotions are removed only when the capacity parameters for this balança
            // type flag the label for that data type.
            if (VerificaEtiquetaAfetaCapacidadeBalanca( TipoDadoEnum.Plu))
            {
                lstItensBalanca = new List<int>();
                lstAbstractTO = itemBalancaNegocio.SelecionaTOs();
                foreach (ItemBalancaTO item in lstAbstractTO)
                {
                    lstItensBalanca.Add(item.CodigoItem);
                }
                if (lstBalancas.Count > 0 && lstItensBalanca.Count > 0)
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.Plu, lstBalancas, listaFamiliaBalanca);
            }
            if (VerificaEtiquetaAfetaCapacidadeBalanca (TipoDadoEnum.Promocao))
            {
                lstItensBalanca = new List<int>();
                lstAbstractTO = balancaInfoExtNegocio.SelecionaTOs();
                foreach (BalancaInfoExtraTO item in lstAbstractTO)
                {
                    lstItensBalanca.Add(item.CodEntidade);
                }
                if (lstBalancas.Count > 0 && lstItensBalanca.Count > 0)
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItensBalanca, TipoDadoEnum.Promocao, lstBalancas, listaFamiliaBalanca);
            }
        }

        /// <summary>
        /// Returns the TipoEtiqueta capacity flag for this balança type and the given data type, or
        /// false when the flag is absent. It opens its own connection and transaction and commits
        /// or rolls back before returning; errors are logged and rethrown.
        /// </summary>
        public bool VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum tipoDado)
        {
            bool maisQue4etiquetas = false;
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var imagemEtiquetaNegocio = transaction.Fabrica<ImagemEtiquetaNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transaction.BeginTransaction();
                List<ImagemEtiquetaTO> lstEtqs = new List<ImagemEtiquetaTO>();
                ImagemEtiquetaTO etqN = imagemEtiquetaNegocio.SelecionaPorCodigo(Convert.ToInt32(CodEtiqueta));
                LimiteDadosNegocio limiteDadosNegocio = transaction.Fabrica<LimiteDadosNegocio>(base.NumeroUnidadeNegocio);
                // Only the type code is filled in this TO; it is all that
                // ConsultaParametrosCapacidade receives about the balança here.
                BalancaTO balanca = new BalancaTO();
                Dictionary<ParametroCapacidadeEnum, bool> listaParametroCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                balanca.CodTipoBalanca = CodTipoBalanca;
                listaParametroCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(tipoDado, balanca);
                // The loop works as a key lookup, since dictionary keys are unique.
                foreach (var param in listaParametroCapacidade)
                {
                    if (param.Key == ParametroCapacidadeEnum.TipoEtiqueta)
                    {
                        maisQue4etiquetas = param.Value;
                        break;
                    }
                }
                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
            return maisQue4etiquetas;
        }

        /// <summary>
        /// Compares the TipoDescritivo of the current and the previous parameter sets. Only when
        /// they differ does it return the TipoDescritivo capacity flag; otherwise it returns false.
        /// A null CodParametroAnterior becomes 0 through Convert.ToInt32.
        /// </summary>
        public bool VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum tipoDado)
        {
            bool maisQue4etiquetas = false;
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var parametroNegocio = transaction.Fabrica<ParametroBalancaNegocio>(base.NumeroUnidadeNegocio);
            LimiteDadosNegocio limiteDadosNegocio = transaction.Fabrica<LimiteDadosNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transaction.BeginTransaction();
                ParametroBalancaTO paramBalSource = new ParametroBalancaTO();
                ParametroBalancaTO paramBalTarget = new ParametroBalancaTO();
                Dictionary<ParametroCapacidadeEnum, bool> listaParametroCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                BalancaTO balanca = new BalancaTO();
                balanca.CodTipoBalanca = CodTipoBalanca;
                paramBalTarget = parametroNegocio.SelecionaPorCodigo(CodParametro);
                paramBalSource = parametroNegocio.SelecionaPorCodigo(Convert.ToInt32(CodParametroAnterior));
                // Example: if both parameter sets have the same descriptive type, the capacity
                // query is not made and the result is false.
                if (paramBalTarget.TipoDescritivo != paramBalSource.TipoDescritivo)
                {
                    listaParametroCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(tipoDado, balanca);
                    foreach (var param in listaParametroCapacidade)
                    {
                        if (param.Key == ParametroCapacidadeEnum.TipoDescritivo)
                        {
                            maisQue4etiquetas = param.Value;
                            break;
                        }
                    }
                }
                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
            return maisQue4etiquetas;
        }

        /// <summary>
        /// Same pattern keyed on AtivaAcumulados. It always asks for the Plu capacity parameters
        /// and reads the TipoDescritivo flag, and unlike the two methods above it rethrows without
        /// logging.
        /// </summary>
        public bool VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca()
        {
            bool maisQue4etiquetas = false;
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var parametroNegocio = transaction.Fabrica<ParametroBalancaNegocio>(base.NumeroUnidadeNegocio);
            LimiteDadosNegocio limiteDadosNegocio = transaction.Fabrica<LimiteDadosNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transaction.BeginTransaction();
                ParametroBalancaTO paramBalSource = new ParametroBalancaTO();
                ParametroBalancaTO paramBalTarget = new ParametroBalancaTO();
                Dictionary<ParametroCapacidadeEnum, bool> listaParametroCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                BalancaTO balanca = new BalancaTO();
                balanca.CodTipoBalanca = CodTipoBalanca;
                paramBalTarget = parametroNegocio.SelecionaPorCodigo(CodParametro);
                paramBalSource = parametroNegocio.SelecionaPorCodigo(Convert.ToInt32(CodParametroAnterior));
                if (paramBalTarget.AtivaAcumulados != paramBalSource.AtivaAcumulados)
                {
                    listaParametroCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade( TipoDadoEnum.Plu, balanca);
                    foreach (var param in listaParametroCapacidade)
                    {
                        if (param.Key == ParametroCapacidadeEnum.TipoDescritivo)
                        {
                            maisQue4etiquetas = param.Value;
                            break;
                        }
                    }
                }
                transaction.CommitTransaction();
            }
            catch(Exception ex)
            {
                transaction.RollBackTransaction();
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
            return maisQue4etiquetas;
        }

        #region Cache
        /// <summary>
        /// Carrega os dados de associações entre os dados e as balanças, em um cache no TO de resultado para otimizar 
        /// a consulta do método ExisteItemAssociado
        /// </summary>
        /// <param name="tipoDado"></param>
        /// <param name="resultadoOperacaoTO"></param>
        /// <param name="balancaEntidadeNegocio"></param>
        private void CarregaCacheAssociacoes(TipoDadoEnum tipoDado, ResultadoOperacaoTO resultadoOperacaoTO, INegocio balancaEntidadeNegocio)

        {
            // Plu rows are ItemBalancaTO keyed by balança and item code; other types are
            // EntidadeAssociavelTO keyed by balança and entity code, for example "3#1500". The
            // status flag makes each load happen once per ResultadoOperacaoTO, and Dictionary.Add
            // throws if a key repeats.
            if (TipoDadoEnum.Plu.Equals(tipoDado))
            {
                if (!resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado])
                {
                    List<AbstractTO> lstCacheItemBalanca = balancaEntidadeNegocio.SelecionaTOs();
                    foreach (ItemBalancaTO itemBalancaTO in lstCacheItemBalanca)
                    {
                        var key = $"{itemBalancaTO.CodigoBalanca}#{itemBalancaTO.CodigoItem}";
                        resultadoOperacaoTO.CacheAssociacoes[tipoDado].Add(key, itemBalancaTO);
                    }
                    resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado] = true;
                }
            }
            else
            {
                if (!resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado])
                {
                    List<AbstractTO> lstCacheEntidade = balancaEntidadeNegocio.SelecionaTOs();
                    foreach (EntidadeAssociavelTO entidadeTo in lstCacheEntidade)
                    {
                        var key = $"{entidadeTo.CodBalanca}#{entidadeTo.CodEntidade}";
                        resultadoOperacaoTO.CacheAssociacoes[tipoDado].Add(key, entidadeTo);
                    }
                    resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado] = true;
                }
            }
        }

        /// <summary>
        /// Carrega os dados de entidades, em um cache no TO de resultado para otimizar a consulta do método ExisteItemAssociado
        /// </summary>
        /// <param name="tipoDado"></param>
        /// <param name="resultadoOperacaoTO"></param>
        /// <param name="balancaEntidadeNegocio"></param>
        private void CarregaCacheEntidades(TipoDadoEnum tipoDado, ResultadoOperacaoTO resultadoOperacaoTO, IAssociavelABalanca balancaEntidadeNegocio)
        {
            // Entities are keyed by their own Codigo and loaded once per ResultadoOperacaoTO and
            // data type.
            if (!resultadoOperacaoTO.StatusCacheEntidades[tipoDado])
            {
                List<AbstractTO> lstCacheMensagemItem = balancaEntidadeNegocio.SelecionaEntidadeTOs();
                foreach(AbstractTO entidade in lstCacheMensagemItem)
                {
                    resultadoOperacaoTO.CacheEntidades[tipoDado].Add(entidade.Codigo, entidade);
                }
                resultadoOperacaoTO.StatusCacheEntidades[tipoDado] = true;
            }
        }
        #endregion

        /// <summary>
        /// The code string must parse as an int tag number. With parameters, the translated text is
        /// used as a string.Format pattern, so its placeholders must fit the array length.
        /// </summary>
        private string RecuperaMensagem(string CodMensagem, string[] parametros)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            if (parametros == null)
            {
                return traducaoAlnolor.TraduzTag(Convert.ToInt32(CodMensagem));
            }
            else
            {
                string mensagemErroN = traducaoAlnolor.TraduzTag(Convert.ToInt32(CodMensagem));
                return string.Format(mensagemErroN, parametros);
            }
        }

        private string RecuperaMensagem(string CodMensagem)
        {
            return RecuperaMensagem(CodMensagem, null);
        }

        /// <summary>
        /// Método que incrementa o número no campo BAL_NUMERO_CARGA_PROG
        /// </summary>
        public void AtualizaNumeroCargaPrograma(int codigoBalanca)
        {
            // Reads the balança without departments and media, since only the two counters are
            // needed.
            BalancaTO balancaTO = SelecionaPorCodigo(codigoBalanca, false);

            // The program counter moves only when the balança has caught up with it, so repeated
            // calls while they differ change nothing. The value wraps after 9998: 9998 + 1 = 9999
            // fails numero < 9999 and becomes 1, so it stays within 1 to 9998.
            if (balancaTO.NumeroCargaBalanca == balancaTO.NumeroCargaPrograma)
            {
                int numero = balancaTO.NumeroCargaPrograma + 1;
                if (!(numero < 9999))
                    numero = 1;
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
                parametros[1] = new SqlParameter("@BAL_NUMERO_CARGA_PROG", numero);
                Executa("atualizaNumeroCargaPrograma", parametros, false);
            }
        }

        /// <summary>
        /// Método que incrementa o número no campo BAL_NUMERO_CARGA_PROG
        /// </summary>
        public void AtualizaNumeroCargaPrograma(BalancaTO balancaTO)
        {
            // Same rule as the overload above, but the counters are taken from the TO as given and
            // not read again.
            if (balancaTO.NumeroCargaBalanca == balancaTO.NumeroCargaPrograma)
            {
                int numero = balancaTO.NumeroCargaPrograma + 1;
                if (!(numero < 9999))
                    numero = 1;
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@BAL_CODIGO", Convert.ToInt32(balancaTO.Codigo));
                parametros[1] = new SqlParameter("@BAL_NUMERO_CARGA_PROG", numero);
                Executa("atualizaNumeroCargaPrograma", parametros, false);
            }
        }

        /// <summary>
        /// Método que invoca a procedure para atualizar o campo NumeroCargaPrograma de um conjunto de balanças 
        /// </summary>
        /// <param name="srtBalancas">Códigos das balanças separados por vírgula.
        /// </param>
        public void AtualizaNumeroCargaProgramaDesassociacao(string srtBalancas)
        {
            // Passes the list text to the procedure unchanged; DesassociacaoAutomatica builds it
            // as codes joined by ", ".
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@LISTA_COD_BALANCA", srtBalancas);

            Executa("atualizaNumCargaProgDesassociacaoAutomatica", parametros, false);
        }

        public void AtualizaDataUltimaComunicacaoGW(int codigoBalanca)
        {
            // getDate() stamps the database server's clock, not the client's.
            string selectStm = "update tbBalanca set BAL_ULTIMA_CX_GW = getDate()  where bal_codigo = @bal_codigo";

            SqlParameter[] parametros = new SqlParameter[1] {
                new SqlParameter("@BAL_CODIGO", codigoBalanca)
            };

            try
            {
                AbreConexaoParaMetodo();

                using (var sqlComando = new SqlCommand(selectStm, Conexao, Transaction))
                {
                    sqlComando.Parameters.AddRange(parametros);
                    sqlComando.ExecuteNonQuery();
                }
            }
            finally
            {
                FinalizaConexao();
            }
        }

        public DateTime? ConsultaDataUltimaComunicacaoGW(int codigoBalanca)
        {
            string selectStm = "SELECT BAL_ULTIMA_CX_GW FROM tbBalanca where bal_codigo = @bal_codigo";

            SqlParameter[] parametros = new SqlParameter[1] {
                new SqlParameter("@BAL_CODIGO", codigoBalanca)
            };

            DateTime? retorno = null;

            try
            {
                AbreConexaoParaMetodo();

                using (var sqlComando = new SqlCommand(selectStm, Conexao, Transaction))
                {
                    sqlComando.Parameters.AddRange(parametros);
                    object valor = sqlComando.ExecuteScalar();
                    // A NULL column comes back as DBNull and a missing row as null; both end as a
                    // null result.
                    retorno = valor == DBNull.Value ? null : (DateTime?)valor;
                }
            }
            finally
            {
                FinalizaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Associa o <paramref name="dados"/> às balanças definidas pelos parâmetros <paramref name="balancas"/> e/ou <paramref name="balancasMGV3"/>.
        /// Os dados e balanças à utilizarem na associação são definidos conforme o <paramref name="tipoAssociacaoAutomatica"/> selecionado.
        /// Caso o <paramref name="tipoAssociacaoAutomatica"/> seja "Automático" o parâmetro <paramref name="dados"/> deve ser nulo.
        /// Caso o <paramref name="tipoAssociacaoAutomatica"/> seja "Manual" o parâmetro <paramref name="tipoDado"/> deve ser nulo.
        /// Caso o <paramref name="tipoAssociacaoAutomatica"/> seja "Manual" e o <paramref name="tipoDado"/> não seja Balança_Imagem, o parâmetro <paramref name="balancasMGV3"/> deve ser nulo.
        /// </summary>
        /// <param name="dados">
        /// Dados a serem utilizados na associação.
        /// Utilizado apenas na associação manual.
        /// </param>
        /// <param name="tipoDado">
        /// Enum que representa a tabela à qual os dados passados como parâmetro pertencem.
        /// Utilizado apenas na associação manual.
        /// </param>
        /// <param name="balancas">
        /// Balanças á se associar.
        /// </param>
        /// <param name="balancasMGV3">
        /// Famílias de Balanças MGV3 à se associar.
        /// </param>
        /// <param name="tipoAssociacaoAutomatica">
        /// Enum que define se a associação deverá ser automática ou manual.
        /// </param>
        /// <remarks>
        /// Criado em: 16/06/2014.
        /// </remarks>
        public void AssociaDadosBalancas(List<AbstractTO> dados = null, TipoDadoEnum? tipoDado = null, List<BalancaTO> balancas = null, List<FamiliaBalancaMGV3Enum> balancasMGV3 = null, AssociacaoAutomaticaEnum tipoAssociacaoAutomatica = AssociacaoAutomaticaEnum.AssociacaoAutomatica)
        {
            // Refreshes the association parameters first, then shows an indeterminate progress bar
            // whose tag depends on the association type. The bar is closed in finally whether or
            // not the procedure fails.
            MetodosBD.AtualizaParametrosAssociacao(base.NumeroUnidadeNegocio);
            if (tipoAssociacaoAutomatica == AssociacaoAutomaticaEnum.AutomaticoDeptoImagemBalanca)
            {
                BarraProgresso.ExibeProgressoIndeterminado("23009");
            }
            else
            {
                BarraProgresso.ExibeProgressoIndeterminado("106514");
            }

            string strDados = string.Empty;
            string strBalancas = string.Empty;
            string strMgv3 = string.Empty;
                        
            try
            {
                // Each list becomes a comma-separated code string, and a null list an empty
                // string. Example: TOs with codes "7" and "9" give "7,9".
                if (dados != null)
                {
                    string[] arrayDados = new string[dados.Count];
                    for (int i = 0; i < dados.Count; i++)
                        arrayDados[i] = dados[i].Codigo;
                    strDados = string.Join(",", arrayDados);
                }

                if (balancas != null)
                {
                    string[] arrayBalancas = new string[balancas.Count];
                    for (int i = 0; i < balancas.Count; i++)
                        arrayBalancas[i] = balancas[i].Codigo;
                    strBalancas = string.Join(",", arrayBalancas);
                }

                if (balancasMGV3 != null)
                {
                    string[] arrayBalancasMGV3 = new string[balancasMGV3.Count];
                    // Families are sent as their numeric enum values, not their names.
                    for (int i = 0; i < balancasMGV3.Count; i++)
                        arrayBalancasMGV3[i] = Convert.ToInt16(balancasMGV3[i]).ToString();
                    strMgv3 = string.Join(",", arrayBalancasMGV3);
                }

                // A null tipoDado reaches Convert.ToInt16 as a null object and is sent as 0, which
                // is how automatic calls pass no data type.
                var parametros = new SqlParameter[] 
                {
                    new SqlParameter("@tipoAssociacaoAutomatica", Convert.ToInt16(tipoAssociacaoAutomatica)),
                    new SqlParameter("@tipoDado", Convert.ToInt16(tipoDado)),
                    new SqlParameter("@dados", strDados),
                    new SqlParameter("@balancas", strBalancas),
                    new SqlParameter("@balancasMGV3", strMgv3)
                };

                
                // Errors from the procedure call are logged, stored in MensagemErroCadastro and
                // rethrown.
                RealizaProcedimentoAssincrono(parametros, "spAssociaDadosBalancas", true);
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, exception, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                base.MensagemErroCadastro = exception.Message;
                throw exception;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Desassocia os itens presentes na lista <paramref name="dados"/> das balanças presentes na 
        /// lista <paramref name="balancas"/>.
        /// </summary>
        /// <param name="dados">
        /// Itens a serem desassociados da balança.
        /// </param>
        /// <param name="balancas">
        /// Balanças na quais os itens em <paramref name="dados"/> se associaram.
        /// </param>
        /// <remarks>
        /// Criado em: 30/07/2014.
        /// </remarks>
        public void DesassociaItensBalancas(bool manterAssociacaoManual, List<int> dados, List<int> balancas)
        {
            // Same string building as AssociaDadosBalancas, with int lists. Example: items [10,
            // 20] and balanças [3] give "10,20" and "3".
            BarraProgresso.ExibeProgressoIndeterminado("106017");

            string strDados = string.Empty;
            string strBalancas = string.Empty;
            try           
            {

                if (dados != null)
                {
                    string[] arrayDados = new string[dados.Count];
                    for (int i = 0; i < dados.Count; i++)
                        arrayDados[i] = dados[i].ToString();
                    strDados = string.Join(",", arrayDados);
                }

                if (balancas != null)
                {
                    string[] arrayBalancas = new string[balancas.Count];
                    for (int i = 0; i < balancas.Count; i++)
                        arrayBalancas[i] = balancas[i].ToString();
                    strBalancas = string.Join(",", arrayBalancas);
                }

                var parametros = new SqlParameter[] 
                {
                    new SqlParameter("@manterAssociacaoManual", manterAssociacaoManual),
                    new SqlParameter("@itens", strDados),
                    new SqlParameter("@balancas", strBalancas)
                };

                RealizaProcedimentoAssincrono(parametros, "spDesassociaItensBalancas", true);
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, exception, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                base.MensagemErroCadastro = exception.Message;
                throw exception;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Desassocia os dados ou as balanças.
        /// O parâmetro <paramref name="desassociacaoAutomatica"/> define se a desassociação será feita
        /// automaticamente ou não.
        /// Caso a desassociação seja automática:
        /// O parâmetro <paramref name="tipoDado"/> deve ser nulo.
        /// O parâmetros <paramref name="balancasMGV3"/> pode ser nulo caso hajam balanças a serem selecionadas.
        /// O parâmetros <paramref name="balancas"/> pode ser nulo caso hajam balanças MGV6 a serem selecionadas.
        /// O parâmetro <paramref name="dados"/> não pode ser nulo.
        /// Caso a desassociação NÃO seja automática:
        /// Os parâmetros <paramref name="balancasMGV3"/> e <paramref name="balancas"/> não podem ser nulos e 
        /// apenas um dos dois não poderão estar vazios.
        /// O parâmetro <paramref name="tipoDado"/> pode ser nulo apenas se o tipo nos dados presentes em <paramref name="dados"/> 
        /// for de tipo Balanca_Imagem.
        /// O parâmetro <paramref name="dados"/> pode ser nulo caso o tipo nos dados presentes em <paramref name="dados"/> seja Balanca_Imagem. 
        /// Caso contrário <paramref name="dados"/> deve ser não nulo.
        /// O parâmetro <paramref name="manterAssociacaoManual"/> mantêm a associação manual do dado relacionado com a balança.
        /// <remarks>
        /// Criado em: 10/07/2014.
        /// </remarks>
        /// </summary>
        /// <param name="dados">
        /// Dados à serem associados.
        /// </param>
        /// <param name="balancas">
        /// Balanças à serem considerados na desassociação. Não podem ser nulas caso a associação não seja automática.
        /// </param>
        /// <param name="balancasMGV3">
        /// Balanças MGV3 à serem considerados na desassociação. Não podem ser nulas caso a associação não seja automática.
        /// </param>
        /// <param name="tipoDado">
        /// Tipo de dados presentes em <paramref name="dados"/>. Não podem ser nulos caso a associação não seja automática e 
        /// os dados presentes em <paramref name="dados"/> não sejam do tipo Balanca_imagem.
        /// </param>
        /// <param name="desassociacaoAutomatica">
        /// Define o modo da desassociação (automática ou não).
        /// </param>
        /// <param name="manterAssociacaoManual">
        /// Mantêm as associações manuais dos dados de acordo com as entidades.
        /// </param>
        public void DesassociaDadosBalancas(bool manterAssociacaoManual, AssociacaoAutomaticaEnum desassociacaoAutomatica,
            List<int> dados, TipoDadoEnum? tipoDado, List<int> balancas, List<FamiliaBalancaMGV3Enum> balancasMGV3)
        {
            // The result TO carries the lists and caches used by the automatic path; the manual
            // paths go straight to stored procedures.
            List<AbstractTO> lstCacheBalancas = new List<AbstractTO>();

            List<object> lstErros = new List<object>();

            ResultadoOperacaoTO resultadoOperacaoTO = new ResultadoOperacaoTO();
            resultadoOperacaoTO.ListaAssociacao = lstCacheBalancas;
            resultadoOperacaoTO.ListaErros = lstErros;

            // Invalid combinations stop before any database work with a required-field error.
            if (CombinacaoParametrosInvalida(manterAssociacaoManual, desassociacaoAutomatica, dados, tipoDado, balancas, balancasMGV3))
            {
                throw new CampoObrigatorioException("20000");
            }

            try
            {
                // Automatic mode ignores dados, balancas and tipoDado. Manual mode sends Plu to
                // the item procedure and every other type to the entity procedure, which reads
                // tipoDado.Value and so needs it non-null.
                if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.AssociacaoAutomatica)
                {
                    DesassociacaoAutomatica(resultadoOperacaoTO, manterAssociacaoManual);
                }
                else
                {
                    if (tipoDado == TipoDadoEnum.Plu)
                    {
                        DesassociaItensBalancas(manterAssociacaoManual, dados, balancas);
                    }
                    else
                    {
                        DesassociaEntidades(manterAssociacaoManual, dados, tipoDado.Value, balancas);
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, exception, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw exception;
            }
        }



        /// <summary>
        /// Always rejects AutomaticoDeptoImagemBalanca. Automatic mode is rejected when balancas or
        /// dados has items. Manual mode needs balancas and balancasMGV3 both non-null, at least one
        /// of them non-empty, and dados non-null and non-empty. Example: balancas [], balancasMGV3
        /// [BalancasDeGondola] and dados [5] pass. Other modes are accepted.
        /// </summary>
        private bool CombinacaoParametrosInvalida(bool manterAssociacaoManual, AssociacaoAutomaticaEnum desassociacaoAutomatica, List<int> dados, TipoDadoEnum? tipoDado, List<int> balancas, List<FamiliaBalancaMGV3Enum> balancasMGV3)
        {
            if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.AutomaticoDeptoImagemBalanca)
            {
                return true;
            }

            if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.AssociacaoAutomatica)
            {
                if (!(balancas == null || balancas.Count <= 0) || (dados != null && dados.Count > 0))
                {
                    return true;
                }
            }

            if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual)
            {
                // When dados is null the left side is already true, so dados.Count is never read
                // on a null list.
                if (!(balancas != null && balancasMGV3 != null && (balancas.Count != 0 || balancasMGV3.Count != 0) && dados != null) || dados.Count == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Desassocia as entidades presentes na lista <paramref name="dados"/> das balanças presentes na 
        /// lista <paramref name="balancas"/>.
        /// </summary>
        /// <param name="dados">
        /// Entidades à serem desassociadas da balança.
        /// </param>
        /// <param name="tipoDado">
        /// Define o tipo do dado relacionado à entidade.
        /// </param>
        /// <param name="balancas">
        /// Balanças nas quais as entidades presentes em <paramref name="dados"/>
        /// se associaram.
        /// </param>
        /// <remarks>
        /// Criado em: 30/07/2014.
        /// </remarks>
        private void DesassociaEntidades(bool manterAssociacaoManual, List<int> dados, TipoDadoEnum tipoDado, List<int> balancas)
        {
            // Same pattern as DesassociaItensBalancas, but it also sends the data type as its
            // numeric value to spDesassociaEntidades.
            BarraProgresso.ExibeProgressoIndeterminado("108501");

            string strDados = string.Empty;
            string strBalancas = string.Empty;
            try         
            {

                if (dados != null)
                {
                    string[] arrayDados = new string[dados.Count];
                    for (int i = 0; i < dados.Count; i++)
                        arrayDados[i] = dados[i].ToString();
                    strDados = string.Join(",", arrayDados);
                }

                if (balancas != null)
                {
                    string[] arrayBalancas = new string[balancas.Count];
                    for (int i = 0; i < balancas.Count; i++)
                        arrayBalancas[i] = balancas[i].ToString();
                    strBalancas = string.Join(",", arrayBalancas);
                }

                var parametros = new SqlParameter[] 
                {
                    new SqlParameter("@manterAssociacaoManual", manterAssociacaoManual),
                    new SqlParameter("@dados", strDados),
                    new SqlParameter("@balancas", strBalancas),
                    new SqlParameter("@codTipoDado", Convert.ToInt16(tipoDado))
                };

                RealizaProcedimentoAssincrono(parametros, "spDesassociaEntidades", true);
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, exception, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                base.MensagemErroCadastro = exception.Message;
                throw exception;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Desassocia automaticamente os itens e entidades das balanças MGVIII e MGV6.
        /// </summary>
        /// <param name="resultadoOperacaoTO">
        /// TO de resultado da operação. 
        /// </param>
        /// <remarks>
        /// Criado em: 30/07/2014.
        /// </remarks>
        private void DesassociacaoAutomatica(ResultadoOperacaoTO resultadoOperacaoTO, bool manterAssociacaoManual)
        {
            // Runs every automatic desassociation in one transaction in a fixed order, moving the
            // progress bar after each step. Any failure rolls back all of them, logs the error and
            // rethrows it.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var itemBalancaNegocio = transaction.Fabrica<ItemBalancaNegocio>(base.NumeroUnidadeNegocio);
            var itemNegocio = transaction.Fabrica<ItemNegocio>(base.NumeroUnidadeNegocio);
            var balancaNegocio = transaction.Fabrica<BalancaNegocio>(base.NumeroUnidadeNegocio);
            var deptoNegocio = transaction.Fabrica<DepartamentoNegocio>(base.NumeroUnidadeNegocio);
            var itemBalancaNegocioMGVIII = transaction.Fabrica<ItemBalancaMGVIIINegocio>(base.NumeroUnidadeNegocio);
            var balancaInfoExtMGVIIINegocio = transaction.Fabrica<BalancaInfExtMGVIIINegocio>(base.NumeroUnidadeNegocio);
            var balancaInfoExtNegocio = transaction.Fabrica<BalancaInformacaoExtraNegocio>(base.NumeroUnidadeNegocio);
            var balancaInfoNutricionalNegocio = transaction.Fabrica<BalancaInformacaoNutricionalNegocio>(base.NumeroUnidadeNegocio);
            var balancaCampoExtra1Negocio = transaction.Fabrica<BalancaCampoExtra1Negocio>(base.NumeroUnidadeNegocio);
            var balancaCampoExtra2Negocio = transaction.Fabrica<BalancaCampoExtra2Negocio>(base.NumeroUnidadeNegocio);
            var balancaCampoExtra3Negocio = transaction.Fabrica<BalancaCampoExtra3Negocio>(base.NumeroUnidadeNegocio);
            var balancaCampoExtra4Negocio = transaction.Fabrica<BalancaCampoExtra4Negocio>(base.NumeroUnidadeNegocio);
            var balancaMidiaNegocio = transaction.Fabrica<BalancaMidiaNegocio>(base.NumeroUnidadeNegocio);
            var balancaConservacaoNegocio = transaction.Fabrica<BalancaConservacaoNegocio>(base.NumeroUnidadeNegocio);
            var balancaFornecedorNegocio = transaction.Fabrica<BalancaFornecedorNegocio>(base.NumeroUnidadeNegocio);
            var balancaFracionadorNegocio = transaction.Fabrica<BalancaFracionadorNegocio>(base.NumeroUnidadeNegocio);
            var balancaImagemNegocio = transaction.Fabrica<BalancaImagemNegocio>(base.NumeroUnidadeNegocio);
            var balancaSomNegocio = transaction.Fabrica<BalancaSomNegocio>(base.NumeroUnidadeNegocio);
            var balancaTaraNegocio = transaction.Fabrica<BalancaTaraNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                // The connection and the transaction are opened before any step, so all the
                // factory objects above work inside the same transaction.
                AbreConexao();
                transaction.BeginTransaction();

                BarraProgresso.ExibeProgresso("108501");
                // Eighteen steps are declared, matching the eighteen IncrementaProgresso calls
                // below; adding or removing a step means changing both.
                BarraProgresso.CalculaIncremento(18);

                BarraProgresso.AtualizaTextoProgreso("108502", "106503", true);
                // The item desassociation returns the associations it removed; their balanças get
                // a new program load number below.
                List<AbstractTO> lstBalancaItens = itemBalancaNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();
                //Atualiza num carga progr usado na desassociacação automática
                string tmsListaBalancas = "";
                List<Int32> listCodigosBalancasSincronizadas = new List<Int32>();
                if (lstBalancaItens.Count > 0)
                {
                    // Each balança code is added once. Example: items on balanças 3, 3 and 5 give
                    // "3, 5, ", and the trailing ", " is cut to "3, 5". The cut runs only when
                    // there were items, so it never works on an empty string.
                    foreach (ItemBalancaTO item in lstBalancaItens)
                    {
                        if (!listCodigosBalancasSincronizadas.Contains(item.CodigoBalanca))
                        {
                            tmsListaBalancas += item.CodigoBalanca.ToString() + ", ";
                            listCodigosBalancasSincronizadas.Add(item.CodigoBalanca);
                        }
                    }
                    tmsListaBalancas = tmsListaBalancas.Remove(tmsListaBalancas.Length - 2);

                    //Atualizo na tabela de trabalho o número de carga das balanças
                    AtualizaNumeroCargaProgramaDesassociacao(tmsListaBalancas);
                }
                BarraProgresso.IncrementaProgresso();
                // The item desassociation of the other family runs twice, once with true and once
                // with false as its second argument.
                itemBalancaNegocioMGVIII.DesassociacaoAutomatica(manterAssociacaoManual, true);
                BarraProgresso.IncrementaProgresso();
                itemBalancaNegocioMGVIII.DesassociacaoAutomatica(manterAssociacaoManual, false);
                BarraProgresso.IncrementaProgresso();

                // From here each step updates the progress text and then removes one kind of
                // association, all with the same manterAssociacaoManual value.
                BarraProgresso.AtualizaTextoProgreso("108502", "106502", true);
                balancaInfoExtNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();
                balancaInfoExtMGVIIINegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106516", true);
                balancaInfoNutricionalNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();
                
                BarraProgresso.AtualizaTextoProgreso("108502", "106518", true);
                balancaFornecedorNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106517", true);
                balancaFracionadorNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106519", true);
                balancaTaraNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106520", true);
                balancaCampoExtra1Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106521", true);
                balancaCampoExtra2Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106523", true);
                balancaCampoExtra3Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106524", true);
                balancaCampoExtra4Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106525", true);
                balancaMidiaNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106522", true);
                balancaConservacaoNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106511", true);
                balancaImagemNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106505", true);
                balancaSomNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                // The commit is reached only after all eighteen steps succeed.
                transaction.CommitTransaction();
            }
            catch (Exception exception)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, exception, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw exception;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
                FinalizaConexao();
            }
        }

        public List<BalancaTO> ConsultaBalancaPorCodDepartamento(int CodDepartamento)
        {
            // Every row goes through MontaTO with departments and media, so each balança costs
            // extra queries. An empty result gives an empty list, never null.
            List<BalancaTO> lstBalancaTO = new List<BalancaTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@DPT_CODIGO", CodDepartamento);
            DataSet dsBalanca = Seleciona("consultaBalancaPorCodDepartamento", parametros);
            DataTable dtBalancaTO = dsBalanca.Tables[0];
            if (dtBalancaTO.Rows.Count > 0)
            {
                BalancaTO balancaTO;
                foreach (DataRow drAtual in dtBalancaTO.Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstBalancaTO.Add(balancaTO);
                }
                return lstBalancaTO;
            }
            else
                return lstBalancaTO;
        }

        public List<BalancaTO> ConsultaBalancasNaoMGVIIIPorCodDepartamento(int CodDepartamento)
        {
            // Same as ConsultaBalancaPorCodDepartamento, using the
            // consultaBalancaNaoMGVIIIPorCodDepartamento query.
            List<BalancaTO> lstBalancaTO = new List<BalancaTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@DPT_CODIGO", CodDepartamento);
            DataSet dsBalanca = Seleciona("consultaBalancaNaoMGVIIIPorCodDepartamento", parametros);
            DataTable dtBalancaTO = dsBalanca.Tables[0];
            if (dtBalancaTO.Rows.Count > 0)
            {
                BalancaTO balancaTO;
                foreach (DataRow drAtual in dtBalancaTO.Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstBalancaTO.Add(balancaTO);
                }
                return lstBalancaTO;
            }
            else
                return lstBalancaTO;
        }

        public List<BalancaTO> ConsultaPorCodParametro(string codigoParametroBalanca)
        {
            // Sets CodParametro on this instance as a side effect, and the other 65 parameters
            // carry this instance's current values. The code string must parse as an int.
            CodParametro = Convert.ToInt32(codigoParametroBalanca);
            SqlParameter[] parametros = ObtemParametros();

            DataSet dsBalanca = Seleciona("selecionarPorCodParametro", parametros);
            DataTable dtBalanca = dsBalanca.Tables[0];
            if (dtBalanca.Rows.Count > 0)
            {
                BalancaTO balancaTO;
                List<BalancaTO> lstBalancaTO = new List<BalancaTO>();
                foreach (DataRow drAtual in dtBalanca.Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstBalancaTO.Add(balancaTO);
                }
                return lstBalancaTO;
            }
            else
                return new List<BalancaTO>();
        }

        /// <summary>
        /// Método que retorna todos os registros da tabela tbBalanca.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // A call with no arguments reaches this override rather than the overload with an
            // optional argument, and loads departments and media for every row.
            return SelecionaTOs("selecionarTodos");
        }

        public List<AbstractTO> SelecionaTOs(bool carregaDeptosAssociados = true)
        {
            // Lets callers skip the department and media queries for each row.
            return SelecionaTOs("selecionarTodos", carregaDeptosAssociados);
        }

        /// <summary>
        /// Método que retorna os registros da tabela tbBalanca.
        /// </summary>
        /// <param name="query">Nome da query que contem no arquivo da query</param>
        public List<AbstractTO> SelecionaTOs(string query, bool carregaDeptosAssociados = true)
        {
            // A result with no tables gives an empty list.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona(query);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual, carregaDeptosAssociados);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }


        /// <summary>
        /// Método que retorna todos os registros da tabela tbBalanca detalhados por códigos.
        /// </summary>
        public List<BalancaTO> SelecionaDetalhesTOs()
        {
            // Casts the TOs and fills the display fields through AjustaBalanca, which uses the
            // per-instance caches.
            List<BalancaTO> lstBalancaTO = SelecionaTOs().ConvertAll<BalancaTO>(convertParaBalancaTO);
            return AjustaListaBalancas(lstBalancaTO);
        }

        public BalancaTO SelecionaDetalhadoPorCodigo(int codBalanca)
        {
            // Loads departments and media as well, then fills the display fields.
            BalancaTO balanca = SelecionaPorCodigo(codBalanca);
            return AjustaBalanca(balanca);
        }

        private BalancaTO AjustaBalanca(BalancaTO balancaTO)
        {
            // Fills display strings: type name, label number and code, communication medium and
            // sound card value. Each lookup is skipped when its code is 0 or null, and the type,
            // medium and sound card results are cached in the instance dictionaries.
            TipoBalancaTO tipoBalancaTO;
            if (balancaTO.CodTipoBalanca != 0)
            {
                tipoBalancaTO = null;
                if (FCacheTipoBalanca.ContainsKey(balancaTO.CodTipoBalanca.ToString()))
                    tipoBalancaTO = FCacheTipoBalanca[balancaTO.CodTipoBalanca.ToString()];
                else
                {
                    tipoBalancaTO = TipoBalanca.SelecionaPorCodigo(balancaTO.CodTipoBalanca, true, true);
                    FCacheTipoBalanca.Add(balancaTO.CodTipoBalanca.ToString(), tipoBalancaTO);
                }
                balancaTO.TipoBalancaStr = tipoBalancaTO.Nome;
            }
            if ((balancaTO.CodEtiquetLoja != null) && (balancaTO.CodEtiquetLoja != 0))
            {
                int codigoEtiqueta, codigoEtiquetaLoja;
                EtiquetaNegocio etiquetaNegocio;
                etiquetaNegocio = new EtiquetaNegocio(base.NumeroUnidadeNegocio);
                etiquetaNegocio.Link(this);
                // Label data is fetched for each balança without a cache; the store-label code
                // that comes back is not kept.
                int etiquetaNumero = etiquetaNegocio.SelecionaEtiquetaBalanca(Convert.ToInt32(balancaTO.Codigo), out codigoEtiqueta, out codigoEtiquetaLoja);
                balancaTO.NumeroEtiqueta = etiquetaNumero;
                balancaTO.CodEtiqueta = codigoEtiqueta;
            }
            if (balancaTO.MeioComunicacao != 0)
            {
                MeioComunicacaoTO meioComunicacaoTO;
                meioComunicacaoTO = null;
                if (FCacheMeioComunicacao.ContainsKey(balancaTO.MeioComunicacao.ToString()))
                    meioComunicacaoTO = FCacheMeioComunicacao[balancaTO.MeioComunicacao.ToString()];
                else
                {
                    meioComunicacaoTO = MeioComNegocio.SelecionaPorCodigo(balancaTO.MeioComunicacao);
                    FCacheMeioComunicacao.Add(balancaTO.MeioComunicacao.ToString(), meioComunicacaoTO);
                }

                balancaTO.MeioComunicacaoStr = meioComunicacaoTO.Descricao;
            }
            // Only the sound card value is shown, converted to text from the cached or fetched
            // CartaoSomTO.
            if ((balancaTO.CodCartaoSom != null) && (balancaTO.CodCartaoSom != 0))
            {
                CartaoSomTO cartaoSomTO = null;
                if (FCacheCartaoSom.ContainsKey(balancaTO.CodCartaoSom.ToString()))
                    cartaoSomTO = FCacheCartaoSom[balancaTO.CodCartaoSom.ToString()];
                else
                {
                    cartaoSomTO = CartaoSom.SelecionaPorCodigo(balancaTO.CodCartaoSom);
                    FCacheCartaoSom.Add(balancaTO.CodCartaoSom.ToString(), cartaoSomTO);
                }

                balancaTO.CartaoSomStr = cartaoSomTO.Valor.ToString(); ;
            }
            return balancaTO;
        }

        /// <summary>
        /// Used by ConvertAll; the cast throws InvalidCastException if the list holds another kind
        /// of TO.
        /// </summary>
        private BalancaTO convertParaBalancaTO(AbstractTO abstractTO)
        {
            return (BalancaTO)abstractTO;
        }

        /// <summary>
        /// Método que retorna os registros que possuem teclado.
        /// </summary>
        public List<AbstractTO> SelecionaPossuiTeclado()
        {
            // Same loop as SelecionaTOs, with the selecionarPossuiTeclado query and full MontaTO
            // loading.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona("selecionarPossuiTeclado");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }

        /// <summary>
        /// Método que retorna os registros da tabela tbBalanca.
        /// </summary>
        public List<AbstractTO> SelecionaComAcumuladosAtivoTOs()
        {
            // Same loop with the selecionarComAcumuladosAtivo query.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona("selecionarComAcumuladosAtivo");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }

        /// <summary>
        /// Método que retorna os registros da tabela tbBalanca.
        /// </summary>
        public List<AbstractTO> SelecionaComTransacoesAcumuladasAtivaTOs()
        {
            // Same loop with the selecionarComAcumuladosTransacoesAtivo query.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona("selecionarComAcumuladosTransacoesAtivo");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }

        /// <summary>
        /// Método que retorna os registros da tabela tbBalanca.
        /// </summary>
        public List<AbstractTO> SelecionaComEtiquetaImpressasAcumuladasAtivaTOs()
        {
            // Same loop with the selecionarComAcumuladosEtiquetasImpAtiva query.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona("selecionarComAcumuladosEtiquetasImpAtiva");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }

        /// <summary>
        /// Método que retorna os registros da tabela tbBalanca.
        /// </summary>
        public List<AbstractTO> SelecionaComSobrecargaAtivaTOs()
        {
            // Same loop with the selecionarComSobrecargaAtiva query.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona("selecionarComSobrecargaAtiva");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }

        /// <summary>
        /// Método que retorna os registros da tabela tbBalanca.
        /// </summary>
        public List<AbstractTO> SelecionaComToleranciaAtivaTOs()
        {
            // Same loop with the selecionarComToleranciaAtiva query.
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet ds = Seleciona("selecionarComToleranciaAtiva");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    balancaTO = this.MontaTO(drAtual);
                    lstAbstractTO.Add(balancaTO);
                }
            }

            return lstAbstractTO;
        }

        /// <summary>
        /// Counts the idioms that match the balança's type; the argument must be a BalancaTO or the
        /// cast throws.
        /// </summary>
        public bool VerificaSeBalancaPossueSuporteParaOIdiomaAtual(int codigoIdiomaAtual, AbstractTO balanca)
        {
            bool existeIdiomaParaOIdiomaAtual;
            List<SqlParameter> lstParametro = new List<SqlParameter>();
            lstParametro.Add(new SqlParameter("@IDM_CODIGO_ATUAL", codigoIdiomaAtual));
            lstParametro.Add(new SqlParameter("@TPB_CODIGO", ((BalancaTO)balanca).CodTipoBalanca));
            object retorno = ExecutaEscalar(ConstantesNegocio.STR_BAL_SELECIONAR_IDIOMA_TIPO_BALANCA, lstParametro.ToArray(), false, false);
            // Putting "0" in front turns an empty text into 0. Example: a DBNull result prints as
            // "" and gives "0", so false; a count of 3 gives "03", that is 3, so true.
            existeIdiomaParaOIdiomaAtual = Convert.ToInt32("0" + retorno.ToString()) > 0;
            return existeIdiomaParaOIdiomaAtual;
        }

        /// <summary>
        /// Método que retorna o registro da tabela BALANCA
        /// </summary>
        /// <param name="codigoBalanca">Valor do código do BALANCA que será retornado.</param>
        public BalancaTO SelecionaPorCodigo(int codigoBalanca, bool carregaDeptosAssociados = true)
        {
            // A missing code returns a new empty TO, not null; callers such as
            // VerificaSeBalancaTrabalhaComOperadores check for an empty Codigo instead.
            BalancaTO balancaTO = new BalancaTO();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            DataSet dsSelecionaPorCodigo = Seleciona("selecionarPorCodigo", parametros);
            if (dsSelecionaPorCodigo.Tables[0].Rows.Count > 0)
            {
                DataRow drBalanca = dsSelecionaPorCodigo.Tables[0].Rows[0];
                // Populo o TO com as informações que vêem do banco de dados.
                balancaTO = MontaTO(drBalanca, carregaDeptosAssociados);
            }
            return balancaTO;
        }


        /// <summary>
        /// Returns -1 when no row matches; with several matches the first row wins.
        /// </summary>
        public int SelecionaPorEnderecoIP(string enderecoIP)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_ENDERECO_IP", enderecoIP);
            DataSet dsSelecionaPorCodigo = Seleciona("selecionarPorEnderecoIP", parametros);
            int codigoBalanca = -1;
            if (dsSelecionaPorCodigo.Tables[0].Rows.Count > 0)
            {
                DataRow drBalanca = dsSelecionaPorCodigo.Tables[0].Rows[0];
                // Populo o TO com as informações que vêem do banco de dados.
                codigoBalanca = Convert.ToInt32(drBalanca["BAL_CODIGO"]);
            }
            return codigoBalanca;
        }

        /// <summary>
        /// Runs inline SQL through Seleciona with the parameter name taken from
        /// TabelaBase.GetParametro. Returns -1 when no balança uses the port.
        /// </summary>
        public int SelecionaPorPortaComunicao(int porta)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("BAL_PORTA_COMUNICACAO"), porta);

            DataSet dsSelecionaPorCodigo = Seleciona("SELECT BAL_CODIGO FROM tbBalanca WHERE BAL_PORTA_COMUNICACAO = @BAL_PORTA_COMUNICACAO", parametros, true, false);
            int codigoBalanca = -1;
            if (dsSelecionaPorCodigo.Tables[0].Rows.Count > 0)
            {
                DataRow drBalanca = dsSelecionaPorCodigo.Tables[0].Rows[0];
                // Populo o TO com as informações que vêem do banco de dados.
                codigoBalanca = Convert.ToInt32(drBalanca["BAL_CODIGO"]);
            }
            return codigoBalanca;
        }

        /// <summary>
        /// Only active balanças count here. It builds its own command with TIME_OUT_CMD_SQL, fills
        /// the DataSet and closes the connection in finally before reading the result.
        /// </summary>
        public int SelecionaPorEnderecoIPBaseOficial(string enderecoIP)
        {
            int codigoBalanca = -1;
            DataSet dsSelecionaPorCodigo = new DataSet();
            try
            {
                // Abro e fecho a conexão aqui para não afetar a transação de onde esse método é chamado.
                AbreConexaoParaMetodo();
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT Bal_codigo FROM tbBalanca WHERE BAL_ENDERECO_IP = @BAL_ENDERECO_IP and BAL_ATIVA = 1 ");
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@BAL_ENDERECO_IP", enderecoIP);
                using (SqlCommand cmd = new SqlCommand(sql.ToString(), Conexao, Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    cmd.Parameters.AddRange(parametros);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dsSelecionaPorCodigo);
                    }
                }
            }
            finally
            {
                FinalizaConexao();
            }

            if (dsSelecionaPorCodigo.Tables[0].Rows.Count > 0)
            {
                DataRow drBalanca = dsSelecionaPorCodigo.Tables[0].Rows[0];
                // Populo o TO com as informações que vêem do banco de dados.
                codigoBalanca = Convert.ToInt32(drBalanca["BAL_CODIGO"]);
            }
            return codigoBalanca;
        }

        /// <summary>
        /// Método que retorna o número de programa da tabela BALANCA
        /// </summary>
        /// <param name="codigoBalanca">Código da balança que retornará o número do programa.</param>
        public int SelecionaNumeroCargaProgramaPorBalanca(int codigoBalanca)
        {
            // Unlike the supervision query below, a missing balança always throws here.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            using (DataSet dsSelecionaPorCodigo = Seleciona("selecionaNumeroCargaPrograma", parametros))
            {
                int numeroCarga = -1;
                if (dsSelecionaPorCodigo.Tables[0].Rows.Count > 0)
                {
                    DataRow drBalanca = dsSelecionaPorCodigo.Tables[0].Rows[0];
                    // Populo o TO com as informações que vêem do banco de dados.
                    numeroCarga = Convert.ToInt32(drBalanca["BAL_NUMERO_CARGA_PROG"]);
                }
                else
                {
                    throw new Exception(String.Format("Balança {0} não localizada na loja {1} ", codigoBalanca, NumeroUnidadeNegocio));
                }
                return numeroCarga;
            }
        }

        /// <summary>
        /// Reads the load counters from tbSupervisaoBalanca as (PROG, ATUAL). MontaTO passes false,
        /// so a missing row gives (-1, -1) instead of an exception.
        /// </summary>
        public Tuple<int, int> SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(int codigoBalanca, bool lancaException = true)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);


            string query = $@"SELECT BAL_NUMERO_CARGA_PROG, BAL_NUMERO_CARGA_ATUAL FROM tbSupervisaoBalanca WHERE BAL_CODIGO = @BAL_CODIGO";
            using (DataSet dsSelecionaPorCodigo = Seleciona(query, parametros, true, false))
            {
                Tuple<int, int> tupleCargas = new Tuple<int, int>(-1, -1);
                if (dsSelecionaPorCodigo.Tables[0].Rows.Count > 0)
                {
                    DataRow drBalanca = dsSelecionaPorCodigo.Tables[0].Rows[0];
                    // Populo o TO com as informações que vêem do banco de dados.
                    tupleCargas = new Tuple<int, int>(Convert.ToInt32(drBalanca["BAL_NUMERO_CARGA_PROG"]),
                                                      Convert.ToInt32(drBalanca["BAL_NUMERO_CARGA_ATUAL"]));
                }
                else
                {
                    if (lancaException)
                        throw new Exception(String.Format("Balança {0} não localizada na loja {1} ", codigoBalanca, NumeroUnidadeNegocio));
                }

                return tupleCargas;
            }
        }



        /// <summary>
        /// Método que consulta os códigos das balanças.
        /// </summary>
        /// <param name="apenasAtivas">Indica se a pesquisa será feita apenas em balanças ativas</param>
        /// <returns>lista de códigos de balancas</returns>
        public List<int> ConsultaCodigosBalancas(bool apenasAtivas)
        {
            // The activity filter runs in memory over all the codes the query returns.
            List<int> lstCodigosBalancas = new List<int>();
            DataSet dsBalanca = Seleciona("consultaCodigosBalancas");

            if (dsBalanca.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsBalanca.Tables[0].Rows)
                {
                    bool addCodigoBal = true;

                    if (apenasAtivas && !Convert.ToBoolean(drAtual["BAL_ATIVA"]))
                        addCodigoBal = false;

                    if (addCodigoBal)
                        lstCodigosBalancas.Add(Convert.ToInt32(drAtual["BAL_CODIGO"]));
                }
            }

            return lstCodigosBalancas;
        }

        /// <summary>
        /// Método que consulta os códigos das balanças.
        /// </summary>
        /// <param name="listaCodigosDepartamentos">Códigos de departamentos</param>
        /// <returns>lista de códigos de balancas</returns>
        public List<int> ConsultaCodigosPorDepartamentos(List<int> listaCodigosDepartamentos)
        {
            // Merges balanças from several departments into keys: types 10 and 11 map to -1, types
            // 12 to 14 to -2, and others to their own code, each key added once. Example:
            // department 1 with balanças 3 (type 10) and 4 (type 11), plus department 2 with 4 and
            // 7 (type 20), gives [-1, 7].
            List<int> lstCodigosBalancas = new List<int>();
            foreach (var codigoDepto in listaCodigosDepartamentos)
            {
                foreach (BalancaTO balanca in ConsultaBalancaPorCodDepartamento(codigoDepto))
                {
                    int chaveBalancasAdicionaisDeciJusto;
                    if (balanca.CodTipoBalanca == 10 || balanca.CodTipoBalanca == 11)
                        chaveBalancasAdicionaisDeciJusto = -1;
                    else if (balanca.CodTipoBalanca == 12 || balanca.CodTipoBalanca == 13 || balanca.CodTipoBalanca == 14)
                        chaveBalancasAdicionaisDeciJusto = -2;
                    else
                        chaveBalancasAdicionaisDeciJusto = Convert.ToInt32(balanca.Codigo);


                    if (!lstCodigosBalancas.Contains(chaveBalancasAdicionaisDeciJusto))
                    {
                        lstCodigosBalancas.Add(chaveBalancasAdicionaisDeciJusto);
                    }
                }
            }

            return lstCodigosBalancas;
        }



        public bool VerificaSeBalancaTrabalhaComOperadores(int codBalanca)
        {
            // Casts the type code to TipoBalancaEnum and reads that member's operator attribute.
            // An unknown balança throws NegocioException with the text of tag 117067, filled with
            // the code and the store.
            bool retorno = false;
            BalancaTO balancaTO = this.SelecionaPorCodigo(codBalanca, false);
            if (balancaTO != null && !string.IsNullOrEmpty(balancaTO.Codigo))
            {
                TipoBalancaEnum tipoBalanca = (TipoBalancaEnum)balancaTO.CodTipoBalanca;
                retorno = LeitorAtributoMGV.RecuperaOperadorAttribute(tipoBalanca);
            }
            else
            {
                throw new NegocioException(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(117067), codBalanca, NumeroUnidadeNegocio));
            }
            return retorno;
        }

        public override void ValidaSalvar()
        {
            // Checks run in this order and the first failure throws: transceiver code clash,
            // observation over 100 characters, duplicate code for a new record, IP or port rules,
            // required fields, code range. Only after all pass is Data stamped and the base
            // validation run.
            BalancaTO balNegocioTO = new BalancaTO();
            if ((Codigo != null) && (Codigo.Length != 0))
            {
                // The stored row, if any, is used only for the duplicate check on a new record; an
                // empty Codigo skips the read.
                balNegocioTO = this.SelecionaPorCodigo(Convert.ToInt32(Codigo));
            }
            /*Verificar regras de negócio
		    * Caso o código da balança seja igual ao código do transceptor lançar uma exceção passando como parâmetro o Codigo.
		    * A mensagem de erro é : "Já existe um transceptor com o mesmo código cadastrado!".
		    */
            if (this.ExisteTransceptorComMesmoCodigoBalanca())
            {
                throw new DadosInvalidosException("18503", new object[] { Codigo });
            }

            /* Caso o tamanho do nome seja maior que 100 lançar uma exceção passando como parâmetro o Codigo.
             * A mensagem de erro é : "Descrição não pode ter mais de 100 caracteres!".
             */
            if (!Validador.TamanhoMaximoPermitido(Observacao, 0, 100))
            {
                throw new DadosInvalidosException("18504", new object[] { Codigo });
            }

            if (base.NovoRegistro && !string.IsNullOrEmpty(balNegocioTO.Codigo))
            {
                throw new DadosInvalidosException("18505", new object[] { Codigo });
            }

            if (!CopiaDeLoja)
            {

                // Communication medium 1 skips the network checks. For other media, the
                // DevicediAppWebsocket integration checks the port, and every other integration
                // checks the IP.
                if (this.MeioComunicacao != 1)
                {
                    if (PoliticaSegurancaNegocio.ObtemTipoIntegracao() != TipoCriptografiaEnum.DevicediAppWebsocket)
                    {
                        Match match = Regex.Match(this.EnderecoIP, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$");
                        if (!match.Success)
                        {
                            throw new DadosInvalidosException("115024", new object[] { Codigo });
                        }
                        // Another balança with the same IP is rejected; this balança's own row
                        // does not count.
                        if (this.ExisteBalancaComMesmoIP(this.EnderecoIP) && !string.IsNullOrEmpty(this.EnderecoIP))
                        {
                            throw new DadosInvalidosException("18507", new object[] { Codigo });
                        }

                    }
                    else
                    {
                        // The bounds are inclusive: 1024 and 65000 pass, 1023 and 65001 fail.
                        if (PortaComunicacao < 1024 || PortaComunicacao > 65000)
                        {
                            throw new DadosInvalidosException("115683", new object[] { Codigo });
                        }
                        if (this.ExisteBalancaComMesmaPorta(PortaComunicacao))
                        {
                            throw new DadosInvalidosException("18139", new object[] { Codigo });
                        }
                    }
                }
            }

            if (!this.CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            // ValidaCodigo is given the bounds 1 and 64.
            if (!this.ValidaCodigo(1, 64))
            {
                throw new DadosInvalidosException("18501", new object[] { Codigo });
            }
            this.Data = DateTime.Now;
            base.ValidaSalvar();
        }

        private bool ExisteBalancaComMesmoIP(string ip)
        {
            // -1 means no balança uses the IP, and a match on this balança's own code is not a
            // clash, so editing a balança keeps its IP. Codigo must parse as an int here.
            int codigoBalanca = SelecionaPorEnderecoIP(ip);
            if ((codigoBalanca != -1) && (codigoBalanca != Convert.ToInt32(this.Codigo)))
            {
                return true;
            }
            return false;
        }

        private bool ExisteBalancaComMesmaPorta(int portaComunicacao)
        {
            // Same rule as ExisteBalancaComMesmoIP, applied to the port.
            int codigoBalanca = SelecionaPorPortaComunicao(portaComunicacao);
            if ((codigoBalanca != -1) && (codigoBalanca != Convert.ToInt32(this.Codigo)))
            {
                return true;
            }
            return false;
        }

        private bool ExisteTransceptorComMesmoCodigoBalanca()
        {

            // Loads every transceiver and compares codes as strings, so "5" and "05" count as
            // different.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var transceptoresBalancaNegocio = transaction.Fabrica<TransceptoresNegocio>(base.NumeroUnidadeNegocio);
            List<AbstractTO> lstBal = new List<AbstractTO>();
            lstBal = transceptoresBalancaNegocio.SelecionaTOs();

            foreach (TransceptoresTO transterceptoresBalanca in lstBal)
            {
                if (Codigo == transterceptoresBalanca.Codigo)
                {
                    return true;
                }
            }

            return false;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Needs a non-empty code, a department above 0, a label that is not 0 or negative, a
            // parameter set above 0 and a medium of 0 or more. A null label passes because null <=
            // 0 is false.
            return (((!this.Codigo.Equals(string.Empty)) &&
                      this.CodDepartamento > 0) &&
                      !(this.CodEtiqueta <= 0) &&
                      this.CodParametro > 0 &&
                      this.MeioComunicacao >= 0);
        }

        public bool VerificaMGVIII(BalancaTO balanca)
        {
            // True for types 10 to 14, the union of the two checks below.
            if (VerificaMGVIIIPrix(balanca) || VerificaMGVIII9091(balanca))
                return true;
            else
                return false;
        }

        public bool VerificaMGVIIIPrix(BalancaTO balanca)
        {
            // True only for types 10 and 11.
            if (balanca.CodTipoBalanca != 10 && balanca.CodTipoBalanca != 11)
            {
                return false;
            }
            return true;
        }

        public bool VerificaMGVIII9091(BalancaTO balanca)
        {
            // True only for types 12, 13 and 14.
            if (balanca.CodTipoBalanca != 12 && balanca.CodTipoBalanca != 13 && balanca.CodTipoBalanca != 14)
            {
                return false;
            }
            return true;
        }

        public void SalvaComMudancaCartaoSom()
        {
            // After a sound card change, removes this balança's sound associations, passing its
            // own code and an empty family list; nothing is done when there are none.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            var balancaSomNegocio = transaction.Fabrica<BalancaSomNegocio>(base.NumeroUnidadeNegocio);
            List<AbstractTO> lstAbstractTO = new List<AbstractTO>();
            List<int> lstItenBalanca = new List<int>();
            List<int> lstBalanca = new List<int>();
            lstAbstractTO = balancaSomNegocio.SelecionaTOs();
            lstBalanca.Add(Convert.ToInt32(Codigo));
            foreach (BalancaSomTO item in lstAbstractTO)
            {
                lstItenBalanca.Add(item.CodEntidade);
            }
            if (lstBalanca.Count > 0 && lstItenBalanca.Count > 0)
                DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.AssociacaoDesassociacaoManual, lstItenBalanca, TipoDadoEnum.Som, lstBalanca, new List<FamiliaBalancaMGV3Enum>());
        }

        #endregion

        #region MetodosDAO

        /// <summary>
        /// Método que retorna todos os registros da tabela Banlanca.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            // Keyed by BAL_CODIGO, the table key, so Add meets no duplicate keys from a single
            // read. Rows are built with full MontaTO loading.
            AbstractTO AbstractTO;
            System.Collections.Generic.IDictionary<string, AbstractTO> lstAbstractTO = new System.Collections.Generic.Dictionary<string, AbstractTO>();
            DataSet ds = this.Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Populo o TO com as informações que vêem do banco de dados.
                    AbstractTO = (MontaTO(drAtual));
                    lstAbstractTO.Add(AbstractTO.Codigo, AbstractTO);
                }
            }

            return lstAbstractTO;
        }
        #endregion

        public void ImportaBalanca(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Imports a balança file in connected mode. The stream is closed and the connection
            // finalised whatever happens, and TrabalharDesconectado is set to true at the end.
            try
            {
                AbreConexao();
                base.TrabalharDesconectado = false;

                try
                {
                    ImportacaoBalanca importBal;

                    // The first line is read only to choose the layout. An empty file reads null
                    // and nothing is imported.
                    var primeiroRegistro = stream.ReadLine();
                    if (primeiroRegistro != null)
                    {
                        // Seeking to the start and discarding the reader's buffer make Importa
                        // read the file from its first line again.
                        stream.BaseStream.Seek(0, SeekOrigin.Begin);
                        stream.DiscardBufferedData();


                        // A first line of 148 characters or fewer selects
                        // LayoutArquivoBalancaMGV5, a longer one LayoutArquivoBalancaMGV6.
                        // Example: a 150-character first line selects the second.
                        if (primeiroRegistro.Length <= 148)
                            importBal = new ImportacaoBalanca(new LayoutArquivoBalancaMGV5(base.NumeroUnidadeNegocio), base.NumeroUnidadeNegocio);
                        else
                            importBal = new ImportacaoBalanca(new LayoutArquivoBalancaMGV6(base.NumeroUnidadeNegocio), base.NumeroUnidadeNegocio);
                        importBal.EstadoImportNegocio = estadoImportacaoNegocio;
                        // The importer gets this instance's open connection together with the
                        // import state object.
                        importBal.ConexaoBD = Conexao;
                        importBal.Importa(stream, qtdeLinhas);
                    }
                }
                finally
                {
                    stream.Close();
                }
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        public void ExportaBalanca(ExportaArquivoTO exportaArquivoTO)
        {
            // Exports every balança with full loading, always with LayoutArquivoBalancaMGV6.
            ExportarBalanca exportBal = new ExportarBalanca(exportaArquivoTO, new LayoutArquivoBalancaMGV6(base.NumeroUnidadeNegocio), base.NumeroUnidadeNegocio);
            List<AbstractTO> lstBalanca;
            lstBalanca = SelecionaTOs();
            exportBal.Exporta(lstBalanca);
        }

        public void ExportaDeptosBalanca(ExportaArquivoTO exportaArquivoTO)
        {
            // Exports the department associations of every balança, loaded through SelecionaTOs.
            ExportaDeptosBalanca exportDeptoBal = new ExportaDeptosBalanca(exportaArquivoTO, new LayoutArquivoDeptoBal(), base.NumeroUnidadeNegocio);
            List<AbstractTO> lstBalanca;
            lstBalanca = SelecionaTOs();
            exportDeptoBal.Exporta(lstBalanca);
        }

        #region Métodos da Interface
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Returns the first table of realizaConsulta, or an empty table when none comes back.
            // On error it logs and returns null, or rethrows a non-SQL exception when
            // ChamaErroEvento returns false.
            try
            {
                DataSet dsConsultas = Seleciona("realizaConsulta");
                if (dsConsultas.Tables.Count > 0)
                    return dsConsultas.Tables[0];
                else
                    return new DataTable();
            }
            catch (SqlException sqlEx)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, sqlEx, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlEx);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                base.MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw ex;
                return null;
            }
        }
        #endregion

        private List<BalancaTO> AjustaListaBalancas(List<BalancaTO> balancas)
        {
            // Fills the display fields of the TOs in place and returns the same list.
            foreach (BalancaTO balanca in balancas)
            {
                AjustaBalanca(balanca);
            }
            return balancas;
        }

        public void ImportaDataRow(DataRow dados, System.Data.DataTable tbDeptosAssociados)
        {
            // Imports one wizard row: decides new or existing by the key, turns ETQ_NUMERO into
            // this store's ETL_CODIGO, builds a TO, loads it and saves. A failed save throws with
            // MensagemErroCadastro.
            this.Codigo = dados["BAL_CODIGO"].ToString();
            // The row counts as existing when the key lookup returns any row.
            System.Data.DataSet dsReg = ListaRegistros(Chave, Tabela, "BAL_CODIGO = " + Convert.ToInt32(Codigo), Chave, Transaction, false);
            if ((dsReg.Tables.Count > 0) && (dsReg.Tables[0].Rows.Count > 0))
                NovoRegistro = false;
            else
                NovoRegistro = true;

            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(base.NumeroUnidadeNegocio))
            {
                etiquetaNegocio.Link(this);
                // The row carries a label number. It is turned into a label and then into the
                // store-label record, whose code is written into the row so MontaTO reads it.
                EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaEtqPorNumero(Convert.ToInt32(dados["ETQ_NUMERO"]));
                using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(base.NumeroUnidadeNegocio))
                {
                    etiquetaLojaNegocio.Link(this);
                    EtiquetaLojaTO etiquetaLojaTO = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorEtiqueta(Convert.ToInt32(etiquetaTO.Codigo));
                    dados["ETL_CODIGO"] = etiquetaLojaTO.Codigo;
                }
            }
            // Loading through AtualizaDados(BalancaTO) sets the snapshots equal to the imported
            // values, so Salva runs no change handlers for an existing row.
            BalancaTO balancaTO = this.MontaTO(dados, true, tbDeptosAssociados);
            this.AtualizaDados(balancaTO);

            Data = System.DateTime.Now;
            // A text code that does not exist in this store is set to null before saving.
            if (balancaTO.CodTexto != null && balancaTO.CodTexto != 0)
            {
                using (TextoGenericoNegocio textoGenericoNegocio = new TextoGenericoNegocio(base.NumeroUnidadeNegocio))
                {
                    textoGenericoNegocio.Link(this);
                    textoGenericoNegocio.Codigo = balancaTO.CodTexto.ToString();
                    if (!textoGenericoNegocio.EntidadeExiste())
                    {
                        balancaTO.CodTexto = null;
                        CodTexto = null;
                    }
                }
            }
            if (!this.Salva())
                throw new Exception(this.MensagemErroCadastro);
        }

        public void ExportaDadosWizard(System.Data.DataSet dsDestino, int loja)
        {
            // Adds an ETQ_NUMERO column holding each balança's label number, the column that
            // ImportaDataRow reads back.
            MetodosBD.ExportaNegocio<BalancaNegocio>("tbBalanca", dsDestino, string.Empty, loja);
            if (dsDestino.Tables.Contains(Tabela))
            {
                System.Data.DataTable dtBalanca = dsDestino.Tables[Tabela];
                System.Data.DataColumn dcEtiqueta = new System.Data.DataColumn("ETQ_NUMERO", typeof(int));
                dtBalanca.Columns.Add(dcEtiqueta);
                using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(base.NumeroUnidadeNegocio))
                {
                    etiquetaNegocio.Link(this);
                    int codEtiqueta;
                    int codEtiquetaLoja;
                    foreach (DataRow drBalanca in dtBalanca.Rows)
                    {
                        int numeroEtiqueta = etiquetaNegocio.SelecionaEtiquetaBalanca(Convert.ToInt32(drBalanca["BAL_CODIGO"]), out codEtiqueta, out codEtiquetaLoja);
                        drBalanca["ETQ_NUMERO"] = numeroEtiqueta;
                    }
                }
            }
        }

        /// <summary>
        /// Método que excluí os registros da tabela BALANCA.
        /// </summary>
        /// <returns>True - Caso a operação tenha tido sucesso.
        /// False - Caso a operação tenha ocorrido alguma falha.</returns>
        public override bool Exclui()
        {
            // The code is kept before the base delete and used for the log message.
            string codigoBalanca = Codigo;
            bool blnRetorno = base.Exclui();
            // The log, the exclusion message and the onRegistroExcluido event all follow only a
            // successful delete.
            if (blnRetorno)
            {
                LoggerApp.GeraLog(string.Format("Balança apagadada. Balança: {0} - Loja: {1}", codigoBalanca, NumeroUnidadeNegocio),
                                  CategoriaLogAplicacao.LogSistema, null, InformacoesMGV.LojaLogada.ToString(), InformacoesMGV.CodigoUsuarioCorrente);
                AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(base.NumeroUnidadeNegocio);
                autoManagerMessageNegocio.Link(this);
                autoManagerMessageNegocio.RegistraExclusaoTerminal(Convert.ToInt32(Codigo), base.NumeroUnidadeNegocio);
                if (this.onRegistroExcluido != null)
                    this.onRegistroExcluido(this, new EventArgs());
            }
            return blnRetorno;
        }

        public void MarcaNumeroCargaBalanca(int balanca, int numeroCargaBalanca)
        {
            // Writes the balança-side counter directly. Together with AtualizaNumeroCargaPrograma
            // it moves the pair of counters that decides the load state.
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@BAL_NUMERO_CARGA_ATUAL", numeroCargaBalanca);

            Executa("atualizaNumeroCargaBalanca", parametros, false);
        }

        public void MarcaSituacaoLoginBalanca(int balanca, int situacao)
        {
            // Writes BAL_SITUACAO_LOGIN directly through the named query, outside Salva.
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@BAL_SITUACAO_LOGIN", situacao);

            Executa("atualizaSituacaoLoginBalanca", parametros, false);
        }

        /// <summary>
        /// Método que atualiza os dados do AutoManager ao conectar sistema
        /// </summary>
        public void AtualizaDadosAutoManager()
        {
            // Sends one hardware message per balança, based on the state MontaTO derived. States
            // not listed in the switch keep InformativaBalancaSemLogin.
            List<BalancaTO> balancas = SelecionaTOs().ConvertAll(abs => (BalancaTO)abs);
            foreach (BalancaTO balancaTO in balancas)
            {
                InformativaEnum informativa = InformativaEnum.InformativaBalancaSemLogin;
                EstadoBalancaControleEnum estadoLocal = balancaTO.EstadoUltimaCom;
                switch (estadoLocal)// Trecho que calcula estado
                {
                    case EstadoBalancaControleEnum.BALANCA_COM_PROGRAMA_DIFERENTE:
                        informativa = InformativaEnum.InformativaBalancaProgramaDiferente;
                        break;
                    case EstadoBalancaControleEnum.BALANCA_COM_CARGA_DIFERENTE:
                        informativa = InformativaEnum.InformativaBalancaTransmitindoTabelaTrabalho;
                        break;
                    case EstadoBalancaControleEnum.ESTADO_DESCONHECIDO:
                        informativa = InformativaEnum.InformativaBalancaSemLogin;
                        break;
                    case EstadoBalancaControleEnum.ESTADO_COMUNICANDO:
                        informativa = InformativaEnum.InformativaBalancaComunicando;
                        break;
                    case EstadoBalancaControleEnum.ESTADO_INATIVO:
                        informativa = InformativaEnum.InformativaBalancaDesabilitada;
                        break;
                }
                AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(base.NumeroUnidadeNegocio);
                autoManagerMessageNegocio.RegistraInformativaHardware(informativa, Convert.ToInt32(balancaTO.Codigo), base.NumeroUnidadeNegocio, string.Empty);
            }
        }

        /// <summary>
        /// Método que retorna o tipo da balança pela versão do firmware.
        /// </summary>
        /// <param name="codigoBalanca">Código da balanca que será verificado o tipo.</param>
        public TipoBalancaEnum ObtemModeloPelaVersao(int codigoBalanca)
        {
            // Loads this instance through Localiza and then reads the version it loaded. An
            // unknown code throws NegocioException 18522.
            bool localizou = this.Localiza(codigoBalanca);
            if (localizou)
            {
                return ObtemModeloPelaVersao(this.VersaoBalanca);
            }
            else
            {
                throw new NegocioException("18522");
            }
        }

        /// <summary>
        /// Método que retorna o tipo da balança pela versão do firmware.
        /// </summary>
        /// <param name="versaoBalanca">Versão do firemware da balança.</param>
        public TipoBalancaEnum ObtemModeloPelaVersao(string versaoBalanca)
        {
            // PossuiDadosDMP and InformacoesDMP are this instance's fields, so the result depends
            // on what was last loaded, not only on the argument.
            if (PossuiDadosDMP)
            {
                return InformacoesDMP.TipoBalanca.Value;
            }
            else
            {
                // Versions shorter than two characters, or whose first two characters after
                // trimming and removing dots are not digits, are logged and rejected.
                if (versaoBalanca.Length < 2)
                {
                    LoggerApp.GeraLog("Versão detectada da balança: " + versaoBalanca, CategoriaLogAplicacao.ERRO, false, true);
                    throw new NegocioException("18522");
                }
                int versao;
                try
                {
                    // Example: "78.01" becomes "7801" and then 78; "2.15" becomes "215" and then
                    // 21.
                    versao = Convert.ToInt32(versaoBalanca.Trim().Replace(".", "").Substring(0, 2));
                }
                catch
                {
                    LoggerApp.GeraLog("Versão detectada da balança: " + versaoBalanca, CategoriaLogAplicacao.ERRO, false, true);
                    throw new NegocioException("18522");
                }

                // Character literals compare by their char code, so the 'K' branch matches 75, 'F'
                // matches 70 and 'Y' 89. The 'F' branch also depends on the default idiom: 3 gives
                // MGV6M_ES and anything else MGV6M_BR. Values that match no branch are logged and
                // rejected.
                if (versao == 78)
                    return TipoBalancaEnum.MGV6C;
                else if (versao == 'K' || versao == 'L')
                    return TipoBalancaEnum.MGV6M;
                else if (versao == 'I')
                    return TipoBalancaEnum.MGV5;
                else if (versao == 'F')
                    if (TraducaoAlnolor.ObtemInstancia().IdiomaPadrao == 3)
                        return TipoBalancaEnum.MGV6M_ES;
                    else
                        return TipoBalancaEnum.MGV6M_BR;
                else if (versao == 'R')
                    return TipoBalancaEnum.PrixN;
                else if (versao == 'U' || versao == 'V')
                    return TipoBalancaEnum.TiflanN;
                else if (versao == 'W')
                    return TipoBalancaEnum.PrixPack;
                else if (versao == 'Y')
                    return TipoBalancaEnum.Prix_3_Fresh;
                else if (versao == 21)
                    return TipoBalancaEnum.Prix_4_Fresh;
                else if (versao == 30)
                    return TipoBalancaEnum.Prix_4;
                else if (versao == 64)
                    return TipoBalancaEnum.Alnolor8442;
                else
                {
                    LoggerApp.GeraLog("Versão detectada da balança: " + versaoBalanca, CategoriaLogAplicacao.ERRO, false, true);
                    throw new NegocioException("18522");
                }
            }

        }

        public IEnumerable<ERetornoDadosBalanca> ObtemDetalheDasBalancas()
        {
            // Returns null, not an empty list, when there are no balanças.
            List<ERetornoDadosBalanca> lista = null;
            IEnumerable<AbstractTO> lstTO = this.SelecionaTOs();
            if (lstTO != null && lstTO.Any())
            {
                lista = new List<ERetornoDadosBalanca>();
                foreach (BalancaTO to in lstTO.Cast<BalancaTO>())
                {
                    ERetornoDadosBalanca bal = new ERetornoDadosBalanca();
                    bal.Ativa = to.Ativa;
                    bal.Codigo = to.Codigo.DBNullAsInt();
                    bal.DeptoCodigo = to.CodDepartamento;
                    if (to.ListaDeptosAssociados != null && to.ListaDeptosAssociados.Any()) bal.DeptosAssociados = to.ListaDeptosAssociados.Select(p => p.CodigoDepto).ToList();
                    bal.EnderecoIP = to.EnderecoIP;
                    bal.EstadoAtual = (Int32)to.EstadoUltimaCom;
                    // A null or non-positive store-label code leaves Etiqueta unset, since a
                    // lifted comparison with null is false.
                    if (to.CodEtiquetLoja > 0) bal.Etiqueta = to.CodEtiquetLoja.ToString();
                    bal.EtiquetasImpressas = to.NumeroEtiquetaImpressa ?? 0;
                    bal.MeioComunicacao = to.MeioComunicacao;
                    // The model name is looked up for each balança through the shared TipoBalanca
                    // instance.
                    bal.Modelo = this.ObtemModelo(to.CodTipoBalanca);
                    bal.NumeroCargaBalanca = to.NumeroCargaBalanca;
                    bal.NumeroCargaPrograma = to.NumeroCargaPrograma;
                    bal.Observacao = to.Observacao;
                    bal.VersaoFirmware = to.VersaoBalanca;
                    lista.Add(bal);
                }
            }
            return lista;
        }

        private String ObtemModelo(Int32 tipoDeBalanca)
        {
            // Returns an empty string when the type is not found.
            String retorno = String.Empty;
            if (this.TipoBalanca.Localiza(tipoDeBalanca))
                retorno = this.TipoBalanca.FTipoBalancaTO.Nome;
            return retorno;
        }

        /// <summary>
        /// Seleciona o Identificador e o Nome do departamento associado com a balança, caso exista.
        /// </summary>
        /// <param name="codBalanca"></param>
        /// <param name="codDepto"></param>
        /// <param name="nomeDepto"></param>
        /// <returns></returns>
        public bool SelecionaDadosDeptoBalanca(Int32 codBalanca, out Int32 codDepto, out String nomeDepto)
        {
            // The out values default to 0 and empty. They are set, and true returned, only when
            // the query yields exactly one table with exactly one row.
            codDepto = 0;
            nomeDepto = String.Empty;
            var query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionaDadosDepartamento", this.GetType());
            // The query text is a format template with the balança code as {0}; the code is an
            // int, so the text stays numeric.
            query = String.Format(query, codBalanca);
            DataSet ds = Seleciona(query, null, true, false);
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
            {
                codDepto = Convert.ToInt32(ds.Tables[0].Rows[0]["DPT_CODIGO"]);
                nomeDepto = ds.Tables[0].Rows[0]["DPT_NOME"].ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Método que verifica se as balanças possuem tipos compatíveis.
        /// </summary>
        /// <param name="codigoDoIdioma">
        /// Código do idioma atual, obtido na tabela Idioma.
        /// </param>
        /// <remarks>
        /// Criado em: 15/12/2016.
        /// Modificado em: 15/12/2016.
        /// </remarks>
        public void TrocaParaTipoDeBalancaCompativel(int codigoDoIdioma)
        {
            // For each balança whose type has a compatible type that supports the idiom, changes
            // TPB_CODIGO directly with AtualizaTipoDeBalanca. Balanças without one are left
            // unchanged.
            List<AbstractTO> balancas = this.SelecionaTOs();
            if (balancas != null && balancas.Any())
            {
                foreach (BalancaTO balanca in balancas)
                {
                    int tipoCompativel = 0;
                    if (VerificaSeTemTipoCompativel(balanca, codigoDoIdioma, out tipoCompativel)) AtualizaTipoDeBalanca(balanca, tipoCompativel);
                }
            }
        }

        /// <summary>
        /// Método que verifica se o tipo de balança possui tipo compativel.
        /// </summary>
        /// <param name="balanca">
        /// Balança a ter seu tipo verificado.
        /// </param>
        /// <param name="codigoDoIdioma">
        /// Código do idioma atual, obtido na tabela Idioma.
        /// </param>
        /// <param name="tipoCompativel">
        /// Tipo de balança compatível obtido.
        /// </param>
        /// <remarks>
        /// Criado  em: 15/12/2016
        /// Modificado em: 16/12/2016.
        /// </remarks>
        /// <returns></returns>
        private bool VerificaSeTemTipoCompativel(BalancaTO balanca, int codigoDoIdioma, out int tipoCompativel)
        {
            // The two Localiza calls must run in this order: the first loads the balança's own
            // type to read TipoBalancaCompativel, the second replaces FTipoBalancaTO with the
            // compatible type, whose idioms and code are read next. A missing compatible type
            // becomes 0 through GetValueOrDefault, and the result is true only if the compatible
            // type lists the idiom.
            bool retorno = false;
            tipoCompativel = 0;
            using (TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(base.NumeroUnidadeNegocio))
            {
                if (tipoBalancaNegocio.Localiza(balanca.CodTipoBalanca) && tipoBalancaNegocio.Localiza(tipoBalancaNegocio.FTipoBalancaTO.TipoBalancaCompativel.GetValueOrDefault()))
                {
                    var idiomasPossiveis = tipoBalancaNegocio.FTipoBalancaTO.Idiomas;
                    if (idiomasPossiveis != null && idiomasPossiveis.Any())
                    {
                        var idiomaCompativel = idiomasPossiveis.Where(p => p.CodigoDoIdioma == codigoDoIdioma);
                        if (idiomaCompativel.Any())
                        {
                            tipoCompativel = Convert.ToInt32(tipoBalancaNegocio.FTipoBalancaTO.Codigo);
                            retorno = true;
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Atualiza o tipo da balança, informando o tipo compatível de acordo com o idioma correto.
        /// </summary>
        /// <param name="balanca">
        /// Balança que deverá ter seu tipo atualizado por um compatível.
        /// </param>
        /// <param name="tipoCompativel">
        /// Tipo de balança correta à ser utilizada para o idioma selecionado.
        /// </param>
        /// <remarks>
        /// Criado em: 15/12/2016.
        /// Modificado em: 15/12/2016.
        /// </remarks>
        private void AtualizaTipoDeBalanca(BalancaTO balanca, int tipoCompativel)
        {
            // Updates only TPB_CODIGO through the named query, without Salva, its validation or
            // its change handlers.
            var parametro = new List<SqlParameter>() { new SqlParameter("@TPB_CODIGO", tipoCompativel), new SqlParameter("@BAL_CODIGO", balanca.Codigo) };
            this.ExecutaEscalar("atualizaTipoDeBalanca", parametro.ToArray(), false, false);
        }

        /// <summary>
        /// Excluí as balanças incompatíveis com o idioma infomrado.
        /// </summary>
        /// <param name="codigoDoIdioma"></param>
        /// <remarks>
        /// Criado em: 16/12/2016.
        /// Modificado em: 16/12/2016.
        /// </remarks>
        public void ExcluiBalancasIncopativeisComIdioma(int codigoDoIdioma)
        {
            try
            {
                // Deletes each balança whose type has no entry for the idiom and logs each
                // success; the && means Exclui runs only after Localiza finds the row. An
                // exception ends the loop and goes to TrataErroBalancaNegocio, so the balanças
                // after it are not checked.
                List<AbstractTO> balancas = this.SelecionaTOs();
                if (balancas != null && balancas.Any())
                {
                    foreach (AbstractTO balanca in balancas)
                    {
                        bool existeIdiomaParaOIdioma = VerificaSeBalancaPossueSuporteParaOIdiomaAtual(codigoDoIdioma, balanca);
                        if (!existeIdiomaParaOIdioma)
                        {
                            bool excluidoComSucesso = this.Localiza(balanca.Codigo) && this.Exclui();
                            if (excluidoComSucesso)
                            {
                                var mensagemErroOriginal = String.Format(TraducaoAlnolor.TraduzTagCache(116828, ""), balanca.Codigo, codigoDoIdioma);
                                LoggerApp.GeraLog(mensagemErroOriginal, CategoriaLogAplicacao.LogImportacaoNivel3, false, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TrataErroBalancaNegocio(ex);
            }
        }

        /// <summary>
        /// Método que trata os erros da balança, criado para centralizar este tratamento.
        /// </summary>
        /// <param name="ex"></param>
        /// <remarks>
        /// Criado em: 16/12/2016.
        /// Modificado em: 16/12/2016.
        /// </remarks>
        private void TrataErroBalancaNegocio(Exception ex)
        {
            // SQL errors are logged and passed to TrataErro. Other errors set MensagemErroCadastro
            // and are rethrown when ChamaErroEvento returns false.
            if (ex is SqlException)
            {
                SqlException exception = ex as SqlException;
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, exception, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(exception);
            }
            else
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                base.MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw ex;
            }
        }

        /// <summary>
        /// Qualifica se a balança tem autorização para comunicar. Precisa ter tipo balança configurado e o idioma cadastrado neste tipo
        /// </summary>
        /// <param name="possuiConteudoDmp"></param>
        /// <param name="conteudoDMP"></param>
        /// <returns></returns>
        public static bool VerificaSeBalancaEstaAutorizadaParaComunicar(bool possuiConteudoDmp, InformacoesDMPTO conteudoDMP, int codigoLoja)
        {
            // Static: the result is true unless DMP data is present with a type and that type's
            // idioms for the store lack the default idiom. Reloading the default idiom first makes
            // the check use the current setting.
            bool result = true;

            if (possuiConteudoDmp && conteudoDMP.TipoBalanca.HasValue)
            {
                TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
                EnumIdioma idiomaMGV = (EnumIdioma)TraducaoAlnolor.ObtemInstancia().IdiomaPadrao;

                IEnumerable<TipoIdiomaBalancaTO> idiomaSuportadosPorEsseTipoTransbordo = TipoIdiomaBalancaNegocio.SelecionaTosPorId((int)conteudoDMP.TipoBalanca, codigoLoja);

                if (!idiomaSuportadosPorEsseTipoTransbordo.Any(obj => obj.CodigoDoIdioma == (int)idiomaMGV))
                {
                    result = false;
                }
            }

            return result;
        }

        public System.Nullable<int> LocalizaCodigoDaEtiqueta(int etqNum)
        {
            // Searches the cached label list for the number. The list is copied, passed to
            // LocalizaCodigoEtiqueta and then stored back as the cache. The result always has a
            // value, never null.
            int codigoEtiqueta = 0;
            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(base.NumeroUnidadeNegocio))
            {
                var lsttemp = ListaEtiquetasCadastradas.Cast<EtiquetaTO>().ToList();
                codigoEtiqueta = etiquetaNegocio.LocalizaCodigoEtiqueta(etqNum, lsttemp);
                FListaEtiquetasCadastradas = lsttemp;
            }

            return new int?(codigoEtiqueta);

        }

        private int? VerificaImagemRodape(int codigoBalanca)
        {
            // Takes the first footer image of the balança in the cached list, or null when it has
            // none.
            BalancaImagemTO balImg = this.ListaBalancaImagensRodape.FirstOrDefault(o => o.CodBalanca == codigoBalanca);
            int? retorno = balImg == null ? (int?)null : balImg.CodEntidade;
            return retorno;
        }

        private int? VerificaImagemCabecalho(int codigoBalanca)
        {
            // Header version of VerificaImagemRodape, with the same first-match and null rules.
            BalancaImagemTO balImg = this.ListaBalancaImagensCabecalho.FirstOrDefault(o => o.CodBalanca == codigoBalanca);
            int? retorno = balImg == null ? (int?)null : balImg.CodEntidade;
            return retorno;
        }


        public DataTable ConsultaBalancasETipos()
        {
            // The inner join leaves out balanças whose type code has no row in tbTipoBalanca. Null
            // is returned when no table comes back.
            StringBuilder _stm = new StringBuilder();
            _stm.AppendLine(@"SELECT tbBalanca.BAL_CODIGO, tbBalanca.TPB_CODIGO, tbTipoBalanca.TPB_NOME
                                from tbBalanca
                                inner join tbTipoBalanca on tbTipoBalanca.TPB_CODIGO = tbBalanca.TPB_CODIGO");

            DataSet ds = Seleciona(_stm.ToString(), null, true, false);

            if (ds.Tables.Count > 0)
                return ds.Tables[0];

            return null;
        }

    }

}
