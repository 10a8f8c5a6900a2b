/*
 * Maps rows of tbHistoricoSincronizacao to and from PedidoSincronizacaoVO objects, using the
 * connection, key and state fields inherited from CadastroMIT. One record at a time lives in
 * Entidade: AtualizaDados fills it from a one-row DataSet through GetData, LimpaCampos resets it,
 * and Salva writes it back through the private SalvaRegistro inside a transaction.
 * ObterListaHistoricos reads every row into new objects through MontaVO without touching Entidade.
 * The public SalvaRegistro overload saves a caller-supplied object instead, opening and closing
 * its own connection from the global connection string. In both save paths, NovoRegistro decides
 * between INSERT and UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns.Persistencia
{
	public class HistoricoSincronizacaoNegocio : CadastroMIT
    {
		#region Propriedades

        /// <summary>
        /// The current record, shared by GetData, LimpaCampos and the parameterless save; it is
        /// created once in the constructor and then overwritten in place rather than replaced.
        /// </summary>
        public PedidoSincronizacaoVO Entidade { get; set; }
        #endregion
		#region Events

		/// <summary>
		/// These override the base class events and are raised by this class: OnCadastroVazio after
		/// clearing, OnDadoAtualizado after a successful load, and OnErroCadastro after a failed
		/// load or save.
		/// </summary>
		public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;
		#endregion
		#region Construtor

		public HistoricoSincronizacaoNegocio() : base()
        {
            Entidade = new PedidoSincronizacaoVO();
            // The table name and key column are stored in the inherited Tabela and Chave fields.
            Tabela = "tbHistoricoSincronizacao";
            base.Chave = "HS_SEQUENCIAL";
        }
		#endregion
		/// <summary>
		/// Copies one row into Entidade and returns false if any column cannot be read or cast,
		/// rather than throwing.
		/// </summary>
		private bool GetData(DataRow linha)
        {
            try
            {
                // These plain casts need non-null values of the exact type; a DBNull here throws,
                // the catch returns false, and fields assigned before the failing column keep
                // their new values.
                Entidade.Sequencial = (int)linha["HS_SEQUENCIAL"];
                Entidade.TipoDeDados = Metodos.DBNullAsString(linha["HS_TIPO_DADOS"]);
                Entidade.Simultaneadade = Metodos.DBNullAsBoolean(linha["HS_SIMULTANEIDADE"]);
                Entidade.DataSolicitacao = (DateTime)linha["HS_DATA_SOLICITACAO"];
                Entidade.Solicitante = Metodos.DBNullAsString(linha["HS_SOLICITANTE"]);
                Entidade.TipoPedido = (int)linha["HS_TIPO_PEDIDO"];
                Entidade.IdLojaPrincipal = (int)linha["HS_ID_LOJA_PRINCIPAL"];
                Entidade.NumeroTentativas = (int)linha["HS_NUMERO_TENTATIVAS"];
                Entidade.SucessoNaAtualizacao = Metodos.DBNullAsBoolean(linha["HS_SUCESSO_NA_ATUALIZACAO"]);
                Entidade.DataUltimaAtualizacao = Metodos.DBNullAsDateTime(linha["HS_DATA_ULTIMA_ATUALIZACAO"]);
                Entidade.LojasParaEspelhamento = Metodos.DBNullAsString(linha["HS_LOJAS_PARA_ESPELHAMENTO"]);
                Entidade.UltimoIntervaloVariavel = Metodos.DBNullAsDateTime(linha["HS_ULTIMO_INTERVALO_VARIAVEL"]);

                // Codigo and IndiceAtual become the key as text, so Sequencial 42 gives "42" for
                // both.
                Codigo = Entidade.Sequencial.ToString();
                base.IndiceAtual = Codigo;

                // A loaded row is an existing row, so the next Salva issues an UPDATE for it.
                base.NovoRegistro = false;

                return true;
            }
            catch
            {
                return false;
            }
        }

		public override void AtualizaDados(DataSet dados)
        {
            // A record is loaded only when the first table has exactly one row; an empty DataSet,
            // no tables or two or more rows all fall through to LimpaCampos.
            if ((dados.Tables.Count > 0) && (dados.Tables[0].Rows.Count == 1))
            {
                DataRow Linha = dados.Tables[0].Rows[0];

                if (GetData(Linha))
                {
                    if (OnDadoAtualizado != null) OnDadoAtualizado(this, new EventArgs());
                }
                else if (OnErroCadastro != null) OnErroCadastro(this, new EventArgs());
            }
            else LimpaCampos();
        }

		/// <summary>
		/// Resets Codigo, IndiceAtual and most of Entidade to empty, false, zero, MinValue or null,
		/// then raises OnCadastroVazio.
		/// </summary>
		public override void LimpaCampos()
        {
            Codigo = string.Empty;
            base.IndiceAtual = string.Empty;
            Entidade.TipoDeDados = null;
            Entidade.Simultaneadade = false;
            Entidade.DataSolicitacao = DateTime.MinValue;
            Entidade.Solicitante = string.Empty;
            Entidade.TipoPedido = 0;
            Entidade.IdLojaPrincipal = 0;
            Entidade.NumeroTentativas = 0;
            Entidade.SucessoNaAtualizacao = false;
            Entidade.DataUltimaAtualizacao = null;
            Entidade.LojasParaEspelhamento = null;

            if (OnCadastroVazio != null) OnCadastroVazio(this, new EventArgs());
        }

        #region Métodos

        /// <summary>
        /// Writes Entidade in its own transaction and, after an INSERT, stores the generated key in
        /// Entidade; any exception is rolled back and passed on to Salva.
        /// </summary>
        private bool SalvaRegistro()
        {
            // The connection is opened here only if it is still closed when the transaction
            // begins.
            if (Conexao.State == ConnectionState.Closed) Conexao.Open();

            SqlTransaction transacao = Conexao.BeginTransaction();

            try
            {
                if (transacao == null) return false;

                // When the global configuration object's Sequencial is 0, this save is an INSERT
                // whatever NovoRegistro held before.
                if (FuncoesGerais.ObtemConfiguracaoGlobal().Sequencial == 0) base.NovoRegistro = true;

                string sql;
                if (base.NovoRegistro)
                {
                    // The trailing SELECT returns the new identity as the scalar result read
                    // below.
                    sql = @"INSERT INTO [dbo].[tbHistoricoSincronizacao] (HS_TIPO_DADOS, HS_SIMULTANEIDADE, HS_DATA_SOLICITACAO, HS_SOLICITANTE, HS_TIPO_PEDIDO, HS_ID_LOJA_PRINCIPAL, HS_NUMERO_TENTATIVAS, HS_SUCESSO_NA_ATUALIZACAO, HS_DATA_ULTIMA_ATUALIZACAO, HS_LOJAS_PARA_ESPELHAMENTO, HS_ULTIMO_INTERVALO_VARIAVEL) " +
                            "VALUES (@HS_TIPO_DADOS, @HS_SIMULTANEIDADE, @HS_DATA_SOLICITACAO, @HS_SOLICITANTE, @HS_TIPO_PEDIDO, @HS_ID_LOJA_PRINCIPAL, @HS_NUMERO_TENTATIVAS, @HS_SUCESSO_NA_ATUALIZACAO, @HS_DATA_ULTIMA_ATUALIZACAO, @HS_LOJAS_PARA_ESPELHAMENTO, @HS_ULTIMO_INTERVALO_VARIAVEL); SELECT CAST(SCOPE_IDENTITY() AS int)";
                }
                else
                {
                    sql = @"UPDATE [dbo].[tbHistoricoSincronizacao] SET HS_TIPO_DADOS = @HS_TIPO_DADOS, HS_SIMULTANEIDADE = @HS_SIMULTANEIDADE, " +
                            "HS_DATA_SOLICITACAO = @HS_DATA_SOLICITACAO, HS_SOLICITANTE = @HS_SOLICITANTE, HS_TIPO_PEDIDO = @HS_TIPO_PEDIDO, HS_ID_LOJA_PRINCIPAL = @HS_ID_LOJA_PRINCIPAL, " +
                            "HS_NUMERO_TENTATIVAS = @HS_NUMERO_TENTATIVAS, HS_SUCESSO_NA_ATUALIZACAO = @HS_SUCESSO_NA_ATUALIZACAO, HS_DATA_ULTIMA_ATUALIZACAO = @HS_DATA_ULTIMA_ATUALIZACAO, HS_LOJAS_PARA_ESPELHAMENTO = @HS_LOJAS_PARA_ESPELHAMENTO, HS_ULTIMO_INTERVALO_VARIAVEL = @HS_ULTIMO_INTERVALO_VARIAVEL "
                            + "WHERE HS_SEQUENCIAL = @HS_SEQUENCIAL";
                }

                // DataSolicitacao is overwritten with the current time on every save, INSERT or
                // UPDATE, so Entidade ends up holding the stored value.
                Entidade.DataSolicitacao = DateTime.Now;

                var comando = new SqlCommand(sql, Conexao);
                comando.CommandType = CommandType.Text;
                comando.Transaction = transacao;

                comando.Parameters.AddWithValue("HS_TIPO_DADOS", Entidade.TipoDeDados ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_SIMULTANEIDADE", Entidade.Simultaneadade);
                comando.Parameters.AddWithValue("HS_DATA_SOLICITACAO", Entidade.DataSolicitacao);
                // Solicitante, TipoDeDados and LojasParaEspelhamento are sent as DBNull when null;
                // LimpaCampos sets the last two to null.
                comando.Parameters.AddWithValue("HS_SOLICITANTE", Entidade.Solicitante ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_TIPO_PEDIDO", Entidade.TipoPedido);
                comando.Parameters.AddWithValue("HS_ID_LOJA_PRINCIPAL", Entidade.IdLojaPrincipal);
                comando.Parameters.AddWithValue("HS_NUMERO_TENTATIVAS", Entidade.NumeroTentativas);
                comando.Parameters.AddWithValue("HS_SUCESSO_NA_ATUALIZACAO", Entidade.SucessoNaAtualizacao);
                comando.Parameters.AddWithValue("HS_DATA_ULTIMA_ATUALIZACAO", Entidade.DataUltimaAtualizacao.HasValue ? Entidade.DataUltimaAtualizacao.Value : (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_LOJAS_PARA_ESPELHAMENTO", Entidade.LojasParaEspelhamento ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_ULTIMO_INTERVALO_VARIAVEL", Entidade.UltimoIntervaloVariavel.HasValue ? Entidade.UltimoIntervaloVariavel.Value : (object)DBNull.Value);
                // The key parameter is added only for UPDATE, the one statement that has a
                // @HS_SEQUENCIAL placeholder.
                if (!base.NovoRegistro) comando.Parameters.AddWithValue("HS_SEQUENCIAL", Entidade.Sequencial);

                // ExecuteScalar gives the first column of the first row; for an INSERT that is the
                // SCOPE_IDENTITY value, while for an UPDATE the result is ignored.
                object identidade = comando.ExecuteScalar();

                // After an INSERT, Sequencial becomes the identity the database generated.
                if (base.NovoRegistro) Entidade.Sequencial = Convert.ToInt32(identidade);

                // The commit comes only after the identity has been read, so a failure anywhere
                // above lands in the catch and is rolled back.
                transacao.Commit();
                return true;
            }
            catch (Exception ex)
            {
                if (transacao != null) transacao.Rollback();
                // Rethrowing lets Salva turn the failure into MensagemErroCadastro and the
                // OnErroCadastro event.
                throw ex;
            }

        }

        /// <summary>
        /// Opens the connection, saves Entidade and returns true on success; on any exception it
        /// stores the message, raises OnErroCadastro and returns false, and closes the connection
        /// on both paths.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;
            try
            {
                AbreConexao();
                retorno = SalvaRegistro();
                // Reached only after a successful save, so following saves of the same Entidade,
                // which now carries its key, become UPDATEs.
                base.NovoRegistro = false;
            }
            catch (Exception ex)
            {
                retorno = false;
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return retorno;

        }

        /// <summary>
        /// Returns one new object per table row; an empty table gives an empty list, and errors are
        /// rethrown after the connection is closed.
        /// </summary>
        public List<PedidoSincronizacaoVO> ObterListaHistoricos()
        {
            List<PedidoSincronizacaoVO> historicos = new List<PedidoSincronizacaoVO>();

            try
            {
                AbreConexao();
                // No filter or ORDER BY, so every row comes back in whatever order the server
                // returns.
                string sql = "SELECT * FROM tbHistoricoSincronizacao";
                SqlCommand command = new SqlCommand(sql, Conexao);
                command.CommandType = CommandType.Text;
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                DataTable dtResultado = new DataTable();
                adapter.Fill(dtResultado);
                foreach (DataRow linha in dtResultado.Rows)
                {
                    var vo = MontaVO(linha);
                    historicos.Add(vo);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FechaConexao();
            }

            return historicos;
        }

        /// <summary>
        /// Uses the same column mapping as GetData but builds a fresh object and leaves Entidade,
        /// Codigo and NovoRegistro untouched; a DBNull in a plain-cast column throws out to
        /// ObterListaHistoricos.
        /// </summary>
        private PedidoSincronizacaoVO MontaVO(DataRow linha)
        {
            var vo = new PedidoSincronizacaoVO
            {
                Sequencial = (int)linha["HS_SEQUENCIAL"],
                TipoDeDados = Metodos.DBNullAsString(linha["HS_TIPO_DADOS"]),
                Simultaneadade = Metodos.DBNullAsBoolean(linha["HS_SIMULTANEIDADE"]),
                DataSolicitacao = (DateTime)linha["HS_DATA_SOLICITACAO"],
                Solicitante = Metodos.DBNullAsString(linha["HS_SOLICITANTE"]),
                TipoPedido = (int)linha["HS_TIPO_PEDIDO"],
                IdLojaPrincipal = (int)linha["HS_ID_LOJA_PRINCIPAL"],
                NumeroTentativas = (int)linha["HS_NUMERO_TENTATIVAS"],
                SucessoNaAtualizacao = Metodos.DBNullAsBoolean(linha["HS_SUCESSO_NA_ATUALIZACAO"]),
                DataUltimaAtualizacao = Metodos.DBNullAsDateTime(linha["HS_DATA_ULTIMA_ATUALIZACAO"]),
                LojasParaEspelhamento = Metodos.DBNullAsString(linha["HS_LOJAS_PARA_ESPELHAMENTO"]),
                UltimoIntervaloVariavel = Metodos.DBNullAsDateTime(linha["HS_ULTIMO_INTERVALO_VARIAVEL"])
            };

            return vo;
        }

        /// <summary>
        /// Saves the given object instead of Entidade, taking the INSERT or UPDATE choice from
        /// base.NovoRegistro, which the caller must set beforehand and which this method never
        /// changes.
        /// </summary>
        public bool SalvaRegistro(PedidoSincronizacaoVO registro)
        {
            // The connection string is replaced with the global one before opening, so this
            // overload does not depend on an earlier StringConexao value.
            base.StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();
            base.AbreConexao();

            SqlTransaction transacao = Conexao.BeginTransaction();

            try
            {
                if (transacao == null) return false;

                string sql;
                if (base.NovoRegistro)
                {
                    // Unlike the private overload, this INSERT has no identity SELECT, and the
                    // command runs with ExecuteNonQuery.
                    sql = @"INSERT INTO [dbo].[tbHistoricoSincronizacao] (HS_TIPO_DADOS, HS_SIMULTANEIDADE, HS_DATA_SOLICITACAO, HS_SOLICITANTE, HS_TIPO_PEDIDO, HS_ID_LOJA_PRINCIPAL, HS_NUMERO_TENTATIVAS, HS_SUCESSO_NA_ATUALIZACAO, HS_DATA_ULTIMA_ATUALIZACAO, HS_LOJAS_PARA_ESPELHAMENTO, HS_ULTIMO_INTERVALO_VARIAVEL) " +
                            "VALUES (@HS_TIPO_DADOS, @HS_SIMULTANEIDADE, @HS_DATA_SOLICITACAO, @HS_SOLICITANTE, @HS_TIPO_PEDIDO, @HS_ID_LOJA_PRINCIPAL, @HS_NUMERO_TENTATIVAS, @HS_SUCESSO_NA_ATUALIZACAO, @HS_DATA_ULTIMA_ATUALIZACAO, @HS_LOJAS_PARA_ESPELHAMENTO, @HS_ULTIMO_INTERVALO_VARIAVEL)";
                }
                else
                {
                    sql = @"UPDATE [dbo].[tbHistoricoSincronizacao] SET HS_TIPO_DADOS = @HS_TIPO_DADOS, HS_SIMULTANEIDADE = @HS_SIMULTANEIDADE, " +
                            "HS_DATA_SOLICITACAO = @HS_DATA_SOLICITACAO, HS_SOLICITANTE = @HS_SOLICITANTE, HS_TIPO_PEDIDO = @HS_TIPO_PEDIDO, HS_ID_LOJA_PRINCIPAL = @HS_ID_LOJA_PRINCIPAL, " +
                            "HS_NUMERO_TENTATIVAS = @HS_NUMERO_TENTATIVAS, HS_SUCESSO_NA_ATUALIZACAO = @HS_SUCESSO_NA_ATUALIZACAO, HS_DATA_ULTIMA_ATUALIZACAO = @HS_DATA_ULTIMA_ATUALIZACAO, HS_LOJAS_PARA_ESPELHAMENTO = @HS_LOJAS_PARA_ESPELHAMENTO, HS_ULTIMO_INTERVALO_VARIAVEL = @HS_ULTIMO_INTERVALO_VARIAVEL " 
                            + "WHERE HS_SEQUENCIAL = @HS_SEQUENCIAL";
                }

                // As in the other overload, the caller's object receives the save time in
                // DataSolicitacao.
                registro.DataSolicitacao = DateTime.Now;

                var comando = new SqlCommand(sql, Conexao);
                comando.CommandType = CommandType.Text;
                comando.Transaction = transacao;

                comando.Parameters.AddWithValue("HS_TIPO_DADOS", registro.TipoDeDados ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_SIMULTANEIDADE", registro.Simultaneadade);
                comando.Parameters.AddWithValue("HS_DATA_SOLICITACAO", registro.DataSolicitacao);
                comando.Parameters.AddWithValue("HS_SOLICITANTE", registro.Solicitante ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_TIPO_PEDIDO", registro.TipoPedido);
                comando.Parameters.AddWithValue("HS_ID_LOJA_PRINCIPAL", registro.IdLojaPrincipal);
                comando.Parameters.AddWithValue("HS_NUMERO_TENTATIVAS", registro.NumeroTentativas);
                comando.Parameters.AddWithValue("HS_SUCESSO_NA_ATUALIZACAO", registro.SucessoNaAtualizacao);
                comando.Parameters.AddWithValue("HS_DATA_ULTIMA_ATUALIZACAO", registro.DataUltimaAtualizacao.HasValue ? registro.DataUltimaAtualizacao.Value : (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_LOJAS_PARA_ESPELHAMENTO", registro.LojasParaEspelhamento ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("HS_ULTIMO_INTERVALO_VARIAVEL", registro.UltimoIntervaloVariavel.HasValue ? registro.UltimoIntervaloVariavel.Value : (object)DBNull.Value);
                if (!base.NovoRegistro) comando.Parameters.AddWithValue("HS_SEQUENCIAL", registro.Sequencial);

                comando.ExecuteNonQuery();

                // A record still holding Sequencial 0 after the statement is given 1; for other
                // values the number is left as it was.
                if (registro.Sequencial == 0) registro.Sequencial = 1;

                transacao.Commit();
                return true;
            }
            catch (Exception ex)
            {
                if (transacao != null) transacao.Rollback();
                // Any failure rolls back and propagates to the caller, because this overload
                // raises no event and stores no message.
                throw ex;
            }
            finally
            {
                // This overload closes the connection itself, whereas the private one leaves that
                // to Salva.
                FechaConexao();
            }
        }
    }
		#endregion
}
