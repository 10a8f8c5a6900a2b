/*
 * Persists tbGradeCastPro grade records and keeps the MIT records linked to a grade in step with
 * it. GetData copies a row into Entidade and Codigo and may resave it to normalise the code;
 * AtualizaDados drives it and raises the success, error or empty events. Salva opens the
 * connection and delegates to SalvaRegistro, which runs the insert or update in its own
 * transaction. Exclui and AtualizaHashMITs likewise each open the connection, run one transaction
 * and close the connection in finally. The static media check lists every grade and searches each
 * one's JSON configuration for a content type and sequential, returning the matching grade
 * descriptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.Implementation;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class GradeCastPro : CadastroMIT
    {
        /// <summary>
        /// Public field holding the current record; GetData and LimpaCampos overwrite its members
        /// in place rather than replacing the object.
        /// </summary>
        public GradeCastProVO Entidade;

        public GradeCastPro()
        {
            Entidade = new GradeCastProVO();
            Tabela = "tbGradeCastPro";
            Chave = "GCP_CODIGO";
        }

        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        /// <summary>
        /// Returns false when any column is missing, DBNull or of another type, since the casts
        /// throw and the catch swallows everything.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                Entidade.Sequencial = (int)linha["GCP_SEQUENCIAL"];
                Codigo = linha["GCP_CODIGO"].ToString();
                Entidade.Descricao = linha["GCP_DESCRICAO"].ToString();
                Entidade.Modelo = (ModeloGrade)(int)linha["GCP_MODELO"];
                Entidade.Data = (DateTime)linha["GCP_DATA"];
                Entidade.DadosConfiguracao = linha["GCP_DADOS_CONFIGURACAO"].ToString();

                // Marks the loaded row as existing, so a following Salva takes the update path.
                IndiceAtual = Codigo;
                NovoRegistro = false;

                // Codes are kept as six-digit zero-padded text. A stored "42" pads to "000042",
                // differs, and is written back through an update, and that save's result becomes
                // GetData's result. A stored "000042" pads to itself and returns true with no
                // write.
                if (Codigo != string.Format("{0:000000}", Convert.ToInt32(linha["GCP_CODIGO"].ToString())))
                {
                    Codigo = string.Format("{0:000000}", Convert.ToInt32(linha["GCP_CODIGO"].ToString()));
                    return Salva();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Exactly one row is required; zero rows and several rows both clear the fields and
            // raise OnCadastroVazio instead.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                {
                    if (OnDadoAtualizado != null)
                    {
                        OnDadoAtualizado(this, new EventArgs());
                    }
                }
                else
                {
                    if (OnErroCadastro != null)
                    {
                        OnErroCadastro(this, new EventArgs());
                    }
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Sequencial and Data keep their previous values, and Modelo goes back to Modelo1.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            IndiceAtual = String.Empty;
            Entidade.Descricao = String.Empty;
            Entidade.Modelo = ModeloGrade.Modelo1;
            Entidade.DadosConfiguracao = String.Empty;
            if (OnCadastroVazio != null)
            {
                OnCadastroVazio(this, new EventArgs());
            }
        }

        /// <summary>
        /// Expects Conexao to be open already, as Salva ensures through AbreConexao. The insert or
        /// update and the identity read share one transaction, so a failure in either rolls both
        /// back and returns false.
        /// </summary>
        private bool SalvaRegistro()
        {
            SqlTransaction transacao = Conexao.BeginTransaction();

            BD_SQL.Tabela.tbGradeCastPro tbGradeCastPro = new BD_SQL.Tabela.tbGradeCastPro();

            try
            {
                if (transacao == null)
                {
                    return false;
                }

                String query;

                if (NovoRegistro == true)
                {
                    query = tbGradeCastPro.QueryInsere;
                }
                else
                {
                    query = tbGradeCastPro.QueryAtualiza;
                }

                // Data is stamped at save time, so the value written, and left in Entidade, is the
                // moment of saving.
                Entidade.Data = DateTime.Now;
                SqlCommand cmd = new SqlCommand(query, Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = transacao;
                cmd.Parameters.AddWithValue("@GCP_CODIGO", Codigo);
                cmd.Parameters.AddWithValue("@GCP_DESCRICAO", Entidade.Descricao);
                cmd.Parameters.AddWithValue("@GCP_DATA", Entidade.Data);
                cmd.Parameters.AddWithValue("@GCP_MODELO", (int)Entidade.Modelo);
                cmd.Parameters.AddWithValue("@GCP_DADOS_CONFIGURACAO", Entidade.DadosConfiguracao);

                // Only the update query receives GCP_SEQUENCIAL; an insert gets its sequential
                // from the database afterwards.
                if (NovoRegistro == false)
                {
                    cmd.Parameters.AddWithValue("@GCP_SEQUENCIAL", Entidade.Sequencial);
                }

                cmd.ExecuteNonQuery();

                if (NovoRegistro)
                {
                    // Runs on the same connection and transaction right after the insert, so it
                    // reads the identity just generated. If the new row gets identity 17,
                    // Entidade.Sequencial becomes 17.
                    cmd.CommandText = "SELECT @@IDENTITY";
                    cmd.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(cmd.ExecuteScalar());
                }

                transacao.Commit();

                return true;
            }
            catch (Exception)
            {
                if (transacao != null)
                {
                    transacao.Rollback();
                }

                return false;
            }
        }

        /// <summary>
        /// NovoRegistro is reset only when SalvaRegistro succeeds, so a failed first insert is
        /// retried as an insert on the next call.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;
            try
            {
                AbreConexao();

                // Failures inside SalvaRegistro return false without raising OnErroCadastro. Only
                // exceptions that escape it, such as from AbreConexao, set MensagemErroCadastro
                // and raise the event.
                retorno = SalvaRegistro();

                if (retorno)
                {
                    NovoRegistro = false;
                }
            }
            catch (Exception ex)
            {
                retorno = false;
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                {
                    OnErroCadastro(this, new EventArgs());
                }
            }
            finally
            {
                FechaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Deletes the current grade in one transaction. First it sets MCP_DATA to the server time
        /// on every tbMITCastPro row scheduled with this grade through tbProgramacaoMITCastPro. Any
        /// exception after the transaction starts rolls back both steps and returns false, and the
        /// connection is closed in every case.
        /// </summary>
        public override bool Exclui()
        {
            AbreConexao();
            try
            {
                SqlTransaction transacao = Conexao.BeginTransaction();

                try
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(" UPDATE tbMITCastPro SET tbMITCastPro.MCP_DATA = Getdate()");
                    query.Append(" FROM   tbMITCastPro");
                    query.Append(" INNER JOIN tbProgramacaoMITCastPro ON tbMITCastPro.MCP_SEQUENCIAL = tbProgramacaoMITCastPro.MCP_SEQUENCIAL");
                    query.Append(" WHERE tbProgramacaoMITCastPro.GCP_SEQUENCIAL = @GCP_SEQUENCIAL");

                    using (SqlCommand cmdAtualizaGradeCast = new SqlCommand(query.ToString(), Conexao, transacao))
                    {
                        // Uses Entidade.Sequencial, so the grade must already be loaded, for
                        // example by GetData, before Exclui runs.
                        cmdAtualizaGradeCast.Parameters.AddWithValue("@GCP_SEQUENCIAL", Entidade.Sequencial);
                        cmdAtualizaGradeCast.ExecuteNonQuery();
                    }

                    // The base delete receives this transaction, so it commits or rolls back
                    // together with the update above.
                    base.Exclui(transacao);

                    transacao.Commit();

                    return true;
                }
                catch (Exception)
                {
                    transacao.Rollback();

                    return false;
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Gives every MIT scheduled with grade idGrade a fresh GUID in MCP_HASH_SALVO, all inside
        /// one transaction. With no scheduled MITs it commits with nothing changed and still
        /// returns true. Any failing update rolls back all earlier ones and returns false.
        /// </summary>
        public bool AtualizaHashMITs(int idGrade)
        {
            AbreConexao();
            try
            {
                SqlTransaction transacao = Conexao.BeginTransaction();
                DataSet ds = new DataSet();

                try
                {
                    // idGrade is an int, so the formatted SQL text always holds a plain number
                    // there.
                    string query = string.Format("SELECT DISTINCT MCP_SEQUENCIAL FROM tbProgramacaoMITCastPro WHERE GCP_SEQUENCIAL = {0}", idGrade);

                    using (SqlCommand cmdProgramacaoMITCastPro = new SqlCommand(query, Conexao, transacao))
                    {
                        cmdProgramacaoMITCastPro.CommandType = CommandType.Text;
                        using (SqlDataAdapter da = new SqlDataAdapter(cmdProgramacaoMITCastPro))
                        {
                            da.Fill(ds);
                        }
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            DataTable tabelaProgramacoes = ds.Tables[0];
                            for (int i = 0; i < tabelaProgramacoes.Rows.Count; i++)
                            {
                                AtualizaHashMIT(tabelaProgramacoes.Rows[i], transacao);
                            }
                        }

                        transacao.Commit();
                    }

                    return true;
                }
                catch (Exception)
                {
                    transacao.Rollback();

                    return false;
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        private void AtualizaHashMIT(DataRow dr, SqlTransaction transacao)
        {
            int MCP_SEQUENCIAL = Convert.ToInt32(dr["MCP_SEQUENCIAL"]);
            // A new GUID is made on each call, so every MIT gets a distinct hash value, even
            // within one grade.
            string tmpHashSalvo = Guid.NewGuid().ToString();
            string sqlUpdate = string.Format("UPDATE tbMITCastPro SET MCP_HASH_SALVO = '{0}' WHERE MCP_SEQUENCIAL = {1}", tmpHashSalvo, MCP_SEQUENCIAL);
            using (SqlCommand cmdUpdateMIT = new SqlCommand(sqlUpdate, Conexao, transacao))
            {
                cmdUpdateMIT.ExecuteNonQuery();
            }
        }

        #region Método da verificação se mídia esta em uso na grade

        /// <summary>
        /// Returns null when the listing yields no table or no rows. Otherwise it returns an array
        /// that may be empty, so callers must handle both cases.
        /// </summary>
        public static string[] VerificaSeMidiaEstaEmUso(GradeLight.TipoConteudoLight tipoConteudo, int sequencial)
        {
            string[] nomeMitsUtilizandoMidia = null;
            // A separate instance, disposed at the end of the block, performs the listing.
            using (GradeCastPro bd = new GradeCastPro())
            {
                DataSet ds = bd.ListaRegistros(true);
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                        nomeMitsUtilizandoMidia = VerificaDataTablePorMidiaEmUso(tipoConteudo, sequencial, dt);
                }
            }
            return nomeMitsUtilizandoMidia;
        }

        /// <summary>
        /// Collects the GCP_DESCRICAO values, not MIT names, of each grade whose non-empty
        /// configuration JSON refers to the content. Rows with DBNull or empty JSON are skipped.
        /// </summary>
        private static string[] VerificaDataTablePorMidiaEmUso(GradeLight.TipoConteudoLight tipoConteudo, int sequencial, DataTable dt)
        {
            List<string> nomeMitsUtilizandoMidia = new List<string>();
            bool estaUltimaBuscaEncontrouMaisMits = false;
            foreach (DataRow linha in dt.Rows)
            {
                object json = linha["GCP_DADOS_CONFIGURACAO"];
                if (json != DBNull.Value)
                {
                    string strJson = Convert.ToString(json);
                    if (!string.IsNullOrEmpty(strJson))
                    {
                        int countTemp = nomeMitsUtilizandoMidia.Count; 
                        string nomeGradeCast = linha["GCP_DESCRICAO"].ToString();
                        VerificaJSONPorMidiaEmUso(tipoConteudo, sequencial, nomeMitsUtilizandoMidia, ref estaUltimaBuscaEncontrouMaisMits, nomeGradeCast, strJson);
                        // The flag is recomputed from the list size after each call, so the value
                        // passed in by ref does not carry over between grades.
                        estaUltimaBuscaEncontrouMaisMits = nomeMitsUtilizandoMidia.Count - countTemp > 0;
                        
                        if (estaUltimaBuscaEncontrouMaisMits)
                        {
                            continue;
                        }
                    }
                }
            }
            return nomeMitsUtilizandoMidia.ToArray();
        }

        /// <summary>
        /// Deserialises the grade's JSON into its region list and adds nomeGradeCast at most once.
        /// Personalizado regions are matched through their ConteudoCustomizado entries; any other
        /// region is matched on its own TipoConteudo and SequencialConteudo. Example: when
        /// searching type T with sequential 7, a Personalizado region holding an entry (T, 7) adds
        /// the grade name and ends the inner loop, and the count check then stops the region loop.
        /// </summary>
        private static void VerificaJSONPorMidiaEmUso(GradeLight.TipoConteudoLight tipoConteudo, int sequencial, List<string> nomeMitsUtilizandoMidia, ref bool estaUltimaBuscaEncontrouMaisMits, string nomeGradeCast, string strJson)
        {
            List<DadosAssociadosRegiao> dadosAssocRegiao = (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(strJson, typeof(List<DadosAssociadosRegiao>));

            int countTemp = nomeMitsUtilizandoMidia.Count;
            foreach (DadosAssociadosRegiao dadoAssocRegiao in dadosAssocRegiao)
            {
                // A Personalizado region is never compared on its own SequencialConteudo, even
                // when tipoConteudo itself is Personalizado.
                if (dadoAssocRegiao.TipoConteudo == (int)GradeLight.TipoConteudoLight.Personalizado)
                {
                    foreach (ConteudoCustomizado ccp in dadoAssocRegiao.ConteudoCustomizado)
                    {
                        if (ccp.TipoConteudo == (int)tipoConteudo && ccp.SequencialConteudo == sequencial)
                        {
                            // If the name is already present, as when two grades share a
                            // description, nothing is added and the scan continues without
                            // stopping.
                            if (!nomeMitsUtilizandoMidia.Contains(nomeGradeCast))
                            {
                                nomeMitsUtilizandoMidia.Add(nomeGradeCast);
                                // This break leaves only the inner entry loop; the count check
                                // below ends the region loop.
                                break;
                            }
                        }
                    }
                }
                else if (dadoAssocRegiao.TipoConteudo == (int)tipoConteudo && dadoAssocRegiao.SequencialConteudo == sequencial)
                {
                    if (!nomeMitsUtilizandoMidia.Contains(nomeGradeCast))
                    {
                        nomeMitsUtilizandoMidia.Add(nomeGradeCast);
                        break;
                    }
                }
                // A region that added the name makes the count grow by one, which stops the scan
                // of the remaining regions.
                estaUltimaBuscaEncontrouMaisMits = nomeMitsUtilizandoMidia.Count - countTemp > 0;
                if (estaUltimaBuscaEncontrouMaisMits)
                {
                    break;
                }
            }
            
        }
        #endregion
    }
}
