/*
 * Loads, clears and saves the configuration kept in tbCfgEspelhoLoja, on top of the CadastroMIT
 * base class. AtualizaDados passes a one-row query result to GetData, which fills the shared
 * Entidade field, or calls LimpaCampos to reset it. Salva then opens the base connection with the
 * global connection string and hands Entidade to SalvaRegistro, which inserts or updates inside a
 * transaction depending on NovoRegistro. ExisteRegistro and ObtemRegistro work apart from that
 * flow, each on its own short-lived connection, and ObtemRegistro returns a new VO built by
 * MontaVO instead of touching Entidade.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Entidade is the state shared by the load, clear and save methods, while NovoRegistro,
    /// inherited from the base, alone chooses between INSERT and UPDATE in SalvaRegistro.
    /// </summary>
    public class CfgEspelhoLoja : CadastroMIT
    {

        /// <summary>
        /// The record being edited: GetData and LimpaCampos write it, and SalvaRegistro reads it
        /// and writes Sequencial back after an insert. Being a public field, callers can replace
        /// the object between a load and a save.
        /// </summary>
        public ConfiguracaoEspelhoVO Entidade;

        /// <summary>
        /// Raised by AtualizaDados after GetData has filled Entidade from the single row.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Raised by AtualizaDados when GetData hits an exception while converting a column.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        /// <summary>
        /// Inicializa classe do negócio
        /// </summary>
        public CfgEspelhoLoja()
        {
            // Entidade exists from construction, so GetData and LimpaCampos can write into it
            // without a null check.
            Entidade = new ConfiguracaoEspelhoVO();
            // Tabela and Chave are handed to the base class; the SQL in this class names the table
            // and the CEL_SEQUENCIAL key itself.
            Tabela = "tbCfgEspelhoLoja";
            Chave = "CEL_SEQUENCIAL";
        }

        /// <summary>
        /// Popula os dados de uma determinada linha
        /// </summary>
        /// <param name="linha">Linha</param>
        /// <returns>Retorna se foi possível popular os dados</returns>
        private bool GetData(DataRow linha)
        {
            // Columns are converted one by one and written straight into Entidade; when a
            // conversion throws, for example Convert.ToInt32 on a DBNull in CEL_INTERVALO_EM_MIN,
            // the method returns false and the fields assigned before that column keep their new
            // values.
            try
            {
                // Convert.ToInt32 accepts any numeric column type but throws on DBNull, which
                // sends control to the catch.
                Entidade.Sequencial = Convert.ToInt32(linha["CEL_SEQUENCIAL"]);
                Entidade.LojaPrincipal = Convert.ToInt32(linha["CEL_LOJA_PRINCIPAL"]);
                Entidade.HabilitaReplicacaoLojaPrincipal = linha["CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL"].DBNullAsBoolean();
                Entidade.HabilitaAtualizacaoManual = linha["CEL_HABILITA_ATUALIZACAO_MANUAL"].DBNullAsBoolean();
                Entidade.HabilitaAtualizacaoPorIntervalo = linha["CEL_HABILITA_ATUALIZACAO_POR_INTERVALO"].DBNullAsBoolean();
                Entidade.IntervaloEmMinAtivo = linha["CEL_INTERVALO_EM_MIN_ATIVO"].DBNullAsBoolean();
                Entidade.IntervaloVariavelAtivo = linha["CEL_INTERVALO_VARIAVEL_ATIVO"].DBNullAsBoolean();
                Entidade.IntervaloEmMin = Convert.ToInt32(linha["CEL_INTERVALO_EM_MIN"]);
                Entidade.TempoPrimeiroIntervalo = linha["CEL_TEMPO_PRIMEIRO_INTERVALO"].DBNullAsDateTime();
                Entidade.TempoSegundoIntervalo = linha["CEL_TEMPO_SEGUNDO_INTERVALO"].DBNullAsDateTime();
                Entidade.TempoTerceiroIntervalo = linha["CEL_TEMPO_TERCEIRO_INTERVALO"].DBNullAsDateTime();
                Entidade.HabilitaAtualizacaoSimultanea = linha["CEL_HABILITA_ATUALIZACAO_SIMULTANEA"].DBNullAsBoolean();
                Entidade.NumeroLojasAtualizacao = Convert.ToInt32(linha["CEL_NUMERO_LOJAS_ATUALIZACAO"]);
                // DBNull.ToString() yields an empty string, so a NULL text column loads as an
                // empty string rather than null.
                Entidade.LojasGlobalSelecionadas = linha["CEL_LOJAS_GLOBAL_SELECIONADAS"].ToString();
                Entidade.CadastrosParaEspelhamento = linha["CEL_CADASTROS_PARA_ESPELHAMENTO"].ToString();
                Entidade.CamposParaIgnorar = linha["CEL_CAMPOS_ITEM_PARA_IGNORAR"].ToString();

                // NovoRegistro, Codigo and IndiceAtual are left as they were, so whether a later
                // Salva inserts or updates depends on state set elsewhere.
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Answers whether tbCfgEspelhoLoja holds at least one row, on its own connection built
        /// from the global connection string rather than the base Conexao, so it does not depend on
        /// Salva's connection being open.
        /// </summary>
        public bool ExisteRegistro()
        {


            using (SqlConnection conexao = new SqlConnection(FuncoesBanco.ObtemConnectionStringGlobal()))
            {
                conexao.Open();
                string sSQL = "SELECT COUNT(1) FROM tbCfgEspelhoLoja";

                using (SqlCommand cmd = new SqlCommand(sSQL, conexao))
                {
                    // COUNT returns an int in SQL Server, so the direct cast holds; an empty table
                    // gives 0 and therefore false.
                    int count = (int)cmd.ExecuteScalar();
                    return count > 0;
                }
            }

        }

        /// <summary>
        /// Reads one row of tbCfgEspelhoLoja into a new ConfiguracaoEspelhoVO without touching
        /// Entidade. Null comes back both when the table is empty and when MontaVO fails to convert
        /// the row, so callers cannot tell the two apart from the result.
        /// </summary>
        public ConfiguracaoEspelhoVO ObtemRegistro()
        {
            using (SqlConnection conexao = new SqlConnection(FuncoesBanco.ObtemConnectionStringGlobal()))
            {
                conexao.Open();
                // TOP 1 limits the read to a single row, matching how ExisteRegistro and this
                // method treat the table as one configuration.
                string sSQL = "SELECT TOP 1 * FROM tbCfgEspelhoLoja";

                using (SqlCommand cmd = new SqlCommand(sSQL, conexao))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            DataRow row = dt.Rows[0];
                            return MontaVO(row); ;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the same columns with the same conversions as GetData, but into a fresh object, so
        /// a failed conversion leaves no half-filled VO and the catch returns null instead. A
        /// change to the column list must be made here, in GetData and in both SQL statements of
        /// SalvaRegistro alike.
        /// </summary>
        private ConfiguracaoEspelhoVO MontaVO(DataRow linha)
        {
            try
            {
                ConfiguracaoEspelhoVO vo = new ConfiguracaoEspelhoVO();
                vo.Sequencial = Convert.ToInt32(linha["CEL_SEQUENCIAL"]);
                vo.LojaPrincipal = Convert.ToInt32(linha["CEL_LOJA_PRINCIPAL"]);
                vo.HabilitaReplicacaoLojaPrincipal = linha["CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL"].DBNullAsBoolean();
                vo.HabilitaAtualizacaoManual = linha["CEL_HABILITA_ATUALIZACAO_MANUAL"].DBNullAsBoolean();
                vo.HabilitaAtualizacaoPorIntervalo = linha["CEL_HABILITA_ATUALIZACAO_POR_INTERVALO"].DBNullAsBoolean();
                vo.IntervaloEmMinAtivo = linha["CEL_INTERVALO_EM_MIN_ATIVO"].DBNullAsBoolean();
                vo.IntervaloVariavelAtivo = linha["CEL_INTERVALO_VARIAVEL_ATIVO"].DBNullAsBoolean();
                vo.IntervaloEmMin = Convert.ToInt32(linha["CEL_INTERVALO_EM_MIN"]);
                vo.TempoPrimeiroIntervalo = linha["CEL_TEMPO_PRIMEIRO_INTERVALO"].DBNullAsDateTime();
                vo.TempoSegundoIntervalo = linha["CEL_TEMPO_SEGUNDO_INTERVALO"].DBNullAsDateTime();
                vo.TempoTerceiroIntervalo = linha["CEL_TEMPO_TERCEIRO_INTERVALO"].DBNullAsDateTime();
                vo.HabilitaAtualizacaoSimultanea = linha["CEL_HABILITA_ATUALIZACAO_SIMULTANEA"].DBNullAsBoolean();
                vo.NumeroLojasAtualizacao = Convert.ToInt32(linha["CEL_NUMERO_LOJAS_ATUALIZACAO"]);
                vo.LojasGlobalSelecionadas = linha["CEL_LOJAS_GLOBAL_SELECIONADAS"].ToString();
                vo.CadastrosParaEspelhamento = linha["CEL_CADASTROS_PARA_ESPELHAMENTO"].ToString();
                vo.CamposParaIgnorar = linha["CEL_CAMPOS_ITEM_PARA_IGNORAR"].ToString();

                return vo;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Salva o registro
        /// </summary>
        /// <returns>Retorna se foi possível salvar</returns>
        public override bool Salva()
        {
            // Returns false both when SalvaRegistro reports a failure and when opening the
            // connection throws.
            bool salvou = false;
            try
            {
                // Set on each save, ahead of AbreConexao, from the same global connection string
                // that ExisteRegistro and ObtemRegistro use.
                StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();

                AbreConexao();

                // SalvaRegistro begins its transaction on Conexao outside its own try block, so if
                // the connection is not open the exception from BeginTransaction lands in the
                // catch below.
                salvou = SalvaRegistro();

                // Cleared only when SalvaRegistro succeeded, so a failed insert is retried as an
                // insert on the next save.
                if (salvou)
                    NovoRegistro = false;
            }
            catch (Exception ex)
            {
                salvou = false;
                MensagemErroCadastro = ex.Message;
                // Only exceptions reach here; SalvaRegistro reports its own SQL errors and returns
                // false.
                InvocaErroCadastro();
            }
            finally
            {
                // FechaConexao runs on every path, including after the catch has reported an
                // error.
                FechaConexao();
            }
            return salvou;
        }

        /// <summary>
        /// Limpa os campos para inserção de novo registro
        /// </summary>
        public override void LimpaCampos()
        {
            // Entidade is reset in place rather than replaced, so any reference already held to it
            // sees the cleared values.
            Codigo = string.Empty;
            IndiceAtual = string.Empty;

            // The three text fields are cleared too, so values from the previous record are not
            // saved with a new one.
            Entidade.Sequencial = 0;
            Entidade.LojaPrincipal = 0;
            Entidade.HabilitaReplicacaoLojaPrincipal = false;
            Entidade.HabilitaAtualizacaoManual = false;
            Entidade.HabilitaAtualizacaoPorIntervalo = false;
            Entidade.IntervaloEmMinAtivo = false;
            Entidade.IntervaloVariavelAtivo = false;
            Entidade.IntervaloEmMin = 0;
            // The three interval times are set to a fixed date parsed from the literal, so a save
            // right after clearing writes that date into all three columns.
            Entidade.TempoPrimeiroIntervalo = DateTime.Parse("01/01/2025 00:00:00");
            Entidade.TempoSegundoIntervalo = DateTime.Parse("01/01/2025 00:00:00");
            Entidade.TempoTerceiroIntervalo = DateTime.Parse("01/01/2025 00:00:00");
            Entidade.HabilitaAtualizacaoSimultanea = false;
            Entidade.NumeroLojasAtualizacao = 0;
            Entidade.LojasGlobalSelecionadas = string.Empty;
            Entidade.CadastrosParaEspelhamento = string.Empty;
            Entidade.CamposParaIgnorar = string.Empty;

            // InvocaCadastroVazio is the base-class notification; this class declares no
            // OnCadastroVazio of its own.
            InvocaCadastroVazio();
        }

        /// <summary>
        /// Atualiza dados
        /// </summary>
        /// <param name="dados">Conjunto de dados provenientes de uma consulta</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only a result whose first table has exactly one row is loaded; an empty result, a
            // missing table or two or more rows all clear the fields instead. dados must not be
            // null, since Tables is read without a check.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                // The success or error event is raised only after GetData has finished writing to
                // Entidade, so handlers see its final state.
                if (GetData(linha))
                    OnDadoAtualizado?.Invoke(this, new EventArgs());
                else
                    OnErroCadastro?.Invoke(this, new EventArgs());
            }
            else
                LimpaCampos();
        }

        /// <summary>
        /// Salva na base
        /// </summary>
        /// <returns>Retorna sucesso na inserção</returns>
        private bool SalvaRegistro()
        {
            // Runs on the connection Salva opened and returns true only after the commit; failures
            // inside the try are rolled back and reported here, so Salva receives false rather
            // than an exception.
            var transaction = Conexao.BeginTransaction();
            try
            {
                if (transaction != null)
                {
                    string sql = "";

                    // The INSERT leaves out CEL_SEQUENCIAL so the database generates it, which the
                    // SELECT @@IDENTITY below reads back; the UPDATE uses the current
                    // Entidade.Sequencial as its key.
                    if (NovoRegistro)
                        sql = @"INSERT INTO tbCfgEspelhoLoja (CEL_LOJA_PRINCIPAL, 
                                                              CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, 
                                                              CEL_HABILITA_ATUALIZACAO_MANUAL, 
                                                              CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, 
                                                              CEL_INTERVALO_EM_MIN_ATIVO, 
                                                              CEL_INTERVALO_VARIAVEL_ATIVO, 
                                                              CEL_INTERVALO_EM_MIN, 
                                                              CEL_TEMPO_PRIMEIRO_INTERVALO, 
                                                              CEL_TEMPO_SEGUNDO_INTERVALO, 
                                                              CEL_TEMPO_TERCEIRO_INTERVALO, 
                                                              CEL_HABILITA_ATUALIZACAO_SIMULTANEA, 
                                                              CEL_NUMERO_LOJAS_ATUALIZACAO,
                                                              CEL_LOJAS_GLOBAL_SELECIONADAS,
                                                              CEL_CADASTROS_PARA_ESPELHAMENTO,
                                                              CEL_CAMPOS_ITEM_PARA_IGNORAR)
	                                                        VALUES 
                                                            (@CEL_LOJA_PRINCIPAL, 
                                                              @CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, 
                                                              @CEL_HABILITA_ATUALIZACAO_MANUAL, 
                                                              @CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, 
                                                              @CEL_INTERVALO_EM_MIN_ATIVO, 
                                                              @CEL_INTERVALO_VARIAVEL_ATIVO, 
                                                              @CEL_INTERVALO_EM_MIN, 
                                                              @CEL_TEMPO_PRIMEIRO_INTERVALO, 
                                                              @CEL_TEMPO_SEGUNDO_INTERVALO, 
                                                              @CEL_TEMPO_TERCEIRO_INTERVALO, 
                                                              @CEL_HABILITA_ATUALIZACAO_SIMULTANEA, 
                                                              @CEL_NUMERO_LOJAS_ATUALIZACAO,
                                                              @CEL_LOJAS_GLOBAL_SELECIONADAS,
                                                              @CEL_CADASTROS_PARA_ESPELHAMENTO,
                                                              @CEL_CAMPOS_ITEM_PARA_IGNORAR);";


                    else
                        sql = @"UPDATE tbCfgEspelhoLoja SET 
                                                          CEL_LOJA_PRINCIPAL = @CEL_LOJA_PRINCIPAL, 
                                                          CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL = @CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, 
                                                          CEL_HABILITA_ATUALIZACAO_MANUAL = @CEL_HABILITA_ATUALIZACAO_MANUAL, 
                                                          CEL_HABILITA_ATUALIZACAO_POR_INTERVALO = @CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, 
                                                          CEL_INTERVALO_EM_MIN_ATIVO = @CEL_INTERVALO_EM_MIN_ATIVO, 
                                                          CEL_INTERVALO_VARIAVEL_ATIVO = @CEL_INTERVALO_VARIAVEL_ATIVO, 
                                                          CEL_INTERVALO_EM_MIN = @CEL_INTERVALO_EM_MIN, 
                                                          CEL_TEMPO_PRIMEIRO_INTERVALO = @CEL_TEMPO_PRIMEIRO_INTERVALO, 
                                                          CEL_TEMPO_SEGUNDO_INTERVALO = @CEL_TEMPO_SEGUNDO_INTERVALO, 
                                                          CEL_TEMPO_TERCEIRO_INTERVALO = @CEL_TEMPO_TERCEIRO_INTERVALO, 
                                                          CEL_HABILITA_ATUALIZACAO_SIMULTANEA = @CEL_HABILITA_ATUALIZACAO_SIMULTANEA, 
                                                          CEL_NUMERO_LOJAS_ATUALIZACAO = @CEL_NUMERO_LOJAS_ATUALIZACAO,
                                                          CEL_LOJAS_GLOBAL_SELECIONADAS = @CEL_LOJAS_GLOBAL_SELECIONADAS,
                                                          CEL_CADASTROS_PARA_ESPELHAMENTO = @CEL_CADASTROS_PARA_ESPELHAMENTO,
                                                          CEL_CAMPOS_ITEM_PARA_IGNORAR = @CEL_CAMPOS_ITEM_PARA_IGNORAR 
                                                        WHERE CEL_SEQUENCIAL = @CEL_SEQUENCIAL;";



                    Entidade.Data = DateTime.Now;
                    var sqlComand = new SqlCommand(sql, Conexao);

                    sqlComand.CommandType = CommandType.Text;
                    sqlComand.Transaction = transaction;
                    // CEL_SEQUENCIAL is added for both statements; the INSERT text never
                    // references it, and SQL Server accepts a parameter the query does not use.
                    sqlComand.Parameters.AddWithValue("CEL_SEQUENCIAL", Entidade.Sequencial);
                    sqlComand.Parameters.AddWithValue("CEL_LOJA_PRINCIPAL", Entidade.LojaPrincipal);
                    sqlComand.Parameters.AddWithValue("CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL", Entidade.HabilitaReplicacaoLojaPrincipal);
                    sqlComand.Parameters.AddWithValue("CEL_HABILITA_ATUALIZACAO_MANUAL", Entidade.HabilitaAtualizacaoManual);
                    sqlComand.Parameters.AddWithValue("CEL_HABILITA_ATUALIZACAO_POR_INTERVALO", Entidade.HabilitaAtualizacaoPorIntervalo);
                    sqlComand.Parameters.AddWithValue("CEL_INTERVALO_EM_MIN_ATIVO", Entidade.IntervaloEmMinAtivo);
                    sqlComand.Parameters.AddWithValue("CEL_INTERVALO_VARIAVEL_ATIVO", Entidade.IntervaloVariavelAtivo);
                    sqlComand.Parameters.AddWithValue("CEL_INTERVALO_EM_MIN", Entidade.IntervaloEmMin);
                    sqlComand.Parameters.AddWithValue("CEL_TEMPO_PRIMEIRO_INTERVALO", Entidade.TempoPrimeiroIntervalo);
                    sqlComand.Parameters.AddWithValue("CEL_TEMPO_SEGUNDO_INTERVALO", Entidade.TempoSegundoIntervalo);
                    sqlComand.Parameters.AddWithValue("CEL_TEMPO_TERCEIRO_INTERVALO", Entidade.TempoTerceiroIntervalo);
                    sqlComand.Parameters.AddWithValue("CEL_HABILITA_ATUALIZACAO_SIMULTANEA", Entidade.HabilitaAtualizacaoSimultanea);
                    sqlComand.Parameters.AddWithValue("CEL_NUMERO_LOJAS_ATUALIZACAO", Entidade.NumeroLojasAtualizacao);
                    // Null strings are sent as DBNull.Value because a parameter whose value is
                    // null counts as not supplied, and the command would fail.
                    sqlComand.Parameters.AddWithValue("CEL_LOJAS_GLOBAL_SELECIONADAS", (object)Entidade.LojasGlobalSelecionadas ?? DBNull.Value);
                    sqlComand.Parameters.AddWithValue("CEL_CADASTROS_PARA_ESPELHAMENTO", (object)Entidade.CadastrosParaEspelhamento ?? DBNull.Value);
                    sqlComand.Parameters.AddWithValue("CEL_CAMPOS_ITEM_PARA_IGNORAR", (object)Entidade.CamposParaIgnorar ?? DBNull.Value);

                    sqlComand.ExecuteNonQuery();

                    if (NovoRegistro)
                    {
                        // After an insert the same command, still on this connection and
                        // transaction, reads the new key, with parameters cleared since this query
                        // uses none. If the row gets key 7, Entidade.Sequencial becomes 7, Salva
                        // clears NovoRegistro, and the next save runs the UPDATE with WHERE
                        // CEL_SEQUENCIAL = 7.
                        sqlComand.CommandText = "SELECT @@IDENTITY";
                        sqlComand.Parameters.Clear();

                        Entidade.Sequencial = Convert.ToInt32(sqlComand.ExecuteScalar());
                    }
                    // The commit comes after the key is read back, so an insert is kept only when
                    // Entidade.Sequencial was also updated.
                    transaction.Commit();
                    return true;
                }
                // Reached only when BeginTransaction returned null; nothing was written.
                return false;
            }
            catch (Exception err)
            {

                // The error is written to the console, the error message and event are set, and
                // false is returned.
                Console.WriteLine(err.Message);
                if (transaction != null)
                    transaction.Rollback();

                // The message is stored before InvocaErroCadastro so it is already in place when
                // the error is signalled.
                MensagemErroCadastro = err.Message;
                InvocaErroCadastro();

                return false;
            }
        }
    }

}
