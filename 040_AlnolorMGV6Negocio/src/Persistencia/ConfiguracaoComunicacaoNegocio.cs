/*
 * Reads and writes communication-request records in tbCfgComunicacao and turns them into
 * ConfiguracaoComunicacaoTO objects that describe what to send to or receive from the scales.
 * Manual, remote, automatic and reception requests are each built as a TO and passed through
 * ProcessaPedidoComunicacao to SolicitarComunicacao. In one transaction, that method saves the
 * header row, replaces the per-scale, per-department and MGVIII child rows, stores the
 * communication options and can queue the request. Reading goes the other way:
 * MontaConfiguracaoComunicacao builds a TO from a row, taking options and scale lists from other
 * business objects or from a preloaded DataSet. The class also checks scale-data associations,
 * writing the findings to a log file through the shared stream fields, and caches translated
 * messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negocios relacionada a tabela tbCfgComunicacao
    /// </summary>    
    public class ConfiguracaoComunicacaoNegocio : AbstractNegocio
    {
        #region Atributos

        /// <summary>
        /// Cache of translated texts keyed by message reference. PegaMensagem fills it on demand,
        /// so each reference is translated once per instance.
        /// </summary>
        private Hashtable FMensagens = new Hashtable();

        /// <summary>
        /// Created on first use by the TipoDado property; CriaMensagemErro uses it to look up
        /// data-type descriptions, which it then keeps in the caller's dictionary.
        /// </summary>
        private TipoDadoNegocio FTipoDado;
        TraducaoAlnolor FTraducao;

        /// <summary>
        /// These fields mirror the columns of one tbCfgComunicacao row. CarregaValoresDatarow and
        /// AtualizaDados fill them, and ObtemParametros writes them out when the base class saves.
        /// </summary>
        private TipoConfiguracaoComunicacaoEnum FTipo;
        private TipoEnvioEnum FTipoEnvio;
        private string FPrograma = string.Empty;
        /// <summary>
        /// Starts at construction time; LimpaCampos resets it to the current time again.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private bool FSimultaneidade;
        private int FNumeroTentativas = 0;
        private bool FAgendamento;

        private string FListaDepartamentos = string.Empty;
        /// <summary>
        /// Each entry is a string array. This class only stores it and exposes it through
        /// ListaParCodigoTipoDado.
        /// </summary>
        private List<string[]> FlistaParCodigoTipoDado = new List<string[]>();

        /// <summary>
        /// CriaArquivoLog opens this stream and its writer. VerificaDadosAssociados writes and
        /// flushes them, then closes and deletes the file if it is empty. The pair stays on the
        /// instance between calls.
        /// </summary>
        private FileStream FFileStream;
        private StreamWriter FStreamWriter;

        private BalancaNegocio FBalancaNegocio;
        private OpcoesComunicacaoNegocio FOpcoesComunicacaoNegocio;

        #endregion

        #region Propriedades

        /// <summary>
        /// Built on first read with this instance's business unit number and linked to this
        /// instance; later reads return the same object.
        /// </summary>
        private TipoDadoNegocio TipoDado
        {
            get
            {
                if (FTipoDado == null)
                {
                    FTipoDado = new TipoDadoNegocio(NumeroUnidadeNegocio);
                    FTipoDado.Link(this);
                }
                return FTipoDado;
            }
        }

        /// <summary>
        /// Resolved once from TraducaoAlnolor.ObtemInstancia and kept for PegaMensagem.
        /// </summary>
        private TraducaoAlnolor Tradutor
        {
            get
            {
                if (FTraducao == null)
                {
                    FTraducao = TraducaoAlnolor.ObtemInstancia();
                }
                return FTraducao;
            }
        }

        /// <summary>
        /// These properties only pass values through to the fields above. Enum properties are cast
        /// from integer columns when read from a row.
        /// </summary>
        public TipoConfiguracaoComunicacaoEnum Tipo { get { return FTipo; } set { FTipo = value; } }
        public TipoEnvioEnum TipoEnvio { get { return FTipoEnvio; } set { FTipoEnvio = value; } }
        public string Programa { get { return FPrograma; } set { FPrograma = value; } }
        public DateTime Data { get { return FData; } set { FData = value; } }
        public bool Simultaneidade { get { return FSimultaneidade; } set { FSimultaneidade = value; } }
        public int NumeroTentativas { get { return FNumeroTentativas; } set { FNumeroTentativas = value; } }
        public bool Agendamento { get { return FAgendamento; } set { FAgendamento = value; } }
        public string ListaDepartamentos { get { return FListaDepartamentos; } set { FListaDepartamentos = value; } }
        public List<string[]> ListaParCodigoTipoDado { get { return FlistaParCodigoTipoDado; } set { FlistaParCodigoTipoDado = value; } }

        public FileStream FileStream { get { return FFileStream; } set { FFileStream = value; } }
        public StreamWriter StreamWriter { get { return FStreamWriter; } set { FStreamWriter = value; } }

        /// <summary>
        /// Created lazily, like TipoDado. The setter lets a caller supply its own instance, which
        /// the getter then returns without creating one. SalvaPedidoCarga reads the current scale
        /// codes through it.
        /// </summary>
        public BalancaNegocio Balanca
        {
            get
            {
                if (FBalancaNegocio == null)
                {
                    FBalancaNegocio = new BalancaNegocio(base.NumeroUnidadeNegocio);
                    FBalancaNegocio.Link(this);
                }
                return FBalancaNegocio;
            }

            set
            {
                FBalancaNegocio = value;
            }
        }

        /// <summary>
        /// Created lazily in the same way. SalvaPedidoCarga and SalvaPedidoCargaAutomatica get
        /// their option dictionaries through it.
        /// </summary>
        public OpcoesComunicacaoNegocio OpcoesComunicacao
        {
            get
            {
                if (FOpcoesComunicacaoNegocio == null)
                {
                    FOpcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(NumeroUnidadeNegocio);
                    FOpcoesComunicacaoNegocio.Link(this);
                }
                return FOpcoesComunicacaoNegocio;
            }

            set
            {
                FOpcoesComunicacaoNegocio = value;
            }
        }

        /// <summary>
        /// LimpaCampos sets this to the local machine name. It is read with NullAsString, so a
        /// DBNull column becomes whatever that helper returns, not an exception.
        /// </summary>
        public string Solicitante { get; set; }

        /// <summary>
        /// PortaSerial utilizada na geração de relatórios (gerenciador de redes)
        /// </summary>
        public Int32 PortaSerialGerencRede { get; set; }

        /// <summary>
        /// Versão do gerenciador de redes utilizada na geração de relatórios (gerenciador de redes)
        /// </summary>
        public string VersaoGerencRede { get; set; }

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor
        /// </summary>
        private void ConstroiClasse()
        {
            // The base class uses this table and key name for its generic select and save
            // operations. Both constructors call this method, so every instance targets
            // tbCfgComunicacao.
            Tabela = "tbCfgComunicacao";
            Chave = "CCO_CODIGO";
        }

        /// <summary>
        /// Construtor sem parametros.
        /// </summary>
        public ConfiguracaoComunicacaoNegocio()
            : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="unidadeNegocio">Número da unidade de negócio.</param>
        public ConfiguracaoComunicacaoNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Atualiza informações.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is loaded; any further rows are ignored. An
            // empty table resets the fields through LimpaCampos, which raises the empty-record
            // event before the data-updated event below.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                CarregaValoresDatarow(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Carrega valores do datarow para as propriedades de confguracaocomunicacaonegoci
        /// a partir de um DataRow
        /// </summary>
        /// <param name="drAtual"></param>
        public void CarregaValoresDatarow(DataRow drAtual)
        {
            // Convert calls on the required columns throw if a column holds DBNull. Only
            // Solicitante and the two optional columns are read through null-tolerant helpers.
            Codigo = drAtual["CCO_CODIGO"].ToString();
            Tipo = (TipoConfiguracaoComunicacaoEnum)Convert.ToInt32(drAtual["CCO_TIPO"]);
            TipoEnvio = (TipoEnvioEnum)Convert.ToInt32(drAtual["CCO_OPC_COMUNICACAO"]);
            Programa = Convert.ToString(drAtual["CCO_PROGRAMA"]);
            Data = Convert.ToDateTime(drAtual["CCO_DATA"]);
            Simultaneidade = Convert.ToBoolean(drAtual["CCO_SIMULTANEIDADE"]);
            NumeroTentativas = Convert.ToInt32(drAtual["CCO_NUM_TENTATIVAS"]);
            Agendamento = Convert.ToBoolean(drAtual["CCO_AGENDAMENTO"]);
            Solicitante = Metodos.NullAsString(drAtual["CCO_SOLICITANTE"]);
            // These two columns are checked first because not every query that feeds this method
            // returns them. When a column is absent, its property keeps its previous value.
            if (drAtual.Table.Columns.Contains("CCO_PORTA_SERIAL")) PortaSerialGerencRede = Metodos.NullAsInt(drAtual["CCO_PORTA_SERIAL"], 0);
            if (drAtual.Table.Columns.Contains("CCO_VERSAO")) VersaoGerencRede = Metodos.NullAsString(drAtual["CCO_VERSAO"]);
        }

        /// <summary>
        /// Atualiza informações a partir do NegocioTO.
        /// </summary>
        public void AtualizaDados(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            // A null TO leaves every field as it was but still raises the data-updated event.
            if (configuracaoComunicacaoTO != null)
            {
                Codigo = configuracaoComunicacaoTO.Codigo;
                Tipo = configuracaoComunicacaoTO.Tipo;
                TipoEnvio = configuracaoComunicacaoTO.TipoEnvio;
                Programa = configuracaoComunicacaoTO.Programa;
                Data = configuracaoComunicacaoTO.Data;
                Simultaneidade = configuracaoComunicacaoTO.Simultaneidade;
                NumeroTentativas = configuracaoComunicacaoTO.NumeroTentativas;
                Agendamento = configuracaoComunicacaoTO.Agendamento;
                Solicitante = configuracaoComunicacaoTO.Solicitante;
                // This copies every field that ObtemParametros writes, so SolicitarComunicacao can
                // call Salva right after this overload and get a row matching the TO.
                PortaSerialGerencRede = configuracaoComunicacaoTO.PortaSerialGerencRede;
                VersaoGerencRede = configuracaoComunicacaoTO.VersaoGerencRede;
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Limpa informações.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            // Defaults for a blank record: Modo1, all scales, no attempts, not scheduled, and the
            // requester set to the machine name. The empty-record event is raised after all fields
            // are reset.
            Tipo = TipoConfiguracaoComunicacaoEnum.Modo1;
            TipoEnvio = TipoEnvioEnum.TodasBalancas;
            Programa = string.Empty;
            Data = DateTime.Now;
            Simultaneidade = false;
            NumeroTentativas = 0;
            Agendamento = false;
            Solicitante = Environment.MachineName;
            PortaSerialGerencRede = 0;
            VersaoGerencRede = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Insere informações.
        /// </summary>
        internal override void Insere()
        {
            // Inserts go through the base auto-increment insert. SolicitarComunicacao then reads
            // the resulting key back from Codigo.
            InsereComAutoincremento();
        }

        /// <summary>
        /// Retorna um array de SqlParameter contendo todos os campos da tela.
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Eleven parameters, one per column written. A new column needs a slot here, a larger
            // array, and a matching read in CarregaValoresDatarow and
            // MontaConfiguracaoComunicacao.
            SqlParameter[] sqlParam = new SqlParameter[11];
            sqlParam[0] = new SqlParameter("@CCO_CODIGO", Codigo);
            sqlParam[1] = new SqlParameter("@CCO_TIPO", Tipo);
            sqlParam[2] = new SqlParameter("@CCO_OPC_COMUNICACAO", TipoEnvio);
            sqlParam[3] = new SqlParameter("@CCO_PROGRAMA", Programa);
            sqlParam[4] = new SqlParameter("@CCO_DATA", Data);
            sqlParam[5] = new SqlParameter("@CCO_SIMULTANEIDADE", Simultaneidade);
            sqlParam[6] = new SqlParameter("@CCO_NUM_TENTATIVAS", NumeroTentativas);
            sqlParam[7] = new SqlParameter("@CCO_AGENDAMENTO", Agendamento);
            sqlParam[8] = new SqlParameter("@CCO_SOLICITANTE", Solicitante);
            sqlParam[9] = new SqlParameter("@CCO_PORTA_SERIAL", PortaSerialGerencRede);
            sqlParam[10] = new SqlParameter("@CCO_VERSAO", VersaoGerencRede);
            return sqlParam;
        }

        /// <summary>
        /// Carrega a configuração da comunicação mais recente presente no banco de dados
        /// </summary>
        /// <returns>Retorna a configuração de comunicação como um TO</returns>
        public ConfiguracaoComunicacaoTO CarregaConfComunicacaoAtual()
        {
            // Returns null when the query gives no table, no row, or a first row whose CCO_CODIGO
            // is DBNull. Otherwise MontaConfiguracaoComunicacao builds the TO, including options
            // and scale lists.
            DataSet ds = Seleciona("carregaConfComunicacaoAtual");

            ConfiguracaoComunicacaoTO confComunicacaoTO = null;
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0 && dt.Rows[0]["CCO_CODIGO"] != DBNull.Value)
                {
                    confComunicacaoTO = CarregaCargaPadrao();
                    confComunicacaoTO = MontaConfiguracaoComunicacao(dt.Rows[0]);
                }
            }

            return confComunicacaoTO;
        }

        /// <summary>
        /// Carrega a configuração da comunicação mais recente presente no banco de dados, apartir de uma opção de comunicação
        /// </summary>
        /// <param name="tipo">Tipo de comunicação</param>
        /// <returns>Retorna a configuração de comunicação como um TO</returns>
        public ConfiguracaoComunicacaoTO CarregaConfComunicacaoAtual(TipoEnvioEnum tipo)
        {
            SqlParameter[] prms =
            { 
                new SqlParameter("@CCO_OPC_COMUNICACAO", (int)tipo)
            };

            // Works like the parameterless overload, but the named query is filtered by the
            // communication option, passed as its integer value.
            DataSet ds = Seleciona("carregaConfComunicacaoAtualPorOpcCom", prms);

            ConfiguracaoComunicacaoTO confComunicacaoTO = null;
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0 && dt.Rows[0]["CCO_CODIGO"] != DBNull.Value)
                {
                    confComunicacaoTO = CarregaCargaPadrao();
                    confComunicacaoTO = MontaConfiguracaoComunicacao(dt.Rows[0]);
                }
            }

            return confComunicacaoTO;
        }

        /// <summary>
        /// Returns a new TO with the default values of its own constructor; callers fill in the
        /// fields they need.
        /// </summary>
        private ConfiguracaoComunicacaoTO CarregaCargaPadrao()
        {
            ConfiguracaoComunicacaoTO confComunicacaoTO = new ConfiguracaoComunicacaoTO();
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);

            return confComunicacaoTO;
        }

        /// <summary>
        /// Seleciona um registro, sem carregar lista de opeoes de comunicação
        /// </summary>
        /// <param name="codConfComunicacao">Chave do registro.</param>
        /// <returns>O registro selecionado.</returns>
        public ConfiguracaoComunicacaoTO SelecionaPorCodigo(Int32 codConfComunicacao, DataSet dsDadosCfg = null)
        {
            ConfiguracaoComunicacaoTO configPorCodigoTO = null;
            DataSet ds = null;
            DataTable dt = null;

            // With no preloaded DataSet, the record is read by a query and null is passed on, so
            // the options and lists are fetched separately. With a DataSet, the row is found in
            // memory and the DataSet is passed on, so the options and department/scale lists can
            // come from its tables.
            if (dsDadosCfg == null)
            {
                //Seleciona dados da trabela tbCfgComunicacao
                SqlParameter[] prms =
                {
                    new SqlParameter("@CCO_CODIGO", codConfComunicacao)
                };
                ds = Seleciona("selecionarPorCodigo", prms);

                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    if (dt.Rows.Count > 0 && dt.Rows[0]["CCO_CODIGO"] != DBNull.Value)
                        configPorCodigoTO = MontaConfiguracaoComunicacao(dt.Rows[0], dsDadosCfg);
                }
            }
            else
            {
                // If the DataSet has no table named after Tabela, the method returns null without
                // querying the database.
                if (dsDadosCfg.Tables.Contains(Tabela))
                {
                    dt = dsDadosCfg.Tables[Tabela];
                    // The filter expression is built from the integer; code 12 gives "CCO_CODIGO =
                    // 12". Only the first matching row is used.
                    DataRow[] selectedDataRows = dt.Select("CCO_CODIGO = " + codConfComunicacao.ToString());

                    if (selectedDataRows.Length > 0 && selectedDataRows[0]["CCO_CODIGO"] != DBNull.Value)
                        configPorCodigoTO = MontaConfiguracaoComunicacao(selectedDataRows[0], dsDadosCfg);
                }
            }
            return configPorCodigoTO;
        }

        /// <summary>
        /// Seleciona um registro.
        /// </summary>
        /// <param name="codigoConfComunicacao">Chave do registro.</param>
        /// <returns>O registro selecionado.</returns>
        public List<Int32> ConsultaCodigosDepartamentos(Int32 codigoConfComunicacao)
        {
            SqlParameter[] parConfComunicacao =
            { 
                new SqlParameter("@CCO_CODIGO", codigoConfComunicacao)
            };

            DataSet ds = Seleciona("consultaCodigosDepartamentos", parConfComunicacao);

            // Each row adds the integer in its first column. With no table or no rows, the list
            // comes back empty rather than null.
            List<Int32> listaCodigosDepartamentos = new List<Int32>();

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaCodigosDepartamentos.Add(Convert.ToInt32(dr[0]));
                }
            }

            return listaCodigosDepartamentos;
        }

        /// <summary>
        /// Builds a full TO from one row: the header columns, the optional state and description
        /// columns when present, the option dictionary, and the department/scale lists chosen by
        /// TipoEnvio. Each call creates its own helper business objects, so building one TO can run
        /// several more queries unless dsTotal supplies the tables.
        /// </summary>
        private ConfiguracaoComunicacaoTO MontaConfiguracaoComunicacao(DataRow dr, DataSet dsTotal = null)
        {
            ConfiguracaoComunicacaoTO confComunicacaoTO = CarregaCargaPadrao();

            // This is a direct unboxing cast, so the column must hold an Int32. Any other numeric
            // type throws InvalidCastException here, unlike the Convert calls used for the other
            // columns.
            Int32 codConfComunicacao = (Int32)dr["CCO_CODIGO"];
            confComunicacaoTO.Codigo = codConfComunicacao.ToString();
            confComunicacaoTO.Tipo = (TipoConfiguracaoComunicacaoEnum)Convert.ToInt32(dr["CCO_TIPO"]);
            confComunicacaoTO.TipoEnvio = (TipoEnvioEnum)Convert.ToInt32(dr["CCO_OPC_COMUNICACAO"]);
            confComunicacaoTO.Programa = Convert.ToString(dr["CCO_PROGRAMA"]);
            confComunicacaoTO.Data = Convert.ToDateTime(dr["CCO_DATA"]);
            confComunicacaoTO.Simultaneidade = Convert.ToBoolean(dr["CCO_SIMULTANEIDADE"]);
            confComunicacaoTO.NumeroTentativas = Convert.ToInt32(dr["CCO_NUM_TENTATIVAS"]);
            confComunicacaoTO.Agendamento = Convert.ToBoolean(dr["CCO_AGENDAMENTO"]);
            confComunicacaoTO.Solicitante = Metodos.NullAsString(dr["CCO_SOLICITANTE"]);
            confComunicacaoTO.NumeroDaUnicadeDeNegocio = this.NumeroUnidadeNegocio;
            // Each optional column is read only when the source query returned it. If it is
            // missing, the TO field keeps its default.
            if (dr.Table.Columns.Contains("CCO_PORTA_SERIAL")) confComunicacaoTO.PortaSerialGerencRede = Metodos.NullAsInt(dr["CCO_PORTA_SERIAL"], 0);
            if (dr.Table.Columns.Contains("CCO_VERSAO")) confComunicacaoTO.VersaoGerencRede = Metodos.NullAsString(dr["CCO_VERSAO"]);
            if (dr.Table.Columns.Contains("ECO_DESCRICAO")) confComunicacaoTO.EstadoSolicitacaoTraduzido = Metodos.NullAsString(dr["ECO_DESCRICAO"]);
            if (dr.Table.Columns.Contains("ECB_DESCRICAO")) confComunicacaoTO.EstadoSolicitacaoBalTraduzido = Metodos.NullAsString(dr["ECB_DESCRICAO"]);

            // Stores a delegate to the static option loader, so the TO can fetch option TOs by id
            // later without holding this business object.
            confComunicacaoTO.SelecionaTOsPorIdHandler = OpcoesComunicacaoNegocio.SelecionaTosPorConfiguracaoDaComunicaco;

            /*Parte de carga*/
            ConfComunicacaoDeptoNegocio confComunicacaoDeptoNegocio = new ConfComunicacaoDeptoNegocio(NumeroUnidadeNegocio);
            confComunicacaoDeptoNegocio.Link(this);

            OpcoesComunicacaoNegocio opcoesComNegocio = new OpcoesComunicacaoNegocio(NumeroUnidadeNegocio);
            opcoesComNegocio.Link(this);

            // With dsTotal, the options are read using its tbOpcoesComunicacao table. Without it,
            // CarregaOpcoesComunicacaoAtual receives null in that argument.
            if (dsTotal == null)
                confComunicacaoTO.ListaOpcoesComunicacao = opcoesComNegocio.CarregaOpcoesComunicacaoAtual(codConfComunicacao, null);
            else
                confComunicacaoTO.ListaOpcoesComunicacao = opcoesComNegocio.CarregaOpcoesComunicacaoAtual(codConfComunicacao, dsTotal.Tables["tbOpcoesComunicacao"]);

            // The request state is set only when the row carries ECO_CODIGO; otherwise the TO
            // keeps its default state.
            if (dr.Table.Columns.Contains("ECO_CODIGO")) confComunicacaoTO.EstadoSolicitacao = (EstadoComunicacaoEnum)Convert.ToInt32(dr["ECO_CODIGO"]);

            /*Parte de Carga*/
            switch (confComunicacaoTO.TipoEnvio)
            {
                // Department mode: the department codes are read first, from dsTotal when given,
                // and then turned into the codes of the scales in those departments.
                case TipoEnvioEnum.ListaDepartamentos:
                    confComunicacaoTO.ListaCodigosDepartamentos = confComunicacaoDeptoNegocio.ConsultaCodigosDepartamentos(codConfComunicacao, dsTotal);
                    using (BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        balancaNegocio.Link(this);
                        confComunicacaoTO.ListaCodigosBalancas = balancaNegocio.ConsultaCodigosPorDepartamentos(confComunicacaoTO.ListaCodigosDepartamentos);
                    }
                    break;
                // All-scales mode stores the list of scale codes from BalancaNegocio as it is now.
                // It does not depend on the request code, so later scale changes show up when the
                // TO is rebuilt.
                case TipoEnvioEnum.TodasBalancas:
                    using (BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        balancaNegocio.Link(this);
                        confComunicacaoTO.ListaCodigosBalancas = balancaNegocio.ConsultaCodigosBalancas(true);
                    }
                    break;
                // Scale-list mode merges two sources into one list: codes from the per-scale
                // table, followed by the MGVIII family values cast to Int32. The MGVIII part is
                // always queried from the database, even when dsTotal is given.
                case TipoEnvioEnum.ListaBalancas:
                    using (ConfComunicacaoBalancaNegocio confComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(NumeroUnidadeNegocio))
                    {
                        confComunicacaoBalancaNegocio.Link(this);

                        /*Seleciona lista de códigos de balanças modo "Prix", "Prix II"*/
                        using (ConfComunicacaoBalancaMGVIIINegocio confComunicacaoBalancaMGVIIINegocio = new ConfComunicacaoBalancaMGVIIINegocio(NumeroUnidadeNegocio))
                        {
                            confComunicacaoBalancaMGVIIINegocio.Link(this);
                            confComunicacaoTO.ListaCodigosBalancas = confComunicacaoBalancaNegocio.ConsultaCodBalancasConfComunicacaoBalanca(codConfComunicacao, dsTotal);
                            List<FamiliaBalancaMGV3Enum> lstFamiliaBalancaMgv3Enum = confComunicacaoBalancaMGVIIINegocio.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codConfComunicacao);
                            foreach (FamiliaBalancaMGV3Enum familiaBalancaMgv3Enum in lstFamiliaBalancaMgv3Enum)
                            {
                                confComunicacaoTO.ListaCodigosBalancas.Add((Int32)familiaBalancaMgv3Enum);
                            }
                        }
                    }
                    break;
            }

            // Any other TipoEnvio leaves the department and scale lists as CarregaCargaPadrao
            // created them.
            return confComunicacaoTO;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            // Every row of the named query becomes a TO through MontaConfiguracaoComunicacao
            // without dsTotal, so each row also triggers its own option and scale-list lookups.
            DataSet ds = base.Seleciona("selecionarTodos");
            List<AbstractTO> lista = new List<AbstractTO>();

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaConfiguracaoComunicacao(dr));
                }
            }

            return lista;
        }

        /// <summary>
        /// Seleciona o maior código de configuração de comunicação
        /// </summary>
        /// <returns>Retorna o maior codigo de configuração de comunicação</returns>
        internal Int32 SelecionaMaiorCodigo()
        {
            // A null scalar converts to 0 here; a DBNull result makes Convert.ToInt32 throw
            // InvalidCastException.
            return Convert.ToInt32(ExecutaEscalar("selecionarMaiorCodigo", (SqlParameter[])null));
        }

        /// <summary>
        /// Cria a solicitação de carga das balanças, a partir do habilitador de inclusão na fila de comunicação.
        /// </summary>
        /// <param name="configuracaoComunicacao">Contém as informações para configuração de inclusão na fila.</param>
        /// <returns>Se conseguiu criar.</returns>
        public Boolean SolicitarCargaBalancas(ConfiguracaoComunicacaoTO configuracaoComunicacao)
        {
            // Shortcut that always queues the request, with no schedule code and carga number 0 on
            // the per-scale rows.
            return this.SolicitarComunicacao(configuracaoComunicacao, true, null, 0);
        }

        /// <summary>
        /// Cria a solicitação da comunicação, a partir do habilitador de inclusão na fila de comunicação.
        /// </summary>
        /// <param name="configuracaoComunicacao">Contém as informações para configuração de inclusão na fila.</param>
        /// <param name="incluiFila">Determina se será incluída a solicitação na fila de comunicação.</param>
        /// <param name="codigoAgendamento">Codigo do agendamento que está solicitando a comunicação.</param>
        /// <returns>Se conseguiu criar.</returns>
        public Boolean SolicitarComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacao, bool incluiFila, Int32? codigoAgendamento, Int32 numeroCargaBalancaParaCargaAutomatica)
        {
            // All child business objects below are made by the same TransactionFacade that begins,
            // commits and rolls back the transaction. The using blocks dispose them after the
            // try/finally has ended the transaction.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            using (ConfComunicacaoBalancaNegocio confComunicacaoBalancaNegocio = transactionFacade.Fabrica<ConfComunicacaoBalancaNegocio>(NumeroUnidadeNegocio))
            using (ConfComunicacaoDeptoNegocio confComunicacaoDeptoNegocio = transactionFacade.Fabrica<ConfComunicacaoDeptoNegocio>(NumeroUnidadeNegocio))
            using (ConfComunicacaoBalancaMGVIIINegocio confComunicacaoBalancaMGVIIINegocio = transactionFacade.Fabrica<ConfComunicacaoBalancaMGVIIINegocio>(NumeroUnidadeNegocio))
            using (OpcoesComunicacaoNegocio opcoesComunicacaoNegocio = transactionFacade.Fabrica<OpcoesComunicacaoNegocio>(NumeroUnidadeNegocio))
            using (FilaComunicacaoNegocio filaComunicacaoNegocio = transactionFacade.Fabrica<FilaComunicacaoNegocio>(NumeroUnidadeNegocio))
            {
                try
                {
                    // The TO is copied into this instance first, because Salva writes the fields
                    // that ObtemParametros reads.
                    AtualizaDados(configuracaoComunicacao);
                    // The connection is opened before BeginTransaction. FinalizaConexao in the
                    // finally block runs on every exit, including the early false returns.
                    AbreConexao();
                    transactionFacade.BeginTransaction();

                    // Each failing step rolls back and returns false. Either the header, its child
                    // rows, options and queue entry are committed together, or none are.
                    if (!Salva())
                    {
                        transactionFacade.RollBackTransaction();
                        return false;
                    }

                    // After Salva, Codigo holds the record key. It is copied to the TO so that the
                    // deletes, SalvaOpcoes and the caller all see it. A non-numeric Codigo makes
                    // Convert throw, which the general catch handles.
                    Int32 codigoConfComunicacao = Convert.ToInt32(this.Codigo);
                    configuracaoComunicacao.Codigo = Codigo;

                    // The child rows already stored for this code are deleted before new ones are
                    // inserted. Saving an existing request again therefore replaces its MGVIII,
                    // scale and department lists instead of adding to them.
                    confComunicacaoBalancaMGVIIINegocio.CodConfComunicacao = codigoConfComunicacao;
                    confComunicacaoBalancaMGVIIINegocio.ExcluirPorCodigoConfComunicacao(configuracaoComunicacao);

                    confComunicacaoBalancaNegocio.CodConfComunicacao = codigoConfComunicacao;
                    confComunicacaoBalancaNegocio.ExcluirPorCodigoConfComunicacao(configuracaoComunicacao);

                    confComunicacaoDeptoNegocio.CodComunicacao = codigoConfComunicacao;
                    confComunicacaoDeptoNegocio.ExcluirPorCodigoConfComunicacao(configuracaoComunicacao);


                    // Department rows are written only for scheduled requests in department mode.
                    // In every mode, the scale rows come from ListaCodigosBalancas in the loop
                    // below.
                    if (configuracaoComunicacao.Agendamento && configuracaoComunicacao.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
                    {
                        foreach (Int32 codigoDepartamento in configuracaoComunicacao.ListaCodigosDepartamentos)
                        {
                            // One helper object is reused for every department. NovoRegistro and
                            // the keys are set again on each pass so every save creates a new row.
                            confComunicacaoDeptoNegocio.NovoRegistro = true;
                            confComunicacaoDeptoNegocio.CodComunicacao = codigoConfComunicacao;
                            confComunicacaoDeptoNegocio.CodDepartamento = codigoDepartamento;

                            if (!confComunicacaoDeptoNegocio.Salva())
                            {
                                transactionFacade.RollBackTransaction();
                                return false;
                            }
                        }
                    }

                    foreach (Int32 codigoDaBalanca in configuracaoComunicacao.ListaCodigosBalancas)
                    {
                        // Negative codes become MGVIII rows with no scale code: -2 sets the
                        // entry/exit flag and any other negative value clears it. Zero and
                        // positive codes become ordinary per-scale rows. Both kinds start as
                        // waiting, at attempt 1 and 0% progress.
                        if (codigoDaBalanca < 0)
                        {
                            confComunicacaoBalancaMGVIIINegocio.NovoRegistro = true;
                            confComunicacaoBalancaMGVIIINegocio.CodConfComunicacao = codigoConfComunicacao;
                            confComunicacaoBalancaMGVIIINegocio.EstadoBalanca = EstadoComunicacaoBalancaEnum.Aguardando;
                            confComunicacaoBalancaMGVIIINegocio.NumeroTentativas = 1;
                            confComunicacaoBalancaMGVIIINegocio.PercentualProgresso = 0;
                            if (codigoDaBalanca == -2)
                                confComunicacaoBalancaMGVIIINegocio.BalancaEntradaSaida = true;
                            else
                                confComunicacaoBalancaMGVIIINegocio.BalancaEntradaSaida = false;

                            if (!confComunicacaoBalancaMGVIIINegocio.Salva())
                            {
                                transactionFacade.RollBackTransaction();
                                return false;
                            }
                        }
                        else
                        {
                            confComunicacaoBalancaNegocio.NovoRegistro = true;
                            confComunicacaoBalancaNegocio.CodConfComunicacao = codigoConfComunicacao;
                            confComunicacaoBalancaNegocio.CodigoBalanca = codigoDaBalanca;
                            confComunicacaoBalancaNegocio.CodigoEstadoBalanca = EstadoComunicacaoBalancaEnum.Aguardando;
                            confComunicacaoBalancaNegocio.NumeroTentativas = 1;
                            confComunicacaoBalancaNegocio.PercentualProgresso = 0;
                            // Only ordinary scale rows carry the carga number.
                            // SalvaPedidoCargaAutomatica passes the scale's number; the other
                            // callers in this class pass 0.
                            confComunicacaoBalancaNegocio.NumeroCargaBalanca = numeroCargaBalancaParaCargaAutomatica;

                            if (!confComunicacaoBalancaNegocio.Salva())
                            {
                                transactionFacade.RollBackTransaction();
                                return false;
                            }
                        }
                    }

                    // Options are stored under the code just copied to the TO. A false result
                    // rolls back the header and all child rows saved so far.
                    if (!opcoesComunicacaoNegocio.SalvaOpcoes(configuracaoComunicacao.ListaOpcoesComunicacao, Convert.ToInt32(configuracaoComunicacao.Codigo)))
                    {
                        transactionFacade.RollBackTransaction();
                        return false;
                    }

                    // Queuing is optional. With incluiFila false, the request is saved and
                    // committed but gets no queue entry. The schedule code may be null.
                    if (incluiFila)
                    {
                        filaComunicacaoNegocio.NovoRegistro = true;
                        filaComunicacaoNegocio.CodigoConfComunicacao = codigoConfComunicacao;
                        filaComunicacaoNegocio.EstadoComunicacao = EstadoComunicacaoEnum.Aguardando;
                        filaComunicacaoNegocio.CodigoAgendamento = codigoAgendamento;
                        if (!filaComunicacaoNegocio.Salva())
                        {
                            transactionFacade.RollBackTransaction();
                            return false;
                        }
                    }
                    transactionFacade.CommitTransaction();
                }
                catch (SqlException ex)
                {
                    // The SQL path logs the error and hands it to TrataErro. The general path
                    // below instead stores the message in MensagemErroCadastro and raises the
                    // error event. Both roll back first and return false.
                    transactionFacade.RollBackTransaction();
                    //grava log erro
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataErro(ex);
                    return false;
                }
                catch (Exception ex)
                {
                    transactionFacade.RollBackTransaction();

                    LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    MensagemErroCadastro = ex.Message;
                    ChamaErroEvento();
                    return false;
                }
                finally
                {
                    FinalizaConexao();
                }
            }

            // Reached only after CommitTransaction.
            return true;
        }

        /// <summary>
        /// Returns true when the line has a non-empty Codigo; a null Codigo throws
        /// NullReferenceException at Equals.
        /// </summary>
        private static bool RetornaTipoEntidade(MensagemLinhaTO linha)
        {
            if (!linha.Codigo.Equals(string.Empty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a new log file, has the scale business object associate data, then copies each
        /// association error it reports into both the log and the result. With no scales
        /// registered, it throws instead. The result carries the log path, even when the empty log
        /// was deleted.
        /// </summary>
        public ResultadoVerificacaoTO VerificaDadosAssociados()
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Link(this);
            ResultadoVerificacaoTO resultadoVerificacaoTO = new ResultadoVerificacaoTO();
            StringBuilder loggerErros = new StringBuilder();

            String msgTemp;

            String strPathXML = string.Empty;

            try
            {
                // The log file is created before the scale count check, so it exists even when the
                // method then throws for lack of scales.
                strPathXML = CriaArquivoLog();

                // With no scales, the text for reference 23002 is recorded as another error and
                // thrown as NenhumaBalancaCadastradaException. That is not an IOException, so it
                // leaves the method after the flush in finally and skips the empty-log cleanup
                // below.
                if (balancaNegocio.ContaRegistros() > 0)
                {
                    ErrosAssociacaoNegocio errosAssociacaoNegocio = new ErrosAssociacaoNegocio(NumeroUnidadeNegocio);
                    errosAssociacaoNegocio.Link(this);

                    balancaNegocio.AssociaDadosBalancas();

                    // The errors are read only after AssociaDadosBalancas has run.
                    List<String> listaErrosAssociacao = errosAssociacaoNegocio.RecuperaErrosAssociacao();

                    foreach (String erroAssociacao in listaErrosAssociacao)
                    {
                        // Each error is added to both the log text and the result list, each time
                        // with CRLF appended.
                        loggerErros.Append(erroAssociacao + "\r\n");
                        resultadoVerificacaoTO.EntidadesAAssociar.Add(erroAssociacao + "\r\n");
                    }
                }
                else
                {
                    msgTemp = PegaMensagem(23002);
                    resultadoVerificacaoTO.OutrosErros.Add(msgTemp);
                    loggerErros.Append(msgTemp);
                    throw new NenhumaBalancaCadastradaException(msgTemp);
                }
                FStreamWriter.Write(loggerErros.ToString());
            }
            catch (IOException ioe)
            {
                // I/O failures are logged and then replaced by a new IOException that carries
                // neither the original message nor the inner exception.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ioe, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw new IOException();
            }
            finally
            {
                // The flush must come before the Length check. StreamWriter buffers its output, so
                // text not yet flushed would leave Length at 0 and the file would be deleted.
                FStreamWriter.Flush();
            }

            // A log with no content is closed and deleted, and the field is cleared. When the log
            // has content, the stream and writer stay open on the instance.
            if (FFileStream.Length == 0)
            {
                FFileStream.Close();
                FFileStream = null;
                File.Delete(strPathXML);
            }

            resultadoVerificacaoTO.CaminhoArquivoLog = strPathXML;

            return resultadoVerificacaoTO;
        }

        /// <summary>
        /// Same as the three-argument overload, with a null association list.
        /// </summary>
        private string GeraMensagemParaEntidadesNaoAssociadasBalanca(TipoDadoEnum tipoDadoEnum, ResultadoVerificacaoTO resultadoVerificacaoTO)
        {
            return GeraMensagemParaEntidadesNaoAssociadasBalanca(tipoDadoEnum, resultadoVerificacaoTO, null);
        }

        /// <summary>
        /// For one data type, counts the entities linked to no scale to size the progress bar,
        /// lists them, and appends one "label:code" line per entity. The label is the translated
        /// text for the tag attached to the enum value. Types without a case return an empty string
        /// and add nothing to the result.
        /// </summary>
        private string GeraMensagemParaEntidadesNaoAssociadasBalanca(TipoDadoEnum tipoDadoEnum, ResultadoVerificacaoTO resultadoVerificacaoTO, List<String> listaAssociacaoEntidade)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Link(this);

            InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
            informacaoNutricionalNegocio.Link(this);

            InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
            informacaoExtraNegocio.Link(this);

            FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
            fornecedorNegocio.Link(this);

            TaraNegocio taraNegocio = new TaraNegocio(NumeroUnidadeNegocio);
            taraNegocio.Link(this);

            ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
            imagemNegocio.Link(this);

            SomNegocio somNegocio = new SomNegocio(NumeroUnidadeNegocio);
            somNegocio.Link(this);

            FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
            fracionadorNegocio.Link(this);

            CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
            campoExtra1Negocio.Link(this);

            CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
            campoExtra2Negocio.Link(this);

            CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
            campoExtra3Negocio.Link(this);

            CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
            campoExtra4Negocio.Link(this);

            MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio);
            midiaNegocio.Link(this);

            ItemBalancaMGVIIINegocio itemBalancaMGVIIINegocio = new ItemBalancaMGVIIINegocio(NumeroUnidadeNegocio);
            itemBalancaMGVIIINegocio.Link(this);

            BalancaInfExtMGVIIINegocio balancaInfExtMgviiiNegocio = new BalancaInfExtMGVIIINegocio(NumeroUnidadeNegocio);
            balancaInfExtMgviiiNegocio.Link(this);

            ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(NumeroUnidadeNegocio);
            conservacaoNegocio.Link(this);

            List<AbstractTO> lstEntidadesNaoAssociadasBalanca;
            List<InformacaoNutricionalTO> lstInfoNutriNaoAssociadasBalanca;
            List<InformacaoExtraTO> lstInfoExtraNaoAssociadosBalanca;
            List<FornecedorTO> lstFornecedorNaoAssociadosBalanca;
            List<TaraTO> lstTaraNaoAssociadosBalanca;
            List<ImagemTO> lstImagensNaoAssociadosBalanca;
            List<SomTO> lstSomNaoAssociadosBalanca;
            List<FracionadorTO> lstFracionadorNaoAssociadosBalanca;
            List<CampoExtra1TO> lstCamposExtra1NaoAssociadosBalanca;
            List<CampoExtra2TO> lstCamposExtra2NaoAssociadosBalanca;
            List<CampoExtra3TO> lstCamposExtra3NaoAssociadosBalanca;
            List<CampoExtra4TO> lstCamposExtra4NaoAssociadosBalanca;
            List<MidiaTO> lstMidiasNaoAssociadasBalanca;
            List<ConservacaoTO> lstConservacoesNaoAssociadasBalanca;

            String retorno = string.Empty;
            Int32? codTraducao;
            String strMsgAux;

            switch (tipoDadoEnum)
            {
                case TipoDadoEnum.Item:
                    lstEntidadesNaoAssociadasBalanca = itemNegocio.ConsultaItensNaoAssociadosBalanca();
                    // The Item case sizes the progress bar from the list itself and ignores
                    // listaAssociacaoEntidade. The other cases first count with a separate query
                    // and then list, passing the association list.
                    BarraProgresso.CalculaIncremento(lstEntidadesNaoAssociadasBalanca.Count);
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Item);
                    // Convert.ToInt32 turns a null tag into 0, so a type without a tag asks
                    // PegaMensagem for reference 0.
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    foreach (ItemTO itemTO in lstEntidadesNaoAssociadasBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(itemTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.InformacaoNutricional:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.InformacaoNutricional);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(informacaoNutricionalNegocio.Seleciona("selecionarInfoNutriNaoAssociadas").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstInfoNutriNaoAssociadasBalanca = informacaoNutricionalNegocio.ConsultaInfNutricionaisNaoAssociadasBalanca(listaAssociacaoEntidade);
                    foreach (InformacaoNutricionalTO infoNutriTO in lstInfoNutriNaoAssociadasBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(infoNutriTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.InformacaoExtra:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.InformacaoExtra);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(informacaoExtraNegocio.Seleciona("selecionarInfoExtraNaoAssociadas").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstInfoExtraNaoAssociadosBalanca = informacaoExtraNegocio.ConsultaInformacoesExtraNaoAssociadasBalanca(listaAssociacaoEntidade);
                    foreach (InformacaoExtraTO infoExtraTO in lstInfoExtraNaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(infoExtraTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.Fornecedor:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Fornecedor);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(fornecedorNegocio.Seleciona("selecionarFornecedoresNaoAssociados").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstFornecedorNaoAssociadosBalanca = fornecedorNegocio.SelecionaFornecedoresNaoAssociados(listaAssociacaoEntidade);
                    foreach (FornecedorTO infoExtraTO in lstFornecedorNaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(infoExtraTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.Tara:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Tara);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    // Tara, CampoExtra3 and CampoExtra4 count with inline SQL: rows in the main
                    // table whose code has no matching row in the table that links it to scales.
                    // Only the Tara call passes the extra arguments to Seleciona.
                    BarraProgresso.CalculaIncremento(taraNegocio.Seleciona(@"SELECT * FROM TBTARA TAR WHERE TAR.TAR_CODIGO not IN ( SELECT TAR.TAR_CODIGO           FROM TBTARA TAR, TBBALTARA BALTAR           WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) ", (SqlParameter[])null, true, false).Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstTaraNaoAssociadosBalanca = taraNegocio.ConsultaTarasNaoAssociadasBalanca(listaAssociacaoEntidade);
                    foreach (TaraTO taraTO in lstTaraNaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(taraTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.Fracionador:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Fracionador);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(fracionadorNegocio.Seleciona("selecionarFracionadoresNaoAssociados").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstFracionadorNaoAssociadosBalanca = fracionadorNegocio.ConsultaFracionadoresNaoAssociadosBalanca(listaAssociacaoEntidade);
                    foreach (FracionadorTO fracionadorTO in lstFracionadorNaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(fracionadorTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.Conservacao:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Conservacao);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(conservacaoNegocio.Seleciona("selecionarConservacaoNaoAssociadas").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstConservacoesNaoAssociadasBalanca = conservacaoNegocio.ConsultaConservacoesNaoAssociadasBalanca(listaAssociacaoEntidade);
                    foreach (ConservacaoTO conservacaoTO in lstConservacoesNaoAssociadasBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(conservacaoTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.CampoExtra1:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra1);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(campoExtra1Negocio.Seleciona("selecionarCamposExtra1NaoAssociados").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstCamposExtra1NaoAssociadosBalanca = campoExtra1Negocio.ConsultaCamposExtra1NaoAssociadosBalanca(listaAssociacaoEntidade);
                    foreach (CampoExtra1TO campoExtra1TO in lstCamposExtra1NaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(campoExtra1TO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.CampoExtra2:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra2);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(campoExtra2Negocio.Seleciona("selecionarCamposExtra2NaoAssociados").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstCamposExtra2NaoAssociadosBalanca = campoExtra2Negocio.ConsultaCamposExtra2NaoAssociadosBalanca(listaAssociacaoEntidade);
                    foreach (CampoExtra2TO campoExtra2TO in lstCamposExtra2NaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(campoExtra2TO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.CampoExtra3:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra3);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(campoExtra3Negocio.Seleciona(@"SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO           FROM TBCE3 CE3, TBBALCE3 BALCE3           WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstCamposExtra3NaoAssociadosBalanca = campoExtra3Negocio.ConsultaCamposExtra3NaoAssociadosBalanca(listaAssociacaoEntidade);
                    foreach (CampoExtra3TO campoExtra3TO in lstCamposExtra3NaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(campoExtra3TO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.CampoExtra4:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra4);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(campoExtra4Negocio.Seleciona(@"SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN ( SELECT CE4.CE4_CODIGO           FROM TBCE4 CE4, TBBALCE4 BALCE4           WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstCamposExtra4NaoAssociadosBalanca = campoExtra4Negocio.ConsultaCamposExtra4NaoAssociadosBalanca(listaAssociacaoEntidade);
                    foreach (CampoExtra4TO campoExtra4TO in lstCamposExtra4NaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(campoExtra4TO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.Midia:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Midia);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    // The Midia count uses the query text taken from a tbMidias instance, not a
                    // query name.
                    BarraProgresso.CalculaIncremento(midiaNegocio.Seleciona(new tbMidias().selecionarMidiasNaoAssociadas).Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstMidiasNaoAssociadasBalanca = midiaNegocio.ConsultaMidiasNaoAssociadasBalanca(listaAssociacaoEntidade);
                    foreach (MidiaTO midiaTO in lstMidiasNaoAssociadasBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(midiaTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.Imagem:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Imagem);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(imagemNegocio.Seleciona("selecionarImagensNaoAssociadas").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstImagensNaoAssociadosBalanca = imagemNegocio.ConsultaImagensNaoAssociadasBalanca(listaAssociacaoEntidade);
                    foreach (ImagemTO imagemTO in lstImagensNaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(imagemTO, strMsgAux);
                    }
                    break;
                case TipoDadoEnum.TabelaSom:
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.TabelaSom);
                    strMsgAux = PegaMensagem(Convert.ToInt32(codTraducao));
                    BarraProgresso.CalculaIncremento(somNegocio.Seleciona("selecionarSonsNaoAssociados").Tables[0].Rows.Count);
                    BarraProgresso.AtualizaTextoProgreso("23007", codTraducao.ToString());
                    lstSomNaoAssociadosBalanca = somNegocio.ConsultaSonsNaoAssociadosBalanca(listaAssociacaoEntidade);
                    foreach (SomTO somTO in lstSomNaoAssociadosBalanca)
                    {
                        BarraProgresso.IncrementaProgresso();
                        retorno += this.CriaMensagemErro(somTO, strMsgAux);
                    }
                    break;
            }

            // Only a non-empty text is added to EntidadesNenhumaBalancaAssociada, so each call
            // adds at most one entry, holding all lines for that type.
            if (retorno.Length > 0)
                resultadoVerificacaoTO.EntidadesNenhumaBalancaAssociada.Add(retorno);
            return retorno;
        }

        /// <summary>
        /// Resolves the data-type description once per type and keeps it in the caller's
        /// dictionary. For example, with descricaoBalanca "Balança", CodBalanca 3, description
        /// "Item" and CodEntidade 120, it returns "Balança:3 - Item: 120\r\n". CodBalanca 0 uses a
        /// fixed family label chosen by BalancaEntradaSaida instead of the number.
        /// </summary>
        private String CriaMensagemErro(AssociacaoBalancaEntidadeTO associacaoBalancaEntidadeTO, String descricaoBalanca, Dictionary<TipoDadoEnum, String> dicionarioTipoDados)
        {
            if (!dicionarioTipoDados.ContainsKey(associacaoBalancaEntidadeTO.TipoDado))
            {
                dicionarioTipoDados.Add(associacaoBalancaEntidadeTO.TipoDado, TipoDado.SelecionaPorCodigo(Convert.ToInt32(associacaoBalancaEntidadeTO.TipoDado)).Descricao);
            }

            // In the CodBalanca 0 branch the description is not checked for null. The later branch
            // returns null when the description is null.
            if (associacaoBalancaEntidadeTO.CodBalanca == 0)
            {
                if (associacaoBalancaEntidadeTO.BalancaEntradaSaida)
                    return descricaoBalanca + ": 2090/2124/2180 - " + dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] + ": " + associacaoBalancaEntidadeTO.CodEntidade + "\r\n";
                else
                    return descricaoBalanca + ": PrixII/PrixIII - " + dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] + ": " + associacaoBalancaEntidadeTO.CodEntidade + "\r\n";
            }
            else if (dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] != null)
            {
                return descricaoBalanca + ":" + associacaoBalancaEntidadeTO.CodBalanca + " - " + dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] + ": " + associacaoBalancaEntidadeTO.CodEntidade + "\r\n";
            }
            else
                return null;
        }

        /// <summary>
        /// Cria uma linha com a descrição do tipo de dado e o codigo da entidade não associada
        /// </summary>
        /// <param name="abstractTO">TO não associado</param>
        /// <param name="descricaoTipoDado">Descrição do tipo de dado</param>
        /// <returns></returns>
        private String CriaMensagemErro(AbstractTO abstractTO, String descricaoTipoDado)
        {
            // For example, "Item" and code 45 give "Item:45\r\n".
            return descricaoTipoDado + ":" + abstractTO.Codigo + "\r\n";
        }

        /// <summary>
        /// A Hashtable returns null for a missing key, so a reference whose translation is itself
        /// null is translated again on every call.
        /// </summary>
        private String PegaMensagem(Int32 referencia)
        {
            if (FMensagens[referencia] == null)
            {
                FMensagens[referencia] = Tradutor.TraduzTag(referencia);
            }

            return (String)FMensagens[referencia];
        }

        private String CriaArquivoLog()
        {
            // The folder path is the common data area plus a "Log" subfolder, joined through the
            // concatenation mask, and the folder is created if missing. The file name joins day,
            // month, year, hour, minute, second and millisecond with underscores, without zero
            // padding; hour 9 is written as 9, not 09.
            String pathFull = ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO;
            String areaSalvacaoComum = InfoProduto.AreaSalvacaoDadosComum();
            String pastaLog = "Log";
            DirectoryInfo di;
            String pathSemArq, pathXML;
            Char charDiretorio = Path.DirectorySeparatorChar;
            pathSemArq = String.Format(pathFull, areaSalvacaoComum, pastaLog + charDiretorio);
            pathXML = string.Empty;
            di = new DirectoryInfo(pathSemArq);
            if (!di.Exists) di.Create();
            pathXML = pathSemArq + @"Verif_Dados_Assoc_" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString() + "_" +
                                        DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString() + "_" + DateTime.Now.Millisecond.ToString() + ".log";
            // Opened with OpenOrCreate and read/write access. The stream and a writer over it
            // replace any pair already held in the instance fields that VerificaDadosAssociados
            // uses.
            FFileStream = new FileStream(pathXML, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            FStreamWriter = new StreamWriter(FFileStream);
            return pathXML;
        }

        /// <summary>
        /// Merges the per-scale statuses from both tables into the first dictionary and returns it.
        /// Because IDictionary.Add throws ArgumentException on a duplicate key, a scale code
        /// present in both results makes the call fail.
        /// </summary>
        public IDictionary<String, ConfComBalancaTO> ConsultaStatusBalancas(Int32 codConfiguracaoComunicacao)
        {
            using (ConfComunicacaoBalancaNegocio confComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(NumeroUnidadeNegocio))
            {
                confComunicacaoBalancaNegocio.Link(this);

                using (ConfComunicacaoBalancaMGVIIINegocio confComunicacaoBalancaMGVIIINegocio = new ConfComunicacaoBalancaMGVIIINegocio(NumeroUnidadeNegocio))
                {
                    confComunicacaoBalancaMGVIIINegocio.Link(this);

                    IDictionary<String, ConfComBalancaTO> configComBalancaTOMGVIV = confComunicacaoBalancaNegocio.ConsultaStatusBalancas(codConfiguracaoComunicacao);
                    IDictionary<String, ConfComBalancaTO> configComBalancaTOMGVIII = confComunicacaoBalancaMGVIIINegocio.ConsultaStatusBalancas(codConfiguracaoComunicacao);

                    foreach (String codBalanca in configComBalancaTOMGVIII.Keys)
                    {
                        configComBalancaTOMGVIV.Add(codBalanca, configComBalancaTOMGVIII[codBalanca]);
                    }

                    return configComBalancaTOMGVIV;
                }
            }
        }

        /// <summary>
        /// Builds a full load request for all current scales with the full option set. The attempt
        /// count comes from the latest request, and simultaneity depends on the program. The
        /// request is queued, and the method returns the new code, or 0 when saving failed.
        /// </summary>
        public Int32 SalvaPedidoCarga(String programa, Boolean apenasCargaConfiguracao = false)
        {
            ConfiguracaoComunicacaoTO cfgComunicacao = CarregaCargaPadrao();
            cfgComunicacao.Programa = programa;
            cfgComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.Modo1;
            cfgComunicacao.TipoEnvio = TipoEnvioEnum.TodasBalancas;

            //Carrega todas as Balancas
            cfgComunicacao.ListaCodigosBalancas = Balanca.ConsultaCodigosBalancas(true);

            //Opçoes na cfgComunicacao para carga completa
            cfgComunicacao.ListaOpcoesComunicacao = OpcoesComunicacao.CarregaOpcoesComunicacaoConfiguracao();

            // A separate instance reads the latest request. Its attempt count is reused only from
            // 1 to 10: 3 is copied, while 0 or 15 leaves the TO's own default.
            using (ConfiguracaoComunicacaoNegocio configCargaTabelas = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                ConfiguracaoComunicacaoTO confCargaTabelas = configCargaTabelas.CarregaConfComunicacaoAtual();

                if (confCargaTabelas != null)
                {
                    if ((confCargaTabelas.NumeroTentativas >= 1) && (confCargaTabelas.NumeroTentativas <= 10))
                        cfgComunicacao.NumeroTentativas = confCargaTabelas.NumeroTentativas;
                }
            }

            // Configuration-only load: every option becomes Excluidos, then the indexer sets
            // CfgComunicacao to Alterados, adding it if the option set did not contain it.
            if (apenasCargaConfiguracao)
            {
                Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> localOpcoesCom = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

                foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> tempCom in cfgComunicacao.ListaOpcoesComunicacao)
                    localOpcoesCom.Add(tempCom.Key, OpcoesComunicacaoEnum.Excluidos);


                localOpcoesCom[TipoDadoEnum.CfgComunicacao] = OpcoesComunicacaoEnum.Alterados;

                cfgComunicacao.ListaOpcoesComunicacao = localOpcoesCom;
            }

            // Simultaneity is decided only for programs other than "MGV6". It starts from the
            // application setting and is recomputed from the ini time windows when any are
            // configured.
            if (!programa.Equals("MGV6"))
            {
                using (ConfiguracaoAplicacaoNegocio confAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                {
                    confAplicacaoNegocio.Link(this);
                    cfgComunicacao.Simultaneidade = confAplicacaoNegocio.RetornaSeEnviaCargaSimultanea();
                }

                try
                {
                    if (MgvIni.CR_Horarios_Para_Carga_Simultanea.Trim().Length > 0)
                    {
                        // Windows are split by '|' and each by '-'. With "08:00-10:00|14:00-15:30"
                        // at 09:15, the first window runs from today 08:00 to 10:00:59 (":59" is
                        // appended to the end), so the loop sets true and stops. At 12:00 no
                        // window matches and the value stays false.
                        string[] periodos = MgvIni.CR_Horarios_Para_Carga_Simultanea.Split('|');

                        cfgComunicacao.Simultaneidade = false;

                        for (int i = 0; (i < periodos.Length) && !cfgComunicacao.Simultaneidade; i++)
                        {
                            string[] horarios = periodos[i].Split('-');

                            DateTime horaIni = Convert.ToDateTime(horarios[0]);
                            DateTime hoteFim = Convert.ToDateTime(horarios[1] + ":59");

                            if ((DateTime.Now >= horaIni) && (DateTime.Now <= hoteFim))
                                cfgComunicacao.Simultaneidade = true;
                        }
                    }
                }
                catch (Exception ex)
                {                    
                    // A malformed window, such as one without '-' or with an unparsable time, is
                    // only logged as a warning. Simultaneidade keeps the value it had when the
                    // exception was thrown, which is false if the throw happened inside the loop.
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Aviso, ex, GetType().Name, MethodBase.GetCurrentMethod().Name);
                }                
            }

            ProcessaPedidoComunicacao(cfgComunicacao, true, null, 0);
            // Codigo is the saved key, or "0" after ProcessaPedidoComunicacao reported a failure.
            return Convert.ToInt32(Codigo);
        }

        /// <summary>
        /// Wraps the single scale in a new list, so the list overload's removals touch no list
        /// owned by the caller.
        /// </summary>
        public Int32 SalvaPedidoCargaAutomatica(Int32 codigoBalanca, Int32 balancaNumeroCarga, Boolean forcarCargaCompleta)
        {
            List<Int32> listaBalancasParaSolicitarCarga = new List<Int32>();
            listaBalancasParaSolicitarCarga.Add(codigoBalanca);
            return SalvaPedidoCargaAutomatica(listaBalancasParaSolicitarCarga, balancaNumeroCarga, forcarCargaCompleta);
        }

        /// <summary>
        /// Queues an automatic load for the scales not already queued, but only while the Thsafe
        /// feature is active. Scales already queued are removed from the list the caller passed in.
        /// It returns the new request code, or 0 when the feature is off or no scale is left.
        /// </summary>
        public Int32 SalvaPedidoCargaAutomatica(List<Int32> listaDeBalancas, Int32 balancaNumeroCarga, Boolean forcarCargaCompleta)
        {
            //Verificando se a funcionalidade do ThSafe está ativa
            using (FuncionalidadesSistemaNegocio funcionalidadesSistemaNeg = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
            {
                if (funcionalidadesSistemaNeg.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.FuncionalidadeThsafe))
                {
                    List<Int32> balancasJaNaFila = new List<Int32>();
                    foreach (Int32 codigoBalanca in listaDeBalancas)
                    {
                        {
                            // A scale counts as queued when the check finds a communication of
                            // type Modo1 or CargaAutomatica for it.
                            if (VerificaSeBalancaJaEstaNaFila(codigoBalanca, TipoConfiguracaoComunicacaoEnum.Modo1, TipoConfiguracaoComunicacaoEnum.CargaAutomatica))
                                balancasJaNaFila.Add(codigoBalanca);
                        }
                    }

                    // Removal happens after the loop because changing a List inside its own
                    // foreach throws InvalidOperationException.
                    foreach (Int32 balancaParaRemover in balancasJaNaFila)
                        listaDeBalancas.Remove(balancaParaRemover);

                    if (listaDeBalancas.Count > 0)
                    {
                        // The repeat check runs only for a single scale, when not forced, and when
                        // the ini control is not EnviarSemPerguntar. Its result is passed to
                        // CarregaOpcoesComunicacaoCargaAutomatica and logged.
                        Boolean cargaRepetida = false;
                        //Se só foi solicitado a carga de uma balança, irá verificar se a ultima carga foi automática
                        if (listaDeBalancas.Count == 1 && !forcarCargaCompleta && MgvIni.Controle_TipoCargaAutomaticaRepetida != ControleTipoCargaAutomaticaRepetidaEnum.EnviarSemPerguntar)
                        {
                            //Se for a ultima carga for automática e o número de carga da balança for sequencial irá notificar
                            cargaRepetida = VerificaSeUltimaCargaDaBalancaFoiAutomatica(listaDeBalancas[0], balancaNumeroCarga);

                            if (cargaRepetida)
                            {
                                LoggerApp.GeraLog("Havia uma Carga automática anterior acionada com o mesmo número de carga. " + String.Format("Loja: {0} - Balança: {1} - N.Carga da balança: {2}", NumeroUnidadeNegocio, listaDeBalancas[0], balancaNumeroCarga), CategoriaLogAplicacao.AtividadeSistema);
                            }
                        }

                        // The automatic request uses scale-list mode with the remaining scales.
                        // Each per-scale row gets the given carga number.
                        ConfiguracaoComunicacaoTO confCargaLoja = CarregaCargaPadrao();
                        confCargaLoja.Programa = "CARGA AUTOMATICA";
                        confCargaLoja.Tipo = TipoConfiguracaoComunicacaoEnum.CargaAutomatica;
                        confCargaLoja.TipoEnvio = TipoEnvioEnum.ListaBalancas;

                        confCargaLoja.ListaCodigosBalancas = listaDeBalancas;

                        /*Parte Opções de Comunicação*/
                        confCargaLoja.ListaOpcoesComunicacao = OpcoesComunicacao.CarregaOpcoesComunicacaoCargaAutomatica(forcarCargaCompleta, cargaRepetida);

                        ProcessaPedidoComunicacao(confCargaLoja, true, null, balancaNumeroCarga);
                        return Convert.ToInt32(Codigo);
                    }
                    // Reached when every requested scale was already queued.
                    return 0;
                }
                return 0;
            }
        }

        public Boolean VerificaSeBalancaJaEstaNaFila(Int32 codigoBalanca, params TipoConfiguracaoComunicacaoEnum[] tiposComunicacao)
        {
            // The SQL template receives the scale code through String.Format. Any returned row
            // means the scale is already queued.
            String strSql = tbcfgComunicacaoBal.SqlVerificaSeHaComunicaoParaBalanca(tiposComunicacao);
            strSql = String.Format(strSql, codigoBalanca);

            DataSet dsConsulta = Seleciona(strSql, (SqlParameter[])null, true, false);

            if (dsConsulta.Tables.Count > 0 && dsConsulta.Tables[0].Rows.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Looks only at the first row of the scale's latest communication. It returns true only if
        /// that row is CargaAutomatica and its stored carga number (DBNull read as 0) equals
        /// numeroCarga; stored 57 with 57 requested gives true, 56 gives false.
        /// </summary>
        public Boolean VerificaSeUltimaCargaDaBalancaFoiAutomatica(Int32 codigoBalanca, Int32 numeroCarga)
        {
            String strSql = tbcfgComunicacaoBal.SqlRetornaUltimaComunicacaoBalanca(codigoBalanca);

            DataSet dsConsulta = Seleciona(strSql, (SqlParameter[])null, true, false);

            if (dsConsulta.Tables.Count > 0 && dsConsulta.Tables[0].Rows.Count > 0)
            {
                TipoConfiguracaoComunicacaoEnum tipoConfCom = (TipoConfiguracaoComunicacaoEnum)Convert.ToInt32(dsConsulta.Tables[0].Rows[0]["CCO_TIPO"]);

                if (tipoConfCom == TipoConfiguracaoComunicacaoEnum.CargaAutomatica)
                {
                    Int32 numeroCargaBalanca = Metodos.DBNullAsInt(dsConsulta.Tables[0].Rows[0]["CCB_NUMERO_CARGA_BAL"], 0);

                    return numeroCargaBalanca == numeroCarga;
                }
            }
            return false;
        }

        //recepcao de transacoes
        public Int32 SalvaPedidoRecepcao(String programa = "MGV6")
        {
            // Uses its own BalancaNegocio with this instance's connection string rather than the
            // lazy Balanca property.
            BalancaNegocio balancaNeg = new BalancaNegocio(base.NumeroUnidadeNegocio);
            balancaNeg.Link(this);
            balancaNeg.StringConexao = base.StringConexao;

            ConfiguracaoComunicacaoTO confCargaLoja = CarregaCargaPadrao();
            confCargaLoja.Programa = programa;
            confCargaLoja.Tipo = TipoConfiguracaoComunicacaoEnum.Modo2;
            confCargaLoja.TipoEnvio = TipoEnvioEnum.TodasBalancas;

            //Carrega todas as Balancas
            confCargaLoja.ListaCodigosBalancas = balancaNeg.ConsultaCodigosBalancas(true);
            // Reception requests go to all current scales and are always marked simultaneous.
            confCargaLoja.Simultaneidade = true;

            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> localOpcoesCom = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            // AcumuladosVenda is requested separately only when the ini flag says accumulated
            // sales do not come through transaction reception. RecepcaoTransacao is requested in
            // every case.
            if (!MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                localOpcoesCom.Add(TipoDadoEnum.AcumuladosVenda, OpcoesComunicacaoEnum.Alterados);
            localOpcoesCom.Add(TipoDadoEnum.RecepcaoTransacao, OpcoesComunicacaoEnum.Alterados);
            confCargaLoja.ListaOpcoesComunicacao = localOpcoesCom;

            ProcessaPedidoComunicacao(confCargaLoja, true, null, 0);
            return Convert.ToInt32(Codigo);
        }

        /// <summary>
        /// solicita uma comunicacao
        /// </summary>
        /// <param name="configuracaoComunicacaoTO"></param>
        /// <param name="incluiFila"></param>
        /// <param name="codigoAgendamento"></param>
        /// <param name="numeroCargaBalancaParaCargaAutomatica"></param>
        public ConfiguracaoComunicacaoTO ProcessaPedidoComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO, Boolean incluiFila, Int32? codigoAgendamento, Int32 numeroCargaBalancaParaCargaAutomatica)
        {
            // An empty TO code marks the header as a new record; a filled code marks it as an
            // existing one.
            if (String.IsNullOrEmpty(configuracaoComunicacaoTO.Codigo))
                NovoRegistro = true;
            else
                NovoRegistro = false;

            // When the save fails, the TO gets its original code back and Codigo is set to "0",
            // so callers reading Codigo get 0, meaning no request was created.
            String codigoOriginal = configuracaoComunicacaoTO.Codigo;
            if (!SolicitarComunicacao(configuracaoComunicacaoTO, incluiFila, codigoAgendamento, numeroCargaBalancaParaCargaAutomatica))
            {
                configuracaoComunicacaoTO.Codigo = codigoOriginal;
                Codigo = "0";
            }
            return configuracaoComunicacaoTO;
        }

        /// <summary>
        /// Picks a named delete query from the arguments given: none deletes every record, both
        /// dates with no scale deletes by period, a scale alone deletes by scale, and any other mix
        /// deletes by period and scale. Returns false instead of throwing when anything fails.
        /// </summary>
        public Boolean ExcluiPorBalanca(Int32? codBalanca, DateTime? dt_ini = null, DateTime? dt_fim = null)
        {
            try
            {
                if ((!codBalanca.HasValue) && (!dt_fim.HasValue) && (!dt_ini.HasValue))
                {
                    Executa("excluiTodos", (SqlParameter[])null, false);
                }
                else if ((!codBalanca.HasValue) && (dt_fim.HasValue) && (dt_ini.HasValue))
                {
                    // The end date is pushed to 23:59:59 of its own day so the whole last day is
                    // included; an end date of the 10th with a time of 08:00 becomes the 10th at
                    // 23:59:59.
                    SqlParameter[] p = 
                    {
                        Funcoes.CriaParametro("@DATA_INICIO", DbType.DateTime, dt_ini.Value.Date),
                        Funcoes.CriaParametro("@DATA_FIM", DbType.DateTime, dt_fim.Value.Date + new TimeSpan(0, 23, 59, 59))
                    };
                    Executa("exclui_por_Data", p);
                }
                else if ((codBalanca.HasValue) && (!dt_fim.HasValue) && (!dt_ini.HasValue))
                {
                    SqlParameter p = new SqlParameter();
                    p.ParameterName = "@BAL_CODIGO";
                    p.Value = codBalanca;
                    Executa("excluiPorBalanca", new SqlParameter[] { p });
                }
                else
                {
                    // Scale plus dates uses a scale range whose start and end are both that code.
                    // If only one date is given, reading .Value on the missing one throws
                    // InvalidOperationException and the catch returns false.
                    SqlParameter[] p = 
                    {
                        Funcoes.CriaParametro("@DATA_INICIO", DbType.DateTime, dt_ini.Value.Date),
                        Funcoes.CriaParametro("@DATA_FIM", DbType.DateTime, dt_fim.Value.Date + new TimeSpan(0, 23, 59, 59)),
                        Funcoes.CriaParametro("@BAL_CODIGO_INI", DbType.Int32, (!codBalanca.HasValue ? 0 : codBalanca)),
                        Funcoes.CriaParametro("@BAL_CODIGO_FIM", DbType.Int32, (!codBalanca.HasValue ? 999 : codBalanca))
                    };
                    Executa("excluiPorBalanca_E_Data", p);
                }

                return true;
            }
            catch (Exception)
            {
                // Every exception is swallowed here, and the caller gets only false.
                return false;
            }
        }

        public void LimpaRegistros()
        {
            // Runs the named delete as a scalar command and ignores the value it returns.
            ExecutaEscalar("excluiTodosMaiores30Dias", null, false, false);
        }

        public void EfetuaCarga(Boolean importouReqAcumulados, ConfiguracaoAplicacaoTO CfgAtual)
        {
            // A reception request is made first, when remote data reception is configured or
            // accumulated data was imported. The load request below is independent, so one call
            // can save two requests.
            if (CfgAtual.CargaRemotaReceberDados || importouReqAcumulados)
            {
                SalvaPedidoRecepcao();
            }

            // The remote load is requested unless scale loads are limited to MGV only or remote
            // loads are inhibited.
            if ((CfgAtual.CargaRemotaBalanca != TipoCargaRemotaEnum.SomenteMGV) &&
                (!CfgAtual.CargaRemotaInibida))
            {
                SalvaPedidoCarga("CARGA REMOTA");
            }
        }

        public void ExportaCfgAgendamento(DataSet ds)
        {
            DataSet dsConfiguracoes = Seleciona("consultaDadosParaExportarNoWizard", (SqlParameter[])null);
            // Tables.Add(string) throws DuplicateNameException if ds already has a table with this
            // name. The new, empty table takes its columns and rows from merging the first result
            // table.
            ds.Tables.Add(Tabela).Merge(dsConfiguracoes.Tables[0]);
        }

        public IEnumerable<ConfiguracaoComunicacaoTO> ObtemHistoricoDaComunicacao(Int32 codigoDaBalanca) 
        {
            SqlParameter[] p = 
            {
                new SqlParameter("@BAL_CODIGO", codigoDaBalanca)
            };

            // Each history row is built through MontaConfiguracaoComunicacao without dsTotal, so
            // every row also loads its own options and scale lists. With no rows, the method
            // returns an empty list.
            DataSet ds = Seleciona("consultaHistoricoDeComunicacao", p);

            List<ConfiguracaoComunicacaoTO> livrarias = new List<ConfiguracaoComunicacaoTO>();
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    livrarias.Add(MontaConfiguracaoComunicacao(dr));
                }
            }

            return livrarias;

        }
        #endregion
    }
}
