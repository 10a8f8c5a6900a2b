/*
 * Provides the shared data-access and persistence behaviour for business objects that sit on top
 * of Cadastro. SQL comes from one of two sources: an alias resolved through LeitorQuery against
 * the concrete type (when SQLObj is null), or SQL text carried by a TabelaBase object (when SQLObj
 * is set). Every command method follows the same sequence: it reuses the open connection of the
 * assigned SqlTransaction if there is one, and otherwise opens through AbreConexaoParaMetodo. It
 * then rewrites the SQL when the static ModoSupervisao flag is on, runs the command with
 * TIME_OUT_CMD_SQL, and calls FinalizaConexao only if it opened the connection itself. Salva and
 * Exclui call the virtual validation hooks, Insere/Atualiza, the events and error routing through
 * TrataErro and ChamaErroEvento in a fixed order. The Importa overloads choose an import class
 * from the runtime type of the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Alnolor.MGV6.Comuns;
using System.Data;
using System.Reflection;
using System.IO;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Importacao;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Subclasses must supply ObtemParametros. They may override the Valida* hooks,
    /// ObtemNomeConstanteInsererir, SelecionaTOs and SalvaEmLote to add entity-specific rules and
    /// SQL.
    /// </summary>
    public abstract class AbstractNegocio : Cadastro, INegocio
    {



        /// <summary>
        /// Tempo de timeout em segundos para execucao de comandos sql
        /// </summary>
        public const int TIME_OUT_CMD_SQL = 500;
        /// <summary>
        /// Written only through the Tabela setter, so the supervision rewrite is applied at
        /// assignment time.
        /// </summary>
        private string _Tabela;
        /// <summary>
        /// Static, so one switch covers every instance of every subclass at once.
        /// </summary>
        private static Boolean _ModoSupervisao = false;

        /// <summary>
        /// Cache for Tipo. It is protected, so a subclass can assign a different Type before the
        /// first query lookup.
        /// </summary>
        protected System.Type cp = null;

        /// <summary>
        /// Must return the full parameter set for the entity. Text commands keep only the
        /// parameters whose names occur in the SQL, so one array can serve insert, update and
        /// delete queries that use different subsets.
        /// </summary>
        protected abstract SqlParameter[] ObtemParametros();

        /// <summary>
        /// When true, every query built here goes through Funcoes.AlteraParaTabelasSupervisao
        /// before it runs, and table names assigned to Tabela go through Funcoes.RetornaTabela.
        /// </summary>
        public static Boolean ModoSupervisao
        {
            get
            {
                return AbstractNegocio._ModoSupervisao;
            }
            set
            {
                AbstractNegocio._ModoSupervisao = value;
            }
        }

        public override string Tabela
        {
            get { return _Tabela; }
            // The name is translated once, when it is stored. Switching ModoSupervisao later
            // leaves an already assigned Tabela as it was.
            set
            {
                if (AbstractNegocio.ModoSupervisao)
                    _Tabela = Funcoes.RetornaTabela(value);
                else
                    _Tabela = value;
            }
        }

        /// <summary>
        /// The type returned here is passed to LeitorQuery.ObtemQuery together with an alias, so
        /// query lookup is keyed by the concrete subclass and not by AbstractNegocio.
        /// </summary>
        protected virtual Type Tipo
        {
            get
            {
                if (cp == null)
                {
                    cp = this.GetType();
                }
                return cp;
            }
        }

        /// <summary>
        /// Pega a tabela para operações com o modo supervisor habilitado.
        /// </summary>
        public String TabelaModoSupervisao
        {
            // Only reads and writes FTabelaModoSupervisao, which starts as an empty string.
            get
            {
                return FTabelaModoSupervisao;
            }
            set
            {
                FTabelaModoSupervisao = value;
            }
        }

        
        /// <summary>
        /// A non-null value switches Insere, Atualiza, Exclui, EntidadeExiste and identity
        /// retrieval to the TabelaBase's own SQL properties. It also makes the string passed to
        /// Seleciona, Executa and ExecutaEscalar count as SQL text instead of an alias.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabelaBase SQLObj
        {
            get
            {
                return FSQLObj;
            }
            set
            {
                FSQLObj = value;
            }
        }


        /// <summary>
        /// When the transaction's connection is open, each command method runs on that connection,
        /// enlists in the transaction and leaves the connection open. While it is non-null, Salva
        /// and Exclui also skip the DadoAtualizado event.
        /// </summary>
        public SqlTransaction Transaction
        {
            get
            {
                return FSqlTransaction;
            }
            set
            {
                FSqlTransaction = value;
            }
        }

        //Indica se os registros da classe (PROD para inserir) será inserido por lote em vez de uma operação por vez
        public bool SalvarEmLote
        {
            // In this class only the base SalvaEmLote writes this flag, and it resets it to false.
            get { return _SalvarEmLote; }
            set { _SalvarEmLote = value; }
        }


        private string FTabelaModoSupervisao = string.Empty;
        /// <summary>
        /// Null is the default, so new objects use alias lookup until a TabelaBase is assigned.
        /// </summary>
        private TabelaBase FSQLObj = null;
        private SqlTransaction FSqlTransaction = null;

        //Indica que a classe (PROD para Inserir) será salva por lote em vez de registro por vez
        bool _SalvarEmLote = false;

        //DataTable utilizado para armazenar as classes ( registros de PROD) a ser inserida a cada salvar
        DataTable _TabelaRegistrosEmLote;


        /// <summary>
        /// This class only stores the table. Filling it is left to overrides such as
        /// ArmazenaNoDataTableEmLote, which is empty here.
        /// </summary>
        public System.Data.DataTable TabelaRegistrosEmLote
        {
            get { return _TabelaRegistrosEmLote; }
            set { _TabelaRegistrosEmLote = value; }
        }

        /// <summary>
        /// repositorio de erro na importação para backup dos negocios
        /// </summary>
        public LogErroImportacao LogErro { get; set; }

        /// <summary>
        /// Raised by Salva after both inserts and updates, after the more specific onAposIncluir or
        /// onAposAlterar has run.
        /// </summary>
        public event EventHandler onSalvaEntidadeAssociada;
        /// <summary>
        /// Raised only after Insere returns without an exception, and before
        /// onSalvaEntidadeAssociada.
        /// </summary>
        public event EventHandler onAposIncluir;
        /// <summary>
        /// Raised only after Atualiza has changed at least one row, since Atualiza throws when none
        /// was changed.
        /// </summary>
        public event EventHandler onAposAlterar;

        /// <summary>
        /// Codigo starts empty, so EntidadeExiste returns false without touching the database until
        /// a code is assigned.
        /// </summary>
        public AbstractNegocio()
            : base()
        {
            Codigo = String.Empty;
        }

        /// <summary>
        /// Same as the default constructor, but the business unit number goes to the Cadastro base
        /// constructor.
        /// </summary>
        public AbstractNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            Codigo = string.Empty;
        }

        /// <summary>
        /// Opens the connection only when PrecisaValidar reports it null or not open. Any failure,
        /// including ones from base.AbreConexao, is wrapped in
        /// ImpossivelAcessarBancoDeDadosException, which the error handlers below send to
        /// TrataErro.
        /// </summary>
        protected void AbreConexaoParaMetodo()
        {
            try
            {
                if (PrecisaValidar())
                    base.AbreConexao();
            }
            catch (Exception e)
            {
                throw new ImpossivelAcessarBancoDeDadosException(e);
            }
        }

        /// <summary>
        /// Realiza as ações referente a inserção.
        /// </summary>
        internal virtual void Insere()
        {
            // In alias mode the insert runs through Executa with the alias from
            // ObtemNomeConstanteInsererir, and no generated key is read back. Only the TabelaBase
            // path can fill Codigo from an identity column.
            if (FSQLObj == null)
            {
                SqlParameter[] parametros = ObtemParametros();
                this.Executa(ObtemNomeConstanteInsererir(), parametros);
            }
            else
            {
                ExecutaInsert();
            }
        }

        /// <summary>
        /// GetChaveIdentity decides between the identity path, which runs QueryInsere and then
        /// reads the generated key into Codigo, and a plain Executa of QueryInsere. In the plain
        /// case Executa treats the string as SQL because FSQLObj is non-null.
        /// </summary>
        private void ExecutaInsert()
        {
            if (FSQLObj.GetChaveIdentity())
            {
                InsereComAutoincremento();
            }
            else
            {
                Executa(FSQLObj.QueryInsere, ObtemParametros());
            }
        }
        
        /// <summary>
        /// Obtem e retorna somente as SqlParameter que fazem parte do Command 
        /// para evitar excessão de "...foi especificado sem uma variável de banco de dados correspondente na instrução..."
        /// </summary>
		private SqlParameter[] ObtemParametrosQuery(SqlParameter[] listaParametrosPossiveis, string query)
        {
            // A null list gives null, which callers only pass to AddRange after their own null
            // check. A non-null list always gives an array, empty when nothing matches.
            SqlParameter[] ret = null;
            if (listaParametrosPossiveis != null)
            {
                ret = new SqlParameter[0];
                // Query and parameter names are both upper-cased, so the match ignores case and
                // "@codigo" finds "@CODIGO" in the SQL.
                String tempQuery = query.ToUpper();

                // Example: for "UPDATE T SET NOME = @NOME WHERE COD = @CODIGO" and the parameters
                // @CODIGO, @NOME and @PRECO, the result is [@CODIGO, @NOME] in the list's order.
                // @PRECO is dropped. The test is a substring search on the whole SQL text.
                foreach (SqlParameter param in listaParametrosPossiveis)
                {
                    if (tempQuery.IndexOf(param.ParameterName.ToUpper()) != -1)
                    {
                        // The array grows by one slot for each match, keeping the matched
                        // parameters in their original order.
                        Array.Resize(ref ret, ret.Length + 1);
                        ret[ret.Length - 1] = param;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Retorna o nome da constante, abstract método que poderá ser sobrescrito nos negócios filhos,
        /// que será utilizado para inserir.
        /// </summary>
        protected virtual string ObtemNomeConstanteInsererir()
        {
            // Default alias used by Insere and by InsereComAutoincremento in alias mode.
            // Subclasses return another alias to use a different insert query.
            return "inserir";
        }

        /// <summary>
        /// Insere obtendo o codigo auto incremento.
        /// </summary>
        internal virtual void InsereComAutoincremento()
        {
            String query;
            // Parameters are read once, before any connection work, so a failure in
            // ObtemParametros happens before a connection is opened and is not logged here.
            SqlParameter[] parametros = this.ObtemParametros();
            Boolean abreConexao = true;
            try
            {
                // Reusing the transaction's connection means the insert is part of that
                // transaction. abreConexao = false keeps the finally block from closing a
                // connection that the transaction owns.
                if (this.FSqlTransaction != null && this.FSqlTransaction.Connection != null && this. FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = this.FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                if (FSQLObj == null)
                    query = LeitorQuery.ObtemInstancia().ObtemQuery(ObtemNomeConstanteInsererir(), this.Tipo);                
                else
                {
                    query = FSQLObj.QueryInsere;
                }

                // The rewrite is applied after the query is chosen, so it covers both the alias
                // SQL and QueryInsere.
                if (AbstractNegocio.ModoSupervisao)
                    query = Funcoes.AlteraParaTabelasSupervisao(query);

                // FSqlTransaction may be null here. The command then runs outside any transaction
                // on the connection opened just above.
                using (SqlCommand comando = new SqlCommand(query, (SqlConnection)this.Conexao, this.FSqlTransaction))
                {
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;
                    if (parametros != null)
                        comando.Parameters.AddRange(this.ObtemParametrosQuery(parametros, query));

                    comando.ExecuteNonQuery();
                }

                // The identity query runs on the same Conexao object, which is still open. The
                // nested ExecutaEscalar finds it open and does not reopen it, so both statements
                // use one session. In alias mode "identity" is an alias. In TabelaBase mode
                // QueryIdentity is executed as text.
                if (FSQLObj == null)
                    Codigo = ExecutaEscalar("identity", null).ToString();
                else
                {
                    Codigo = ExecutaEscalar(((TabelaBase)FSQLObj).QueryIdentity, null).ToString();
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown without TrataErro. The caller, normally Salva,
                // decides how to report it.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw e;
            }
            finally
            {
                // Closes only a connection opened by this method. The nested ExecutaEscalar may
                // already have finalized it.
                if (abreConexao)
                    FinalizaConexao();
            }
        }

        /// <summary>
        /// Realiza a ação de atualização.
        /// </summary>
        internal virtual void Atualiza()
        {
            // Atualiza reports no count to its caller. A result of zero rows is treated as a
            // failed save.
            Int32 atualizados = 0;
            SqlParameter[] parametros = this.ObtemParametros();

            // Alias mode uses the fixed alias "atualizar". TabelaBase mode runs QueryAtualiza as
            // text.
            if (FSQLObj == null)
                atualizados = Executa("atualizar", parametros);
            else
                atualizados = Executa(((TabelaBase)FSQLObj).QueryAtualiza, parametros);

            // The message comes from TraducaoAlnolor for the given tag, with the second argument
            // as fallback text. Salva catches the exception and sends it through the non-SQL
            // branch.
            if (atualizados == 0)
                throw new ErroAoGravarException(TraducaoAlnolor.ObtemInstancia().
                        PegaTexto("58", "Erro ao fazer update!"));
        }

        
        /// <summary>
        /// Empty hook for subclasses that collect records into TabelaRegistrosEmLote. Nothing in
        /// this class calls it.
        /// </summary>
        protected virtual void ArmazenaNoDataTableEmLote()
        {
        }

        /// <summary>
        /// Possui o mesmo retorno de Seleciona, permitindo passar uma query estatica e não uma query do arquivo XML e verifica se está dentro ou fora de transação.
        /// </summary>
        public DataSet SelecionaPorQueryEstatica(string query, bool storedProcedure = false)
        {
            // The SQL text is used as given, with no alias lookup and no parameters. Only the
            // supervision rewrite and the stored-procedure CommandType can change how it runs.
            DataSet ds = new DataSet();
            Boolean abreConexao = true;
            try
            {
                // Runs inside the assigned transaction when its connection is open, and otherwise
                // on a connection opened and later finalized by this method.
                if (FSqlTransaction != null && FSqlTransaction.Connection != null && FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                if (AbstractNegocio.ModoSupervisao)
                    query = Funcoes.AlteraParaTabelasSupervisao(query);

                using (SqlCommand cmd = new SqlCommand(query, (SqlConnection)this.Conexao, FSqlTransaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;

                    if (storedProcedure)
                        cmd.CommandType = CommandType.StoredProcedure;

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {        
                        da.Fill(ds);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // Connection and SQL errors are reported through TrataErro and then rethrown with
                // their original stack.
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    TrataErro(e);
                    throw;
                }
                else
                {
                    // For any other error the message is stored and the error event raised. If
                    // ChamaErroEvento returns true, the exception is dropped and the DataSet is
                    // returned as filled so far, possibly empty.
                    this.MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                        throw new NegocioException(e.Message, e);
                }
            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }
            return ds;
            
        }


        /// <summary>
        /// Realiza a seleção utilizando a consulta definida no arquivo Querys.xml.<br></br>
        /// Possui as seguintes sobrecargas: Seleciona(String queryAlias).
        /// </summary>
        public DataSet Seleciona(String queryAlias)
        {
            // Uses the entity's full parameter set, which the three-argument overload later
            // filters down to the names that appear in the resolved SQL.
            SqlParameter[] parametros = this.ObtemParametros();
            return this.Seleciona(queryAlias, parametros);
        }

        public Boolean ValidaConexao(Boolean exibeMsg)
        {
            // Checks the connection string currently in effect for this object, without using or
            // opening Conexao.
            String stringConn = this.RetornaStringConexaoAtual();
            return Validador.ValidaConexao(exibeMsg, stringConn);
        }

        /// <summary>
        /// Answers whether a row with the current Codigo exists. It uses a count query, inside the
        /// assigned transaction when there is one.
        /// </summary>
        public Boolean EntidadeExiste()
        {
            String query;
            String nomeParametroCodigo;
            Int32 count = 0;
            Boolean abreConexao = true;
            try
            {
                if (this.FSqlTransaction != null && this.FSqlTransaction.Connection != null && this.FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = this.FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                // This return happens after the connection may have been opened, and the finally
                // block still runs and finalizes it.
                if (Codigo == null || Codigo == String.Empty)
                    return false;


                if (FSQLObj == null)
                {
                    // Alias mode builds the count from Tabela, Chave and Filtro. Example: Tabela
                    // "ITEM", Chave "COD" and Filtro "LOJA = 1" give "SELECT COUNT(*) FROM ITEM
                    // WHERE COD = @CODIGO_ENTIDADE and LOJA = 1".
                    nomeParametroCodigo = "@CODIGO_ENTIDADE";
                    query = string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2}", Tabela, Chave, nomeParametroCodigo);
                    if (this.Filtro.NullAsString().Length != 0)
                        query += " and " + Filtro;
                }
                else
                {
                    // TabelaBase mode takes the parameter name from its Identity column, so
                    // QueryEntidadeExiste must use that same name.
                    nomeParametroCodigo = TabelaBase.GetParametro(FSQLObj.Identity);
                    query = FSQLObj.QueryEntidadeExiste;
                }

                if (AbstractNegocio.ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, (SqlConnection)this.Conexao, FSqlTransaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    // Codigo is bound as a string whatever the column type, and this is the only
                    // parameter the count query receives.
                    cmd.Parameters.AddWithValue(nomeParametroCodigo, Codigo);
                    // COUNT(*) comes back from SQL Server as an int, so the direct cast matches
                    // the type ExecuteScalar returns.
                    count = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    TrataErro(e);
                    throw;
                }
                else
                {
                    this.MensagemErroCadastro = e.Message;
                    // When the error event is handled, count stays 0 and the method reports that
                    // the entity does not exist.
                    if (!ChamaErroEvento())
                        throw new NegocioException(e.Message, e);
                }
            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }

            return count > 0;
        }

        /// <summary>
        /// Realiza a seleção passando uma query não cadastrada no arquivo Querys.xml.<br></br>
        /// Possui as seguintes sobrecargas : Seleciona(String sql_ou_queryAlias, SqlParameter [] parametros, bool) e Seleciona(String sql_ou_queryAlias, SqlParameter [] parametros).
        /// </summary>
        public DataSet Seleciona(String sql_ou_queryAlias, SqlParameter[] parametros, Boolean queryInformada, Boolean isProcedure = false)
        {
            // queryInformada = true always treats the first argument as SQL. Otherwise it is an
            // alias in alias mode and SQL text when SQLObj is set.
            DataSet ds = new DataSet();
            String query;

            Boolean abreConexao = true;
            try
            {
                if (this.FSqlTransaction != null && this.FSqlTransaction.Connection != null && this.FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = this.FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                if (queryInformada)
                    query = sql_ou_queryAlias;
                else
                {
                    if (FSQLObj == null)
                        query = LeitorQuery.ObtemInstancia().ObtemQuery(sql_ou_queryAlias, this.Tipo);
                    else
                        query = sql_ou_queryAlias;
                }

                // An empty query string skips execution, and the caller receives an empty DataSet
                // with no error.
                if (query != String.Empty)
                {
                    if (AbstractNegocio.ModoSupervisao)
                        query = Funcoes.AlteraParaTabelasSupervisao(query);

                    using (SqlCommand comando = new SqlCommand(query, (SqlConnection)this.Conexao, FSqlTransaction))
                    {
                        comando.CommandTimeout = TIME_OUT_CMD_SQL;
                        using (SqlDataAdapter adp = new SqlDataAdapter(comando))
                        {
                            if (parametros != null)
                            {
                                // Text commands get only the parameters named in the SQL. Stored
                                // procedures get the whole array and StoredProcedure CommandType,
                                // since a procedure call text does not list its parameter names.
                                if (!isProcedure)
                                    comando.Parameters.AddRange(ObtemParametrosQuery(parametros, query));
                                else
                                {
                                    comando.CommandType = CommandType.StoredProcedure;
                                    comando.Parameters.AddRange(parametros);
                                }
                            }


                            adp.Fill(ds);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // SQL and connection errors go to TrataErro and are then rethrown. Other errors
                // are only thrown, wrapped, when no error handler reports them as handled.
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    TrataErro(e);
                    throw e;
                }
                else
                {
                    this.MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                        throw new NegocioException(e.Message, e);
                }

            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }
            return ds;
        }

        /// <summary>
        /// Realiza a seleção utilizando uma query definida no arquivo Querys.xml.<br></br>
        /// Possui as seguintes sobrecargas : Seleciona(String sql_ou_queryAlias, SqlParameter [] parametros, bool) e Seleciona(String sql_ou_queryAlias, SqlParameter [] parametros)
        /// </summary>
        public DataSet Seleciona(String queryAlias, SqlParameter[] parametros)
        {
            // Always resolves the first argument as an alias, or as SQL text when SQLObj is set.
            return Seleciona(queryAlias, parametros, false);
        }



        /// <summary>
        /// Indica que necessita realizar uma validacao na conexao.<br></br>
        /// Retorna true caso não esteja conectado.
        /// </summary>
        private bool PrecisaValidar()
        {
            // True when there is no connection object or it is in any state other than Open, such
            // as Closed, Connecting or Broken.
            bool precisaValidar = true;
            if (Conexao != null && Conexao.State == ConnectionState.Open)
                precisaValidar = false;

            return precisaValidar;
        }

        /// <summary>
        /// Realiza a seleção passando uma query não cadastrada no arquivo Querys.xml e utiliza uma lista de parametro no qual faz o "replace" dos mesmos.
        /// </summary>
        public DataSet SelecionaPorListaParametros(String queryAlias, SqlParameter[] parametros)
        {
            // Instead of binding parameters, the alias SQL has each ParameterName replaced by its
            // Value as text before execution.
            DataSet ds = new DataSet();
            StringBuilder query = new StringBuilder();

            Boolean abreConexao = true;
            try
            {
                if (this.FSqlTransaction != null && this.FSqlTransaction.Connection != null && this.FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = this.FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                // The query always comes from LeitorQuery by alias, even when SQLObj is set.
                String queryTemp = LeitorQuery.ObtemInstancia().ObtemQuery(queryAlias, this.Tipo);
                query.Append(queryTemp);

                // Example: "WHERE LOJA = @LOJA" with @LOJA = 3 becomes "WHERE LOJA = 3". Replace
                // hits every occurrence, including the start of a longer name with the same
                // prefix, so the order of the array affects the result. A null array or null Value
                // throws here and goes to the non-SQL branch.
                for (int i = 0; i < parametros.Length; i++)
                {
                    query.Replace(parametros[i].ParameterName, parametros[i].Value.ToString());
                }

                String queryStr = query.ToString();

                if (AbstractNegocio.ModoSupervisao)
                {
                    queryStr = Funcoes.AlteraParaTabelasSupervisao(queryStr);
                }

                using (SqlCommand comando = new SqlCommand(queryStr, (SqlConnection)this.Conexao, FSqlTransaction))
                {
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;

                    using (SqlDataAdapter adp = new SqlDataAdapter(comando))
                    {
                        adp.Fill(ds);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // Here SQL and connection errors go only to TrataErro and are not rethrown, so the
                // caller receives the DataSet as filled so far.
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                    TrataErro(e);
                else
                {
                    this.MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                        throw new NegocioException(e.Message, e);
                }
            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }

            return ds;
        }

        /// <summary>
        /// Realiza uma execução passando uma query definida no arquivo Querys.xml.<br></br>
        /// Possui as sobrecargas: Executa(String sql_ou_queryAlias, SqlParameter [] parametros) e Executa(String sql_ou_queryAlias).
        /// </summary>
        protected Int32 Executa(String queryAlias_or_command, SqlParameter[] parametros, Boolean queryInformada = false)
        {
            String query;
            Int32 affectedCommands = 0;
            Boolean abreConexao = true;
            try
            {
                if (this.FSqlTransaction != null && this.FSqlTransaction.Connection != null && this.FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = this.FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                // Alias lookup happens only when queryInformada is false and SQLObj is null. In
                // every other case the string is executed as given.
                if (!queryInformada)
                {
                    if (FSQLObj == null)
                        query = LeitorQuery.ObtemInstancia().ObtemQuery(queryAlias_or_command, this.Tipo);
                    else
                        query = queryAlias_or_command;
                }
                else
                    query = queryAlias_or_command;

                if (AbstractNegocio.ModoSupervisao)
                    query = Funcoes.AlteraParaTabelasSupervisao(query);

                using (SqlCommand comando = new SqlCommand(query, (SqlConnection)this.Conexao, FSqlTransaction))
                {                    
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;
                    if (parametros != null)
                        comando.Parameters.AddRange(ObtemParametrosQuery(parametros, query));


                    affectedCommands = comando.ExecuteNonQuery();
                }
                return affectedCommands;
            }
            catch (Exception e)
            {
                // Nothing is logged or translated here. Salva, Exclui and the other callers log
                // the error and choose how to report it.
                throw e;
            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }
        }

        /// <summary>
        /// Executa uma operação passando uma query não cadastrada no arquivo Querys.xml.
        /// </summary>
        public Int32 Executa(String query)
        {
            // Runs the text with no parameters and no alias lookup, whatever SQLObj holds. Only
            // the supervision rewrite changes it.
            int affectedCommands = 0;
            Boolean abreConexao = true;
            try
            {
                if (this.FSqlTransaction != null && this.FSqlTransaction.Connection != null && this.FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = this.FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                if (AbstractNegocio.ModoSupervisao)
                    query = Funcoes.AlteraParaTabelasSupervisao(query);

                using (SqlCommand comando = new SqlCommand(query, (SqlConnection)this.Conexao, FSqlTransaction))
                {
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;
                    affectedCommands = comando.ExecuteNonQuery();
                }
                return affectedCommands;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }
        }

        /// <summary>
        /// Realiza uma operação utilizando uma query definida no arquivo Querys.xml.<br>
        /// Possui as sobrecargas: ExecutaEscalar(String queryAlias_or_command, SqlParameter [] parametros, bool) 
        /// e ExecutaEscalar(String queryAlias_or_command, SqlParameter [] parametros).
        /// </summary>
        protected object ExecutaEscalar(String queryAlias_or_command, SqlParameter[] parametros, Boolean storedProcedure = false, Boolean queryInformada = false)
        {
            // Returns the first column of the first row, null when there is no row, and DBNull
            // when that value is SQL NULL. InsereComAutoincremento calls ToString on the result.
            String query;
            Object obj;
            Boolean abreConexao = true;
            try
            {
                if (FSqlTransaction != null && FSqlTransaction.Connection != null && FSqlTransaction.Connection.State == ConnectionState.Open)
                {
                    this.Conexao = FSqlTransaction.Connection;
                    abreConexao = false;
                }
                else
                    AbreConexaoParaMetodo();

                if (queryInformada)
                    query = queryAlias_or_command;
                else
                {
                    if (FSQLObj == null)
                        query = LeitorQuery.ObtemInstancia().ObtemQuery(queryAlias_or_command, Tipo);
                    else
                        query = queryAlias_or_command;
                }

                if (AbstractNegocio.ModoSupervisao)
                    query = Funcoes.AlteraParaTabelasSupervisao(query);

                using (SqlCommand comando = new SqlCommand(query, (SqlConnection)this.Conexao, FSqlTransaction))
                {
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;
                    // Stored procedures receive every parameter. Text commands get only those
                    // named in the SQL, the same filtering used by Executa.
                    if (storedProcedure)
                    {
                        comando.CommandType = CommandType.StoredProcedure;
                        if (parametros != null)
                            comando.Parameters.AddRange(parametros);
                    }
                    else
                    {
                        comando.CommandType = CommandType.Text;
                        if (parametros != null)
                            comando.Parameters.AddRange(ObtemParametrosQuery(parametros, query));
                    }
                    obj = comando.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                // Logs and rethrows. Unlike the Seleciona methods, it does not call TrataErro or
                // the error event.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw e;
            }
            finally
            {
                if (abreConexao)
                    FinalizaConexao();
            }
            return obj;
        }





        /// <summary>
        /// Realiza a exclusão do registro.
        /// </summary>
        public override Boolean Exclui()
        {
            Boolean excluido = false;

            try
            {
                // Validation runs inside the try, so a rule violation thrown by ValidaExcluir
                // takes the same reporting path as a database error.
                ValidaExcluir();

                SqlParameter[] parametros = this.ObtemParametros();

                // excluido becomes true only when at least one row was deleted. Zero rows leaves
                // false without raising an error.
                if (FSQLObj == null)
                    excluido = this.Executa("excluir", parametros) > 0;
                else
                    excluido = this.Executa(FSQLObj.QueryExclui, parametros) > 0;

                // Inside a transaction the DadoAtualizado notification is left out, because the
                // deletion may still be rolled back.
                if (FSqlTransaction == null)
                {
                    ChamaEventoDadoAtualizado();
                }

            }
            catch (Exception e)
            {
                // SQL errors with this code from TransformaErroSGBD are also logged as a warning
                // before the usual handling below.
                if(e is SqlException && Alnolor.MGV6.Comuns.Utils.TransformaErroSGBD.GetErrorCode((SqlException)e).Equals("501"))
                {
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.AVISO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                }

                // SQL and connection errors go only to TrataErro and are not rethrown, so the
                // caller sees false and reads MensagemErroCadastro.
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                    TrataErro(e);
                else
                {
                    this.MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                    {
                        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                        throw new NegocioException(e.Message, e);
                    }
                }
            }
            return excluido;
        }

        /// <summary>
        /// Realiza a gravação do registro.<br></br>
        /// Caso não esteja dentro de uma transação dispara o evento DadoAtualizado.
        /// </summary>
        public override Boolean Salva()
        {
            // Order: ValidaSalvar, then ValidaInserir + Insere + onAposIncluir for new records or
            // ValidaAtualizar + Atualiza + onAposAlterar otherwise, then onSalvaEntidadeAssociada,
            // AtualizaIndiceAtual, clearing NovoRegistro, and DadoAtualizado outside a
            // transaction.
            Boolean salvo = false;
            Boolean inserido = false;

            try
            {
                ValidaSalvar();

                if (NovoRegistro)
                {
                    ValidaInserir();
                    Insere();
                    // Set right after Insere returns, so the catch block knows a row was written
                    // even if a later event handler throws.
                    inserido = true;
                    if (onAposIncluir != null)
                        onAposIncluir(this, new EventArgs());
                }
                else
                {
                    ValidaAtualizar();
                    Atualiza();
                    if (onAposAlterar != null)
                        onAposAlterar(this, new EventArgs());
                }

                if (onSalvaEntidadeAssociada != null)
                    onSalvaEntidadeAssociada(this, new EventArgs());

                AtualizaIndiceAtual();
                // Cleared after the associated-entity event, so a second Salva on the same object
                // runs Atualiza instead of inserting again.
                NovoRegistro = false;

                if (FSqlTransaction == null)
                {
                    ChamaEventoDadoAtualizado();
                }
                salvo = true;
            }
            catch (Exception e)
            {
                // Outside a transaction an insert that already succeeded stays in the database.
                // NovoRegistro is cleared so a retry updates that row. Inside a transaction it
                // stays true, since the insert can still be rolled back.
                if (inserido && FSqlTransaction == null)
                    NovoRegistro = false;

                MensagemErroCadastro = e.Message;
                // SQL errors and the validation and password exceptions are not logged as errors.
                // Any other exception type is logged before it is reported.
                if (!(e is SqlException
                    || e is DadosInvalidosException
                    || e is CampoObrigatorioException
                    || e is SenhaInvalidaException
                    || e is ConfirmacaoSenhaException))
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                    TrataErro(e);
                else
                {
                    if ((e is DadosInvalidosException || e is ConfirmacaoSenhaException) || e is SenhaInvalidaException)
                    {
                        // A translated message on DadosInvalidosException takes priority over the
                        // raw exception message.
                        if (e is DadosInvalidosException && !string.IsNullOrEmpty(((DadosInvalidosException)e).MensagemTraduzida))
                        {
                            MensagemErroCadastro = ((DadosInvalidosException)e).MensagemTraduzida;
                        }
                        else
                        {
                            // A numeric message is treated as a translation tag. If the translated
                            // text contains {0}, Codigo is formatted into it; for example "X {0}"
                            // with Codigo "45" becomes "X 45". A non-numeric message stays as
                            // already stored.
                            if (Funcoes.IsNumeric(e.Message))
                            {
                                string mensagemErro = TraducaoAlnolor.TraduzTagCache(e.Message);
                                if (mensagemErro.Contains("{0}"))
                                {
                                    mensagemErro = String.Format(mensagemErro, this.Codigo);
                                }
                                MensagemErroCadastro = mensagemErro;
                            }
                        }

                        // For these validation exceptions, an unhandled event rethrows the
                        // original exception and not a NegocioException wrapper.
                        if (!ChamaErroEvento())
                            throw e;

                    }
                    else
                    {
                        // Any other exception type is wrapped in NegocioException when no error
                        // handler reports it as handled.
                        if (!ChamaErroEvento())
                            throw new NegocioException(e.Message, e);
                    }
                }
            }
            // false is returned when the error was reported through TrataErro or handled by the
            // error event.
            return salvo;
        }

        /// <summary>
        /// Trata o erro que foi recebido.
        /// </summary>
        protected internal void TrataErro(Exception ex)
        {
            // Turns the exception into user text through Funcoes.TrataErro and raises the error
            // event. It never throws, so each caller decides whether to rethrow afterwards.
            String tmp = Funcoes.TrataErro(ex);
            MensagemErroCadastro = tmp;
            // The detailed log entry, with message, stack trace and type, is written only when no
            // error handler reports the error as handled.
            if (!ChamaErroEvento())
            {
                LoggerApp.GeraLog(tmp + System.Environment.NewLine +
                    "Detalhes: " + ex.Message + " - " + ex.StackTrace + System.Environment.NewLine +
                     GetType().ToString() + "  -  " + MethodBase.GetCurrentMethod().Name, Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO,
                     null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);
            }
        }

        /// <summary>
        /// An empty or null Tabela gives 0 without any database access. Otherwise the count runs
        /// within the current Transaction.
        /// </summary>
        public virtual int ContaRegistros()
        {
            if (String.IsNullOrEmpty(Tabela))
                return 0;

            return QuantidadeRegistros(Transaction);
        }
        /// <summary>
        /// Realiza a validação da inserção do objeto, verificando as regras de negocio.
        /// </summary>
        internal virtual void ValidaInserir()
        {
        }

        /// <summary>
        /// Realiza a validação da atualização do objeto, verificando as regras de negocio.
        /// </summary>
        internal virtual void ValidaAtualizar()
        {
        }

        /// <summary>
        /// Realiza a validação de salvar do objeto, verificando as regras de negocio.
        /// </summary>
        public virtual void ValidaSalvar()
        {
        }

        /// <summary>
        /// Realiza a validação da exclusão do objeto, verificando as regras de negocio.
        /// </summary>
        internal virtual void ValidaExcluir()
        {
        }

        /// <summary>
        /// Seleciona e retorna a lista de objetos.
        /// </summary>
        public virtual List<AbstractTO> SelecionaTOs()
        {
            // The base returns null, not an empty list, so callers must check for null unless the
            // subclass overrides this.
            return null;
        }

        /// <summary>
        /// Valida o range no qual deverá estar preenchido o campo.
        /// </summary>
        internal Boolean ValidaCodigo(int valorMinimo, int valorMaximo)
        {
            // Example with the range 1..99: Codigo "15" gives true, "150" gives false and keeps
            // Codigo, and "abc" gives false and clears Codigo to an empty string.
            int codigoInt;

            if (Int32.TryParse(Codigo, out codigoInt))
            {
                if (codigoInt >= valorMinimo && codigoInt <= valorMaximo)
                    return true;
            }
            else
            {
                this.Codigo = String.Empty;
            }

            return false;
        }

        /// <summary>
        /// Chama o evento de erro do cadastro.
        /// </summary>
        protected internal bool ChamaErroEvento()
        {
            // A true result means an error handler reported the error as handled. Every catch
            // block in this class uses it to suppress throwing.
            return base.InvocaErroCadastro();
        }

        /// <summary>
        /// Chama o evento DadoAtualizado.
        /// </summary>
        public Boolean ChamaEventoDadoAtualizado()
        {
            // Salva and Exclui call this only when no transaction is assigned.
            return base.InvocaDadoAtualizado();
        }

        protected internal Boolean ChamaEventoCadastroVazio()
        {
            return base.InvocaCadastroVazio();
        }

        public override void FechaConexao()
        {
            // After the base has closed the connection, it is removed from the TransactionFacade
            // registry, so a closed connection is not kept as a transaction key.
            base.FechaConexao();
            this.RemoveCxDoTransactionFacade();
        }

        public override void FechaConexao(Boolean forcaDesconexao)
        {
            base.FechaConexao(forcaDesconexao);
            this.RemoveCxDoTransactionFacade();
        }

        /// <summary>
        /// Realiza o fechamento da conexão. Este método blinda o fecha conexão caso o mesmo esteja dentro de alguma transação.
        /// </summary>
        public void FinalizaConexao()
        {
            // Does nothing when no connection was ever assigned.
            if (Conexao == null)
                return;

            // A connection registered with a TransactionFacade whose transaction is still active
            // is left open, so the other objects in that transaction can keep using it.
            if (TransactionFacade.ObjetosDeTransacao.ContainsKey(Conexao))
            {
                TransactionFacade tran = (TransactionFacade)TransactionFacade.ObjetosDeTransacao[Conexao];

                if (!tran.VerificaTransacaoAtiva())
                {
                    base.FechaConexao();
                }
            }
            else
            {
                base.FechaConexao();
            }

            // The connection is disposed once it is closed. Conexao still holds the disposed
            // object, which the next AbreConexaoParaMetodo finds in a non-Open state.
            if (Conexao != null && Conexao.State == ConnectionState.Closed)
                Conexao.Dispose();
        }

        private void RemoveCxDoTransactionFacade()
        {
            // Only closed connections are removed. An open one stays registered with its
            // TransactionFacade.
            if (Conexao != null && Conexao.State == ConnectionState.Closed)
            {
                TransactionFacade.RemoveConexao(Conexao);
            }
        }

        public virtual void Link(AbstractNegocio negocio)
        {
            // The connection is shared in non-central mode, or in central mode only when both
            // objects agree on UtilizaConexaoMatriz. Otherwise nothing is copied.
            if (!InformacoesMGV.ModoCentral ||
                (this.UtilizaConexaoMatriz == negocio.UtilizaConexaoMatriz && InformacoesMGV.ModoCentral))
            {
                this.Conexao = negocio.Conexao;
                this.StringConexao = negocio.StringConexao;
                this.NumeroUnidadeNegocio = negocio.NumeroUnidadeNegocio;

                // Joins the other object's transaction only when the shared connection has a
                // TransactionFacade entry and that transaction is active.
                if ((this.Conexao != null) && (TransactionFacade.ObjetosDeTransacao[this.Conexao] != null))
                {
                    TransactionFacade tf = TransactionFacade.ObtemInstancia(negocio);
                    if (tf.VerificaTransacaoAtiva()) tf.Adiciona(this);
                }
            }
        }

        /// <summary>
        /// Executa um procedimento.
        /// </summary>
        internal IAsyncResult RealizaProcedimentoAssincrono(SqlParameter[] parametros, String spComando, bool controlaTransacao = true)
        {
            // Validação de conexão
            if (PrecisaValidar())
            {
                // Checked only when Conexao is not open. An unreachable database raises
                // ImpossivelAcessarBancoDeDadosException before any connection is created.
                if (!ValidaConexao(false))
                    throw new ImpossivelAcessarBancoDeDadosException(new Exception("Banco de dados inacessível."));
            }

            IAsyncResult result;
            SqlConnection conAssinc = null;
            SqlTransaction trans = null;

            try
            {
                bool abreConexao = true;
                // An open Conexao is reused only when its connection string already contains
                // ";async=true", compared case-insensitively. Otherwise a separate connection is
                // created.
                if (this.Conexao != null && this.Conexao.State == ConnectionState.Open && Conexao.ConnectionString.ToLower().Contains(";async=true".ToLower()))
                {
                    abreConexao = false;
                    conAssinc = (SqlConnection)this.Conexao;
                }


                if (abreConexao)
                {
                    string connectionString = String.Empty;
                    if (Conexao !=  null)
                        connectionString = Conexao.ConnectionString;
                    // Falls back to RetornaStringConexaoAtual when there is no Conexao or its
                    // connection string is empty.
                    if(String.IsNullOrEmpty(connectionString))
                        connectionString = RetornaStringConexaoAtual();

                    conAssinc = new SqlConnection(connectionString + ";async=true");
                    conAssinc.Open();
                }
                // With controlaTransacao the procedure runs in its own transaction on conAssinc,
                // separate from FSqlTransaction.
                if (controlaTransacao)
                    trans = conAssinc.BeginTransaction();

                using (SqlCommand cmd = new SqlCommand(spComando, conAssinc, trans))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(parametros);
                    // The procedure has its own 600-second timeout instead of TIME_OUT_CMD_SQL.
                    cmd.CommandTimeout = 600;
                    result = cmd.BeginExecuteNonQuery();

                    // Loop até que o comando seja executado.
                    while (!result.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(TIME_OUT_CMD_SQL);
                        BarraProgresso.Atualiza();
                    }

                    // EndExecuteNonQuery rethrows any error raised during execution, so a failing
                    // procedure reaches the rollback in the catch block.
                    cmd.EndExecuteNonQuery(result);
                }
                if (controlaTransacao)
                    trans.Commit();
            }
            catch (Exception ex)
            {
                // trans is null when controlaTransacao is false or BeginTransaction failed, and no
                // rollback is attempted then.
                if (controlaTransacao && trans != null)
                    trans.Rollback();
                this.MensagemErroCadastro = ex.Message;
                LoggerApp.GeraLog("Loja: " + this.NumeroUnidadeNegocio.ToString() + " Erro no procedimento " + spComando + " Erro: " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, true, true);
                throw ex;
            }
            finally
            {
                // Fecha a conexão.
                if (conAssinc != null && conAssinc.State != ConnectionState.Closed)
                    conAssinc.Close();
            }

            // The result is already completed and ended, so callers can only inspect it and not
            // wait on it.
            return result;
        }

        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca, string query, bool querySql = false)
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            SqlParameter[] paramsBalanca = new SqlParameter[1];
            // The single @BAL_CODIGO parameter is kept only if the resolved SQL mentions it.
            paramsBalanca[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            // querySql = true runs the string as SQL. Otherwise it is resolved as an alias, or
            // used as text when SQLObj is set.
            DataSet ds = Seleciona(query, paramsBalanca, querySql);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GenericTO generico = new GenericTO();
                    // Only the first column of each row is kept, as text, in a GenericTO Codigo.
                    generico.Codigo = dr[0].ToString();
                    lista.Add(generico);
                }
            }

            return lista;
        }

        public virtual int SalvaEmLote()
        {
            // The base implementation inserts nothing. It turns batch mode off and reports zero
            // records saved.
            SalvarEmLote = false;
            return 0;
        }

        #region ENVIO DE PRODS ( BALANCAS)
        /// <summary>
        /// Monta o objeto para importacao..
        /// </summary>
        protected virtual List<ERetornoImp > RealizaImportacao(StreamReader stream, int qtdeLinhas, List<AbstractTO> lista, EstadoImportacaoNegocio estadoImportacaoNegocio, TipoDeImportacaoEnum tipoImportacao)
        {
            // Opens through the base directly, without the transaction reuse used elsewhere, and
            // sets TrabalharDesconectado to false while the import runs.
            base.AbreConexao();
            base.TrabalharDesconectado = false;
            try
            {
                ImportacaoTemplateAbstract importacaoNegocio= CriaImportacaoNegocio();
                // Sets the BarraProgresso flag to false before the import starts.
                BarraProgresso.exibindoBarraProgresso = false;
                importacaoNegocio.TipoDeImportacao = tipoImportacao;
                importacaoNegocio.EstadoImportNegocio = estadoImportacaoNegocio;
                // The import object works on this object's open connection, so FinalizaConexao in
                // the finally block ends it for both.
                importacaoNegocio.ConexaoBD = Conexao;
                // A non-null list takes priority, and the stream and line count are then ignored.
                if (lista != null )
                    importacaoNegocio.ImportacaLista(lista);
                else
                    importacaoNegocio.Importa(stream, qtdeLinhas);

                // The import's error list is returned as the result and is not thrown.
                return importacaoNegocio.ListaErrosImportacao;
            }
            finally
            {
                // Restored even when the import throws, before the connection is finalized.
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// cria o objeto de negócio para ser usado na importação da tela de config. de balança
        /// </summary>
        private ImportacaoTemplateAbstract CriaImportacaoNegocio()
        {
            // Chooses the import class and file layout from the runtime type, testing in this
            // order, with the first match winning. PrecoPromocionalNegocio and PrecoItemNegocio
            // are reached only inside the ItemNegocio branch. An unmatched type throws a plain
            // Exception.
            if (this is CampoExtra1Negocio)
                return new ImportacaoCampoExtra1(new LayoutArquivoCampoExtra1(), NumeroUnidadeNegocio);
            else if (this is CampoExtra2Negocio)
                return new ImportacaoCampoExtra2(new LayoutArquivoCampoExtra2(), NumeroUnidadeNegocio);
            else if (this is CampoExtra3Negocio)
                return new ImportacaoCampoExtra3(new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);
            else if (this is CampoExtra4Negocio)
                return new ImportacaoCampoExtra4(new LayoutArquivoCampoExtra4(), NumeroUnidadeNegocio);
            else if (this is InformacaoExtraNegocio)
                return new ImportacaoInformacaoExtra(new LayoutArquivoInformacaoExtra(), NumeroUnidadeNegocio);
            else if (this is ConservacaoNegocio)
                return new ImportacaoConservacao(new Alnolor.MGV6.Negocio.Exportacao.LayoutArquivoConservacao(), NumeroUnidadeNegocio);
            else if (this is FornecedorNegocio)
                return new ImportacaoFornecedor(new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
            else if (this is FracionadorNegocio)
                return new ImportacaoFracionador(new LayoutArquivoFracionador(), NumeroUnidadeNegocio);
            else if (this is TaraNegocio)
                return new ImportacaoTara(new LayoutArquivoTara(), NumeroUnidadeNegocio);
            else if (this is InformacaoNutricionalNegocio)
                return new ImportacaoInformacaoNutricional(new LayoutArquivoInformacaoNutricional(), NumeroUnidadeNegocio);
            else if (this is ItemNegocio)
                if (this is PrecoPromocionalNegocio)
                    return new ImportacaoPrecoPromocional(new LayoutArquivoPrecoPromocional(NumeroUnidadeNegocio),NumeroUnidadeNegocio);
                else if (this is PrecoItemNegocio)
                    return new ImportacaoPrecoAlterado(new LayoutArquivoPrecoAlterado(NumeroUnidadeNegocio), NumeroUnidadeNegocio);               
                else
                    return new ImportacaoItem(new LayoutArquivoItemITENSMGV3(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            else if (this is DepartamentoNegocio)
                return new ImportacaoDepartamento(new LayoutArquivoDepartamento(), NumeroUnidadeNegocio);
            else if (this is BalancaNegocio)
                return new ImportacaoBalanca(new LayoutArquivoBalancaMGV6(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            else if (this is ParametroBalancaNegocio)
                return new ImportacaoParametrosBalanca(new LayoutArquivoParametrosBalancaMGV6(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            else if (this is OperadorNegocio)
                return new ImportacaoOperador(new LayoutArquivoOperador(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            else if (this is ConfiguracaoAplicacaoNegocio)
                return new ImportacaoConfiguracao(new LayoutArquivoConfiguracao(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            else if (this is PercentualGlaciamentoNegocio)
                return new ImportacaoGlaciamento(new LayoutArquivoGlaciamento(), NumeroUnidadeNegocio);
            else if (this is MensagemPublicitariaNegocio)
                return new ImportacaoMensagens(new LayoutArquivoMensagens(), NumeroUnidadeNegocio);
            else if (this is TransacaoBalancaNegocio)
                return new ImportacaoTransacoesComercializadas(new LayoutArquivoTransacoesPendentes(String.Empty), NumeroUnidadeNegocio);
            else if (this is TransacoesBalRawNegocio)
                return new ImportacaoTransacoesGW(new LayoutArquivosTransacoesGW(), NumeroUnidadeNegocio);
            else if (this is TeclaTecladoNegocio)
                return new ImportacaoTeclas(new LayoutArquivoTeclas(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            else if (this is CargaBalancaNegocio)
                return new ImportacaoCargaBalanca(new LayoutArquivoCargaBalanca(), NumeroUnidadeNegocio);
            else if (this is ImagemNegocio)
                return new ImportacaoImagem(NumeroUnidadeNegocio);
            else if (this is TextoGenericoNegocio)
                return new ImportacaoTextoGenerico(NumeroUnidadeNegocio);
            else if (this is MidiaNegocio)
            {
                ImportacaoMidia importacaoMidia = new ImportacaoMidia(new LayoutArquivoMidia(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                // The media import copies ViaWebService from this MidiaNegocio, so the setting
                // must be made before Importa is called.
                importacaoMidia.ViaWebService = ((MidiaNegocio)this).ViaWebService;
                return importacaoMidia;
            }
            else
                throw new Exception("Classe de importação não implementada");

        }

        /// <summary>
        /// Realiza a portação dos dados, utilizado para a os cadastros do modulo central (ENVIO DOS PRODS)
        /// </summary>
        public virtual List<ERetornoImp> Importa(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Stream-based import, always with TipoDeImportacaoEnum.CAMPOS_PROD.
            return RealizaImportacao(stream, qtdeLinhas, null, estadoImportacaoNegocio, TipoDeImportacaoEnum.CAMPOS_PROD);
        }

        /// <summary>
        /// Realiza a portação dos dados via listas, utilizado para a os cadastros do modulo central (ENVIO DOS PRODS)
        /// </summary>
        public virtual List<ERetornoImp> Importa(List<AbstractTO> lista, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // List-based import with CAMPOS_PROD. A null list makes RealizaImportacao call Importa
            // with a null stream.
            return RealizaImportacao(null, 0, lista, estadoImportacaoNegocio, TipoDeImportacaoEnum.CAMPOS_PROD);
        }
        #endregion


        /// <summary>
        /// Realiza a importação dos dados via listas, utilizado para a os cadastros do modulo loja
        /// </summary>
        public virtual List<ERetornoImp> Importa(List<AbstractTO> lista, EstadoImportacaoNegocio estadoImportacaoNegocio, TipoDeImportacaoEnum tipoImportacao)
        {
            // Same as the list overload, but the caller chooses the import type passed to the
            // import object.
            return RealizaImportacao(null, 0, lista, estadoImportacaoNegocio, tipoImportacao);
        }



    }
}
