/*
 * Base class for SQLite record editors that load one row into an entity, save it as an insert or
 * an update, delete it, and convert result sets into entity lists. Subclasses supply the entity,
 * its parameters, child saving and uniqueness checks, while SQLObj supplies every query text.
 * Saving and deleting open the connection when needed, run inside a transaction shared through
 * Transacao, and report failures through GeraErroCadastro instead of throwing. A transaction is
 * committed or rolled back here only when this instance began it, so an editor given a parent's
 * transaction leaves the final commit to the parent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Alnolor.Componentes.Exceptions;

namespace Alnolor.Componentes.SQLite
{
    public abstract class CadastroBaseSQLite : CadastroSQLite
    {
        #region Eventos

        /// <summary>
        /// Raised by GeraErroCadastro after MensagemErroCadastro has been set, so handlers can read
        /// the final message.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        /// <summary>
        /// Raised by LimpaCampos after the fields and the entity have been reset.
        /// </summary>
        public override event EventHandler OnCadastroVazio;

        /// <summary>
        /// Raised by AtualizaDados both after loading a row and after clearing, so a clear raises
        /// OnCadastroVazio first and then this event.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        #endregion /Eventos

        #region Campos

        /// <summary>
        /// Transaction used by every command this instance runs; it may have been begun here or
        /// handed in by another editor.
        /// </summary>
        private SQLiteTransaction _Transacao;
        /// <summary>
        /// True only when BeginTransaction created the transaction here with
        /// marcarComoTransacaoLocal set; the parameterless Commit and Rollback calls act only while
        /// it is true.
        /// </summary>
        private bool _TransacaoIniciadaLocalmente;
        /// <summary>
        /// Numeric message codes. GeraErroCadastro and Exclui turn them into text for
        /// MensagemErroCadastro.
        /// </summary>
        private int _MsgErroNaoTratado;
        private int _MsgErroReferencia;
        private int _MsgErroConcorrencia;
        private int _ValorCampoNulo;
        private TabelaBase _SQLObj;

        #endregion /Campos

        #region Métodos

        /// <summary>
        /// Returns the entity with the current values. SalvaEntidade and Exclui read its Codigo
        /// after or before running a command.
        /// </summary>
        protected abstract EBase ObtemEntidade();

        /// <summary>
        /// Runs after the main row has been written and inside the same transaction; returning
        /// false makes Salva roll everything back.
        /// </summary>
        protected abstract bool SalvaEntidadesFilhas();

        /// <summary>
        /// A non-empty result becomes the message of an exception that aborts Salva before any
        /// transaction starts.
        /// </summary>
        protected abstract string ValidaCamposExclusivos();

        public abstract EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS);

        protected abstract EBase LimpaEntidade(bool preencherEntidadeNVS);

        /// <summary>
        /// May return null. SalvaEntidade passes the array through RetornaParametrosUtilizados so
        /// only the parameters named in the chosen query are added.
        /// </summary>
        protected abstract SQLiteParameter[] ObtemParametros();

        /// <summary>
        /// Receives the sequential value read back after an insert into a table whose key is an
        /// identity.
        /// </summary>
        protected abstract void AtualizaCampoSequencial(int valorCampoSequencial);

        /// <summary>
        /// Valid only when the first table has exactly one row. Zero rows or two rows both count as
        /// invalid, so AtualizaDados clears the editor in those cases.
        /// </summary>
        protected static bool DataSetValido(DataSet ds)
        {
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1;
        }

        /// <summary>
        /// Assumes DataSetValido has already been checked, because it reads the first row without
        /// bounds checks.
        /// </summary>
        protected static DataRow ObtemLinhaValida(DataSet ds)
        {
            return ds.Tables[0].Rows[0];
        }

        protected bool BeginTransaction(SQLiteTransaction transacaoCorrente)
        {
            return BeginTransaction(transacaoCorrente, true);
        }

        /// <summary>
        /// Does nothing and returns true when ControleTransacionalViaSQLTransaction is off. When no
        /// transaction is passed, it reuses an existing Transacao and leaves the local flag
        /// unchanged. A handed-in transaction is adopted without setting the flag, so this instance
        /// will not commit it.
        /// </summary>
        protected bool BeginTransaction(SQLiteTransaction transacaoCorrente, bool marcarComoTransacaoLocal)
        {
            bool Retorno = true;

            if (ControleTransacionalViaSQLTransaction)
            {
                Retorno = false;
                try
                {
                    if (transacaoCorrente == null)
                    {
                        // A new transaction is begun only when none is active, so repeated calls
                        // inside one operation share a single transaction.
                        if (Transacao == null)
                        {
                            Transacao = this.Conexao.BeginTransaction();
                            this._TransacaoIniciadaLocalmente = marcarComoTransacaoLocal;
                        }
                    }
                    else
                        this.Transacao = transacaoCorrente;

                    Retorno = true;
                }
                catch (Exception err)
                {
                    GeraErroCadastro(err);
                }
            }
            return Retorno;
        }

        protected bool CommitTransaction()
        {
            return CommitTransaction(false);
        }

        /// <summary>
        /// With forcarCommit false, a transaction begun elsewhere is left open and true is still
        /// returned, so the owner can commit it later. On failure the error is reported and false
        /// is returned.
        /// </summary>
        protected bool CommitTransaction(bool forcarCommit)
        {
            bool Retorno = true;

            if (ControleTransacionalViaSQLTransaction)
            {
                Retorno = false;
                try
                {
                    if (this._TransacaoIniciadaLocalmente || forcarCommit)
                    {
                        this.Transacao.Commit();
                        this.Transacao = null;
                        this._TransacaoIniciadaLocalmente = false;
                    }
                    Retorno = true;
                }
                catch (Exception err)
                {
                    GeraErroCadastro(err);
                }
            }
            return Retorno;
        }

        protected bool RoolbackTransaction()
        {
            return RoolbackTransaction(false);
        }

        /// <summary>
        /// Mirrors CommitTransaction. A borrowed transaction is rolled back only when
        /// forcarRollback is set; otherwise the call returns true without touching it.
        /// </summary>
        protected bool RoolbackTransaction(bool forcarRollback)
        {
            bool Retorno = true;

            if (ControleTransacionalViaSQLTransaction)
            {
                Retorno = false;
                try
                {
                    if (this._TransacaoIniciadaLocalmente || forcarRollback)
                    {
                        this.Transacao.Rollback();
                        this.Transacao = null;
                        this._TransacaoIniciadaLocalmente = false;
                    }
                    Retorno = true;
                }
                catch (Exception err)
                {
                    GeraErroCadastro(err);
                }
            }
            return Retorno;
        }

        /// <summary>
        /// Resolves a numeric message code and stores it as MensagemErroCadastro. A code from
        /// ExceptionHandler wins. Otherwise err.Message and MsgErroNaoTratado are passed to
        /// Metodos.DBNullAsInt, and any failure there falls back to MsgErroNaoTratado.
        /// </summary>
        protected void GeraErroCadastro(Exception err)
        {
            int nMsgErroNaoTratado = MsgErroNaoTratado;

            #region Tratamento de erro com códigos numericos

            try
            {
                //Verifica Tipos de erro suportados
                if (ExceptionHandler.TrataTiposErros(err))
                {
                    nMsgErroNaoTratado = ExceptionHandler.TagErro;
                }
                else
                {
                    nMsgErroNaoTratado = Metodos.DBNullAsInt(err.Message, MsgErroNaoTratado);
                }
            }
            catch
            {
                nMsgErroNaoTratado = MsgErroNaoTratado;
            }
            #endregion /Tratamento de erro com códigos numericos

            MensagemErroCadastro = nMsgErroNaoTratado.ToString();

            // The ToString of an int is never empty, so in practice only a zero code matters here.
            // Example: with the code resolved to 0, the raw exception message is shown instead of
            // the text "0".
            if (string.IsNullOrEmpty(MensagemErroCadastro) || nMsgErroNaoTratado == 0)
            {
                MensagemErroCadastro = err.Message;
            }

            if (OnErroCadastro != null)
            {
                OnErroCadastro(this, new EventArgs());
            }
        }

        /// <summary>
        /// Resets the sequential to ValorCampoNulo and the code and index to empty, then asks the
        /// subclass to reset the entity with its related data filled.
        /// </summary>
        public override void LimpaCampos()
        {
            ValorCampoSequencial = ValorCampoNulo;
            Codigo = String.Empty;
            IndiceAtual = String.Empty;
            LimpaEntidade(true);

            if (OnCadastroVazio!=null)
            {
                OnCadastroVazio(this, new EventArgs());
            }
        }

        /// <summary>
        /// Loads the single row into the entity and copies its Sequencial and Codigo, marking the
        /// record as existing. Any other result set clears the editor. Errors go to
        /// GeraErroCadastro, so OnDadoAtualizado is skipped when loading fails.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            try
            {
                if (DataSetValido(dados))
                {
                    DataRow linha = ObtemLinhaValida(dados);

                    EBase Entidade = CarregaEntidade(linha, true);

                    ValorCampoSequencial = Entidade.Sequencial;
                    Codigo = Entidade.Codigo;
                    NovoRegistro = false;
                }
                else
                {
                    LimpaCampos();
                }

                if (OnDadoAtualizado != null)
                {
                    OnDadoAtualizado(this, new EventArgs());
                }
            }
            catch (Exception erroAtualiza)
            {
                GeraErroCadastro(erroAtualiza);
            }
        }

        public override bool Salva()
        {
            return Salva(null);
        }

        /// <summary>
        /// Salva os dados do cadastro
        /// </summary>
        /// <param name="transacao">Transação para salvar registros de diferentes cadastros</param>
        /// <returns>True se conseguiu salvar ou false se nao conseguiu</returns>
        public bool Salva(SQLiteTransaction transacao)
        {
            bool Retorno = false;
            bool FoiAbertaConexao = false;

            try
            {
                // Throws when a unique field clashes. The catch below then calls
                // RoolbackTransaction, which does nothing because no transaction has been marked
                // local yet.
                VerificaCamposExclusivos();

                Alnolor.Componentes.Enum.TipoOperacaoEnum TipoOperacao = NovoRegistro
                                                                  ? Alnolor.Componentes.Enum.TipoOperacaoEnum.inclusao
                                                                  : Alnolor.Componentes.Enum.TipoOperacaoEnum.alteracao;

                // Returning early here still runs the finally block, but no connection has been
                // opened yet, so nothing is closed.
                if (!InvocaSolicitaAutorizacao(TipoOperacao))
                {
                    return false;
                }

                if (!InvocaSolicitaJustificativa(TipoOperacao))
                {
                    return false;
                }

                if (this.Conexao == null || this.Conexao.State != ConnectionState.Open)
                {
                    AbreConexao();
                    FoiAbertaConexao = true;
                }

                if (BeginTransaction(transacao) && SalvaEntidade() && SalvaEntidadesFilhas() && CommitTransaction())
                {
                    // Cleared only after a successful commit. SalvaEntidade therefore still sees
                    // NovoRegistro as true when it reads back the identity.
                    NovoRegistro = false;
                    AtualizaIndiceAtual();
                    Retorno = true;
                }
                else
                {
                    RoolbackTransaction();
                }
            }
            catch (Exception err)
            {
                RoolbackTransaction();
                Retorno = false;
                GeraErroCadastro(err);
            }
            finally
            {
                if (FoiAbertaConexao)
                {
                    FechaConexao();
                }
            }
            return Retorno;
        }

        private static SQLiteParameter[] RetornaParametrosUtilizados(SQLiteParameter[] parametrosOriginais, string query)
        {
            SQLiteParameter[] parametrosNecessarios = null;

            if (parametrosOriginais != null)
            {
                parametrosNecessarios = new SQLiteParameter[0];

                foreach (SQLiteParameter irmParameter in parametrosOriginais)
                {
                    if (query.ToUpper().IndexOf(irmParameter.ParameterName.ToUpper()) != -1)
                    {
                        // The array grows by one element for each match, so three matching
                        // parameters give three resizes.
                        Array.Resize(ref parametrosNecessarios, parametrosNecessarios.Length + 1);
                        parametrosNecessarios[parametrosNecessarios.Length - 1] = irmParameter;
                    }
                }
            }
            return parametrosNecessarios;
        }

        /// <summary>
        /// Runs QueryInsere for a new record or QueryAtualiza otherwise. It catches its own errors
        /// and returns false, which makes Salva roll back.
        /// </summary>
        private bool SalvaEntidade()
        {
            bool Retorno = false;
            try
            {
                SQLiteParameter[] Parametros = ObtemParametros();
                string QueryExecucao = String.Empty;

                if (NovoRegistro)
                {
                    QueryExecucao = this.SQLObj.QueryInsere;
                }
                else
                {
                    QueryExecucao = this.SQLObj.QueryAtualiza;
                }

                using (SQLiteCommand Comando = new SQLiteCommand(QueryExecucao, this.Conexao))
                {
                    // The command joins the transaction only when transactional control is on;
                    // otherwise it runs outside any transaction.
                    if (Transacao != null && ControleTransacionalViaSQLTransaction)
                    {
                        Comando.Transaction = Transacao;
                    }

                    if (Parametros != null)
                    {
                        Comando.Parameters.AddRange(RetornaParametrosUtilizados(Parametros, QueryExecucao));
                    }

                    Comando.ExecuteNonQuery();
                }
                // The code is re-read from the entity after the write so that the editor reflects
                // what was saved.
                this.Codigo = ObtemEntidade().Codigo;

                if (NovoRegistro && this.SQLObj.GetChaveIdentity())
                {
                    // NovoRegistro is still true here, so RetornaSequencial takes its identity
                    // branch and runs QueryIdentity on the already open connection, inside the
                    // same transaction.
                    AtualizaCampoSequencial(RetornaSequencial(ObtemEntidade().Codigo));
                }

                Retorno = true;
            }
            catch (Exception err)
            {
                Retorno = false;
                GeraErroCadastro(err);
            }
            return Retorno;
        }

        private void VerificaCamposExclusivos()
        {
            string strCampoExclusivo = ValidaCamposExclusivos();
            if ((!String.IsNullOrEmpty(strCampoExclusivo)))
            {
                throw new Exception(strCampoExclusivo);
            }
        }

        /// <summary>
        /// Counts rows matching the entity's code with QueryEntidadeExistePorCodigo. A null or
        /// empty code returns false without any query. Errors are reported and also give false.
        /// Exclui reads false as a concurrency conflict.
        /// </summary>
        public virtual bool EntidadeExiste(EBase entidade)
        {
            bool Retorno = false;
            bool FoiAbertaConexao = false;
            try
            {
                if (entidade.Codigo != null && entidade.Codigo != String.Empty)
                {
                    string Query = this.SQLObj.QueryEntidadeExistePorCodigo;

                    if (this.Conexao == null || this.Conexao.State != ConnectionState.Open)
                    {
                        AbreConexao();
                        FoiAbertaConexao = true;
                    }

                    using (SQLiteCommand comando = new SQLiteCommand(Query, this.Conexao))
                    {
                        // The parameter name comes from the table's code column through
                        // TabelaBase.GetParametro.
                        comando.Parameters.AddWithValue(TabelaBase.GetParametro(this.SQLObj.GetCampoCodigoTabela()), entidade.Codigo);

                        if (Transacao != null && ControleTransacionalViaSQLTransaction)
                        {
                            comando.Transaction = Transacao;
                        }

                        Retorno = Convert.ToInt32(comando.ExecuteScalar()) > 0;
                    }
                }
            }
            catch (Exception err)
            {
                Retorno = false;
                GeraErroCadastro(err);
            }
            finally
            {
                if (FoiAbertaConexao)
                {
                    FechaConexao();
                }
            }
            return Retorno;
        }

        /// <summary>
        /// Returns the sequential for a code. For an existing record with a code, it runs
        /// QuerySequencial. For a new record, or an empty code, it runs QueryIdentity, but only
        /// when the code column is the identity or the key is an identity. In every other case, and
        /// on error, it returns ValorCampoNulo.
        /// </summary>
        public int RetornaSequencial(string codigo)
        {
            int Retorno = ValorCampoNulo;
            bool FoiAbertaConexao = false;

            try
            {
                if (this.Conexao == null || this.Conexao.State != ConnectionState.Open)
                {
                    AbreConexao();
                    FoiAbertaConexao = true;
                }

                if (NovoRegistro == false && codigo != null && codigo != String.Empty)
                {
                    string Query = this.SQLObj.QuerySequencial;

                    using (SQLiteCommand comando = new SQLiteCommand(Query, this.Conexao))
                    {
                        comando.Parameters.AddWithValue(TabelaBase.GetParametro(this.SQLObj.GetCampoCodigoTabela()), codigo);

                        if (Transacao != null && ControleTransacionalViaSQLTransaction)
                        {
                            comando.Transaction = Transacao;
                        }

                        // Convert.ToInt32 turns a null scalar into 0, so an unknown code yields 0
                        // rather than ValorCampoNulo.
                        Retorno = Convert.ToInt32(comando.ExecuteScalar());
                    }
                }
                else
                {
                    if (this.SQLObj.Identity == this.SQLObj.CampoCodigoTabela || this.SQLObj.GetChaveIdentity() == true)
                    {
                        string Query = this.SQLObj.QueryIdentity;

                        using (SQLiteCommand comando = new SQLiteCommand(Query, this.Conexao))
                        {
                            if (Transacao != null && ControleTransacionalViaSQLTransaction)
                            {
                                comando.Transaction = Transacao;
                            }

                            Retorno = Convert.ToInt32(comando.ExecuteScalar());
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Retorno = ValorCampoNulo;
                GeraErroCadastro(err);
            }
            finally
            {
                if (FoiAbertaConexao)
                {
                    FechaConexao();
                }
            }
            return Retorno;
        }

        /// <summary>
        /// Looks up the code for a sequential with QuerySelecionaSomenteCodigo, keyed by the
        /// identity column's parameter. Errors give an empty string.
        /// </summary>
        public string RetornaCodigo(int sequencial)
        {
            string Retorno = string.Empty;
            bool FoiAbertaConexao = false;

            try
            {
                if (this.Conexao == null || this.Conexao.State != ConnectionState.Open)
                {
                    AbreConexao();
                    FoiAbertaConexao = true;
                }

                string Query = this.SQLObj.QuerySelecionaSomenteCodigo;

                using (SQLiteCommand comando = new SQLiteCommand(Query, this.Conexao))
                {
                    comando.Parameters.AddWithValue(TabelaBase.GetParametro(this.SQLObj.GetIdentity()), sequencial);

                    if (Transacao != null && ControleTransacionalViaSQLTransaction)
                    {
                        comando.Transaction = Transacao;
                    }

                    // Convert.ToString returns an empty string for a null scalar, so a missing row
                    // also yields an empty string.
                    Retorno = Convert.ToString(comando.ExecuteScalar());
                }
            }
            catch (Exception err)
            {
                Retorno = string.Empty;
                GeraErroCadastro(err);
            }
            finally
            {
                if (FoiAbertaConexao)
                {
                    FechaConexao();
                }
            }
            return Retorno;
        }

        /// <summary>
        /// Checks authorization and justification, then opens the connection, begins a transaction
        /// and confirms the row still exists before calling the base delete. A failed delete
        /// becomes MsgErroReferencia, and a missing row or failed begin becomes
        /// MsgErroConcorrencia. The code is thrown as an exception, rolled back and reported
        /// through GeraErroCadastro. The connection is always closed at the end.
        /// </summary>
        public override bool Exclui()
        {
            bool Retorno = false;

            if (!InvocaSolicitaAutorizacao(Alnolor.Componentes.Enum.TipoOperacaoEnum.exclusao))
            {
                return Retorno;
            }

            if (!InvocaSolicitaJustificativa(Alnolor.Componentes.Enum.TipoOperacaoEnum.exclusao))
            {
                return Retorno;
            }

            try
            {
                string StrErro = string.Empty;

                // Cleared before AbreConexao so the delete runs on a live connection.
                TrabalharDesconectado = false;

                AbreConexao();

                EBase entidade = ObtemEntidade();
                Codigo = entidade.Codigo;

                // The connection is already open here, so EntidadeExiste reuses it and does not
                // close it.
                if (BeginTransaction(null) && EntidadeExiste(entidade))
                {
                    if (base.Exclui(Transacao))
                    {
                        Retorno = CommitTransaction();
                        // A failed commit is followed by an explicit rollback. CommitTransaction
                        // leaves the transaction in place when its Commit call throws.
                        if (!Retorno)
                        {
                            RoolbackTransaction();
                        }
                    }
                    else
                    {
                        StrErro = MsgErroReferencia.ToString();
                    }
                }
                else
                {
                    StrErro = MsgErroConcorrencia.ToString();
                }

                if (StrErro.Length > 0)
                {
                    throw new Exception(StrErro);
                }
            }
            catch (Exception err)
            {
                RoolbackTransaction();
                Retorno = false;
                GeraErroCadastro(err);
            }
            finally
            {
                FechaConexao();
            }
            return Retorno;
        }

        /// <summary>
        /// Deletes rows by running the given command with one parameter bound to campoSequencial.
        /// It joins any active Transacao even when transactional control is off. It commits or
        /// rolls back only when confirmaTransacao is set, so by default the caller finishes the
        /// transaction. It always opens and then closes the connection.
        /// </summary>
        public void Exclui(string campoSequencial, int sequencial, string comando, bool confirmaTransacao = false)
        {
            try
            {
                AbreConexao();

                using (SQLiteCommand OComando = new SQLiteCommand(comando, this.Conexao))
                {
                    if (Transacao != null)
                    {
                        OComando.Transaction = Transacao;
                    }

                    OComando.Parameters.AddWithValue(TabelaBase.GetParametro(campoSequencial), sequencial);
                    OComando.ExecuteNonQuery();

                    if(Transacao != null && confirmaTransacao)
                    {
                        Transacao.Commit();
                        Transacao = null;
                        this._TransacaoIniciadaLocalmente = false;
                    }
                }
            }
            catch (Exception err)
            {
                if (Transacao != null && confirmaTransacao)
                {
                    Transacao.Rollback();
                    Transacao = null;
                    this._TransacaoIniciadaLocalmente = false;
                }
                GeraErroCadastro(err);
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Creates a separate editor of type TipoNVS, which needs a public parameterless
        /// constructor. That editor shares this connection, connection string and active
        /// transaction and lists the rows matching filtroNVS. Each row becomes an entity loaded
        /// without its related data. The current sort order is passed on only when respeitaOrdemNVS
        /// is set.
        /// </summary>
        protected List<TipoEntidade> CarregaListaEntidade<TipoEntidade, TipoNVS>(string filtroNVS, bool respeitaOrdemNVS = false)
        {
            List<TipoEntidade> LstEntidade = new List<TipoEntidade>();

            CadastroBaseSQLite loNVS = (CadastroBaseSQLite)Activator.CreateInstance(typeof(TipoNVS));
            DataSet Dataset = null;

            loNVS.Conexao = this.Conexao;
            loNVS.StringConexao = this.StringConexao;
            loNVS.Filtro = filtroNVS;

            if (respeitaOrdemNVS)
            {
                loNVS.Ordem = Ordem;
            }

            if (Transacao != null)
            {
                loNVS.Transacao = Transacao;
                Dataset = loNVS.ListaRegistros(Transacao);
            }
            else
                Dataset = loNVS.ListaRegistros() as DataSet;

            // Rows are read only when exactly one table came back; otherwise the list stays empty.
            if (Dataset.Tables != null && Dataset.Tables.Count == 1 && Dataset.Tables[0].Rows != null)
            {
                foreach (DataRow linha in Dataset.Tables[0].Rows)
                {
                    object entidadeNVS = loNVS.CarregaEntidade(linha, false);
                    // The cast throws when TipoNVS loads an entity that is not a TipoEntidade.
                    LstEntidade.Add((TipoEntidade)entidadeNVS);
                }
            }

            return LstEntidade;
        }

        /// <summary>
        /// A null or non-positive key returns an empty list without querying. Example: valorChave 0
        /// gives an empty list, while 7 filters nomeCampoChave by 7.
        /// </summary>
        protected List<TipoEntidade> CarregaListaEntidade<TipoEntidade, TipoNVS>(string nomeCampoChave, int? valorChave)
        {
            if (valorChave != null && valorChave > 0)
            {
                string filtroIESC = TabelaBase.MontaFiltro<int>(new List<string>() { nomeCampoChave }, new List<int>() { (int)valorChave });
                return CarregaListaEntidade<TipoEntidade, TipoNVS>(filtroIESC);
            }
            return new List<TipoEntidade>();
        }

        /// <summary>
        /// Same flow as CarregaListaEntidade, but each row goes through CarregaEntidadeSemFilhos,
        /// which subclasses can override to skip child loading.
        /// </summary>
        protected List<TipoEntidade> CarregaListaEntidadeSemFilhos<TipoEntidade, TipoNVS>(string filtroNVS)
        {
            List<TipoEntidade> LstEntidade = new List<TipoEntidade>();
            CadastroBaseSQLite loNVS = (CadastroBaseSQLite)Activator.CreateInstance(typeof(TipoNVS));

            DataSet Dataset = null;

            loNVS.Conexao = this.Conexao;
            loNVS.StringConexao = this.StringConexao;
            loNVS.Filtro = filtroNVS;

            if (Transacao != null)
            {
                loNVS.Transacao = Transacao;
                Dataset = loNVS.ListaRegistros(Transacao);
            }
            else
                Dataset = loNVS.ListaRegistros() as DataSet;

            if (Dataset.Tables != null && Dataset.Tables.Count == 1 && Dataset.Tables[0].Rows != null)
            {
                foreach (DataRow linha in Dataset.Tables[0].Rows)
                {
                    object entidadeNVS = loNVS.CarregaEntidadeSemFilhos(linha, false);
                    LstEntidade.Add((TipoEntidade)entidadeNVS);
                }
            }

            return LstEntidade;
        }

        /// <summary>
        /// Loads each row of the first table with related data filled. On error the problem is
        /// reported and the entities loaded so far are returned.
        /// </summary>
        public List<TipoEntidade> GeraListaEntidade<TipoEntidade>(DataSet dados)
        {
            List<TipoEntidade> lstEntidades = new List<TipoEntidade>();
            try
            {
                if ((dados.Tables.Count > 0) && (dados.Tables[0].Rows.Count > 0))
                {
                    foreach (DataRow linha in dados.Tables[0].Rows)
                    {
                        object entidade = CarregaEntidade(linha, true);
                        lstEntidades.Add((TipoEntidade)entidade);
                    }
                }
            }
            catch (Exception err)
            {
                GeraErroCadastro(err);
            }
            return lstEntidades;
        }

        /// <summary>
        /// A null or non-positive key returns an empty list without querying, as in the
        /// CarregaListaEntidade overload.
        /// </summary>
        protected List<TipoEntidade> CarregaListaEntidadeSemFilhos<TipoEntidade, TipoNVS>(string nomeCampoChave, int? valorChave)
        {
            if (valorChave != null && valorChave > 0)
            {
                string filtroIESC = TabelaBase.MontaFiltro<int>(new List<string>() { nomeCampoChave }, new List<int>() { (int)valorChave });
                return CarregaListaEntidadeSemFilhos<TipoEntidade, TipoNVS>(filtroIESC);
            }
            return new List<TipoEntidade>();
        }

        /// <summary>
        /// Lists rows on this editor itself, so Filtro and, when ordenacao is not empty, Ordem stay
        /// changed for later calls. An empty ordenacao keeps the current order.
        /// </summary>
        public List<TipoEntidade> CarregaEntidades<TipoEntidade>(string filtroNVS, string ordenacao = "")
        {
            List<TipoEntidade> LstEntidade = new List<TipoEntidade>();
            DataSet Dataset = null;

            //Seta o filtro informado
            this.Filtro = filtroNVS;

            if (ordenacao != String.Empty)
            {
                this.Ordem = ordenacao;
            }

            if (Transacao != null)
            {
                Dataset = ListaRegistros(Transacao);
            }
            else
                Dataset = ListaRegistros() as DataSet;

            if (Dataset.Tables != null && Dataset.Tables.Count == 1 && Dataset.Tables[0].Rows != null)
            {
                foreach (DataRow linha in Dataset.Tables[0].Rows)
                {
                    object entidadeNVS = CarregaEntidade(linha, false);
                    LstEntidade.Add((TipoEntidade)entidadeNVS);
                }
            }

            return LstEntidade;
        }

        /// <summary>
        /// Shares the parent's connection and, when it has one, its transaction. Because the local
        /// flag is not set, this editor's Salva will not commit that transaction. If the parent has
        /// no transaction, this editor's own Transacao is kept.
        /// </summary>
        public void VinculaConexao(CadastroBaseSQLite cadastroPai)
        {
            this.Conexao = cadastroPai.Conexao;
            if (cadastroPai.Transacao != null)
            {
                this.Transacao = cadastroPai.Transacao;
            }
        }

        /// <summary>
        /// Loads the row with related data by default; subclasses override this to load only the
        /// main entity.
        /// </summary>
        public virtual EBase CarregaEntidadeSemFilhos(DataRow linha, bool preencherEntidadeNVS)
        {
            return CarregaEntidade(linha, preencherEntidadeNVS);
        }

        /// <summary>
        /// Runs RetornaSequencial on a fresh TipoNVS instance created from its assembly and
        /// disposes that instance even when the lookup fails.
        /// </summary>
        public static int RetornaValorSequencial<TipoNVS>(string codigo)
            where TipoNVS : CadastroBaseSQLite
        {
            int retorno = 0;

            Type tipo = typeof(TipoNVS);
            TipoNVS loNVS = (TipoNVS)tipo.Assembly.CreateInstance(tipo.FullName);
            try
            {
                retorno = loNVS.RetornaSequencial(codigo);
            }
            finally
            {
                loNVS.Dispose();
            }
            return retorno;
        }

        /// <summary>
        /// Runs RetornaCodigo on a fresh TipoNVS instance and disposes it afterwards.
        /// </summary>
        public static string RetornaValorCodigo<TipoNVS>(int sequencial)
            where TipoNVS : CadastroBaseSQLite
        {
            string retorno = string.Empty;

            Type tipo = typeof(TipoNVS);
            TipoNVS loNVS = (TipoNVS)tipo.Assembly.CreateInstance(tipo.FullName);
            try
            {
                retorno = loNVS.RetornaCodigo(sequencial);
            }
            finally
            {
                loNVS.Dispose();
            }
            return retorno;
        }

        /// <summary>
        /// Returns DBNull when sequencial is null or equals valorTesteSequencial. Example:
        /// sequencial 0 with valorTesteSequencial 0 gives DBNull, while 5 looks up its code.
        /// </summary>
        public static object RetornaValorCodigo<TipoNVS>(int? sequencial, int? valorTesteSequencial = null)
            where TipoNVS : CadastroBaseSQLite
        {
            if (sequencial == valorTesteSequencial || sequencial == null)
            {
                return System.DBNull.Value;
            }
            return RetornaValorCodigo<TipoNVS>((int)sequencial);
        }

        /// <summary>
        /// Unlike GeraListaEntidade, this loads rows without related data and lets exceptions,
        /// including failed casts, reach the caller.
        /// </summary>
        public IEnumerable<T> ConverteDataSetParaLista<T>(DataSet ds)
            where T : EBase
        {
            List<T> retorno = new List<T>();

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    retorno.Add((T)this.CarregaEntidade(linha, false));
                }
            }

            return retorno;
        }
        #endregion /Métodos

        #region Propriedades

        public SQLiteTransaction Transacao
        {
            get
            {
                return (_Transacao);
            }
            set
            {
                _Transacao = value;
            }
        }

        /// <summary>
        /// Read-only view of whether the active transaction was begun here and will be committed by
        /// this instance.
        /// </summary>
        public Boolean TransacaoIniciadaLocalmente
        {
            get
            {
                return (this._TransacaoIniciadaLocalmente);
            }
        }

        public Int32 MsgErroNaoTratado
        {
            get
            {
                return (this._MsgErroNaoTratado);
            }
            set
            {
                _MsgErroNaoTratado = value;
            }
        }
        /// <summary>
        /// Code used as the message when the base delete fails in Exclui.
        /// </summary>
        public Int32 MsgErroReferencia
        {
            get
            {
                return (this._MsgErroReferencia);
            }
            set
            {
                _MsgErroReferencia = value;
            }
        }

        /// <summary>
        /// Code used as the message when Exclui cannot begin a transaction or the row no longer
        /// exists.
        /// </summary>
        public Int32 MsgErroConcorrencia
        {
            get
            {
                return (this._MsgErroConcorrencia);
            }
            set
            {
                _MsgErroConcorrencia = value;
            }
        }

        /// <summary>
        /// Value that means "no sequential". It is set by LimpaCampos and returned by
        /// RetornaSequencial when no lookup applies or it fails.
        /// </summary>
        public Int32 ValorCampoNulo
        {
            get
            {
                return (this._ValorCampoNulo);
            }
            set
            {
                _ValorCampoNulo = value;
            }
        }

        /// <summary>
        /// Supplies every query text and the key and identity column names used by this class; it
        /// must be set before any database call.
        /// </summary>
        public TabelaBase SQLObj
        {
            get
            {
                return (this._SQLObj);
            }
            set
            {
                this._SQLObj = value;
            }
        }

        #endregion /Propriedades

    }
}
