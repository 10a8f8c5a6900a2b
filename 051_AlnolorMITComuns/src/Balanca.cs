/*
 * Maps rows of tbBalanca to BalancaVO objects and reads, writes and deletes them using the
 * connection, state and event hooks inherited from CadastroMIT. AtualizaDados loads a one-row
 * result into Entidade through GetData and MontaTO, Salva writes Entidade through SalvaRegistro,
 * and Exclui updates and unlinks the related MIT rows before calling Exclui(transacao), all in one
 * transaction. Most public methods open the connection themselves and close it in a finally block.
 * The static ImportaArquivo works on one transaction throughout: it sets BAL_STATUS 0 on every
 * row, upserts each usable file line with status 1 through SalvaRegistro, and then runs three
 * queries taken from BD_SQL.Tabela.tbBalanca.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnolor.MIT.Comuns.VO;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Alnolor.Componentes;
using System.Reflection;
using System.ServiceModel;

namespace Alnolor.MIT.Comuns
{
    public class Balanca : CadastroMIT
    {
        /// <summary>
        /// Backing field for Entidade. GetData replaces the object, while LimpaCampos resets the
        /// same object in place.
        /// </summary>
        private BalancaVO _Entidade;
        public BalancaVO Entidade
        {
            get { return _Entidade;}
            set { _Entidade = value; }
        }

        /// <summary>
        /// Tabela is later passed to ListaRegistros by the filtered SelecionaBalancas.
        /// </summary>
        public Balanca()
        {
            _Entidade = new BalancaVO();
            Tabela = "tbBalanca";
            Chave = "BAL_CODIGO";
        }

        /// <summary>
        /// Any missing column, DBNull value or bad format throws inside the try block, so the
        /// method returns null instead of throwing. GetData relies on this null, and the list
        /// methods add whatever is returned.
        /// </summary>
        private BalancaVO MontaTO(DataRow linha)
        {
            try
            {
                BalancaVO to = new BalancaVO();
                to.Sequencial = Convert.ToInt32(linha["BAL_CODIGO"]);
                to.CodigoDepartamento = Convert.ToInt32(linha["DPT_SEQUENCIAL"].ToString());
                to.CodigoLoja = Convert.ToInt32(linha["LOJA_COD"]);
                to.Data = (DateTime)linha["BAL_DATA"];
                to.Descricao = linha["BAL_DESCRICAO"].ToString();
                to.IP = linha["BAL_IP"].ToString();


                // Builds the display text from the code padded to two digits. For example,
                // Sequencial 7 with Descricao "Front" gives "07 - Front", Sequencial 123 with an
                // empty description gives just "123".
                to.DescricaoParaListas = to.Sequencial.ToString("00");
                if (to.Descricao.Length != 0)
                    to.DescricaoParaListas += " - " + to.Descricao;
                return to;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false when MontaTO returned null, because reading Sequencial on the null result
        /// throws and is caught here; the entity then keeps its previous value.
        /// </summary>
        private bool GetData(DataRow linha)
        {
            try
            {
                BalancaVO to = MontaTO(linha);
                Codigo = to.Sequencial.ToString();
                Entidade = to;
                // IndiceAtual is kept equal to the loaded key string.
                IndiceAtual = Codigo;
                // Marks the record as existing, so the next SalvaRegistro picks the update
                // statement instead of the insert.
                NovoRegistro = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads only when the first table holds exactly one row. No tables, zero rows, or two or
        /// more rows all end in LimpaCampos and the empty-record event.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];

                if (GetData(linha))
                    InvocaDadoAtualizado();
                else
                    InvocaErroCadastro();
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Clears the keys and resets the current Entidade object field by field, with Data set to
        /// the current time. It then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            Entidade.Sequencial = 0;
            Entidade.Descricao = string.Empty;
            Entidade.IP = string.Empty;
            Entidade.CodigoLoja = 0;
            Entidade.CodigoDepartamento = 0;
            Entidade.Data = DateTime.Now;
            InvocaCadastroVazio();
        }

        /// <summary>
        /// If transacao is null, the method begins, commits and on error rolls back its own
        /// transaction. If the caller passes one, as ImportaArquivo does, committing and rolling
        /// back are left to the caller and errors are rethrown.
        /// </summary>
        private bool SalvaRegistro(SqlTransaction transacao)
        {
            bool stransacao = false;
            if (transacao == null)
            {
                stransacao = true;
                transacao = Conexao.BeginTransaction();
            }
            try
            {
                if (transacao == null)
                    return false;

                string query;
                // Both statements force BAL_STATUS to 1, which undoes the 0 set by
                // MarcaBalancasToDelete for every row saved. BAL_DATA is written by neither
                // statement.
                if (NovoRegistro)
                    query = "insert into tbBalanca "
                                + "(BAL_CODIGO,DPT_SEQUENCIAL,LOJA_COD,BAL_IP,BAL_DESCRICAO, BAL_STATUS) "
                                + "values "
                                + "(@BAL_CODIGO,@DPT_SEQUENCIAL,@LOJA_COD,@BAL_IP,@BAL_DESCRICAO, 1)"; //o status eh de forma forcada.
                else
                    query = "update tbBalanca set "
                                + "DPT_SEQUENCIAL = @DPT_SEQUENCIAL, "
                                + "LOJA_COD= @LOJA_COD,"
                                + "BAL_IP = @BAL_IP, "
                                + "BAL_STATUS = 1, "
                                + "BAL_DESCRICAO = @BAL_DESCRICAO "
                                + " where BAL_CODIGO  = @BAL_CODIGO ";

                SqlCommand command = new SqlCommand(query, Conexao);
                command.Transaction = transacao;
                // The key value comes from the Codigo string, not Entidade.Sequencial, so Codigo
                // must be set before saving.
                command.Parameters.AddWithValue("@BAL_CODIGO", Codigo);
                command.Parameters.AddWithValue("@DPT_SEQUENCIAL", Entidade.CodigoDepartamento);
                command.Parameters.AddWithValue("@LOJA_COD", Entidade.CodigoLoja);
                command.Parameters.AddWithValue("@BAL_IP", Entidade.IP);
                command.Parameters.AddWithValue("@BAL_DESCRICAO", Entidade.Descricao);
                command.ExecuteNonQuery();

                if (stransacao)
                    transacao.Commit();
                return true;
            }
            catch (Exception erro)
            {
                if (transacao != null && stransacao)
                    transacao.Rollback();
                throw erro;
            }
        }

        /// <summary>
        /// Errors do not escape. They end up in UltimaExcecao and MensagemErroCadastro and raise
        /// the error event, and the method returns false.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;
            try
            {
                AbreConexao();
                retorno = SalvaRegistro(null);
                // Reached whenever SalvaRegistro returns without throwing, so a following Salva
                // issues an update for the same key.
                NovoRegistro = false;
            }
            catch (Exception erro)
            {
                UltimaExcecao = erro;
                retorno = false;
                MensagemErroCadastro = erro.Message;
                InvocaErroCadastro();
            }
            finally
            {
                FechaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Runs everything on one transaction: it touches tbMit, then removes the link rows from
        /// the three association tables, then calls Exclui(transacao). Any failure rolls all of it
        /// back, stores UltimaExcecao and returns false, and the connection is closed either way.
        /// </summary>
        public override bool Exclui()
        {
            AbreConexao();
            try
            {
                SqlTransaction transacao = Conexao.BeginTransaction();
                try
                {
                    StringBuilder stb = new StringBuilder();
                    // Sets MIT_DATA to the server time on every tbMit row linked through
                    // tbMITBalancas. This must run before the link rows are deleted below, because
                    // afterwards the join would find nothing.
                    stb.Append(" UPDATE tbMit SET tbMit.MIT_DATA = Getdate()");
                    stb.Append(" FROM   tbMit ");
                    stb.Append(" INNER JOIN tbMITBalancas ON tbMit.MIT_SEQUENCIAL = tbMITBalancas.MIT_SEQUENCIAL");
                    stb.Append(" WHERE ");
                    stb.Append(" tbMITBalancas.BAL_CODIGO = @BAL_CODIGO ");
                    using (SqlCommand cmd = new SqlCommand(stb.ToString(), Conexao, transacao))
                    {
                        // This uses Entidade.Sequencial while the deletes use Codigo, and GetData
                        // fills both from the same row.
                        cmd.Parameters.AddWithValue("@BAL_CODIGO", Entidade.Sequencial);
                        cmd.ExecuteNonQuery();
                    }

                    string query = "delete tbMitBalancas where bal_codigo = @BAL_CODIGO";
                    using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@BAL_CODIGO", Codigo);
                        cmd.ExecuteNonQuery();
                    }

                    query = "delete from tbMitLightBalancas where BAL_CODIGO = @BAL_CODIGO ";
                    using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@BAL_CODIGO", Codigo);
                        cmd.ExecuteNonQuery();
                    }

                    query = "delete from tbMitCastProBalancas where BAL_CODIGO = @BAL_CODIGO ";
                    using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@BAL_CODIGO", Codigo);
                        cmd.ExecuteNonQuery();
                    }

                    Exclui(transacao);
                    transacao.Commit();
                    return true;
                }
                catch (Exception erro)
                {
                    UltimaExcecao = erro;
                    transacao.Rollback();
                    return false;
                }
            }
            finally { FechaConexao(); }
        }

        /// <summary>
        /// Keeps the association tables and deletes only tbBalanca rows.
        /// </summary>
        public void ApagaTodosRegistros()
        {
            ApagaTodosRegistros(false);
        }

        /// <summary>
        /// The statements run without a transaction, so each delete stands on its own, and a
        /// failure partway leaves the earlier deletes done. Errors are reported through
        /// MensagemErroCadastro and the error event rather than thrown.
        /// </summary>
        public void ApagaTodosRegistros(bool apagaAssociacoes)
        {
            try
            {
                AbreConexao();
                if (apagaAssociacoes)
                {
                    string query1 = "DELETE tbMitLightBalancas";
                    using (SqlCommand cmdDeleta1 = new SqlCommand(query1, Conexao))
                    {
                        cmdDeleta1.CommandType = CommandType.Text;
                        cmdDeleta1.ExecuteNonQuery();
                    }

                    string query2 = "DELETE tbMitbalancas";
                    using (SqlCommand cmdDeleta2 = new SqlCommand(query2, Conexao))
                    {
                        cmdDeleta2.CommandType = CommandType.Text;
                        cmdDeleta2.ExecuteNonQuery();
                    }

                    string query3 = "DELETE tbMitCastProBalancas";
                    using (SqlCommand cmdDeleta3 = new SqlCommand(query3, Conexao))
                    {
                        cmdDeleta3.CommandType = CommandType.Text;
                        cmdDeleta3.ExecuteNonQuery();
                    }
                }

                string query = "delete tbBalanca";
                using (SqlCommand cmdDeleta = new SqlCommand(query, Conexao))
                {
                    cmdDeleta.CommandType = CommandType.Text;
                    cmdDeleta.ExecuteNonQuery();
                }
            }
            catch (Exception Ex)
            {
                MensagemErroCadastro = Ex.Message;
                InvocaErroCadastro();
            }
            finally { FechaConexao(); }
        }

        public List<BalancaVO> SelecionaBalancas()
        {
            return SelecionaBalancas(string.Empty);
        }

        /// <summary>
        /// Returns the rows linked to the given player plus the rows linked to no player of any
        /// kind. The player type picks the association table and key column, and any other type
        /// falls back to tbMitBalancas and MIT_SEQUENCIAL. The two halves cannot overlap, because
        /// the second half excludes rows found in any of the three tables, so UNION ALL yields no
        /// duplicates.
        /// </summary>
        public List<BalancaVO> SelecionaBalancasNaoAssociadas(int mit_sequencial, Enumerates.TipoMITPlayer tipoMitPlayer)
        {
            string tabelaAssociativa = "tbMitBalancas";
            string codigoMit = "MIT_SEQUENCIAL";
            if (tipoMitPlayer == Enumerates.TipoMITPlayer.MitPlayerLight)
            {
                tabelaAssociativa = "tbMitLightBalancas";
                codigoMit = "MPL_SEQUENCIAL";
            }
            else if (tipoMitPlayer == Enumerates.TipoMITPlayer.MitCastPro)
            {
                tabelaAssociativa = "tbMitCastProBalancas";
                codigoMit = "MCP_SEQUENCIAL";
            }

            StringBuilder stb = new StringBuilder();
            // Only fixed table and column names and an int are formatted into the text. For
            // example, MitPlayerLight with 5 gives "SELECT BAL_CODIGO FROM tbMitLightBalancas
            // WHERE MPL_SEQUENCIAL = 5".
            stb.Append(string.Format("SELECT * FROM tbBalanca WHERE BAL_CODIGO IN (SELECT BAL_CODIGO FROM {0} WHERE {1} = {2}) ", tabelaAssociativa, codigoMit, mit_sequencial));
            stb.Append("UNION ALL ");
            stb.Append("SELECT * FROM tbBalanca WHERE BAL_CODIGO NOT IN(SELECT BAL_CODIGO FROM tbMitBalancas) AND BAL_CODIGO NOT IN (SELECT BAL_CODIGO FROM tbMitLightBalancas) AND BAL_CODIGO NOT IN (SELECT BAL_CODIGO FROM tbMitCastProBalancas)");

            AbreConexao();
            // Unlike SelecionaBalancas, this returns an empty list when nothing matches.
            List<BalancaVO> entidades = new List<BalancaVO>();
            try
            {
                SqlDataAdapter cmd = new SqlDataAdapter(stb.ToString(), Conexao);
                DataTable tabela = new DataTable();
                cmd.Fill(tabela);

                foreach (DataRow linha in tabela.Rows)
                {
                    entidades.Add(MontaTO(linha));
                }
            }
            finally { FechaConexao(); }

            return entidades;
        }

        public List<BalancaVO> SelecionaBalancas(int codigoDepartamento)
        {
            // For example, 3 becomes the filter "DPT_SEQUENCIAL = 3".
            return SelecionaBalancas("DPT_SEQUENCIAL = " + codigoDepartamento.ToString());
        }

        /// <summary>
        /// Returns null, not an empty list, when there is no table or no row, so callers must check
        /// for null.
        /// </summary>
        private List<BalancaVO> SelecionaBalancas(string filtro)
        {
            DataSet dados = ListaRegistros(Tabela, filtro, false);
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                List<BalancaVO> entidades = new List<BalancaVO>();
                foreach (DataRow linha in dados.Tables[0].Rows)
                {
                    entidades.Add(MontaTO(linha));
                }
                return entidades;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns false without touching the database if the file is missing. Each line is read as
        /// code|department code|IP, optionally followed by |description, and lines with fewer than
        /// three fields are skipped. Errors roll back the transaction and are rethrown, and the
        /// connection is closed in every case.
        /// </summary>
        public static bool ImportaArquivo(string arquivo, int lojaCodigo, string stringConexao)
        {
            if (!File.Exists(arquivo))
                return false;
            else
            {
                bool retorno = false;
                Balanca balanca = new Balanca();
                balanca.StringConexao = stringConexao;
                balanca.AbreConexao();
                balanca.TrabalharDesconectado = false;
                SqlTransaction transacao = balanca.Conexao.BeginTransaction();

                Departamento departamento = new Departamento();
                // Department lookups below receive the same transaction explicitly, so they run
                // inside the import.
                departamento.LinkCadastroMIT(balanca);

                try
                {
                    // Every row gets status 0 first, and rows saved from the file get status 1
                    // again. If marking fails, it has already rolled back and returns false, and
                    // the file is left untouched.
                    if (MarcaBalancasToDelete(balanca.Conexao, transacao))
                    {
                        using (StreamReader stream = new StreamReader(arquivo, Encoding.Default))
                        {
                            string linha;
                            while ((linha = stream.ReadLine()) != null)
                            {
                                string[] valores = linha.Split('|');
                                if (valores.Length < 3)
                                    continue;

                                int codigo = Convert.ToInt32(valores[0]);
                                balanca.Codigo = "0";
                                // Whether Localiza finds the code decides whether SalvaRegistro
                                // inserts or updates.
                                if (balanca.Localiza(codigo, transacao))
                                    balanca.NovoRegistro = false;
                                else
                                    balanca.NovoRegistro = true;

                                balanca.Codigo = codigo.ToString();
                                balanca.Entidade.Sequencial = codigo;
                                int codigoDepto = Convert.ToInt32(valores[1]);
                                // vamos pegar o sequencial do departamento informado no arq. de importacao
                                int sequencialDepto = departamento.GetDptSequencialPeloDptCodigo(codigoDepto, transacao);
                                // -1 means the department code has no match. The line is logged
                                // and skipped, and retorno keeps its previous value.
                                if (sequencialDepto == -1)
                                {
                                    LoggerApp.GeraLogBD(stringConexao, lojaCodigo, MethodBase.GetCurrentMethod().Name,"Erro ao importar balancas: Departamento não existe: Código: " + codigoDepto,Alnolor.Componentes.Logger.CategoriaLogAplicacao.Importacao);
                                    continue;
                                }
                                
                                balanca.Entidade.CodigoDepartamento = sequencialDepto;
                                balanca.Entidade.Data = DateTime.Now;
                                balanca.Entidade.IP = valores[2].Trim();
                                balanca.Entidade.CodigoLoja = lojaCodigo;
                                // A non-blank fourth field becomes the description, otherwise the
                                // IP is used, and either way it is cut to 40 characters. For
                                // example, "12|3|X|Front" gives Descricao "Front", while "12|3|X"
                                // gives "X".
                                if (valores.Length > 3 && valores[3].Trim().Length != 0)
                                    balanca.Entidade.Descricao = Metodos.TruncString(valores[3].Trim(), 40);
                                else 
                                    balanca.Entidade.Descricao = Metodos.TruncString(valores[2].Trim(), 40);

                                // Lines with an empty IP are not written but still count as
                                // success for retorno.
                                if (balanca.Entidade.IP != string.Empty)
                                {
                                    retorno = balanca.SalvaRegistro(transacao);
                                }
                                else
                                    retorno = true;
                            }
                        }
                        // retorno is overwritten on each processed line, so it reflects only the
                        // last one. If no line was processed it stays false, the file is kept and
                        // the cleanup queries are skipped, yet the commit below still keeps every
                        // row at status 0.
                        if (retorno)
                        {
                            // The file is deleted before the cleanup queries and before the
                            // commit.
                            File.Delete(arquivo);
                            retorno = ApagaBalancaToDelete(balanca.Conexao, transacao);
                        }
                        transacao.Commit();
                    }
                }
                catch (Exception erro)
                {
                    retorno = false;
                    if (transacao != null)
                        transacao.Rollback();
                    throw erro;
                }
                finally
                {
                    balanca.FechaConexao();
                }
                return retorno;
            }
        }

        /// <summary>
        /// Runs three queries from BD_SQL.Tabela.tbBalanca in order on the caller's transaction. On
        /// any failure it rolls back that transaction itself and returns false.
        /// </summary>
        private static bool ApagaBalancaToDelete(SqlConnection Conexao, SqlTransaction transacao)
        {
            try
            {
                string query = BD_SQL.Tabela.tbBalanca.QueryAtualizaDependenciasBalanca;
                using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }

                query = BD_SQL.Tabela.tbBalanca.QueryAtualizaDependenciasBalancaPlayerLight;
                using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }

                query = BD_SQL.Tabela.tbBalanca.QueryDeletaBalancasAnterioresAIntegracao;
                using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception)
            {
                if (transacao != null)
                    transacao.Rollback();
                return false;
            }
        }

        private static bool MarcaBalancasToDelete(SqlConnection Conexao, SqlTransaction transacao)
        {
            try
            {
                // The statement has no WHERE clause, so it sets status 0 on every row in the
                // table.
                string query = string.Format("update tbBalanca set BAL_STATUS = 0");
                using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception)
            {
                if (transacao != null)
                    transacao.Rollback();
                return false;
            }
        }

        /// <summary>
        /// Returns true only when a row with a different BAL_CODIGO has this IP, so the current
        /// record is never counted against itself. With a null Codigo, rows are compared against 0.
        /// For example, with Codigo "4" and the IP held only by row 4, it returns false.
        /// </summary>
        public bool ExisteBalancaComMesmoIP(string ip)
        {
            AbreConexao();

            try
            {
                string query = "SELECT Bal_codigo FROM tbBalanca WHERE BAL_IP = @BAL_IP AND BAL_CODIGO != @BAL_COGIDO";
                DataTable dados = new DataTable();

                SqlCommand cmd = new SqlCommand(query, Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@BAL_IP", ip);
                if (Codigo == null)
                    cmd.Parameters.AddWithValue("@BAL_COGIDO", 0);
                else
                    cmd.Parameters.AddWithValue("@BAL_COGIDO", Codigo);

                cmd.ExecuteNonQuery();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dados);
                }

                return dados.Rows.Count > 0;
            }
            finally { FechaConexao(); }
        }

        /// <summary>
        /// Returns the BAL_CODIGO of the first row returned for this IP, or -1 when there is none.
        /// The query has no ORDER BY, so when several rows share the IP, which one comes first is
        /// up to the server.
        /// </summary>
        public int SelecionaPorEnderecoIP(string ip)
        {
            int codigoBalanca = -1;
            AbreConexao();

            try
            {
                string query = "SELECT Bal_codigo FROM tbBalanca WHERE BAL_IP = @BAL_IP";
                DataTable dados = new DataTable();

                SqlCommand cmd = new SqlCommand(query, Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@BAL_IP", ip);
                cmd.ExecuteNonQuery();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dados);
                }
                if (dados.Rows.Count > 0)
                {
                    DataRow linha = dados.Rows[0];
                    codigoBalanca = Convert.ToInt32(linha["BAL_CODIGO"]);
                }
            }
            finally { FechaConexao(); }

            return codigoBalanca;
        }

    }
}
