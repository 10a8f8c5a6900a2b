/*
 * Provides the shared SQL Server persistence logic for business entities, covering query
 * execution, connection sharing, save and delete flows, asynchronous stored procedures and import
 * or export. Each query method gets its SQL either from an alias looked up for the entity's type
 * or from the statements held in SQLObj. When supervision mode is on, the text is passed through
 * Funcoes.AlteraParaTabelasSupervisao, and only the parameters whose names appear in it are bound.
 * Each method reuses the open connection of Transaction and leaves it open; otherwise it opens one
 * and hands it to FinalizaConexao, which keeps open any connection whose TransactionFacade still
 * has an active transaction. Errors are reported through MensagemErroCadastro and the error event,
 * and a NegocioException is thrown only when no handler takes the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Alnolor.Componentes;
using Logger = Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.Enums;
using System.Threading;
using System.ComponentModel;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Derived entities supply ObtemParametros and may override the Valida* hooks, the insert alias
    /// and Tipo. Salva, Exclui and the query methods then perform the database work through the
    /// connection held by the Cadastro base.
    /// </summary>
    public abstract class AbstractNegocio : Cadastro, IAbstractNegocio
    {
        private string FTabelaModoSupervisao = string.Empty;
        /// <summary>
        /// Static, so the flag is shared by every entity in the process. It is read at the moment
        /// Tabela is assigned and whenever a query is built.
        /// </summary>
        private static bool _ModoSupervisao = false;

        /// <summary>
        /// Raised by Salva after either an insert or an update has succeeded, and after
        /// onAposIncluir or onAposAlterar.
        /// </summary>
        public event EventHandler onSalvaEntidadeAssociada;

        public event EventHandler onAposIncluir;
        public event EventHandler onAposAlterar;

        /// <summary>
        /// Used as the CommandTimeout of every command, which is counted in seconds.
        /// RealizaProcedimentoAssincrono also uses it as its polling sleep, where it counts
        /// milliseconds.
        /// </summary>
        public const int TIME_OUT_CMD_SQL = 500;

        /// <summary> Usado pela GeraClasse
        /// </summary>
        public AbstractNegocio()
        {
            // An empty Codigo makes EntidadeExiste return false without querying the database.
            Codigo = string.Empty;
        }

        public AbstractNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            Codigo = string.Empty;
        }

        public static bool ModoSupervisao
        {
            get { return _ModoSupervisao; }
            set { _ModoSupervisao = value; }
        }

        private string _Tabela;

        /// <summary> Nome da tabela
        /// </summary>
        public override string Tabela
        {
            get
            {
                return _Tabela;
            }
            set
            {
                // The mode is applied at assignment time, so a name stored before ModoSupervisao
                // changes keeps the form it was stored in.
                if (ModoSupervisao)
                {
                    _Tabela = Funcoes.RetornaTabela(value);
                }
                else
                {
                    _Tabela = value;
                }
            }
        }
        /// <summary>
        /// Holds the type that Tipo returns. It is filled on first read from GetType unless a
        /// subclass sets it or overrides Tipo.
        /// </summary>
        protected Type fe;

        /// <summary>
        /// Por default, retorna o tipo da classe atual.
        /// Só será sobreescrita caso a classe atual tenha sido herdada de uma outra classe, que deve possuir as querys no recurso
        /// </summary>
        protected virtual Type Tipo
        {
            get
            {
                // Lazy initialisation: the runtime type is resolved once and reused for every
                // later alias lookup through LeitorQuery.
                if (fe == null)
                    fe = this.GetType();
                return fe;
            }
        }


        public string TabelaModoSupervisao
        {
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
        /// When this is null, queries are resolved by alias through LeitorQuery. When it is set,
        /// its QueryInsere, QueryAtualiza, QueryExclui, QueryIdentity and QueryEntidadeExiste texts
        /// are used directly.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabelaBase SQLObj { get; set; }

        /// <summary>
        /// While this transaction has an open connection, every query method runs on that
        /// connection and never closes it. The caller owns its commit, rollback and closing.
        /// </summary>
        public SqlTransaction Transaction { get; set; }


        public Alnolor.MGV7.Comuns.InterfaceNegocio.ILogErroImportacao LogErro { get; set; }

        public bool SalvarEmLote { get; set; }

        /// <summary>
        /// Returns the full set of candidate parameters for this entity. Each query method then
        /// keeps only the ones named in the statement it runs, so one array can serve insert,
        /// update, delete and select.
        /// </summary>
        protected abstract SqlParameter[] ObtemParametros();

        public DataTable TabelaRegistrosEmLote { get; set; }

        /// <summary>
        /// Opens the base connection only when it is not already open. Any failure while opening is
        /// wrapped in ImpossivelAcessarBancoDeDadosException, which the catch blocks below pass to
        /// TrataErro.
        /// </summary>
        protected void AbreConexaoParaMetodo()
        {
            try
            {
                if (this.PrecisaValidar())
                    this.AbreConexao();
            }
            catch (Exception ex)
            {
                throw new ImpossivelAcessarBancoDeDadosException(ex);
            }
        }

        /// <summary>
        /// Without SQLObj, the insert runs the alias from ObtemNomeConstanteInserir through Executa
        /// and no generated key is read back. With SQLObj, ExecutaInsert decides whether the
        /// identity value must be fetched.
        /// </summary>
        internal virtual void Insere()
        {
            if (this.SQLObj == null)
            {
                SqlParameter[] parametros = this.ObtemParametros();
                this.Executa(ObtemNomeConstanteInserir(), parametros);
            }
            else
            {
                this.ExecutaInsert();
            }
        }

        private void ExecutaInsert()
        {
            // Identity keys go through InsereComAutoincremento so that Codigo receives the
            // generated value. Otherwise QueryInsere runs as a plain statement.
            if (this.SQLObj.GetChaveIdentity())
            {
                this.InsereComAutoincremento();
            }
            else
            {
                this.Executa(this.SQLObj.QueryInsere, this.ObtemParametros());
            }


        }

        private SqlParameter[] ObtemParametrosQuery(SqlParameter[] listaParametrosPossiveis, string query)
        {
            SqlParameter[] novosParametros = null;

            // A null candidate list yields null, and callers guard against that before calling
            // AddRange. A non-null list with no matches yields an empty array.
            if (listaParametrosPossiveis != null)
            {
                novosParametros = new SqlParameter[0];

                string queryEmLetraMaiuscula = query.ToUpper();
                foreach (SqlParameter sp in listaParametrosPossiveis)
                {
                    if (queryEmLetraMaiuscula.IndexOf(sp.ParameterName.ToUpper()) != -1)
                    {
                        // The array grows by one slot per match and keeps the candidates in their
                        // original order.
                        Array.Resize(ref novosParametros, novosParametros.Length + 1);
                        novosParametros[novosParametros.Length - 1] = sp;
                    }
                }
            }

            return novosParametros;
        }

        /// <summary>
        /// Subclasses override this to point inserts at a different alias in their query resource.
        /// It is used both by Insere and by InsereComAutoincremento.
        /// </summary>
        protected virtual string ObtemNomeConstanteInserir()
        {
            return "inserir";
        }

        /// <summary>
        /// Runs the insert and then reads the generated key into Codigo. The key is read from the
        /// "identity" alias, or from SQLObj.QueryIdentity when SQLObj is set.
        /// </summary>
        internal virtual void InsereComAutoincremento()
        {
            string query;
            SqlParameter[] parametros = this.ObtemParametros();
            // Stays true unless an open transactional connection is borrowed. Only a connection
            // this method opened itself is finalised in the finally block.
            bool executaFinalizarConexao = true;

            try
            {
                // The same borrow-or-open pattern is repeated in every query method below. Passing
                // Transaction to SqlCommand requires the command to use that transaction's
                // connection.
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                if (this.SQLObj == null)
                {
                    query = LeitorQuery.ObtemInstancia().ObtemQuery(ObtemNomeConstanteInserir(), Tipo);
                }
                else
                {
                    query = this.SQLObj.QueryInsere;
                }

                // Supervision mode rewrites the resolved text after the alias lookup, so both
                // alias and SQLObj queries pass through Funcoes.AlteraParaTabelasSupervisao.
                if (ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    if (parametros != null)
                    {
                        cmd.Parameters.AddRange(this.ObtemParametrosQuery(parametros, query));
                    }

                    // After this statement the connection is still open. ExecutaEscalar therefore
                    // skips reopening and reads the generated key on the same connection and
                    // transaction as the insert.
                    cmd.ExecuteNonQuery();
                }

                //Pega o novo código gerado para o objeto em questão
                if (this.SQLObj == null)
                    this.Codigo = this.ExecutaEscalar("identity", null).ToString();
                else
                    this.Codigo = this.ExecutaEscalar(this.SQLObj.QueryIdentity, null).ToString();
            }
            catch (Exception e)
            {
                // Every failure is logged as fatal and then rethrown to Insere's caller. In
                // practice that caller is Salva, which turns it into MensagemErroCadastro or an
                // exception.
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw e;
            }
            finally
            {
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }
        }

        /// <summary>
        /// Runs the update alias or SQLObj.QueryAtualiza with the entity's parameters. Affecting
        /// zero rows counts as a failure.
        /// </summary>
        internal virtual void Atualiza()
        {
            int linhas = 0;

            SqlParameter[] parametros = this.ObtemParametros();

            if (this.SQLObj == null)
            {
                linhas = this.Executa("atualizar", parametros);
            }
            else
            {
                linhas = this.Executa(this.SQLObj.QueryAtualiza, parametros);
            }

            // Zero affected rows means no record matched the key, and the translated error raised
            // here reaches Salva's general catch branch.
            if (linhas == 0)
            {
                throw new ErroAoGravarException(TraducaoAlnolor.ObtemInstancia().PegaTexto("58", "Erro ao fazer update!"));                
            }
        }

        /// <summary>
        /// An empty hook left for subclasses that fill TabelaRegistrosEmLote.
        /// </summary>
        protected virtual void ArmazenaNoDataTableEmLote()
        {
        }

        /// <summary>
        /// Seleciona da conexão direta
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataSet SelecionaPorQueryEstatica(string query, bool storedProcedure = false)
        {
            // Runs raw SQL or a stored procedure name with no parameters. On an error that a
            // registered handler takes, the method returns an empty or partly filled DataSet
            // instead of throwing.
            DataSet ds = new DataSet();
            bool executaFinalizarConexao = true;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                if (ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;

                    // This stored procedure receives no parameters, because none are added in this
                    // method.
                    if (storedProcedure)
                        cmd.CommandType = CommandType.StoredProcedure;

                    using (SqlDataAdapter dap = new SqlDataAdapter(cmd))
                    {
                        dap.Fill(ds);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // SQL and connection failures go to TrataErro, which records the message and only
                // logs it. They are not rethrown here, so the caller gets the DataSet back.
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    this.TrataErro(e);
                }
                else
                {
                    // For any other error the message is stored first, so an error-event handler
                    // can read it. NegocioException is thrown only if ChamaErroEvento returns
                    // false.
                    this.MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                        throw new NegocioException(e.Message, e);
                }
            }
            finally
            {
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }

            return ds;
        }

        /// <summary>
        /// Uses the entity's own ObtemParametros as the candidates, so only those whose names
        /// appear in the aliased query get bound.
        /// </summary>
        public DataSet Seleciona(string queryAlias)
        {
            SqlParameter[] parametros = this.ObtemParametros();
            return Seleciona(queryAlias, parametros);
        }

        /// <summary>
        /// Checks the connection string currently in effect without opening the entity's own
        /// connection. exibeMsg is passed to Validador.
        /// </summary>
        public bool ValidaConexao(bool exibeMsg)
        {
            string conString = RetornaStringConexaoAtual();
            return Validador.ValidaConexao(exibeMsg, conString);
        }

        /// <summary>
        /// Counts the rows whose key equals Codigo and returns true when the count is above zero.
        /// An empty or null Codigo returns false, although the connection has already been opened
        /// and is still finalised.
        /// </summary>
        public bool EntidadeExiste()
        {
            string query;
            int ret = 0;
            bool executaFinalizarConexao = true;
            SqlParameter parametroCodigo = null;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                if (Codigo == null || Codigo == string.Empty)
                {
                    return false;
                }

                if (this.SQLObj == null)
                {
                    // Without SQLObj, the query is built from Tabela and base.Chave. For example,
                    // Tabela "ITENS" and Chave "COD" give "SELECT COUNT(*) FROM ITENS WHERE COD =
                    // @CODIGO_ENTIDADE".
                    query = string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = @CODIGO_ENTIDADE", Tabela, base.Chave);
                    parametroCodigo = new SqlParameter("@CODIGO_ENTIDADE", Codigo);

                    // The current Filtro is appended as raw SQL after " and ", so the count covers
                    // only rows that also match it.
                    if (Metodos.NullAsString(this.Filtro).Length > 0)
                    {
                        query += " and " + this.Filtro;
                    }
                }
                else
                {
                    // With SQLObj, the parameter name comes from TabelaBase.GetParametro applied
                    // to the identity column, and it has to match the name used inside
                    // QueryEntidadeExiste.
                    query = this.SQLObj.QueryEntidadeExiste;
                    parametroCodigo = new SqlParameter(TabelaBase.GetParametro(this.SQLObj.Identity), Codigo);
                }

                if (ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    if (parametroCodigo != null)
                        cmd.Parameters.Add(parametroCodigo);
                    // The cast assumes the scalar is an int, as COUNT(*) returns.
                    ret = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    this.TrataErro(e);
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
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }

            // When a handler absorbs an error, ret stays 0 and the method reports that the entity
            // does not exist.
            return ret > 0;
        }

        /// <summary>
        /// Runs the text directly when queryInformada is true or SQLObj is set. Otherwise the text
        /// is an alias resolved through LeitorQuery for Tipo. Unlike the other select methods, SQL
        /// and connection errors are rethrown after TrataErro.
        /// </summary>
        public DataSet Seleciona(string sql_ou_queryAlias, SqlParameter[] parametros, bool queryInformada, bool isProcedure = false)
        {
            DataSet ds = new DataSet();
            string query;
            bool executaFinalizarConexao = true;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                if (queryInformada)
                {
                    query = sql_ou_queryAlias;
                }
                else if (this.SQLObj == null)
                {
                    query = LeitorQuery.ObtemInstancia().ObtemQuery(sql_ou_queryAlias, Tipo);
                }
                else
                {
                    query = sql_ou_queryAlias;
                }

                // An empty resolved query skips execution and returns an empty DataSet.
                if (query != string.Empty)
                {
                    if (ModoSupervisao)
                    {
                        query = Funcoes.AlteraParaTabelasSupervisao(query);
                    }

                    using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        using (SqlDataAdapter dap = new SqlDataAdapter(cmd))
                        {
                            if (parametros != null)
                            {
                                // Plain text binds only the parameters named in the query. A
                                // stored procedure gets the full array, because its parameter
                                // names do not appear in the procedure name.
                                if (!isProcedure)
                                {
                                    cmd.Parameters.AddRange(this.ObtemParametrosQuery(parametros, query));
                                }
                                else
                                {
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddRange(parametros);
                                }
                            }
                            dap.Fill(ds);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    this.TrataErro(e);
                    // Rethrown after TrataErro has set MensagemErroCadastro and, when no handler
                    // took it, logged it.
                    throw e;
                }
                else
                {
                    MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                    {
                        throw new NegocioException(e.Message, e);
                    }
                }
            }
            finally
            {
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }

            return ds;
        }


        /// <summary>
        /// Always treats the first argument as an alias, or as SQL when SQLObj is set, and runs it
        /// as text.
        /// </summary>
        public DataSet Seleciona(string queryAlias, params SqlParameter[] parametros)
        {
            return Seleciona(queryAlias, parametros, false, false);
        }

        /// <summary>
        /// Returns true unless the base connection exists and is already open. It gates both
        /// AbreConexaoParaMetodo and the reachability check in RealizaProcedimentoAssincrono.
        /// </summary>
        private bool PrecisaValidar()
        {
            bool precisaValidar = true;

            //Caso a conexão esteja aberta, então não é necessário revalidar ela
            if (base.Conexao != null && base.Conexao.State == ConnectionState.Open)
            {
                precisaValidar = false;
            }

            return precisaValidar;
        }

        /// <summary>
        /// Seleciona da conexão direta
        /// </summary>
        /// <param name="queryAlias"></param>
        /// <returns></returns>
        public DataSet SelecionaPorListaParametros(string queryAlias, SqlParameter[] parametros)
        {
            // Always resolves queryAlias through LeitorQuery for Tipo, even when SQLObj is set,
            // and binds the parameters named in the result. Errors are handled as in
            // SelecionaPorQueryEstatica.
            DataSet ds = new DataSet();
            StringBuilder query = new StringBuilder();
            bool executaFinalizarConexao = true;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                string sqlOrigem = LeitorQuery.ObtemInstancia().ObtemQuery(queryAlias, Tipo);
                query.Append(sqlOrigem);

                string consulta = query.ToString();

                if (ModoSupervisao)
                {
                    consulta = Funcoes.AlteraParaTabelasSupervisao(consulta);
                }

                using (SqlCommand cmd = new SqlCommand(consulta, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    if (parametros != null)
                        cmd.Parameters.AddRange(this.ObtemParametrosQuery(parametros, consulta));
                    using (SqlDataAdapter dap = new SqlDataAdapter(cmd))
                    {
                        dap.Fill(ds);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    this.TrataErro(e);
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
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }

            return ds;
        }

        /// <summary>
        /// Returns the number of affected rows. The text is treated as an alias only when
        /// queryInformada is false and SQLObj is null.
        /// </summary>
        public int Executa(string queryAlias_or_command, SqlParameter[] parametros, bool queryInformada = false)
        {
            string query;
            int linhas = 0;
            bool executaFinalizarConexao = true;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                // With SQLObj set, the argument is already SQL. This lets Insere, Atualiza and
                // Exclui pass SQLObj texts through the same method.
                if (!queryInformada)
                {
                    if (this.SQLObj == null)
                        query = LeitorQuery.ObtemInstancia().ObtemQuery(queryAlias_or_command, this.Tipo);
                    else
                        query = queryAlias_or_command;
                }
                else
                {
                    query = queryAlias_or_command;
                }

                if (ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    if (parametros != null)
                        cmd.Parameters.AddRange(ObtemParametrosQuery(parametros, query));

                    linhas = cmd.ExecuteNonQuery();
                }

                return linhas;
            }
            catch(Exception e1)
            {
                // Errors are not logged or translated here. They reach the caller unchanged, and
                // callers such as Salva and Exclui apply their own handling.
                throw e1;
            }
            finally
            {
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }
        }

        /// <summary>
        /// Runs raw SQL without parameters or alias lookup and returns the number of affected rows.
        /// It uses the same connection and transaction rules as the overload above.
        /// </summary>
        public int Executa(string query)
        {
            int linhas = 0;
            bool executaFinalizarConexao = true;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                if (ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    linhas = cmd.ExecuteNonQuery();
                }

                return linhas;
            }
            catch (Exception e1)
            {
                throw e1;
            }
            finally
            {
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or whatever ExecuteScalar yields.
        /// queryInformada forces raw SQL, and otherwise the text is an alias unless SQLObj is set.
        /// Errors are logged as fatal and rethrown.
        /// </summary>
        protected object ExecutaEscalar(string queryAlias_or_command, SqlParameter[] parametros = null, bool storedProcedure = false, bool queryInformada = false)
        {
            string query;
            object retornoSQL;
            bool executaFinalizarConexao = true;

            try
            {
                if (this.Transaction != null && this.Transaction.Connection != null && this.Transaction.Connection.State == ConnectionState.Open)
                {
                    base.Conexao = this.Transaction.Connection;
                    executaFinalizarConexao = false;
                }
                else
                    this.AbreConexaoParaMetodo();

                if (queryInformada)
                {
                    query = queryAlias_or_command;
                }
                else if (this.SQLObj == null)
                {
                    query = LeitorQuery.ObtemInstancia().ObtemQuery(queryAlias_or_command, this.Tipo);
                }
                else
                {
                    query = queryAlias_or_command;
                }

                if (ModoSupervisao)
                {
                    query = Funcoes.AlteraParaTabelasSupervisao(query);
                }

                using (SqlCommand cmd = new SqlCommand(query, base.Conexao, this.Transaction))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;

                    // Stored procedures receive the whole parameter array. Text commands receive
                    // only the parameters whose names appear in the query.
                    if (storedProcedure)
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;

                        if (parametros != null)
                            cmd.Parameters.AddRange(parametros);
                    }
                    else
                    {
                        cmd.CommandType = System.Data.CommandType.Text;

                        if (parametros != null)
                            cmd.Parameters.AddRange(this.ObtemParametrosQuery(parametros, query));
                    }

                    retornoSQL = cmd.ExecuteScalar();
                }
            }
            catch (Exception e1)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e1, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw e1;
            }
            finally
            {
                //Damos um fechamento se a conexão existente não é transacional
                if (executaFinalizarConexao)
                    this.FinalizaConexao();
            }

            return retornoSQL;
        }

        /// <summary>
        /// Runs ValidaExcluir and then the delete alias or SQLObj.QueryExclui. It returns true when
        /// at least one row was removed, and false when nothing matched or a handler absorbed an
        /// error.
        /// </summary>
        public override bool Exclui()
        {
            bool retorno = false;

            try
            {
                ValidaExcluir();

                SqlParameter[] parametros = ObtemParametros();

                if (this.SQLObj == null)
                {
                    retorno = Executa("excluir", parametros) > 0;
                }
                else
                {
                    retorno = Executa(this.SQLObj.QueryExclui, parametros) > 0;
                }

                // Outside a transaction the data-changed event fires right away. Inside one it is
                // left to the transaction's owner.
                if (this.Transaction == null)
                    this.ChamaEventoDadoAtualizado();

            }
            catch (Exception e)
            {
                // SQL errors whose translated code is "501" are also logged in the service
                // category before the general handling below.
                if (e is SqlException && TransformaErroSGBD.GetErrorCode((SqlException)e).Equals("501"))
                {
                    LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoServico, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }

                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    this.TrataErro(e);
                }
                else
                {
                    this.MensagemErroCadastro = e.Message;
                    if (!ChamaErroEvento())
                    {
                        LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                        throw new NegocioException(e.Message, e);
                    }
                    
                }
            }

            return retorno;
        }

        /// <summary>
        /// Order: ValidaSalvar, then ValidaInserir with Insere for a new record or ValidaAtualizar
        /// with Atualiza otherwise, then the after-insert or after-update event and
        /// onSalvaEntidadeAssociada. It returns true on success, and false when a handler absorbed
        /// an error.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;
            bool inserido = false;

            try
            {
                ValidaSalvar();
                // NovoRegistro selects insert or update. Any exception thrown by a validation hook
                // stops the save before anything is written.
                if (base.NovoRegistro)
                {
                    ValidaInserir();
                    Insere();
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
                // NovoRegistro is cleared after the insert and all post-save events succeed; outside
                // a transaction it is also cleared on a later failure once the insert has run.
                AtualizaIndiceAtual();
                base.NovoRegistro = false;

                // The data-changed event fires only outside a transaction, as in Exclui.
                if (this.Transaction == null)
                    this.ChamaEventoDadoAtualizado();

                retorno = true;
            }
            catch (Exception e)
            {
                // Outside a transaction a completed insert is already permanent, so a later
                // failure in an event still turns the entity into an existing record. Inside a
                // transaction the flag stays true, so a retry will insert again.
                if (inserido && this.Transaction == null)
                    base.NovoRegistro = false;

                MensagemErroCadastro = e.Message;

                // Validation and password exceptions, as well as SqlException, skip the fatal log.
                // SQL errors are logged by TrataErro when no handler takes them.
                if (!(e is SqlException || e is DadosInvalidosException || e is CampoObrigatorioException || e is SenhaInvalidaException || e is ConfirmacaoSenhaException))
                {
                    LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ExcecaoFatal, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }


                if (e is SqlException || e is ImpossivelAcessarBancoDeDadosException)
                {
                    this.TrataErro(e);
                }
                else if (e is DadosInvalidosException || e is ConfirmacaoSenhaException || e is SenhaInvalidaException)
                {
                    // A translated message on DadosInvalidosException takes precedence over the
                    // raw exception message.
                    if (e is DadosInvalidosException && !string.IsNullOrEmpty((e as DadosInvalidosException).MensagemTraduzida))
                    {
                        MensagemErroCadastro = (e as DadosInvalidosException).MensagemTraduzida;
                    }
                    else if (Funcoes.IsNumeric(e.Message))
                    {
                        // A numeric message is treated as a translation tag. For example, message
                        // "123" with Codigo "45" and a cached text "Code {0} exists" becomes "Code
                        // 45 exists".
                        string msg = TraducaoAlnolor.TraduzTagCache(e.Message);
                        if (msg.Contains("{0}"))
                        {
                            msg = string.Format(msg, Codigo);
                        }
                        MensagemErroCadastro = msg;
                    }

                    // Validation and password exceptions are rethrown unchanged when no handler
                    // takes them. All other errors are wrapped in NegocioException.
                    if (!ChamaErroEvento())
                        throw e;
                }
                else if (!ChamaErroEvento())
                {
                    throw new NegocioException(e.Message, e);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Turns a database exception into a user message with Funcoes.TrataErro and stores it in
        /// MensagemErroCadastro. It logs the message, the exception text and the stack trace only
        /// when no error handler took the error, and it never throws.
        /// </summary>
        protected internal void TrataErro(Exception ex)
        {
            string mensagemRetorno = Funcoes.TrataErro(ex);

            MensagemErroCadastro = mensagemRetorno;

            if (!ChamaErroEvento())
            {
                LoggerApp.GeraLog(
                    mensagemRetorno + Environment.NewLine +
                    "Detalhes: " + ex.Message + " - " + ex.StackTrace + Environment.NewLine +
                    this.GetType().ToString() + "  -  " + MethodBase.GetCurrentMethod().Name,
                    Logger.CategoriaLogAplicacao.ExcecaoFatal,
                    null,
                    null,
                    InformacoesMGV.CodigoUsuarioCorrente,false,true);
            }
        }

        /// <summary>
        /// Retorna o numero de registro na tabela
        /// </summary>
        /// <returns>Numero de registro na tabela</returns>
        public virtual int ContaRegistros()
        {
            // Without a table name the count is 0 and no query runs. Otherwise the base count runs
            // within the current Transaction.
            if (string.IsNullOrEmpty(this.Tabela))
            {
                return 0;
            }

            return this.QuantidadeRegistros(Transaction);
        }

        /// <summary>
        /// Empty validation hooks for subclasses. Salva calls ValidaSalvar first and then
        /// ValidaInserir or ValidaAtualizar, and Exclui calls ValidaExcluir. An exception from any
        /// of them aborts the operation.
        /// </summary>
        internal virtual void ValidaInserir()
        {
        }

        internal virtual void ValidaAtualizar()
        {
        }

        public virtual void ValidaSalvar()
        {
        }

        internal virtual void ValidaExcluir()
        {
        }

        /// <summary>
        /// Returns null unless a subclass overrides it, so callers have to handle null.
        /// </summary>
        public virtual List<AbstractTO> SelecionaTOs()
        {
            return null;
        }

        public virtual List<AbstractTO> SelecionaApenasCodigos()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            string query;

            // Builds the key listing from Chave and Tabela. For example, Chave "COD" and Tabela
            // "ITENS" give "select COD from ITENS  order by COD".
            query = string.Format("select {0} from {1}  order by {0} ", Chave, Tabela);

            // queryInformada is true, so the text runs as-is with no alias lookup and no
            // parameters.
            DataSet ds = this.Seleciona(query, null, true);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    GenericTO generico = new GenericTO();
                    // Only the first column is read, and each row becomes a GenericTO that holds
                    // just the key as text.
                    generico.Codigo = dr1[0].ToString();

                    lista.Add(generico);
                }
            }

            return lista;
        }

        /// <summary> Efetua a validação dos códigos dos cadastros
        /// </summary>
        /// <param name="valorMinimo">Valor mínimo</param>
        /// <param name="valorMaximo">Valor máximo</param>
        /// <returns>Retorna true caso o código esteja ok</returns>
        internal bool ValidaCodigo(int valorMinimo, int valorMaximo)
        {
            // Accepts a Codigo that parses as an int inside the inclusive range. For example, with
            // the range 1 to 999, "5" passes, while "1000" fails and is kept.
            int codigo;
            if (int.TryParse(Codigo, out codigo))
            {
                if (codigo >= valorMinimo && codigo <= valorMaximo)
                {
                    return true;
                }
            }
            else
            {
                // A non-numeric code such as "abc" fails and is also cleared to empty. A code that
                // is numeric but out of range is left unchanged.
                Codigo = string.Empty;
            }
            return false;
        }

        /// <summary>
        /// These wrappers expose the base event invokers. The boolean from ChamaErroEvento decides
        /// whether callers throw after an error.
        /// </summary>
        protected internal bool ChamaErroEvento()
        {
            return this.InvocaErroCadastro();
        }

        public bool ChamaEventoDadoAtualizado()
        {
            return this.InvocaDadoAtualizado();
        }

        protected internal bool ChamaEventoCadastroVazio()
        {
            return this.InvocaCadastroVazio();
        }

        /// <summary>
        /// After the base close, a connection that is now closed is removed from the
        /// TransactionFacade registry so it is no longer tracked.
        /// </summary>
        public override void FechaConexao()
        {
            base.FechaConexao();
            this.RemoveCxDoTransactionFacade();
        }

        public override void FechaConexao(bool forcaDesconexao)
        {
            base.FechaConexao(forcaDesconexao);
            this.RemoveCxDoTransactionFacade();
        }

        /// <summary>
        /// Closes the base connection unless a TransactionFacade is registered for it with an
        /// active transaction. A connection that ends up closed is then disposed.
        /// </summary>
        public void FinalizaConexao()
        {
            if (base.Conexao == null)
                return;

            if (TransactionFacade.ObjetosDeTransacao.ContainsKey(base.Conexao))
            {
                // A connection still serving an active TransactionFacade transaction stays open,
                // because other linked entities share it.
                if (!((TransactionFacade)(TransactionFacade.ObjetosDeTransacao[base.Conexao])).VerificaTransacaoAtiva())
                    base.FechaConexao();
            }
            else
                base.FechaConexao();

            if (base.Conexao != null && base.Conexao.State == ConnectionState.Closed)
                base.Conexao.Dispose();
        }

        private void RemoveCxDoTransactionFacade()
        {
            if (base.Conexao != null && base.Conexao.State == ConnectionState.Closed)
                TransactionFacade.RemoveConexao(base.Conexao);
        }

        /// <summary> Realiza o link de uma outra entidade negócio
        /// </summary>
        /// <param name="negocio"></param>
        public virtual void Link(IAbstractNegocio negocio)
        {
            // In central mode, connections are shared only between entities with the same
            // UtilizaConexaoMatriz setting. Outside central mode they are always shared.
            if ((InformacoesMGV.ModoCentral && base.UtilizaConexaoMatriz == negocio.UtilizaConexaoMatriz) || !InformacoesMGV.ModoCentral)
            {
                base.Conexao = negocio.Conexao;
                base.StringConexao = negocio.StringConexao;
                base.NumeroUnidadeNegocio = negocio.NumeroUnidadeNegocio;

                // When the shared connection belongs to a TransactionFacade with an active
                // transaction, this entity is added to it, so later calls run within that
                // transaction.
                if (base.Conexao != null && TransactionFacade.ObjetosDeTransacao[base.Conexao] != null)
                {
                    TransactionFacade tf = TransactionFacade.ObtemInstancia(negocio);
                    if (tf.VerificaTransacaoAtiva())
                        tf.Adiciona(this);
                }
            }
        }


        /// <summary>
        /// Runs a stored procedure through BeginExecuteNonQuery and blocks until it completes,
        /// refreshing the progress bar in the meantime. By default it wraps the call in its own
        /// transaction. The returned IAsyncResult is already completed.
        /// </summary>
        internal IAsyncResult RealizaProcedimentoAssincrono(SqlParameter[] parametros, string spComando, bool controlaTransacao = true)
        {   
            // Fails fast when the connection is not already open and the current connection string
            // cannot be validated.
            if (this.PrecisaValidar() && !ValidaConexao(false))
                throw new ImpossivelAcessarBancoDeDadosException(new Exception("Banco de dados inacessível."));

            IAsyncResult iar;
            SqlConnection con_Async = null;
            SqlTransaction trans = null;
            try
            {
                bool criaNovaConexao = true;

                // An open base connection is reused only when its string contains ";async=true",
                // compared without regard to case. Any other case opens a separate connection.
                if (base.Conexao != null && base.Conexao.State == ConnectionState.Open && base.Conexao.ConnectionString.ToLower().Contains(";async=true".ToLower()))
                {
                    criaNovaConexao = false;
                    con_Async = base.Conexao;
                }

                if (criaNovaConexao)
                {
                    string stringConexao = string.Empty;
                        
                    if (base.Conexao != null)
                        stringConexao = base.Conexao.ConnectionString;

                    // Uses the base connection's string when one exists, and otherwise the current
                    // connection string.
                    if (string.IsNullOrEmpty(stringConexao))
                        stringConexao = RetornaStringConexaoAtual();
                    
                    // A new connection takes the current string as it is: since .NET Framework 4.5
                    // BeginExecuteNonQuery needs no ";async=true" (the keyword is ignored there and
                    // refused by Mono's SqlClient). This connection is always closed in the finally
                    // block, including one that was reused.
                    con_Async = new SqlConnection(stringConexao);
                    con_Async.Open();
                }

                // When controlaTransacao is true, the procedure runs in a transaction owned by
                // this method: it is committed on success and rolled back on failure.
                if (controlaTransacao)
                    trans = con_Async.BeginTransaction();

                using (SqlCommand cmd = new SqlCommand(spComando, con_Async, trans))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(parametros);
                    // 600 seconds applies only to this procedure call. Other commands use
                    // TIME_OUT_CMD_SQL.
                    cmd.CommandTimeout = 600;

                    iar = cmd.BeginExecuteNonQuery();

                    // Polls every 500 ms until the command completes, so the calling thread stays
                    // blocked while the progress bar keeps updating.
                    while (!iar.IsCompleted)
                    {
                        Thread.Sleep(TIME_OUT_CMD_SQL);
                        BarraProgresso.Atualiza();
                    }

                    // EndExecuteNonQuery surfaces any error raised by the procedure, and that
                    // error leads to the rollback below.
                    cmd.EndExecuteNonQuery(iar);
                }

                if (controlaTransacao)
                    trans.Commit();
            }
            catch (Exception e)
            {
                // Rolls back only a transaction this method began. The message, the unit number
                // and the procedure name are logged before the exception is rethrown.
                if (controlaTransacao && trans != null)
                    trans.Rollback();

                MensagemErroCadastro = e.Message;

                LoggerApp.GeraLog("Loja: " + NumeroUnidadeNegocio + " Erro no procedimento " + spComando + " Erro: " + e.ToString(), Logger.CategoriaLogAplicacao.ExcecaoFatal, true, true);
                throw e;
            }
            finally
            {
                if (con_Async != null && con_Async.State != ConnectionState.Closed)
                    con_Async.Close();
            }
            return iar;
        }

        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca, string query, bool querySql = false)
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet ds = this.Seleciona(query, parametros, querySql, false);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    GenericTO generico = new GenericTO();
                    generico.Codigo = dr1[0].ToString();

                    lista.Add(generico);
                }
            }

            return lista;
        }


        #region Importação

        /// <summary>
        /// The default resets SalvarEmLote and reports zero saved records. Subclasses that support
        /// batch saving override it.
        /// </summary>
        public virtual int SalvaEmLote()
        {
            SalvarEmLote = false;
            return 0;
        }

        /// <summary>
        /// Opens the connection and marks the entity as connected for the length of the import. A
        /// list, when given, takes precedence over the stream. The importer's error list is
        /// returned, and the finally block restores disconnected mode and finalises the connection.
        /// </summary>
        protected virtual List<ERetornoImp> RealizaImportacao(StreamReader stream, int qtdeLinhas, List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio, TipoDeImportacaoEnum tipoImportacao)
        {
            this.AbreConexao();

            this.TrabalharDesconectado = false;

            try
            {
                ImportacaoTemplateAbstract importLayout = this.CriaImportacaoNegocio();

                // The progress-bar flag is cleared before the import starts.
                BarraProgresso.exibindoBarraProgresso = false;
                importLayout.TipoDeImportacao = tipoImportacao;

                importLayout.EstadoImportNegocio = estadoImportacaoNegocio;

                // The importer works on this entity's open connection, so it must be set before
                // ImportacaLista or Importa is called.
                importLayout.ConexaoBD = this.Conexao;

                
                if (lista != null)
                {
                    importLayout.ImportacaLista(lista);
                }
                else
                {
                    importLayout.Importa(stream, qtdeLinhas);
                }

                return importLayout.ListaErrosImportacao; 
            }
            finally
            {
                this.TrabalharDesconectado = true;
                this.FinalizaConexao();
            }
        }

        /// <summary>
        /// Chooses the importer and file layout from the entity's runtime type. The checks run in
        /// order and the first match wins, and a type matching none of them throws.
        /// </summary>
        private ImportacaoTemplateAbstract CriaImportacaoNegocio()
        {
            if (this is CampoExtra1Negocio)
            {
                return new ImportacaoCampoExtra1(new LayoutArquivoCampoExtra1(), NumeroUnidadeNegocio);
            }
            else if (this is CampoExtra2Negocio)
            {
                return new ImportacaoCampoExtra2(new LayoutArquivoCampoExtra2(), NumeroUnidadeNegocio);
            }
            else if (this is CampoExtra3Negocio)
            {
                return new ImportacaoCampoExtra3(new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);
            }
            else if (this is CampoExtra4Negocio)
            {
                return new ImportacaoCampoExtra4(new LayoutArquivoCampoExtra4(), NumeroUnidadeNegocio);
            }
            else if (this is InformacaoExtraNegocio)
            {
                return new ImportacaoInformacaoExtra(new LayoutArquivoInformacaoExtra(), NumeroUnidadeNegocio);
            }
            else if (this is ConservacaoNegocio)
            {
                return new ImportacaoConservacao(new Alnolor.MGV7.Negocio.Exportacao.LayoutArquivoConservacao(), NumeroUnidadeNegocio);
            }
            else if (this is FornecedorNegocio)
            {
                return new ImportacaoFornecedor(new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
            }
            else if (this is FracionadorNegocio)
            {
                return new ImportacaoFracionador(new LayoutArquivoFracionador(), NumeroUnidadeNegocio);
            }
            else if (this is TaraNegocio)
            {
                return new ImportacaoTara(new LayoutArquivoTara(), NumeroUnidadeNegocio);
            }
            else if (this is InformacaoNutricionalNegocio)
            {
                return new ImportacaoInformacaoNutricional(new LayoutArquivoInformacaoNutricional(), NumeroUnidadeNegocio);
            }
            else if (this is ItemNegocio)
            {
                // The price-promotion and price-change importers are checked only inside this
                // branch, so they are reached only for instances that are also ItemNegocio. Any
                // other ItemNegocio falls back to the item importer.
                if (this is PrecoPromocionalNegocio)
                {
                    return new ImportacaoPrecoPromocional(new LayoutArquivoPrecoPromocional(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                }
                else if (this is PrecoItemNegocio)
                {
                    return new ImportacaoPrecoAlterado(new LayoutArquivoPrecoAlterado(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                }
                else
                {
                    return new ImportacaoItem(new LayoutArquivoItemITENSMGV3(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                }
            }
            else if (this is DepartamentoNegocio)
            {
                return new ImportacaoDepartamento(new LayoutArquivoDepartamento(), NumeroUnidadeNegocio);
            }
            else if (this is BalancaNegocio)
            {
                return new ImportacaoBalanca(new LayoutArquivoBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            }
            else if (this is ParametroBalancaNegocio)
            {
                return new ImportacaoParametrosBalanca(new LayoutArquivoParametrosBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            }
            else if (this is OperadorNegocio)
            {
                return new ImportacaoOperador(new LayoutArquivoOperador(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            }
            else if (this is ConfiguracaoAplicacaoNegocio)
            {
                return new ImportacaoConfiguracao(new LayoutArquivoConfiguracao(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            }
            else if (this is PercentualGlaciamentoNegocio)
            {
                return new ImportacaoGlaciamento(new LayoutArquivoGlaciamento(), NumeroUnidadeNegocio);
            }
            else if (this is MensagemPublicitariaNegocio)
            {
                return new ImportacaoMensagens(new LayoutArquivoMensagens(), NumeroUnidadeNegocio);
            }
            else if (this is TransacaoBalancaNegocio)
            {
                return new ImportacaoTransacoesComercializadas(new LayoutArquivoTransacoesPendentes(string.Empty), NumeroUnidadeNegocio);
            }
            else if (this is TransacoesBalRawNegocio)
            {
                return new ImportacaoTransacoesGW(new LayoutArquivosTransacoesGW(), NumeroUnidadeNegocio);
            }
            else if (this is TeclaTecladoNegocio)
            {
                return new ImportacaoTeclas(new LayoutArquivoTeclas(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            }
            else if (this is CargaBalancaNegocio)
            {
                return new ImportacaoCargaBalanca(new LayoutArquivoCargaBalanca(), NumeroUnidadeNegocio);
            }
            else if (this is ImagemNegocio)
            {
                return new ImportacaoImagem(new LayoutArquivoImportacaoImagem(), NumeroUnidadeNegocio);
            }
            else if (this is TextoGenericoNegocio)
            {
                return new ImportacaoTextoGenerico(NumeroUnidadeNegocio);
            }
            else if (this is MidiaNegocio)
            {
                return new ImportacaoMidia(new LayoutArquivoMidia(NumeroUnidadeNegocio), NumeroUnidadeNegocio)
                {
                    ViaWebService = ((MidiaNegocio)this).ViaWebService
                };
            }
            else if (this is DeptosBalancaNegocio){
                return new ImportacaoDeptoBal(new LayoutArquivoDeptoBal(), NumeroUnidadeNegocio);
            }
            else if (this is PrecoFuturoNegocio)
            {
                return new ImportacaoPrecoFuturo(new LayoutArquivoPrecoFuturo(), NumeroUnidadeNegocio);
            }
            else
            {
                throw new Exception("Classe de importação não implementada");
            }
        }


        /// <summary>
        /// File imports always use INSERIR as the import type.
        /// </summary>
        public virtual List<ERetornoImp> Importa(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            return RealizaImportacao(stream, qtdeLinhas, null, estadoImportacaoNegocio, TipoDeImportacaoEnum.INSERIR);
        }

        /// <summary>
        /// List imports default to INSERIR. The overload below lets callers choose a different
        /// TipoDeImportacaoEnum.
        /// </summary>
        public virtual List<ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            return RealizaImportacao(null, 0, lista, estadoImportacaoNegocio, TipoDeImportacaoEnum.INSERIR);
        }


        public virtual List<ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio, TipoDeImportacaoEnum tipoImportacao)
        {
            return RealizaImportacao(null, 0, lista, estadoImportacaoNegocio, tipoImportacao);
        }

        /// <summary>
        /// TXT export hands the data straight to the exporter. Every other type goes to Excel, with
        /// columns derived from the properties of T.
        /// </summary>
        internal void ExportaEntidade<T>(EnumTipoExportacao tipoExportacao, ExportacaoTemplateAbstract exportacao, List<AbstractTO> dadosParaExportar) where T : AbstractTO
        {
            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportacao.Exporta(dadosParaExportar);
            }
            else
            {
                Dictionary<string, Type> colunasComValor = CriaColunasParaExportacao(typeof(T));

                exportacao.ExportaExcel(dadosParaExportar, colunasComValor, "");
            }
        }


        /// <summary>
        /// Builds a map from column name to type for the Excel export. It takes the AbstractTO
        /// properties first and then the remaining properties of the given type, and skips
        /// collection-typed properties.
        /// </summary>
        protected virtual Dictionary<string, Type> CriaColunasParaExportacao(Type tipo)
        {
            // Properties marked with IgnoreDataMember or IgnoraAtributoExportacao are excluded
            // from the type's own list.
            List<PropertyInfo> piClasse = tipo.GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute)) && !Attribute.IsDefined(pi, typeof(IgnoraAtributoExportacaoAttribute))).ToList();
            // The last property remaining in the filtered list is dropped before the merge.
            piClasse.RemoveAt(piClasse.Count - 1);
            // Union merges the two lists without duplicate PropertyInfo entries, and the
            // AbstractTO properties come first in the result.
            PropertyInfo[] propertysInfo = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(piClasse).ToArray();

            Dictionary<string, Type> colunasComValor = new Dictionary<string, Type>();

            foreach (PropertyInfo pi in propertysInfo)
            {
                // Strings are kept even though they implement IEnumerable. Lists, arrays and other
                // enumerable properties cannot be exported as a single cell, so they are skipped.
                if ((pi.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(pi.PropertyType)))
                    continue;

                colunasComValor.Add(pi.Name, pi.PropertyType);
            }
            return colunasComValor;
        }


        #endregion
    }
}
