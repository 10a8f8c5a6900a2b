/*
 * Persists one grade record from tbGrade together with its list of content rows, and supports bulk
 * copying of all grades. The current record lives in Entidade, and CadastroMIT supplies the shared
 * connection, Codigo, IndiceAtual and NovoRegistro. Loading goes AtualizaDados → GetData →
 * CarregaConteudo. Saving goes Salva → SalvaRegistro → SalvaConteudo, which rewrites the contents
 * and reloads them. Salva opens and closes the connection itself, but SalvaRegistro and
 * SalvaConteudo expect it to be open already.
 */
using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes.Logger;
using System.Reflection;
using System.Text;
using Alnolor.MIT.Comuns.VO;
using System.Linq;

namespace Alnolor.MIT.Comuns
{
    public class Grade : CadastroMIT
    {
        #region propriedades e atributos
        /// <summary>
        /// Current grade being edited; GetData, SalvaGrades and the save path read and overwrite it
        /// in place.
        /// </summary>
        public GradeVO Entidade;
        #endregion

        #region eventos
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;
        #endregion

        #region construtor
        public Grade()
        {
            // The content list is created here so Clear and Add in the other methods never see
            // null.
            Entidade = new GradeVO();
            Entidade.Conteudo = new List<Alnolor.MIT.Comuns.VO.ConteudoVO>();
            Tabela = "tbGrade";
            Chave = "GRD_CODIGO";
        }
        #endregion

        #region metodos privados

        /// <summary>
        /// Rebuilds Entidade.Conteudo from the rows of this grade's Sequencial, so Sequencial must
        /// be set first. It returns false if any row fails to load, but the loop still goes on
        /// through the remaining rows.
        /// </summary>
        private bool CarregaConteudo()
        {
            bool resultado = true;
            Entidade.Conteudo.Clear();
            Conteudo obj = new Conteudo();
            // One helper object reads every row, so each row's values are copied into a new
            // ConteudoVO below; otherwise every list entry would be the same object.
            obj.LinkCadastroMIT(this);

            obj.Filtro = string.Format("GRD_SEQUENCIAL = {0}", Entidade.Sequencial);

            DataSet dados = obj.ListaRegistros();

            if (dados.Tables != null && dados.Tables.Count > 0)
            {
                foreach (DataRow item in dados.Tables[0].Rows)
                {
                    resultado &= obj.GetData(item);

                    var conteudo = new ConteudoVO();
                    conteudo.Data = obj.Entidade.Data;
                    conteudo.DataFinalApresentacao = obj.Entidade.DataFinalApresentacao;
                    conteudo.DataInicioApresentacao = obj.Entidade.DataInicioApresentacao;
                    conteudo.Grade = obj.Entidade.Grade;
                    conteudo.Midia = obj.Entidade.Midia;
                    conteudo.Noticia = obj.Entidade.Noticia;
                    conteudo.ConteudoWeb = obj.Entidade.ConteudoWeb;
                    conteudo.Ordem = obj.Entidade.Ordem;
                    conteudo.Sequencial = obj.Entidade.Sequencial;
                    conteudo.TabelaPreco = obj.Entidade.TabelaPreco;
                    conteudo.Tipo = obj.Entidade.Tipo;
                    conteudo.TempoApresentacao = obj.Entidade.TempoApresentacao;
                    conteudo.UtilizaControleExibicao = obj.Entidade.UtilizaControleExibicao;
                    conteudo.Zona = obj.Entidade.Zona;
                    Entidade.Conteudo.Add(conteudo);
                }
            }

            return resultado;
        }

        /// <summary>
        /// Fills Entidade from a tbGrade row and then its contents. Any exception, such as a null
        /// column or a non-numeric code, makes it return false.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                Entidade.Sequencial = (int)linha["GRD_SEQUENCIAL"];
                Codigo = linha["GRD_CODIGO"].ToString();
                Entidade.Descricao = linha["GRD_DESCRICAO"].ToString();
                Entidade.Modelo = (ModeloGrade)(int)linha["GRD_MODELO"];
                Entidade.Data = (DateTime)linha["GRD_DATA"];

                CarregaConteudo();

                IndiceAtual = Codigo;
                NovoRegistro = false;
                // A code is kept only if it already has six zero-padded digits. For example,
                // "000042" returns true, while "42" becomes "000042" and is written back through
                // Salva.
                if (Codigo == string.Format("{0:000000}", Convert.ToInt32(linha["GRD_CODIGO"].ToString())))
                    return true;

