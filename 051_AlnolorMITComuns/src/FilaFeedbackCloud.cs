/*
 * Reads and clears feedback messages queued in tbFilaFeedbackCloud, and supplies save parameters
 * for that queue table. Each of the three query methods opens its own connection to the master
 * catalog of the configured server. Inside the SQL batch it switches to MIT7_CENTRAL, runs its
 * statement, then switches back to the configured database name. Failures in those methods are
 * logged through LoggerApp and swallowed, so callers get an empty list or no effect instead of an
 * exception. A lazily created static instance is exposed for shared use, alongside ordinary
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using TBD = Alnolor.MIT.Comuns.BD_SQL.Tabela;

namespace Alnolor.MIT.Comuns
{
    public class FilaFeedbackCloud : CadastroBaseMIT
    {
        /// <summary>
        /// Backing field for Instancia; it stays null until the property is first read.
        /// </summary>
        private static FilaFeedbackCloud instancia;

        public FilaFeedbackCloudVO Entidade { get; set; }

        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        public FilaFeedbackCloud()
        {
            Entidade = new FilaFeedbackCloudVO();
            Tabela = new TBD.tbFilaFeedbackCloud().Nome;
            Chave = "FBC_CODIGO";
        }

        public static FilaFeedbackCloud Instancia
        {
            get
            {
                // The first read creates the instance, and every later read returns that same
                // object. There is no locking around this check.
                if (instancia == null)
                {
                    instancia = new FilaFeedbackCloud();
                }
                return instancia;
            }
        }

        /// <summary>
        /// Returns up to ten FBC_MSG_JSON strings whose text contains the given opcode. The list is
        /// empty when nothing matches or any step fails.
        /// </summary>
        public List<string> GetTopDezMsgJsonPorOpcode(string opcode)
        {
            var ret = new List<string>();

            try
            {
                CheckBanco checkBanco = new CheckBanco();

                // The table is named without a database. The leading use statement makes it
                // resolve in MIT7_CENTRAL even though the connection opens on master, and the
                // trailing use switches the session back to the configured database name.
                string query = $"use MIT7_CENTRAL; SELECT TOP (10) FBC_MSG_JSON FROM tbFilaFeedbackCloud WHERE FBC_MSG_JSON LIKE @padraoOpCode;use {checkBanco.BancoConfigurado};";
                using (SqlConnection conn = new SqlConnection(PegaConnectionStringMaster()))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand(query, conn))
                    {
                        // Wraps the opcode in % wildcards around the OpCode key text with its
                        // backslash-escaped quotes, which is the form the key takes inside the
                        // stored JSON. The opcode is passed as a parameter rather than spliced
                        // into the SQL.
                        cmd.Parameters.AddWithValue("@padraoOpCode", "%\"OpCode\\\":\\\"" + opcode + "\\\"%");
                        DataTable ds = new DataTable();
                        cmd.ExecuteNonQuery();
                        using (var adapter = new SqlDataAdapter(cmd))
                        {
                            adapter.Fill(ds);
                        }

                        if (ds.Rows.Count > 0)
                        {
                            for (int i = 0; i < ds.Rows.Count; i++)
                            {
                                string temp = ds.Rows[i]["FBC_MSG_JSON"].ToString();
                                ret.Add(temp);
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the method name and the message are logged. The exception is not rethrown,
                // so the caller receives the list as built so far, normally empty.
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro, "");
            }

            return ret;
        }

        /// <summary>
        /// Removes at most ten queued rows whose JSON carries the OpCode value PM, using a pattern
        /// fixed in the SQL text. Because TOP has no ORDER BY, which ten rows go is not defined.
        /// </summary>
        public void DeletaRegistroTopDezFilaFeedbackAtrasarDesistir()
        {
            try
            {
                CheckBanco checkBanco = new CheckBanco();

                string query = $"use MIT7_CENTRAL; DELETE TOP (10) FROM tbFilaFeedbackCloud WHERE FBC_MSG_JSON LIKE '%\"OpCode\\\":\\\"PM\\\"%';use {checkBanco.BancoConfigurado};";
                using (SqlConnection conn = new SqlConnection(PegaConnectionStringMaster()))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand(query, conn))
                    {
                        DataTable ds = new DataTable();
                        using (var adapter = new SqlDataAdapter(cmd))
                        {
                            // The DELETE runs when the adapter executes the command; the filled
                            // table is discarded.
                            adapter.Fill(ds);
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro, "");
            }
        }

        /// <summary>
        /// Empties the whole queue table in MIT7_CENTRAL. Errors are logged and swallowed, as in
        /// the other queue methods.
        /// </summary>
        public void DeletaRegistrosFilaFeedbackCloud()
        {
            try
            {
                CheckBanco checkBanco = new CheckBanco();

                string query = $"use MIT7_CENTRAL; DELETE FROM tbFilaFeedbackCloud;use {checkBanco.BancoConfigurado};";
                using (SqlConnection conn = new SqlConnection(PegaConnectionStringMaster()))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand(query, conn))
                    {
                        DataTable ds = new DataTable();
                        cmd.ExecuteNonQuery();
                        using (var adapter = new SqlDataAdapter(cmd))
                        {
                            adapter.Fill(ds);
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro, "");
            }
        }

        /// <summary>
        /// Builds eleven parameters from Entidade, with names produced by TabelaBase.GetParametro
        /// from the column names. The last two use FMI_ column names while the rest use FBC_.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[11];

            parametros[0] = new SqlParameter(TabelaBase.GetParametro("FBC_CODIGO"), Entidade.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("FBC_DATA"), Entidade.Data);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("FBC_MSG_JSON"), Entidade.MensagemJson);
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("FBC_DATA_CHEGADA"), Entidade.DataChegada);
            parametros[4] = new SqlParameter(TabelaBase.GetParametro("FBC_QTDE_TENTATIVAS"), Entidade.QuantidadeTentativas);
            parametros[5] = new SqlParameter(TabelaBase.GetParametro("FBC_RECEBIDO"), Entidade.Recebido);
            parametros[6] = new SqlParameter(TabelaBase.GetParametro("FBC_UNIDADE"), Entidade.Unidade);
            parametros[7] = new SqlParameter(TabelaBase.GetParametro("FBC_DEVICE_ID"), Entidade.DeviceId);
            parametros[8] = new SqlParameter(TabelaBase.GetParametro("FBC_SHARED_KEY"), Entidade.SharedKey);
            parametros[9] = new SqlParameter(TabelaBase.GetParametro("FMI_BAL_CODIGO"), Entidade.BalCodigo);
            parametros[10] = new SqlParameter(TabelaBase.GetParametro("FMI_SEQ_MSG_BAL"), Entidade.SeqMsgBal);

            return parametros;
        }

        /// <summary>
        /// Takes the currently configured connection string and changes only the initial catalog to
        /// master, keeping server and credentials. The use statements in each batch then pick the
        /// database.
        /// </summary>
        private string PegaConnectionStringMaster()
        {
            CheckBanco checkBanco = new CheckBanco();
            string connectionString = checkBanco.ConfiguracaoAtual();
            var builder = new SqlConnectionStringBuilder(connectionString);
            builder.InitialCatalog = "master";

            return builder.ToString();
        }
    }
}
