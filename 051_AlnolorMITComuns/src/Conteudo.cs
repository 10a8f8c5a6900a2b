/*
 * Maps rows of the tbConteudoGrade table to and from a single VO.ConteudoVO held in Entidade,
 * building on the CadastroMIT base for connection handling, lookups and listing. Loading goes
 * through AtualizaDados, which passes a one-row result to GetData; GetData fills the entity and,
 * according to the content type, loads the linked media, news, price table or web item through the
 * matching business class. Saving goes through Salva, which opens the connection before
 * SalvaRegistro starts its transaction, and NovoRegistro chooses between insert and update. Bulk
 * methods read, delete or reinsert every row of the table, and their errors are logged rather than
 * returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.Componentes.Logger;
using System.Reflection;

namespace Alnolor.MIT.Comuns
{
    public class Conteudo : CadastroMIT
    {
        /// <summary>
        /// Record currently loaded or being edited; GetData, LimpaCampos and the save methods all
        /// read and write this one instance.
        /// </summary>
        private VO.ConteudoVO _Entidade;

        public VO.ConteudoVO Entidade
        {
            get { return _Entidade; }
            set { _Entidade = value; }
        }

        #region Construtores
        /// <summary>
        /// Sets the table name and key column used by the base class. Chave is CGR_ORDEM, and
        /// GetData also sets Codigo from Ordem, while updates match rows by CGR_SEQUENCIAL.
        /// </summary>
        public Conteudo()
            : base()
        {
            _Entidade = new VO.ConteudoVO();
            this.Tabela = "tbConteudoGrade";
            this.Chave = "CGR_ORDEM";
        }
        #endregion

        #region Eventos

        /// <summary>
        /// These three events override base-class events and are raised here only after a null
        /// check, so nothing happens when no handler is attached.
        /// </summary>
        public override event System.EventHandler OnCadastroVazio;

        public override event System.EventHandler OnDadoAtualizado;

        public override event System.EventHandler OnErroCadastro;

        #endregion

        #region Metodos

        /// <summary>
        /// Copies one row into Entidade and returns true, or returns false if any step throws, for
        /// example when a column is missing or holds DBNull and the direct cast fails. On success
        /// the record is marked as existing, so a later Salva runs an update.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                this.Entidade.Sequencial = (int)linha["CGR_SEQUENCIAL"];
                this.Entidade.Ordem = (int)linha["CGR_ORDEM"];
                this.Entidade.Tipo = (TipoConteudo)((int)linha["CGR_TIPO"]);
                // All four links are cleared first, so at most the one matching the type is set; a
                // type outside the switch or a failed lookup leaves all four null.
                this.Entidade.Midia = null;
                this.Entidade.Noticia = null;
                this.Entidade.TabelaPreco = null;
                this.Entidade.ConteudoWeb = null;
                switch (this.Entidade.Tipo)
                {
                    case TipoConteudo.MidiaImagem:
                    case TipoConteudo.MidiaVideo:
                    case TipoConteudo.MidiaListaMusica:
                        {
                            // The helper is linked to this instance and disposed at the end of the
                            // block; its Entidade is copied only when Localiza finds the row named
                            // by the row's MID_SEQUENCIAL.
                            using (var midiaBc = new Alnolor.MIT.Comuns.Midia())
                            {
                                midiaBc.LinkCadastroMIT(this);
                                if (midiaBc.Localiza("MID_SEQUENCIAL", linha["MID_SEQUENCIAL"].ToString(), null))
                                    this.Entidade.Midia = midiaBc.Entidade;
                            }
                        }
                        break;
                    case TipoConteudo.NoticiaLocalTelaCheia:
                    case TipoConteudo.NoticiaLocalRodape:
                    case TipoConteudo.NoticiaRSSTelaCheia:
                    case TipoConteudo.NoticiaRSSRodape:
                    case TipoConteudo.NoticiaPrevisaoTempo:
                        {
                            using (var noticiaBc = new Alnolor.MIT.Comuns.Noticia())
                            {
                                noticiaBc.LinkCadastroMIT(this);
                                if (noticiaBc.Localiza("NTC_SEQUENCIAL", linha["NTC_SEQUENCIAL"].ToString(), null))
                                    this.Entidade.Noticia = noticiaBc.Entidade;
                            }
                        }
                        break;
                    case TipoConteudo.TabelaPreco:
                        {
                            using (var tvBc = new Alnolor.MIT.Comuns.TabelaPreco())
                            {
                                tvBc.LinkCadastroMIT(this);
                                if (tvBc.Localiza("TPR_SEQUENCIAL", linha["TPR_SEQUENCIAL"].ToString(), null))
                                    this.Entidade.TabelaPreco = tvBc.Entidade;
                            }
                        }
                        break;

                    case TipoConteudo.ConteudoWEBLink:
                    case TipoConteudo.ConteudoWEBLocal:
                        {
                            using (var webBc = new Alnolor.MIT.Comuns.ConteudoWebNegocio())
                            {
                                webBc.LinkCadastroMIT(this);
                                if (webBc.Localiza("WEB_SEQUENCIAL", linha["WEB_SEQUENCIAL"].ToString(), null))
                                    this.Entidade.ConteudoWeb = webBc.Entidade;
                            }
                        }
                        break;
                }
                // The presentation dates are read only when the control flag is set; otherwise
                // whatever dates Entidade already held stay unchanged.
                this.Entidade.UtilizaControleExibicao = (bool)linha["CGR_UTILIZA_CONTROLE_EXIBICAO"];
                if (this.Entidade.UtilizaControleExibicao)
                {
                    this.Entidade.DataInicioApresentacao = (DateTime)linha["CGR_DATA_INICIO_APRESENTACAO"];
                    this.Entidade.DataFinalApresentacao = (DateTime)linha["CGR_DATA_FIM_APRESENTACAO"];
                }
                this.Entidade.Grade = (int)linha["GRD_SEQUENCIAL"];
                this.Entidade.TempoApresentacao = (int)linha["CGR_TEMPO_APRESENTACAO"];
                this.Entidade.Zona = (int)linha["CGR_ZONA"];

                // A stored time of 0 becomes 5, the same default LimpaCampos uses; for example 0
                // gives 5 while 12 stays 12.
                if (this.Entidade.TempoApresentacao == 0)
                    this.Entidade.TempoApresentacao = 5;

                this.Codigo = this.Entidade.Ordem.ToString();
                this.IndiceAtual = this.Codigo;
                this.NovoRegistro = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads only when the first table has exactly one row; an empty result or, for example,
        /// two rows goes to LimpaCampos, which raises OnCadastroVazio instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Quando carregado os dados, carrega-se o primeiro registro no componente.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado(this, new EventArgs());
                }
                else
                {
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new EventArgs());
                }
            }
            else
            {
                this.LimpaCampos();
            }
        }

        /// <summary>
        /// Resets the entity to an empty image-type record with no links and a 5 time. Ordem,
        /// Sequencial, Grade and Zona keep their previous values. It raises OnCadastroVazio at the
        /// end.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.IndiceAtual = string.Empty;
            this.Entidade.Tipo = TipoConteudo.MidiaImagem;
            this.Entidade.Midia = null;
            this.Entidade.Noticia = null;
            this.Entidade.TabelaPreco = null;
            this.Entidade.ConteudoWeb = null;
            this.Entidade.UtilizaControleExibicao = false;
            this.Entidade.DataInicioApresentacao = DateTime.MinValue;
            this.Entidade.DataFinalApresentacao = DateTime.MinValue;
            this.Entidade.TempoApresentacao = 5;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new System.EventArgs());
        }

        #region Salvar
        /// <summary>
        /// Writes Entidade in its own transaction on this.Conexao, which must already be open;
        /// Salva opens it first. The insert and the identity read are committed together.
        /// </summary>
        private bool SalvaRegistro()
        {
            SqlTransaction transacao = this.Conexao.BeginTransaction();
            try
            {
                if (transacao == null)
                    return false;

                StringBuilder sqlComando = new StringBuilder();

                // Both statements write the same twelve columns and share the parameters from
                // ObterParamentros; the insert leaves CGR_SEQUENCIAL to the identity column.
                if (this.NovoRegistro)
                {
                    sqlComando.Append("insert into tbConteudoGrade (CGR_ORDEM,CGR_TIPO,MID_SEQUENCIAL,NTC_SEQUENCIAL,CGR_UTILIZA_CONTROLE_EXIBICAO,");
                    sqlComando.Append("CGR_DATA_INICIO_APRESENTACAO,CGR_DATA_FIM_APRESENTACAO,GRD_SEQUENCIAL,TPR_SEQUENCIAL,CGR_TEMPO_APRESENTACAO,CGR_ZONA, WEB_SEQUENCIAL) ");
                    sqlComando.Append("values (@CGR_ORDEM,@CGR_TIPO,@MID_SEQUENCIAL,@NTC_SEQUENCIAL,@CGR_UTILIZA_CONTROLE_EXIBICAO,");
                    sqlComando.Append("@CGR_DATA_INICIO_APRESENTACAO,@CGR_DATA_FIM_APRESENTACAO,@GRD_SEQUENCIAL,@TPR_SEQUENCIAL,@CGR_TEMPO_APRESENTACAO,@CGR_ZONA,@WEB_SEQUENCIAL) ");
                }
                else
                {
                    sqlComando.Append("update tbConteudoGrade set CGR_ORDEM = @CGR_ORDEM, CGR_TIPO = @CGR_TIPO, MID_SEQUENCIAL = @MID_SEQUENCIAL, ");
                    sqlComando.Append("NTC_SEQUENCIAL = @NTC_SEQUENCIAL, CGR_UTILIZA_CONTROLE_EXIBICAO = @CGR_UTILIZA_CONTROLE_EXIBICAO, ");
                    sqlComando.Append("CGR_DATA_INICIO_APRESENTACAO = @CGR_DATA_INICIO_APRESENTACAO, CGR_DATA_FIM_APRESENTACAO = @CGR_DATA_FIM_APRESENTACAO, ");
                    sqlComando.Append("GRD_SEQUENCIAL = @GRD_SEQUENCIAL, TPR_SEQUENCIAL = @TPR_SEQUENCIAL,CGR_TEMPO_APRESENTACAO = @CGR_TEMPO_APRESENTACAO, ");
                    sqlComando.Append("CGR_ZONA = @CGR_ZONA , WEB_SEQUENCIAL = @WEB_SEQUENCIAL");
                    sqlComando.Append(" where CGR_SEQUENCIAL = @CGR_SEQUENCIAL");
                }

                SqlCommand execComando = new SqlCommand((sqlComando.ToString()), this.Conexao);
                execComando.CommandType = CommandType.Text;
                execComando.Transaction = transacao;
                SqlParameter[] parametros = ObterParamentros();
                execComando.Parameters.AddRange(parametros);


                // Only the update text refers to @CGR_SEQUENCIAL, so this parameter is added just
                // for updates. The update also sets CGR_TIPO, so the stored type follows the
                // linked content.
                if (!this.NovoRegistro)
                    execComando.Parameters.AddWithValue("@CGR_SEQUENCIAL", Entidade.Sequencial);

                execComando.ExecuteNonQuery();

                // After an insert the same command, still in the transaction, reads @@IDENTITY;
                // the parameters are cleared because the SELECT uses none, and the new key is
                // stored in Entidade.Sequencial so later saves update that row.
                if (this.NovoRegistro)
                {
                    execComando.CommandText = "SELECT @@IDENTITY";
                    execComando.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(execComando.ExecuteScalar());
                }

                transacao.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Failures inside this method fill MensagemErroCadastro, raise OnErroCadastro and
                // return false.
                if (transacao != null) transacao.Rollback();
                this.MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
                return false;
            }
        }

        /// <summary>
        /// Builds the twelve parameters shared by insert and update. The array size must match the
        /// number of entries filled, so a new column needs a larger array and changes to both
        /// statement texts. The four linked objects go through FuncoesGerais.ValorCorrespondente,
        /// and the two dates through DataCorrespondente, rather than being passed directly.
        /// </summary>
        private SqlParameter[] ObterParamentros()
        {

            SqlParameter[] parametros = new SqlParameter[12];
            parametros[0] = new SqlParameter("@CGR_ORDEM", Entidade.Ordem);
            parametros[1] = new SqlParameter("@CGR_TIPO", (int)Entidade.Tipo);
            parametros[2] = new SqlParameter("@MID_SEQUENCIAL", FuncoesGerais.ValorCorrespondente(Entidade.Midia));
            parametros[3] = new SqlParameter("@NTC_SEQUENCIAL", FuncoesGerais.ValorCorrespondente(Entidade.Noticia));
            parametros[4] = new SqlParameter("@CGR_UTILIZA_CONTROLE_EXIBICAO", Entidade.UtilizaControleExibicao);
            parametros[5] = new SqlParameter("@CGR_DATA_INICIO_APRESENTACAO", FuncoesGerais.DataCorrespondente(Entidade.DataInicioApresentacao));
            parametros[6] = new SqlParameter("@CGR_DATA_FIM_APRESENTACAO", FuncoesGerais.DataCorrespondente(Entidade.DataFinalApresentacao));
            parametros[7] = new SqlParameter("@GRD_SEQUENCIAL", Entidade.Grade);
            parametros[8] = new SqlParameter("@TPR_SEQUENCIAL", FuncoesGerais.ValorCorrespondente(Entidade.TabelaPreco));
            parametros[9] = new SqlParameter("@CGR_TEMPO_APRESENTACAO", Entidade.TempoApresentacao);
            parametros[10] = new SqlParameter("@CGR_ZONA", Entidade.Zona);
            parametros[11] = new SqlParameter("@WEB_SEQUENCIAL", FuncoesGerais.ValorCorrespondente(Entidade.ConteudoWeb));

            return parametros;

        }

        /// <summary>
        /// Opens the connection, saves and always closes it in finally. A failure to open is caught
        /// here and reported the same way as a failure inside SalvaRegistro: message set,
        /// OnErroCadastro raised, false returned.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;

            try
            {
                this.AbreConexao();
                retorno = this.SalvaRegistro();
                // NovoRegistro is cleared only after a successful save, so a failed insert is
                // retried as an insert.
                if (retorno)
                    this.NovoRegistro = false;
            }
            catch (Exception ex)
            {
                retorno = false;
                this.MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                this.FechaConexao();
            }

            return retorno;
        }
        #endregion



        /// <summary>
        /// Maps a numeric content type to the column that holds its key and returns what
        /// this.Localiza reports for that key. TabelaPreco and every type not listed, such as
        /// MidiaListaMusica or the footer news types, return false without any lookup.
        /// </summary>
        public bool ConteudoAssociado(int tipoConteudo, int sequencialConteudo)
        {
            bool retorno = false;

            switch (tipoConteudo)
            {
                case (int)TipoConteudo.MidiaImagem:
                case (int)TipoConteudo.MidiaVideo:
                    {
                        if (this.Localiza("MID_SEQUENCIAL", sequencialConteudo.ToString(), true))
                            retorno = true;
                    }
                    break;

                case (int)TipoConteudo.NoticiaLocalTelaCheia:
                case (int)TipoConteudo.NoticiaRSSTelaCheia:
                    {
                        if (this.Localiza("NTC_SEQUENCIAL", sequencialConteudo.ToString(), true))
                            retorno = true;
                    }
                    break;
                case (int)TipoConteudo.ConteudoWEBLink:
                    {
                        if (this.Localiza("WEB_SEQUENCIAL", sequencialConteudo.ToString(), true))
                            retorno = true;
                    }
                    break;
                case (int)TipoConteudo.TabelaPreco:
                    {

                    }
                    break;
            }

            return retorno;
        }

        /// <summary>
        /// Returns every column of the table named in Tabela through the base ListaRegistros,
        /// passing CGR_SEQUENCIAL as one of its arguments.
        /// </summary>
        public DataSet SelecionaTodosConteudos()
        {
            DataSet resultado = this.ListaRegistros("*", Tabela, string.Empty, "CGR_SEQUENCIAL", false);
            return resultado;
        }
        
        /// <summary>
        /// Deletes every row of tbConteudoGrade with no transaction. A failure is only written to
        /// the log, so the caller gets no return value or exception either way.
        /// </summary>
        public void ApagaTodosConteudos()
        {
            try
            {
                this.AbreConexao();

                SqlCommand comando = new SqlCommand("DELETE FROM tbConteudoGrade", this.Conexao);
                comando.CommandType = CommandType.Text;
                comando.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erro, "");
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Salva os dados do dataset no banco de dados
        /// </summary>
        /// <param name="ds"></param>
        public void SalvaConteudos(DataSet ds)
        {
            try
            {
                this.AbreConexao();
                this.NovoRegistro = true;
                if (!SalvaConteudosGrade(ds))
                {
                    throw new Exception("Erro ao salvar registro.");
                }
                this.FechaConexao();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erro, "");
            }
        }
        /// <summary>
        /// Salva os dados do dataset no banco de dados
        /// </summary>
        /// <param name="ds"></param>
        private bool SalvaConteudosGrade(DataSet ds)
        {
            try
            {
                this.AbreConexao();
                SqlTransaction transaction = this.Conexao.BeginTransaction();
                
                try
                {

                    //Abilita a inserção dos dados dentro da coluna identity
                    SqlCommand ops = new SqlCommand("SET IDENTITY_INSERT tbConteudoGrade ON;", this.Conexao, transaction);
                    ops.ExecuteNonQuery();

                    // Each row gets a fresh command whose parameters take the column values as
                    // they are, including DBNull, so ds must contain all thirteen named columns.
                    foreach (DataRow REG in ds.Tables[0].Rows)
                    {
                        String CMD =
                        "INSERT INTO tbConteudoGrade(CGR_SEQUENCIAL, CGR_ORDEM, CGR_TIPO, MID_SEQUENCIAL, NTC_SEQUENCIAL, CGR_UTILIZA_CONTROLE_EXIBICAO, CGR_DATA_INICIO_APRESENTACAO, CGR_DATA_FIM_APRESENTACAO, GRD_SEQUENCIAL, TPR_SEQUENCIAL, CGR_TEMPO_APRESENTACAO, CGR_ZONA, WEB_SEQUENCIAL) " +
                        "VALUES(@CGR_SEQUENCIAL, @CGR_ORDEM, @CGR_TIPO, @MID_SEQUENCIAL, @NTC_SEQUENCIAL, @CGR_UTILIZA_CONTROLE_EXIBICAO, @CGR_DATA_INICIO_APRESENTACAO, @CGR_DATA_FIM_APRESENTACAO, @GRD_SEQUENCIAL, @TPR_SEQUENCIAL, @CGR_TEMPO_APRESENTACAO, @CGR_ZONA, @WEB_SEQUENCIAL)";


                        SqlCommand COMANDO = new SqlCommand(CMD, this.Conexao, transaction);

                        COMANDO.Parameters.AddWithValue("@CGR_SEQUENCIAL", REG["CGR_SEQUENCIAL"]);
                        COMANDO.Parameters.AddWithValue("@CGR_ORDEM", REG["CGR_ORDEM"]);
                        COMANDO.Parameters.AddWithValue("@CGR_TIPO", REG["CGR_TIPO"]);
                        COMANDO.Parameters.AddWithValue("@MID_SEQUENCIAL", REG["MID_SEQUENCIAL"]);
                        COMANDO.Parameters.AddWithValue("@NTC_SEQUENCIAL", REG["NTC_SEQUENCIAL"]);
                        COMANDO.Parameters.AddWithValue("@CGR_UTILIZA_CONTROLE_EXIBICAO", REG["CGR_UTILIZA_CONTROLE_EXIBICAO"]);
                        COMANDO.Parameters.AddWithValue("@CGR_DATA_INICIO_APRESENTACAO", REG["CGR_DATA_INICIO_APRESENTACAO"]);
                        COMANDO.Parameters.AddWithValue("@CGR_DATA_FIM_APRESENTACAO", REG["CGR_DATA_FIM_APRESENTACAO"]);
                        COMANDO.Parameters.AddWithValue("@GRD_SEQUENCIAL", REG["GRD_SEQUENCIAL"]);
                        COMANDO.Parameters.AddWithValue("@TPR_SEQUENCIAL", REG["TPR_SEQUENCIAL"]);
                        COMANDO.Parameters.AddWithValue("@CGR_TEMPO_APRESENTACAO", REG["CGR_TEMPO_APRESENTACAO"]);
                        COMANDO.Parameters.AddWithValue("@CGR_ZONA", REG["CGR_ZONA"]);
                        COMANDO.Parameters.AddWithValue("@WEB_SEQUENCIAL", REG["WEB_SEQUENCIAL"]);

                        COMANDO.ExecuteNonQuery();
                    }


                    //Desabilita a inserção manual dos dados dentro da coluna identity
                    SqlCommand ops2 = new SqlCommand("SET IDENTITY_INSERT tbConteudoGrade OFF;", this.Conexao, transaction);
                    ops2.ExecuteNonQuery();
                    
                    transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // Rollback happens here, before rethrowing, so the outer catch only logs again
                    // and converts the failure into false; the finally closes the connection in
                    // both cases.
                    transaction.Rollback();
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erro, "");
                    throw;
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erro, "");
                return false;
            }
            finally
            {
                this.FechaConexao();
            }
        }

        #endregion
    }
}