                Codigo = string.Format("{0:000000}", Convert.ToInt32(linha["GRD_CODIGO"].ToString()));
                return Salva();
            }
            catch
            {
                return false;
            }
        }

        

        #endregion

        #region metodos publicos
        /// <summary>
        /// Only exactly one row loads the record. Zero rows or several rows clear the fields
        /// instead, and that raises OnCadastroVazio.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                System.Data.DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado.Invoke(this, new EventArgs());
                }
                else
                {
                    if (OnErroCadastro != null)
                        OnErroCadastro.Invoke(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Sequencial and Data are left untouched, and Modelo goes back to Modelo1.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            Entidade.Descricao = string.Empty;
            Entidade.Modelo = ModeloGrade.Modelo1;
            Entidade.Conteudo.Clear();
            if (OnCadastroVazio != null)
                OnCadastroVazio.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Replaces all stored content of this grade by first deleting it and then inserting each
        /// item from Entidade.Conteudo. The list is then reloaded, so it matches the database.
        /// </summary>
        private bool SalvaConteudo()
        {
            bool resultado = true;

            try
            {
                string query = "delete tbConteudoGrade where GRD_SEQUENCIAL = @GRD_SEQUENCIAL";
                SqlCommand sql = new SqlCommand(query, Conexao);
                sql.CommandType = System.Data.CommandType.Text;
                sql.Parameters.AddWithValue("@GRD_SEQUENCIAL", Entidade.Sequencial);

                sql.ExecuteNonQuery();

                Conteudo obj = new Conteudo();
                for (int i = 0; i < Entidade.Conteudo.Count; i++)
                {
                    // The single helper is reset before each item so every item is saved as a new
                    // row.
                    obj.Novo();
                    // Each item is linked to the grade's current Sequencial, which a fresh insert
                    // only learns after SalvaRegistro reads the identity.
                    Entidade.Conteudo[i].Grade = Entidade.Sequencial;
                    obj.Entidade = Entidade.Conteudo[i];
                    resultado &= obj.Salva();
                }

                resultado &= CarregaConteudo();
            }
            catch
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Writes the grade row in its own transaction and then calls SalvaConteudo after the
        /// commit. With espelhamento set, it inserts the row with its existing Sequencial and takes
        /// Codigo from Entidade.Codigo, for copying grades as they are.
        /// </summary>
        private bool SalvaRegistro(bool espelhamento = false)
        {
            SqlTransaction transacao = Conexao.BeginTransaction();
            try
            {

                if (transacao == null)
                    return false;

                string query;

                if (NovoRegistro)
                    query = @"insert into tbGrade (GRD_CODIGO,GRD_DESCRICAO,GRD_DATA,GRD_MODELO) values (@GRD_CODIGO,@GRD_DESCRICAO,@DATA,@GRD_MODELO)";
                else
                    query = "update tbGrade set GRD_CODIGO = @GRD_CODIGO, GRD_DESCRICAO = @GRD_DESCRICAO, GRD_DATA = @DATA, GRD_MODELO = @GRD_MODELO where GRD_SEQUENCIAL = @GRD_SEQUENCIAL";

                if (espelhamento) {
                    query = @"insert into tbGrade (GRD_SEQUENCIAL, GRD_CODIGO,GRD_DESCRICAO,GRD_DATA,GRD_MODELO) values (@GRD_SEQUENCIAL, @GRD_CODIGO,@GRD_DESCRICAO,@DATA,@GRD_MODELO)";
                    Codigo = Entidade.Codigo;
                }

                // Each save stamps the current time into Data, so a loaded value never survives a
                // save.
                Entidade.Data = DateTime.Now;

                SqlCommand sql = new SqlCommand(query, Conexao);
                sql.CommandType = CommandType.Text;
                sql.Transaction = transacao;
                sql.Parameters.AddWithValue("@GRD_CODIGO", Codigo);
                sql.Parameters.AddWithValue("@GRD_DESCRICAO", Entidade.Descricao);
                sql.Parameters.AddWithValue("@DATA", Entidade.Data);
                sql.Parameters.AddWithValue("@GRD_MODELO", (int)Entidade.Modelo);

                if (!NovoRegistro)
                    sql.Parameters.AddWithValue("@GRD_SEQUENCIAL", Entidade.Sequencial);

               

                

                if (espelhamento)
                {
                    // SQL Server only accepts an explicit value for an identity column while
                    // IDENTITY_INSERT is on for that table, so it is switched on just around this
                    // insert.
                    SqlCommand idLigar = new SqlCommand("SET IDENTITY_INSERT tbGrade ON;", Conexao, transacao);
                    idLigar.ExecuteNonQuery();

                    sql.Parameters.AddWithValue("GRD_SEQUENCIAL", Entidade.Sequencial);
                    sql.ExecuteNonQuery();

                    SqlCommand idDesligar = new SqlCommand("SET IDENTITY_INSERT tbGrade OFF;", Conexao, transacao);
                    idDesligar.ExecuteNonQuery();           
                }
                else
                {
                    sql.ExecuteNonQuery();
                }
                if (NovoRegistro && !espelhamento)
                {
                    // A normal insert reads back the generated key so SalvaConteudo can link the
                    // content to it.
                    sql.CommandText = "SELECT @@IDENTITY";
                    sql.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(sql.ExecuteScalar());
                }
                
                transacao.Commit();

                return SalvaConteudo();
            }
            catch (Exception)
            {
                if (transacao != null)
                    transacao.Rollback();

                // After the rollback the exception is rethrown so that Salva can report it.
                throw;
            }
        }

        /// <summary>
        /// Builds a lightweight GradeVO with an empty content list and no Data. Enum.Parse accepts
        /// the stored number as text.
        /// </summary>
        private VO.GradeVO MontaVO(DataRow dr)
        {
            return new VO.GradeVO()
            {
                Sequencial = Convert.ToInt32(dr["GRD_SEQUENCIAL"]),
                Codigo = Convert.ToString(dr["GRD_CODIGO"]),
                Descricao = Convert.ToString(dr["GRD_DESCRICAO"]),
                Modelo = (Enumerates.ModeloGrade)Enum.Parse(typeof(Enumerates.ModeloGrade), dr["GRD_MODELO"].ToString()),
                Conteudo = new List<ConteudoVO>()
            };
        }

        public override bool Salva()
        {
            bool resultado = false;

            try
            {
                AbreConexao();
                resultado = SalvaRegistro();
                // This is reached only when no exception occurred, so a failed insert keeps
                // NovoRegistro true and can be retried.
                NovoRegistro = false;
            }
            catch (Exception ex)
            {
                resultado = false;
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro.Invoke(this, new EventArgs());
            }

            finally
            {
               FechaConexao();
            }

            return resultado;
        }

        /// <summary>
        /// Marks every tbMit row that has this grade in tbProgramacaoMIT with the current date, and
        /// deletes the grade in the same transaction. Any failure rolls back both steps and returns
        /// false.
        /// </summary>
        public override bool Exclui()
        {
            AbreConexao();
            try
            {
                SqlTransaction transacao = Conexao.BeginTransaction();

                try
                {
                    StringBuilder sql = new StringBuilder();
                    sql.Append(" UPDATE tbMit SET tbMit.MIT_DATA = Getdate()");
                    sql.Append(" FROM   tbMit");
                    sql.Append(" INNER JOIN tbProgramacaoMIT ON tbMit.MIT_SEQUENCIAL = tbProgramacaoMIT.MIT_SEQUENCIAL");
                    sql.Append(" WHERE tbProgramacaoMIT.GRD_SEQUENCIAL = @GRD_SEQUENCIAL");

                    using (var command = new SqlCommand(sql.ToString(), Conexao, transacao))
                    {
                        command.Parameters.AddWithValue("@GRD_SEQUENCIAL", Entidade.Sequencial);
                        command.ExecuteNonQuery();
                    }
                    
                    base.Exclui(transacao);                   

                    transacao.Commit();
                    return true;
                }

                catch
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
        /// Returns one GradeVO per tbGrade row, built by MontaVO without contents. If no table
        /// comes back, the list is empty.
        /// </summary>
        public List<VO.GradeVO> SelecionaTodasGrades() {
            List<VO.GradeVO> Grades = new List<VO.GradeVO>();
            DataSet dados = base.ListaRegistros("*", "tbGrade", string.Empty, "GRD_SEQUENCIAL");
            if (dados.Tables.Count > 0) {
                foreach (System.Data.DataRow item in dados.Tables[0].Rows) {
                    Grades.Add(MontaVO(item)); ;
                }
            }
            return Grades;
        }
        /// <summary>
        /// Errors are logged and not rethrown, so a caller cannot tell from the call whether
        /// anything was deleted.
        /// </summary>
        public void ApagaTodasGrades() {
            try {
                AbreConexao();
                var query = "DELETE FROM tbGrade";
                SqlCommand sql = new SqlCommand(query, Conexao);
                sql.CommandType = System.Data.CommandType.Text;
                sql.ExecuteNonQuery();
            }
            catch (Exception ex) {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erro);
            }
            finally {
                FechaConexao();
            }
        }
        /// <summary>
        /// Inserts each grade with its own Sequencial through the espelhamento path. The first
        /// failure stops the loop and is logged, and grades saved before it stay committed.
        /// Afterwards Entidade refers to the last item processed, and NovoRegistro stays true.
        /// </summary>
        public void SalvaGrades(List<GradeVO> lista) {
            try {
                AbreConexao();
                NovoRegistro = true;
                foreach (var item in lista) {
                    Entidade = item;
                    var resultado = SalvaRegistro(true);
                    if (!resultado) {
                        throw new Exception("Erro ao salvar registro.");
                    }

                }
                FechaConexao();
            }
            catch (Exception ex) {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erro);
                FechaConexao();
            }
            
        }
        #endregion
    }
}
