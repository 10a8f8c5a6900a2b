/*
 * Loads, clears and saves the single row of tbConfiguracaoSenhaIntercalada, which holds three
 * counts and is stored under key 1. AtualizaDados sends a one-row result to GetData, which fills
 * Entidade and marks the record as existing, or calls LimpaCampos to set default counts. Salva
 * opens the base connection and calls SalvaRegistro, which runs an INSERT or UPDATE in a
 * transaction and rethrows after rolling back, leaving Salva to store the message and raise
 * OnErroCadastro.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class ConfiguracaoSenhaIntercalada : CadastroMIT
    {
        /// <summary>
        /// Backing field of Entidade, set in the constructor and read by every load, clear and save
        /// method.
        /// </summary>
        ConfiguracaoSenhaIntercaladaVO _Entidade;

        public override event EventHandler OnCadastroVazio;

        public override event EventHandler OnDadoAtualizado;

        public override event EventHandler OnErroCadastro;


        /// <summary>
        /// Entidade do Cadastro de ConfiguracaoSenhaIntercalada
        /// </summary>
        public ConfiguracaoSenhaIntercaladaVO Entidade { get => _Entidade; set => _Entidade = value; }

        /// <summary>
        /// Inicializa classe do negócio
        /// </summary>
        public ConfiguracaoSenhaIntercalada()
        {
            Entidade = new ConfiguracaoSenhaIntercaladaVO();
            Tabela = "tbConfiguracaoSenhaIntercalada";
            Chave = "CSI_SEQUENCIAL";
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
                // Convert.ToInt32 accepts any numeric column type, while CSI_DATA is cast directly
                // and must hold a non-null datetime; a failure on any column makes GetData return
                // false.
                Entidade.Sequencial = Convert.ToInt32(linha["CSI_SEQUENCIAL"]);
                Entidade.Data = (DateTime)linha["CSI_DATA"];
                Entidade.QtdSenhaNormal = Convert.ToInt32(linha["CSI_SENHAS_NORMAIS"]);
                Entidade.QtdSenhaPreferencial = Convert.ToInt32(linha["CSI_SENHAS_PREFERENCIAIS"]);
                Entidade.QtdSenhaPreferencialMais = Convert.ToInt32(linha["CSI_SENHAS_PREFERENCIAIS_MAIS"]);

                // Marking the record as loaded makes the next Salva run the UPDATE, unless
                // FuncoesGerais returns a configuration with Sequencial 0.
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

            // These default counts of 5, 2 and 2 are written to the database if Salva runs right
            // after clearing; Sequencial and Data keep their previous values.
            Entidade.QtdSenhaNormal = 5;
            Entidade.QtdSenhaPreferencial = 2;
            Entidade.QtdSenhaPreferencialMais = 2;

            OnCadastroVazio?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Salva na base
        /// </summary>
        /// <returns>Retorna sucesso na inserção</returns>
        private bool SalvaRegistro()
        {
            // Opens Conexao itself when it is closed, so the transaction below can begin even if
            // AbreConexao left it closed.
            if (Conexao.State == ConnectionState.Closed)
                Conexao.Open();

            var transaction = Conexao.BeginTransaction();
            try
            {
                if (transaction != null)
                {
                    ConfiguracaoSenhaIntercaladaVO config = FuncoesGerais.ObtemConfiguracaoSenhaIntercaladaParaForm();

                    // When the configuration returned by ObtemConfiguracaoSenhaIntercaladaParaForm
                    // has Sequencial 0, the save is forced to an INSERT; otherwise NovoRegistro
                    // chooses.
                    if (config.Sequencial == 0)
                        NovoRegistro = true;

                    string sql = "";

                    // Both statements use the literal key 1, so Entidade.Sequencial plays no part
                    // in which row is written.
                    if (NovoRegistro)
                        sql = "INSERT INTO tbConfiguracaoSenhaIntercalada( CSI_SEQUENCIAL,CSI_SENHAS_NORMAIS,CSI_SENHAS_PREFERENCIAIS,CSI_SENHAS_PREFERENCIAIS_MAIS,CSI_DATA) VALUES (1,@CSI_SENHAS_NORMAIS,@CSI_SENHAS_PREFERENCIAIS, @CSI_SENHAS_PREFERENCIAIS_MAIS,@CSI_DATA)";
                    else
                        sql = "UPDATE tbConfiguracaoSenhaIntercalada SET " +
                            "CSI_SENHAS_NORMAIS = @CSI_SENHAS_NORMAIS, " +
                            "CSI_SENHAS_PREFERENCIAIS = @CSI_SENHAS_PREFERENCIAIS, " +
                            "CSI_SENHAS_PREFERENCIAIS_MAIS = @CSI_SENHAS_PREFERENCIAIS_MAIS, " +
                            "CSI_DATA = @CSI_DATA " +
                            "WHERE CSI_SEQUENCIAL = 1";

                    // Data is stamped with the current time and sent as CSI_DATA on both insert
                    // and update.
                    Entidade.Data = DateTime.Now;
                    var sqlComand = new SqlCommand(sql, Conexao);

                    sqlComand.CommandType = CommandType.Text;
                    sqlComand.Transaction = transaction;
                    sqlComand.Parameters.AddWithValue("CSI_DATA", Entidade.Data);
                    sqlComand.Parameters.AddWithValue("CSI_SENHAS_NORMAIS", Entidade.QtdSenhaNormal);
                    sqlComand.Parameters.AddWithValue("CSI_SENHAS_PREFERENCIAIS", Entidade.QtdSenhaPreferencial);
                    sqlComand.Parameters.AddWithValue("CSI_SENHAS_PREFERENCIAIS_MAIS", Entidade.QtdSenhaPreferencialMais);


                    sqlComand.ExecuteNonQuery();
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
                // Rethrown after the rollback so the exception reaches Salva's catch, which stores
                // the message and raises OnErroCadastro.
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

                // Also reached when SalvaRegistro returns false without throwing, so NovoRegistro
                // is cleared whenever no exception occurred.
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
                // FechaConexao runs on every path, including after an error has been reported.
                FechaConexao();
            }
            return salvou;
        }
    }
}
