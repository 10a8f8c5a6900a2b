/*
 * Persists a record through SQL text and parameters supplied by a subclass. Salva runs the
 * ValidaSalvar hook, then inserts or updates, and reports failures through the inherited error
 * members instead of throwing. Each helper opens the shared connection and closes it again only
 * when Transacao is null. A caller that sets Transacao therefore keeps one connection and one
 * transaction open across several calls, and must commit and close them itself.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns {
    public abstract class CadastroBaseMIT : CadastroMIT {
        #region Persistencia de dados
        /// <summary>
        /// This is called again for each command, so it must build new SqlParameter objects every
        /// time; a parameter already held by one command's collection cannot be added to another.
        /// </summary>
        protected abstract SqlParameter[] ObtemParametros();
        #endregion

        #region Propriedades
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabelaBase SQLOBJ { get; set; }

        /// <summary>
        /// When set, every helper runs inside this transaction and leaves the connection open
        /// afterwards.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SqlTransaction Transacao { get; set; }
        #endregion

        #region Metodos Genericos

        /// <summary>
        /// Returning false makes Salva return false without touching the database.
        /// </summary>
        public virtual bool ValidaSalvar() {
            return true;
        }

        /// <summary>
        /// Tables whose key is an identity column take the path that reads the generated key back
        /// into Codigo.
        /// </summary>
        internal virtual void Insere() {
            //insere comando SQL
            if (SQLOBJ.GetChaveIdentity()) {
                InsereComAutoincremento();
            } else {
                Executa(SQLOBJ.QueryInsere, ObtemParametros());
            }
        }

        internal virtual void InsereComAutoincremento() {
            try {
                AbreConexao();

                String query = SQLOBJ.QueryInsere;

                SqlCommand command = new SqlCommand(query,
                                                    Conexao,
                                                    Transacao);

                SqlParameter[] parametros = ObtemParametros();

                if (parametros != null)
                    command.Parameters.AddRange(parametros);
                
                command.ExecuteNonQuery();

                // This runs on the same connection and transaction as the insert, so the identity
                // query sees the row just inserted.
                Codigo = ExecutaEscalar(SQLOBJ.QueryIdentity, null).ToString();
            } finally {
                if (Transacao == null)
                    FechaConexao();
            }
        }

        /// <summary>
        /// A count of zero means no row matched the key. The exception is caught by Salva, which
        /// returns false and calls InvocaErroCadastro.
        /// </summary>
        internal virtual void Atualiza() {
            //Atualiza o registro
            int totalDeRegistro = 0;
            SqlParameter[] parametros = ObtemParametros();
            totalDeRegistro = Executa(SQLOBJ.QueryAtualiza, parametros);

            if (totalDeRegistro == 0) {
                throw new Exception("Nenhum registro foi atualizado.");
            }
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery; a null parameter array runs the
        /// query without parameters.
        /// </summary>
        protected int Executa(String query, SqlParameter[] parametros) {
            String sql = query;
            Int32 linhasAfetadas = 0;
            SqlCommand cmd;
            try {
                AbreConexao();


                //Cria o comando e prepara os parametros
                cmd = new SqlCommand(sql, Conexao, Transacao);
                if (parametros != null)
                    cmd.Parameters.AddRange(parametros);

                //Executa o comando
                linhasAfetadas = cmd.ExecuteNonQuery();

                return linhasAfetadas;
            } finally {
                if (Transacao == null)
                    FechaConexao();
            }
        }

        protected object ExecutaEscalar(string query, SqlParameter[] parametros) {
            String sql = query;
            SqlCommand cmd;
            object retorno;

            try {
                AbreConexao();

                //Cria o comando e prepara os parametros
                cmd = new SqlCommand(sql, Conexao, Transacao);
                if (parametros != null)
                    cmd.Parameters.AddRange(parametros);

                //Executa o comando
                retorno = cmd.ExecuteScalar();
            } finally {
                if (Transacao == null)
                    FechaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Example: a new record with an identity key is inserted, Codigo is set from the identity
        /// query and copied to IndiceAtual, and NovoRegistro is cleared, so the next call updates
        /// instead.
        /// </summary>
        public override bool Salva() {
            bool gravado = false;

            // Returning false from ValidaSalvar stops the save.
            if (!ValidaSalvar())
                return gravado;
            try {
                if (NovoRegistro)
                    Insere();
                else
                    Atualiza();

                IndiceAtual = Codigo;
                NovoRegistro = false;

                gravado = true;
            } catch (Exception erro) {
                // Exceptions are stored rather than rethrown, so the caller learns of a failure
                // only from the return value and the error members.
                UltimaExcecao = erro;
                MensagemErroCadastro = erro.Message;
                InvocaErroCadastro();
            }

            return gravado;
        }

        public DataSet Seleciona(String query, SqlParameter[] parametros = null) {
            DataSet ds = new DataSet();
            try {
                AbreConexao();
                using (SqlCommand cmd = new SqlCommand(query, Conexao, Transacao)) {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd)) {
                        // Parameters can be added after the adapter is built because the adapter
                        // fills through this same command object.
                        if (parametros != null)
                            cmd.Parameters.AddRange(parametros);

                        da.Fill(ds);
                    }
                }
            } finally {
                if (Transacao == null)
                    FechaConexao();
            }
            return ds;
        }
        #endregion
    }
}
