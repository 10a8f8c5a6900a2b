/*
 * Loads, clears and saves the single global configuration row in tbConfiguracaoGlobal, stored
 * under key 1. AtualizaDados passes a one-row result to GetData, which fills Entidade and marks
 * the record as existing, or calls LimpaCampos for defaults. Salva opens the base connection and
 * calls SalvaRegistro, which rethrows its exceptions after a rollback so Salva records the message
 * and raises OnErroCadastro.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class ConfiguracaoGlobal : CadastroMIT
    {
        public ConfiguracaoGlobalVO Entidade { get; set; }

        public override event EventHandler OnCadastroVazio;

        public override event EventHandler OnDadoAtualizado;

        public override event EventHandler OnErroCadastro;


        /// <summary>
        /// Inicializa classe do negócio
        /// </summary>
        public ConfiguracaoGlobal()
        {
            Entidade = new ConfiguracaoGlobalVO();
            Tabela = "tbConfiguracaoGlobal";
            Chave = "CFG_SEQUENCIAL";
        }

        /// <summary>
        /// Popula os dados de uma determinada linha
        /// </summary>
        /// <param name="linha">Linha</param>
        /// <returns>Retorna se foi possível popular os dados</returns>
        private bool GetData(DataRow linha)
        {
            try
            {
                // Direct casts require CFG_SEQUENCIAL to hold an int and CFG_DATA a non-null
                // datetime; any other value throws and GetData returns false.
                Entidade.Sequencial = (int)linha["CFG_SEQUENCIAL"];
                Entidade.Data = (DateTime)linha["CFG_DATA"];
                Entidade.HabilitaNotificacoes = linha["CFG_HABILITA_NOTIFICACAO"].DBNullAsBoolean();
                Entidade.PosicoesParaNotificar = linha["CFG_POSICOES_PARA_NOTIFICAR"].DBNullAsString();

                // Setting Codigo, IndiceAtual and NovoRegistro = false marks the loaded row as
                // current, so the next Salva runs the UPDATE.
                Codigo = Entidade.Sequencial.ToString();
                IndiceAtual = Codigo;
                NovoRegistro = false;
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Atualiza dados
        /// </summary>
        /// <param name="dados">Conjunto de dados provenientes de uma consulta</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Exactly one row loads; zero rows, two or more rows, or no table at all clear the
            // fields.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                    OnDadoAtualizado?.Invoke(this, new EventArgs());
                else
                    OnErroCadastro?.Invoke(this, new EventArgs());
            }
            else
                LimpaCampos();
        }

        /// <summary>
        /// Limpa os campos para inserção de novo registro
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;

            Entidade.HabilitaNotificacoes = false;
            // The text "[]" is the same default SalvaRegistro writes when PosicoesParaNotificar is
            // null; Sequencial and Data are not reset.
            Entidade.PosicoesParaNotificar = "[]";
            

            OnCadastroVazio?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Salva na base
        /// </summary>
        /// <returns>Retorna sucesso na inserção</returns>
        private bool SalvaRegistro()
        {
            // Conexao is opened here if it is still closed, so BeginTransaction has an open
            // connection to work on.
            if (Conexao.State == ConnectionState.Closed)
                Conexao.Open();

            var transaction = Conexao.BeginTransaction();
            try
            {
                if (transaction != null)
                {
                    ConfiguracaoGlobalVO config = FuncoesGerais.ObtemConfiguracaoGlobal();

                    // A Sequencial of 0 in the configuration returned by FuncoesGerais forces an
                    // INSERT even when NovoRegistro is false; otherwise NovoRegistro decides.
                    if (config.Sequencial == 0)
                        NovoRegistro = true;

                    string sql = "";

                    // Both statements hard-code key 1, so this class writes only that one row.
                    if (NovoRegistro)
                        sql = "INSERT INTO tbConfiguracaoGlobal( CFG_SEQUENCIAL,CFG_DATA, CFG_POSICOES_PARA_NOTIFICAR, CFG_HABILITA_NOTIFICACAO) VALUES (1, @CFG_DATA, @CFG_POSICOES_PARA_NOTIFICAR, @CFG_HABILITA_NOTIFICACAO)";
                    else
                        sql = "UPDATE tbConfiguracaoGlobal SET " +
                            "CFG_DATA = @CFG_DATA," +
                            "CFG_POSICOES_PARA_NOTIFICAR = @CFG_POSICOES_PARA_NOTIFICAR, " +
                            "CFG_HABILITA_NOTIFICACAO = @CFG_HABILITA_NOTIFICACAO " +
                            "WHERE CFG_SEQUENCIAL = 1";

                    // CFG_DATA always receives the time of this save, which is stored in
                    // Entidade.Data as well.
                    Entidade.Data = DateTime.Now;
                    var sqlComand = new SqlCommand(sql, Conexao);

                    sqlComand.CommandType = CommandType.Text;
                    sqlComand.Transaction = transaction;
                    sqlComand.Parameters.AddWithValue("CFG_DATA", Entidade.Data);
                    sqlComand.Parameters.AddWithValue("CFG_HABILITA_NOTIFICACAO", Entidade.HabilitaNotificacoes);
                    sqlComand.Parameters.AddWithValue("CFG_POSICOES_PARA_NOTIFICAR", Entidade.PosicoesParaNotificar ?? "[]");

                    sqlComand.ExecuteNonQuery();
                    // After an insert the key is known without a query, because the INSERT wrote
                    // the literal 1.
                    if (NovoRegistro)
                        Entidade.Sequencial = 1;
                    transaction.Commit();
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                if (transaction != null)
                    transaction.Rollback();
                // Rethrown after the rollback so that Salva's catch stores the message and raises
                // OnErroCadastro.
                throw err;
            }
        }

        /// <summary>
        /// Salva o registro
        /// </summary>
        /// <returns>Retorna se foi possível salvar</returns>
        public override bool Salva()
        {
            bool salvou = false;
            try
            {
                AbreConexao();

                salvou = SalvaRegistro();

                // Reached whenever SalvaRegistro returns without throwing, including a false
                // result, so NovoRegistro is cleared in both cases.
                NovoRegistro = false;
            }
            catch (Exception ex)
            {
                salvou = false;
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro.Invoke(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }
            return salvou;
        }
    }
}
