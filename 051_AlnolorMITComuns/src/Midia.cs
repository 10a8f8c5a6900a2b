/*
 * Midia reads and writes media records in tbMidia, on top of CadastroMIT, which supplies the
 * connection, filter and listing members. Loading goes through AtualizaDados into GetData, which
 * fills the shared Entidade, Codigo and NovoRegistro. Saving goes through Salva into
 * SalvaRegistro, which reads that same state, so a record must be loaded or filled in before it is
 * saved. In one transaction, SalvaRegistro writes the row, caches an attached file, touches the
 * dates of playlists that contain a music, and rewrites a playlist's items. MontaVO builds
 * standalone value objects for lists. Static helpers import media and playlists into the database
 * inside a caller's transaction, remapping sequential ids in the given DataTables.
 */
using System;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Classe que representa uma Midia
    /// </summary>
    public class Midia : CadastroMIT
    {

        #region Constantes
        /// <summary>
        /// Insert Padrão
        /// </summary>
        private const string InsertCommand = "INSERT INTO TBMIDIA (MID_CODIGO,MID_DESCRICAO,MID_TIPO,MID_LOCAL,MID_DATA,MID_DURACAO,ARQ_SEQUENCIAL, MID_LARGURA, MID_ALTURA) VALUES (@MID_CODIGO,@MID_DESCRICAO,@MID_TIPO,@MID_LOCAL,@MID_DATA, @MID_DURACAO,@ARQ_SEQUENCIAL, @MID_LARGURA, @MID_ALTURA)";

        /// <summary>
        /// Update Padrão
        /// </summary>
        private const string UpdateCommand = "UPDATE TBMIDIA SET ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL,  MID_CODIGO = @MID_CODIGO, MID_DESCRICAO = @MID_DESCRICAO, MID_TIPO = @MID_TIPO, MID_LOCAL = @MID_LOCAL, MID_DATA = @MID_DATA, MID_DURACAO = @MID_DURACAO, MID_LARGURA = @MID_LARGURA, MID_ALTURA = @MID_ALTURA WHERE MID_SEQUENCIAL = @MID_SEQUENCIAL";

        /// <summary>
        /// Insert para Espelhamento das Midias
        /// </summary>
        private const string InsertCommandEspelhamento = "INSERT INTO TBMIDIA (MID_SEQUENCIAL, MID_CODIGO, MID_DESCRICAO, MID_TIPO, MID_LOCAL, MID_DATA, MID_DURACAO, ARQ_SEQUENCIAL, MID_LARGURA, MID_ALTURA) VALUES (@MID_SEQUENCIAL, @MID_CODIGO, @MID_DESCRICAO, @MID_TIPO, @MID_LOCAL, @MID_DATA, @MID_DURACAO, @ARQ_SEQUENCIAL, @MID_LARGURA, @MID_ALTURA)";

        #endregion

        #region Propriedades
        /// <summary>
        /// Arquivo de midia referente ao caminho de acesso
        /// </summary>
        public string CaminhoDeOrigemArquivoMidia { get; set; }
        /// <summary>
        /// Entidade que será criada e manipulada diante das necessidades do usuário
        /// </summary>
        public MidiaVO Entidade { get; set; }
        
        /// <summary>
        /// Lista de Musica Com as musicas que a lista de Musica possui
        /// </summary>
        public List<ItemListaMusicaVO> ListaDeMusica { get; set; }
        #endregion

        #region Construtor
        /// <summary>
        /// Inicia uma nova instancia da classe Midia
        /// </summary>
        public Midia()
        {
            // The entity exists from construction on, so GetData, LimpaCampos and SalvaRegistro
            // can write its fields without checking for null.
            Entidade = new MidiaVO();
            Tabela = "tbMidia";
            Chave = "MID_CODIGO";
        }

        #endregion
                
        #region eventos
        /// <summary>
        /// Sinaliza que os dados não estão prontos para ser Salvos
        /// </summary>
        public override event EventHandler OnCadastroVazio;

        /// <summary>
        /// Evento causado Quando os dados atualizados
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Evento gerado Quando o cadastro acontece algum erro
        /// </summary>
        public override event EventHandler OnErroCadastro;

        #endregion

        #region Métodos

        /// <summary>
        /// popular a entidade com os dados do registo
        /// </summary>
        /// <param name="linha">Registro onde contém os dados</param>
        /// <returns>Retorna True se atualizou</returns>
        public bool GetData(DataRow linha)
        {
            try
            {
                // Direct casts throw on DBNull or on a column of another type, and the catch below
                // turns that into false. Duration is cast directly here, while MontaVO reads a
                // null duration as 0.
                Entidade.Sequencial = (int)linha["MID_SEQUENCIAL"];
                Codigo = linha["MID_CODIGO"].ToString();
                Entidade.Descricao = linha["MID_DESCRICAO"].ToString();
                Entidade.Tipo = (TipoMidia)(int)linha["MID_TIPO"];
                Entidade.Local = linha["MID_LOCAL"].ToString();
                Entidade.Data = (DateTime)linha["MID_DATA"];
                Entidade.Duracao = (int)linha["MID_DURACAO"];
                // File id, width and height are read through Metodos.NullAsInt with 0 as the
                // fallback, and SalvaRegistro writes an IdArquivo of 0 back as NULL.
                Entidade.IdArquivo = Metodos.NullAsInt(linha["ARQ_SEQUENCIAL"], 0);
                Entidade.Largura = Metodos.NullAsInt(linha["MID_LARGURA"], 0);
                Entidade.Altura = Metodos.NullAsInt(linha["MID_ALTURA"], 0);
                // LTM_ORDEM is present only when the row comes from a join with tbListaMusica,
                // such as the queries in CarregaListaMusica. Plain tbMidia rows leave Ordem
                // untouched.
                if (linha.Table.Columns.Contains("LTM_ORDEM"))
                    Entidade.Ordem = Convert.ToInt32(linha["LTM_ORDEM"]);
                // Marking the record as existing makes a later SalvaRegistro choose UpdateCommand
                // and send @MID_SEQUENCIAL.
                IndiceAtual = Codigo;
                NovoRegistro = false;

                // The code is normalised to six zero-padded digits. For example, a stored "42"
                // formats as "000042", which differs, so Codigo becomes "000042" and the row is
                // saved at once. A stored "000042" matches and returns true. A non-numeric code
                // makes Convert.ToInt32 throw, which the catch turns into false.
                if (!Codigo.Equals(string.Format("{0:000000}", Convert.ToInt32(linha["MID_CODIGO"].ToString()))))
                {
                    Codigo = string.Format("{0:000000}", Convert.ToInt32(linha["MID_CODIGO"].ToString()));
                    // Salva opens and closes the connection itself. Its result becomes GetData's
                    // result, so a failed rewrite is reported to AtualizaDados as a load failure.
                    return Salva();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Constróe o Objeto Midia deste Negocio
        /// </summary>
        private MidiaVO MontaVO(DataRow linha)
        {
            // Unlike GetData, this builds a separate value object and leaves Entidade, Codigo and
            // NovoRegistro alone. It keeps the code unpadded and reads a NULL duration as 0, which
            // the summed durations of empty playlists in SelecionaMidiaListaMusica rely on.
            var midiaVo = new MidiaVO
            {
                Sequencial = (int)linha["MID_SEQUENCIAL"],
                Codigo = linha["MID_CODIGO"].ToString(),
                Descricao = linha["MID_DESCRICAO"].ToString(),
                Tipo = (TipoMidia)(int)linha["MID_TIPO"],
                Local = linha["MID_LOCAL"].ToString(),
                Data = (DateTime)linha["MID_DATA"],
                Duracao = Metodos.NullAsInt(linha["MID_DURACAO"], 0),
                IdArquivo = Metodos.NullAsInt(linha["ARQ_SEQUENCIAL"], 0),
                Largura = Metodos.NullAsInt(linha["MID_LARGURA"], 0),
                Altura = Metodos.NullAsInt(linha["MID_ALTURA"], 0)
            };
            if (linha.Table.Columns.Contains("LTM_ORDEM"))
                midiaVo.Ordem = Convert.ToInt32(linha["LTM_ORDEM"]);

            return midiaVo;
        }

        /// <summary>
        /// atualiza os dados
        /// </summary>
        /// <param name="dados">dataset com os dados a ser carregado</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only a result with exactly one row is loaded. No tables, zero rows or several rows
            // all clear the fields through LimpaCampos, which raises OnCadastroVazio.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {

                DataRow linha = dados.Tables[0].Rows[0];

                // OnErroCadastro is raised both when a column cannot be read and when the
                // code-normalising save inside GetData fails.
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
                LimpaCampos();
            }

        }

        /// <summary>
        /// Limpa
        /// </summary>
        public override void LimpaCampos()
        {

            // The fields are reset to a blank Imagem record. Data, Ordem and ListaDeMusica keep
            // their previous values.
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            CaminhoDeOrigemArquivoMidia = string.Empty;
            Entidade.Sequencial = 0;
            Entidade.Descricao = string.Empty;
            Entidade.Tipo = TipoMidia.Imagem;
            Entidade.Local = string.Empty;
            Entidade.Duracao = 0;
            Entidade.IdArquivo = 0;
            // Null dimensions mean unknown. SalvaRegistro writes them as 0 through
            // GetValueOrDefault.
            Entidade.Largura = null;
            Entidade.Altura = null;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }


        /// <summary>
        /// Salva o registro
        /// </summary>
        /// <returns>Retorna True se o registro for salvo</returns>
        private bool SalvaRegistro(bool espelhamento = false)
        {
            #region declarações

            // Conexao must already be open; Salva and SalvaMidias call AbreConexao before this.
            // BeginTransaction sits outside the try, so an exception from it reaches the caller
            // instead of the catch below.
            SqlTransaction trans = Conexao.BeginTransaction();

            #endregion

            try
            {

                if (trans == null) return false;
                string sql;
                // NovoRegistro picks insert or update. Mirroring then overrides both with the
                // insert that carries MID_SEQUENCIAL, and it takes Codigo from the entity, because
                // no GetData ran for mirrored objects.
                if (NovoRegistro)
                    sql = InsertCommand; 
                else
                    sql = UpdateCommand;

                if (espelhamento)
                {
                    sql = InsertCommandEspelhamento;
                    Codigo = Entidade.Codigo;
                }

                // Every save stamps MID_DATA with the current time, whether it inserts or updates.
                Entidade.Data = DateTime.Now;
                SqlCommand cmd;
                cmd = new SqlCommand(sql, Conexao);
                cmd.CommandTimeout = 600;
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = trans;
                cmd.Parameters.AddWithValue("@MID_CODIGO", Codigo);
                cmd.Parameters.AddWithValue("@MID_DESCRICAO", Entidade.Descricao);
                cmd.Parameters.AddWithValue("@MID_TIPO", (int)Entidade.Tipo);
                cmd.Parameters.AddWithValue("@MID_LOCAL", Entidade.Local);
                cmd.Parameters.AddWithValue("@MID_DATA", Entidade.Data);
                cmd.Parameters.AddWithValue("@MID_DURACAO", Entidade.Duracao);
                cmd.Parameters.AddWithValue("@MID_LARGURA", Entidade.Largura.GetValueOrDefault());
                cmd.Parameters.AddWithValue("@MID_ALTURA", Entidade.Altura.GetValueOrDefault());

                // An IdArquivo of 0 stands for no file and is stored as NULL. GetData reads that
                // NULL back as 0.
                if (Entidade.IdArquivo == 0)
                    cmd.Parameters.AddWithValue("@ARQ_SEQUENCIAL", DBNull.Value);
                else
                    cmd.Parameters.AddWithValue("@ARQ_SEQUENCIAL", Entidade.IdArquivo);

                // UpdateCommand's WHERE clause needs @MID_SEQUENCIAL, so it is added only for
                // existing records. A mirrored insert gets its value in the branch below instead.
                if (!NovoRegistro)
                    cmd.Parameters.AddWithValue("@MID_SEQUENCIAL", Entidade.Sequencial);

                // For a mirrored record with a positive sequential, IDENTITY_INSERT is switched on
                // within the same transaction, so the explicit MID_SEQUENCIAL value is accepted,
                // and it is switched off right after the insert.
                if (espelhamento && Entidade.Sequencial > 0)
                {
                    var alowIdentityInsert = new SqlCommand("SET IDENTITY_INSERT tbMidia ON;",Conexao,trans);
                    alowIdentityInsert.ExecuteNonQuery();
                    cmd.Parameters.AddWithValue("MID_SEQUENCIAL", Entidade.Sequencial);
                    cmd.ExecuteNonQuery();
                    var notAllowIdentityInsert = new SqlCommand("SET IDENTITY_INSERT tbMidia OFF;", Conexao, trans);
                    notAllowIdentityInsert.ExecuteNonQuery();
                }
                else
                    cmd.ExecuteNonQuery();

                // A new, non-mirrored row reads back its identity into Entidade.Sequencial. The
                // file cache, the follow-up update, the playlist-date update and
                // SalvarListaDeMusica all need that value.
                if (NovoRegistro && !espelhamento)
                {
                    var cmdIdentity = new SqlCommand("SELECT @@IDENTITY", Conexao);
                    cmdIdentity.CommandTimeout = 600;
                    cmdIdentity.CommandType = CommandType.Text;
                    cmdIdentity.Transaction = trans;

                    Entidade.Sequencial = Convert.ToInt32(cmdIdentity.ExecuteScalar());
                }


                // Playlists skip file handling. For other types, a file is processed only when
                // CaminhoDeOrigemArquivoMidia names a file that exists. The path returned by
                // AtualizaCacheComNovoArquivo is what gets stored in MID_LOCAL.
                if (Entidade.Tipo != TipoMidia.ListaDeMusica)
                {
                    if (!string.IsNullOrEmpty(CaminhoDeOrigemArquivoMidia) && System.IO.File.Exists(CaminhoDeOrigemArquivoMidia))
                    {
                        string caminho = FuncoesGerais.AtualizaCacheComNovoArquivo(Conexao.Database, CaminhoDeOrigemArquivoMidia,
                                                                                       Entidade.Sequencial,
                                                                                       FuncoesGerais.CaminhoPastaMidias);

                        int idArq = ArquivoMidia.CriarArquivoDeMidiaNoBanco(trans, Conexao, caminho, Entidade.IdArquivo);

                        // An id of 0 from CriarArquivoDeMidiaNoBanco counts as failure. The
                        // rollback also undoes the insert or update just made, and SalvaRegistro
                        // returns false.
                        if (idArq == 0)
                        {
                            trans.Rollback();
                            return false;
                        }

                        Entidade.IdArquivo = idArq;
                        Entidade.Local = caminho;
                        // The same command is reused as an update, so the row gets the cached path
                        // and file id; all other parameters keep their values. For example, a row
                        // just inserted with identity 57 has @MID_SEQUENCIAL 57 added here, and
                        // the update targets it.
                        cmd.CommandText = UpdateCommand;
                        cmd.Parameters["@ARQ_SEQUENCIAL"].Value = idArq;
                        cmd.Parameters["@MID_LOCAL"].Value = caminho;
                        if (!cmd.Parameters.Contains("@MID_SEQUENCIAL"))
                            cmd.Parameters.AddWithValue("@MID_SEQUENCIAL", Entidade.Sequencial);
                        cmd.ExecuteNonQuery();
                    }
                }

                // Saving a music sets MID_DATA to the server time on every playlist that contains
                // it. The lookup uses Entidade.Sequencial as the music id in tbListaMusica.
                if (Entidade.Tipo == TipoMidia.Musica)
                {
                    sql = "UPDATE tbMidia SET MID_DATA = GETDATE() WHERE MID_SEQUENCIAL IN ( SELECT LTM_MID_COD_LISTA FROM tbListaMusica WHERE LTM_MID_COD_MUSICA = @LTM_MID_COD_MUSICA)";

                    using (var cmdUpdateData = new SqlCommand(sql, Conexao))
                    {
                        cmdUpdateData.CommandType = CommandType.Text;
                        cmdUpdateData.Transaction = trans;
                        cmdUpdateData.Parameters.AddWithValue("@LTM_MID_COD_MUSICA", Entidade.Sequencial);
                        cmdUpdateData.ExecuteNonQuery();
                    }

                }


                // A playlist whose ListaDeMusica is null keeps its stored items. Any non-null
                // list, even an empty one, replaces all of them, because SalvarListaDeMusica
                // deletes first.
                if (Entidade.Tipo == TipoMidia.ListaDeMusica && ListaDeMusica != null)
                {
                    SalvarListaDeMusica(ListaDeMusica, trans, Entidade.Sequencial);
                }

                // Nothing is committed until the row, the file, the playlist dates and the items
                // have all been written.
                trans.Commit();
                return true;
            }
            catch (Exception e)
            {
                // After a rollback the method returns false, so Salva sees no exception and does
                // not raise OnErroCadastro for these failures.
                if (trans != null)
                    trans.Rollback();
                else throw (e);
                return false;
            }
        }


        /// <summary>
        /// Salva o registro
        /// </summary>
        /// <returns>Retorna True se o registro for salvo</returns>
        public override bool Salva()
        {
            bool ret = false;
            try
            {
                // The connection is opened here because SalvaRegistro begins its transaction on
                // Conexao. The finally closes it whatever the outcome.
                AbreConexao();
                ret = SalvaRegistro();
                // NovoRegistro is cleared only when SalvaRegistro succeeded, so the next Salva on
                // this object issues an update.
                if (ret)
                    NovoRegistro = false;

            }
            catch (Exception error)
            {
                ret = false;
                // Only exceptions that escape SalvaRegistro land here, for example from
                // AbreConexao or BeginTransaction. Their message is kept in MensagemErroCadastro
                // for the event handlers.
                MensagemErroCadastro = error.Message;

                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }
            return ret;
        }

        /// <summary>
        /// Responsavel por selecionar as midias associadas a uma grade
        /// </summary>
        /// <param name="CodigoGrade">Codigo da Grade no banco de dados</param>
        /// <returns>DataTable com as midias associadas a grade selecionada</returns>
        public DataTable SelecionaMidiasDaGrade(int CodigoGrade)
        {
            // DISTINCT collapses a media placed several times in the grade's content into one row.
            // The grade id is an int formatted into the SQL text. The connection is closed after
            // Fill.
            AbreConexao();
            string comando = string.Format("select distinct tbMidia.*  from tbMidia inner join tbConteudoGrade on tbMidia.mid_sequencial = tbConteudoGrade.mid_sequencial and grd_sequencial = {0}", CodigoGrade);

            var dt = new DataTable();
            using (var da = new SqlDataAdapter(comando, Conexao))
            {
                da.Fill(dt);
            }
            FechaConexao();
            return dt;
        }

        /// <summary>
        /// exclui o registro atual
        /// </summary>
        /// <returns>retorna True se o registro for excluido</returns>
        public override bool Exclui()
        {
            try
            {
                AbreConexao();
                SqlTransaction trans = null;

                try
                {
                    // Before the row is deleted, the dates of the records that reference it are
                    // refreshed inside the transaction. For a playlist, that means MIT rows
                    // through tbMITListaDeMusica. For a music, it means the playlists holding it.
                    // For any other type, it means the grades listing it in tbConteudoGrade.
                    trans = Conexao.BeginTransaction();


                    if (Entidade.Tipo == TipoMidia.ListaDeMusica)
                    {
                        var sql = "UPDATE tbMIT SET MIT_DATA = Getdate() FROM tbMIT INNER JOIN tbMITListaDeMusica ON tbMITListaDeMusica.MIT_SEQUENCIAL = tbMIT.MIT_SEQUENCIAL AND tbMITListaDeMusica.MID_SEQUENCIAL = @MID_SEQUENCIAL";

                        using (var cmdUpdateData = new SqlCommand(sql, Conexao, trans))
                        {
                            cmdUpdateData.CommandTimeout = 600;
                            cmdUpdateData.Parameters.AddWithValue("@MID_SEQUENCIAL", Entidade.Sequencial);
                            cmdUpdateData.ExecuteNonQuery();
                        }
                    }
                    else if (Entidade.Tipo == TipoMidia.Musica)
                    {

                        var sql = "UPDATE tbMidia SET MID_DATA = Getdate() FROM tbMidia INNER JOIN tbListaMusica ON tbListaMusica.LTM_MID_COD_LISTA = tbMidia.MID_SEQUENCIAL AND tbListaMusica.LTM_MID_COD_MUSICA = @MID_SEQUENCIAL";

                        using (var cmdUpdateData = new SqlCommand(sql, Conexao, trans))
                        {
                            cmdUpdateData.CommandTimeout = 600;
                            cmdUpdateData.Parameters.AddWithValue("@MID_SEQUENCIAL", Entidade.Sequencial);
                            cmdUpdateData.ExecuteNonQuery();
                        }

                        
                        // This delete must follow the date update above, because that update finds
                        // the playlists through these same tbListaMusica rows.
                        using (var cmdDelete = new SqlCommand("DELETE tbListaMusica WHERE  tbListaMusica.LTM_MID_COD_MUSICA = @LTM_MID_COD_MUSICA", Conexao, trans))
                        {
                            cmdDelete.CommandTimeout = 600;
                            cmdDelete.Parameters.AddWithValue("LTM_MID_COD_MUSICA", Entidade.Sequencial);
                            cmdDelete.ExecuteNonQuery();
                        }


                    }
                    else
                    {
                        var sql = "UPDATE tbGrade SET GRD_DATA = Getdate() FROM tbGrade INNER JOIN tbConteudoGrade ON tbGrade.GRD_SEQUENCIAL = tbConteudoGrade.GRD_SEQUENCIAL AND tbConteudoGrade.MID_SEQUENCIAL = @MID_SEQUENCIAL";

                                        using (var cmdUpdateData = new SqlCommand(sql, Conexao, trans))
                        {
                            cmdUpdateData.CommandTimeout = 600;
                            cmdUpdateData.Parameters.AddWithValue("@MID_SEQUENCIAL", Entidade.Sequencial);
                            cmdUpdateData.ExecuteNonQuery();
                        }
                    }



                    // The base deletion uses the same transaction, so if it throws, the catch
                    // below rolls back the date updates and item deletions too.
                    base.Exclui(trans);
                    trans.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    // A failure returns false without raising any event. The outer finally still
                    // closes the connection.
                    if (trans != null)
                        trans.Rollback();
                    else throw (e);
                    return false;
                }
            }
            finally
            {
                FechaConexao();
            }
        }


        /// <summary>
        /// Items are replaced, not merged: every stored item of the list is deleted, then each
        /// given item is saved in list order. Each item's CodigoLista is overwritten on the
        /// caller's objects, and each is marked as new with Codigo "0" before being passed to
        /// ListaMusicaNegocio.
        /// </summary>
        private static void SalvarListaDeMusica(List<ItemListaMusicaVO> ListaDeMusica, SqlTransaction trasacao, int CodigoLista)
        {
            ExcluirTodasAsMusicas(trasacao, CodigoLista);

            using (var negocio = new ListaMusicaNegocio())
            {
                negocio.Transacao = trasacao;
                // The business object is given the caller's transaction, so the item inserts
                // commit or roll back together with the deletion above.
                negocio.TrabalharDesconectado = false;
                foreach (ItemListaMusicaVO VO in ListaDeMusica)
                {
                    VO.CodigoLista = CodigoLista;
                    negocio.Codigo = "0";
                    negocio.NovoRegistro = true;
                    negocio.Entidade = VO;
                    negocio.SalvaRegistro(trasacao);
                }
            }
        }


        private static void ExcluirTodasAsMusicas(SqlTransaction transacao, int codigo)
        {
            // The command runs on the transaction's own connection, so it needs no Conexao of its
            // own.
            using (var cmdDelete = new SqlCommand("DELETE tbListaMusica WHERE  tbListaMusica.LTM_MID_COD_LISTA = @LTM_MID_COD_LISTA", transacao.Connection))
            {
                cmdDelete.CommandTimeout = 600;                
                cmdDelete.Parameters.AddWithValue("LTM_MID_COD_LISTA", codigo);
                cmdDelete.Transaction = transacao;
                cmdDelete.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Carrega os dados da Lista
        /// </summary>
        public List<ItemListaMusicaVO> CarregaListaMusica()
        {
            // AbreConexao is not called here. The items belong to the list whose id is currently
            // in Entidade.Sequencial.
            var listaDeMusica = new List<ItemListaMusicaVO>();

            var dt = new DataTable();
            SqlParameter[] parms = null;
            parms = new SqlParameter[1];
            parms[0] = new SqlParameter("LTM_MID_COD_LISTA", Entidade.Sequencial);

            // Joining tbMidia supplies each music's description and duration. ORDER BY LTM_ORDEM
            // returns the items in playlist order.
            using (var da = new SqlCommand("SELECT * FROM  tbListaMusica A INNER JOIN tbMidia B ON A.LTM_MID_COD_MUSICA = B.MID_SEQUENCIAL WHERE A.LTM_MID_COD_LISTA = @LTM_MID_COD_LISTA ORDER BY LTM_ORDEM", Conexao))
            {
                da.CommandTimeout = 600;

                using (var cmd = new SqlDataAdapter(da))
                {
                    if (parms != null)
                        da.Parameters.AddRange(parms);

                    cmd.Fill(dt);
                }
            }
            foreach (DataRow row in dt.Rows)
            {
                using (var negocio = new ListaMusicaNegocio())
                {
                    // MontaTo fills the item from the row, then description and duration are
                    // copied from the joined tbMidia columns. Convert.ToInt32 throws if a music's
                    // duration is NULL.
                    ItemListaMusicaVO item = negocio.MontaTo(row);
                    item.Descricao = row["MID_DESCRICAO"].ToString();
                    item.Duracao = Convert.ToInt32(row["MID_DURACAO"]);
                    listaDeMusica.Add(item);
                }
            }
            return listaDeMusica;
        }


        /// <summary>
        /// Carrega os dados da Lista
        /// </summary>
        public List<MidiaVO> CarregaListaMusicaVO(int CodigoLista)
        {
            // This runs the same query as CarregaListaMusica but takes an explicit list id.
            // Because each row carries LTM_ORDEM, MontaVO also fills Ordem.
            var listaDeMusica = new List<MidiaVO>();
            var dt = new DataTable();
            SqlParameter[] parms = null;
            parms = new SqlParameter[1];
            parms[0] = new SqlParameter("LTM_MID_COD_LISTA", CodigoLista);

            using (var da = new SqlCommand("SELECT * FROM  tbListaMusica A INNER JOIN tbMidia B ON A.LTM_MID_COD_MUSICA = B.MID_SEQUENCIAL WHERE A.LTM_MID_COD_LISTA = @LTM_MID_COD_LISTA ORDER BY LTM_ORDEM", Conexao))
            {
                da.CommandTimeout = 600;

                using (var cmd = new SqlDataAdapter(da))
                {
                    if (parms != null)
                        da.Parameters.AddRange(parms);

                    cmd.Fill(dt);
                }
            }
            foreach (DataRow row in dt.Rows)
            {
                listaDeMusica.Add(MontaVO(row));
            }
            return listaDeMusica;
        }


        /// <summary>
        /// For every playlist placed in the grade, this returns one row per member music: the
        /// music's tbMidia columns plus the playlist's MID_CODIGO as LISTA_CODIGO.
        /// ImportaListaDeMusicasDaGrade reads exactly these columns.
        /// </summary>
        public DataTable SelecionaListaDeMusicasDaGrade(int CodigoGrade)
        {
            var dt = new DataTable();

            try
            {
                AbreConexao();

                StringBuilder SELECT = new StringBuilder("SELECT Musicas.*, DadosLista.MID_CODIGO AS LISTA_CODIGO");
                SELECT.Append(" FROM tbListaMusica");
                SELECT.Append(" INNER JOIN tbMidia AS Musicas ON Musicas.MID_SEQUENCIAL = tbListaMusica.LTM_MID_COD_MUSICA");
                SELECT.Append(" INNER JOIN tbMidia AS DadosLista ON DadosLista.MID_SEQUENCIAL = tbListaMusica.LTM_MID_COD_LISTA");
                SELECT.Append(" WHERE tbListaMusica.LTM_MID_COD_LISTA IN (select tbMidia.MID_SEQUENCIAL");
                SELECT.Append(" from tbMidia ");
                SELECT.AppendFormat(" inner join tbConteudoGrade on tbMidia.mid_sequencial = tbConteudoGrade.mid_sequencial and grd_sequencial = {0}", CodigoGrade);
                // The subquery keeps only grade content of the playlist type. The outer ORDER BY
                // groups the rows of each playlist together.
                SELECT.AppendFormat(" WHERE tbMidia.MID_TIPO = {0})", (int)TipoMidia.ListaDeMusica);
                SELECT.Append(" ORDER BY LTM_MID_COD_LISTA");

                var comando = SELECT.ToString();

                using (var da = new SqlDataAdapter(comando, Conexao))
                {
                    da.Fill(dt);
                }
            }
            finally
            {
                FechaConexao();
            }

            return dt;
        }


        public static void ImportaListaDeMusicasDaGrade(SqlTransaction transacao, DataTable tbListaDeMusica, DataTable tbMidia, bool SubstituiMidias)
        {
            try
            {
                // ImportaMidias first inserts or updates each music and rewrites MID_SEQUENCIAL in
                // tbListaDeMusica to the target id, so the loop below reads target ids from it.
                ImportaMidias(transacao, tbListaDeMusica, SubstituiMidias);

                // Each playlist row's MID_SEQUENCIAL is used as the list id in the target
                // database, and its MID_CODIGO as the key that item rows carry in LISTA_CODIGO.
                var listasDeMusica = tbMidia.Select(string.Format("MID_TIPO = {0}", (int)TipoMidia.ListaDeMusica));

                foreach (DataRow row in listasDeMusica)
                {
                    var musicas = new List<ItemListaMusicaVO>();
                    var codigoAntigo = Convert.ToInt32(row["MID_CODIGO"]);
                    var codigoNovo = Convert.ToInt32(row["MID_SEQUENCIAL"]);

                    // For example, a playlist row with MID_CODIGO 10 and MID_SEQUENCIAL 88 picks
                    // every item row whose LISTA_CODIGO is 10. Each becomes an item with
                    // CodigoLista 88 and CodigoMusica set to that row's remapped MID_SEQUENCIAL.
                    var itensDaLista = tbListaDeMusica.Select(string.Format("LISTA_CODIGO = {0}", codigoAntigo));

                    foreach (var item in itensDaLista)
                    {
                        var musica = new ItemListaMusicaVO();
                        musica.CodigoLista = codigoNovo;
                        musica.CodigoMusica = Convert.ToInt32(item["MID_SEQUENCIAL"].ToString());
                        musicas.Add(musica);
                    }

                    SalvarListaDeMusica(musicas, transacao, codigoNovo);
                }
            }
            catch (Exception ex)
            {
                // The exception goes back to the caller, which owns the transaction and decides on
                // rollback.
                throw ex;
            }
        }


        private static void ImportaMidias(SqlTransaction transacao, DataTable tbMidias, bool SubstituiMidias)
        {
            bool incluirNovaMidia = false;
            int? sequencial = null;
            
            string where = string.Empty;
            string sequencialTemporarioAntigo = string.Empty;


            foreach (DataRow row in tbMidias.Rows)
            {
                // With SubstituiMidias set, every row is inserted as a new media. Otherwise an
                // existing media with the same MID_LOCAL, compared without regard to case, is
                // updated in place, and a new one is inserted only when none is found.
                incluirNovaMidia = SubstituiMidias;
                sequencial = null;

                where = string.Empty;
                if (!SubstituiMidias)
                {
                    where = "Upper(mid_local) = Upper(@MID_LOCAL_BUSCA) ";
                    // The WHERE text is fixed, and the searched path goes in as a parameter.
                    sequencial = VerificaSeRegistroExiste("tbMidia", "mid_sequencial", where, transacao, new SqlParameter("@MID_LOCAL_BUSCA", row["mid_local"]));
                    incluirNovaMidia = sequencial == null;
                }

                string sql = string.Empty;

                if (incluirNovaMidia)
                    sql = InsertCommand;
                else
                    sql = UpdateCommand;

                using (var cmd = new SqlCommand(sql, transacao.Connection))
                {
                    cmd.CommandTimeout = 600;
                    cmd.CommandType = CommandType.Text;
                    cmd.Transaction = transacao;
                    cmd.Parameters.AddWithValue("@MID_DESCRICAO", row["MID_DESCRICAO"]);
                    cmd.Parameters.AddWithValue("@MID_TIPO", row["MID_TIPO"]);
                    cmd.Parameters.AddWithValue("@MID_LOCAL", row["MID_LOCAL"]);
                    cmd.Parameters.AddWithValue("@MID_DATA", DateTime.Now);
                    cmd.Parameters.AddWithValue("@MID_DURACAO", row["MID_DURACAO"]);
                    cmd.Parameters.AddWithValue("@ARQ_SEQUENCIAL", row["ARQ_SEQUENCIAL"]);
                    cmd.Parameters.AddWithValue("@MID_LARGURA", row["MID_LARGURA"]);
                    cmd.Parameters.AddWithValue("@MID_ALTURA", row["MID_ALTURA"]);

                    var novoCodigo = row["MID_CODIGO"].ToString();

                    // The imported code is kept unless tbMidia already has it. For example, if
                    // "000042" exists and the highest numeric code is 119, GeraIncremento returns
                    // 120 and the row is written as "000120".
                    if (VerificaSeCodigoExiste(novoCodigo, transacao))
                    {
                        novoCodigo = string.Format("{0:000000}", GeraIncremento(transacao));
                    }

                    cmd.Parameters.AddWithValue("@MID_CODIGO", novoCodigo);

                    sequencialTemporarioAntigo = row["MID_SEQUENCIAL"].ToString();

                    // The update's WHERE clause targets the sequential found by the MID_LOCAL
                    // lookup.
                    if (!incluirNovaMidia)
                    {
                        cmd.Parameters.AddWithValue("@MID_SEQUENCIAL", sequencial);
                    }

                    cmd.ExecuteNonQuery();
                    if (incluirNovaMidia)
                    {
                        // The command is reused to read the new identity. Its parameters are
                        // cleared first, because SELECT @@IDENTITY takes none.
                        cmd.CommandText = @"SELECT @@IDENTITY";
                        cmd.Parameters.Clear();
                        sequencial = Convert.ToInt32(cmd.ExecuteScalar());
                        // Every row still carrying the source sequential gets the new id, which
                        // ImportaListaDeMusicasDaGrade later reads as CodigoMusica.
                        foreach (DataRow dr in tbMidias.Rows)
                            if (dr["mid_sequencial"].ToString().Equals(sequencialTemporarioAntigo))
                                dr["mid_sequencial"] = sequencial;
                    }
                    else
                    {
                        // After an update, the rows are remapped to the existing record's
                        // sequential instead.
                        foreach (DataRow dr in tbMidias.Rows)
                            if (dr["mid_sequencial"].ToString().Equals(sequencialTemporarioAntigo))
                                dr["mid_sequencial"] = sequencial;
                    }
                }
            }
        }

        private static bool VerificaSeCodigoExiste(string codigo, SqlTransaction transacao)
        {
            // The parameter is cast to INT, so "42" and "000042" both match code 42.
            string comando = "SELECT count(*) FROM tbMidia WHERE MID_CODIGO = CAST(@MID_CODIGO AS INT)";

            using (var cmdVerificaSeCodigoJaExiste = new SqlCommand(comando, transacao.Connection))
            {
                cmdVerificaSeCodigoJaExiste.Transaction = transacao;
                cmdVerificaSeCodigoJaExiste.Parameters.AddWithValue("@MID_CODIGO", codigo);
                var count = Convert.ToInt32(cmdVerificaSeCodigoJaExiste.ExecuteScalar());
                return count > 0;
            }

        }

        private static int? VerificaSeRegistroExiste(string tabela, string campoRetorno, string where, SqlTransaction transacao, params SqlParameter[] parametros)
        {
            // Table, column and condition are formatted into the SQL text, and values come only
            // through the given parameters. An empty result makes ExecuteScalar return null, which
            // is passed on as null, meaning no record.
            var comando = string.Format(@"select top 1 {0} from {1} where {2} ", campoRetorno, tabela, where);
            var cmdVerificaSeRegistroJaExiste = new SqlCommand(comando, transacao.Connection);
            cmdVerificaSeRegistroJaExiste.Transaction = transacao;
            cmdVerificaSeRegistroJaExiste.Parameters.AddRange(parametros);
            var ret = cmdVerificaSeRegistroJaExiste.ExecuteScalar();

            if (ret == null)
                return null;
            else
                return Convert.ToInt32(ret);
        }

        private static int GeraIncremento(SqlTransaction transacao)
        {
            // This gives the highest numeric code plus one, or 1 on an empty table. For example,
            // codes 5 and 17 give 18.
            using (var cmd = new SqlCommand("select isnull( max( cast(MID_CODIGO as int) ) +1 ,1) FROM tbMidia", transacao.Connection))
            {
                cmd.Transaction = transacao;
                return Convert.ToInt32(cmd.ExecuteScalar());
            }

        }

        /// <summary>
        /// Seleciona as midias de acordo com o tipo.
        /// </summary>
        public DataSet SelecionaMidiaPorTipo(TipoMidia tipo)
        {
            // Non-playlist types go through the base ListaRegistros with Filtro set on MID_TIPO,
            // and that filter stays on the object afterwards. Playlists use their own query so
            // each one gets a summed duration.
            if (tipo != TipoMidia.ListaDeMusica)
            {
                Filtro = string.Format("{0} = {1}", "MID_TIPO", (int)tipo);
                return ListaRegistros(false);
            }

            else
            {
                return SelecionaMidiaListaMusica();
            }

        }


        /// <summary>
        /// Seleciona as midias de acordo com o tipo.
        /// </summary>
        public DataSet SelecionaMidiaPorTipo(TipoMidia tipo, params string[] extensoes)
        {
            if (tipo != TipoMidia.ListaDeMusica)
            {
                var filtro = new StringBuilder();
                filtro.AppendFormat(string.Format("MID_TIPO = {0}", (int)tipo));
                // For example, the extensions ".mp4" and ".avi" give "MID_TIPO = n AND ( MID_LOCAL
                // LIKE '%.mp4' OR MID_LOCAL LIKE '%.avi')". Without extensions, only the type
                // condition is used.
                if (extensoes.Length > 0)
                    filtro.Append(" AND (");

                for (int i = 0; i < extensoes.Length; i++)
                {
                    // Single quotes are doubled so an extension stays inside its SQL literal. A
                    // null extension becomes empty and matches any path.
                    var str = (extensoes[i] ?? string.Empty).Replace("'", "''");

                    filtro.AppendFormat(@" MID_LOCAL LIKE '%" + str + "'");
                    if (i < extensoes.Length - 1)
                        filtro.Append(" OR ");

                }
                if (extensoes.Length > 0)
                    filtro.Append(")");

                Filtro = filtro.ToString();
                return ListaRegistros(false);
            }
            else
            {
                return SelecionaMidiaListaMusica();
            }
        }


        private DataSet SelecionaMidiaListaMusica()
        {

            var dt = new DataSet();

            try
            {
                AbreConexao();

                // The LEFT JOINs keep playlists that have no items. SUM over no rows is NULL, and
                // MontaVO reads that NULL duration as 0. Grouping on every playlist column gives
                // one row per playlist.
                StringBuilder SELECT = new StringBuilder("SELECT A.MID_SEQUENCIAL, A.MID_CODIGO, A.MID_DESCRICAO, A.MID_TIPO, A.MID_LOCAL, A.MID_DATA, A.ARQ_SEQUENCIAL, A.MID_LARGURA, A.MID_ALTURA, SUM(C.MID_DURACAO) AS MID_DURACAO");
                SELECT.AppendLine(" FROM tbMidia A ");
                SELECT.AppendLine(" LEFT JOIN tbListaMusica B ON A.MID_SEQUENCIAL  = B.LTM_MID_COD_LISTA ");
                SELECT.AppendLine(" LEFT JOIN tbMidia C ON B.LTM_MID_COD_MUSICA = C.MID_SEQUENCIAL");
                SELECT.AppendLine(" WHERE A.MID_TIPO = @MID_TIPO");
                SELECT.AppendLine(" GROUP BY A.MID_SEQUENCIAL, A.MID_CODIGO, A.MID_DESCRICAO, A.MID_TIPO, A.MID_LOCAL, A.MID_DATA, A.ARQ_SEQUENCIAL, A.MID_LARGURA, A.MID_ALTURA");

                var comando = SELECT.ToString();

                using (var cmd = new SqlCommand(comando, Conexao))
                {
                    cmd.Parameters.AddWithValue("@MID_TIPO", (int)TipoMidia.ListaDeMusica);

                    using (var da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }

            }
            finally
            {
                FechaConexao();
            }
            return dt;

        }



        public List<MidiaVO> ObtemMidias(TipoMidia tipoMidia, string conexao)
        {
            // The connection string is set before the query, so the selection runs against the
            // given database. For playlists, each MID_DURACAO is the sum of its musics.
            StringConexao = conexao;

            var ds = SelecionaMidiaPorTipo(tipoMidia);
            var listMidias = new List<MidiaVO>();
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    listMidias.Add(MontaVO(row));
            }
            return listMidias;
        }

        /// <summary>
        /// Seleciona todas as midias
        /// </summary>
        public List<MidiaVO> SelecionaTodasMidias()
        {
            List<MidiaVO> listRetorno = new List<MidiaVO>();
            // Every media is returned, ordered by MID_SEQUENCIAL and built through MontaVO.
            DataSet ds = ListaRegistros("*", "tbMidia", string.Empty, "MID_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    listRetorno.Add(MontaVO(row));
                }
            }
            return listRetorno;
        }

        /// <summary>
        /// Apaga todos os registros da tabela midias
        /// </summary>
        public void ApagaTodasMidias()
        {
            try
            {
                AbreConexao();

                // Department links to media are cleared before every tbMidia row is deleted. The
                // two statements run without a transaction, so the cleared links remain even when
                // the delete fails. Errors are only logged, so the caller cannot tell whether
                // anything was deleted.
                SqlCommand zeraDepCmd = new SqlCommand("UPDATE tbDepartamento SET DPT_MIDIA_VINCULADA = NULL WHERE DPT_MIDIA_VINCULADA IS NOT NULL", Conexao);
                zeraDepCmd.CommandType = CommandType.Text;
                zeraDepCmd.ExecuteNonQuery();

                SqlCommand deleteCmd = new SqlCommand("DELETE FROM tbMidia", Conexao);
                deleteCmd.CommandType = CommandType.Text;
                deleteCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // erros não serão exibidos    
                LoggerApp.GeraLogTXT(
                       System.Reflection.MethodBase.GetCurrentMethod().Name, 
                       e.ToString(), 
                       Alnolor.Componentes.Logger.CategoriaLogAplicacao.APPError, 
                       ""
                       );
            }
            finally
            {
                FechaConexao();
            }
        }


        /// <summary>
        /// Realiza o salvamento das midias através de uma lista
        /// </summary>
        /// <param name="lista">A lista com as midias a serem salvas</param>
        public void SalvaMidias(List<MidiaVO> lista)
        {
            try
            {
                AbreConexao();

                // Each item is saved in mirror mode, keeping its own sequential and code.
                // NovoRegistro is set once, so every save is an insert. Each SalvaRegistro commits
                // its own transaction, so items saved before a failure stay saved. The first
                // failure stops the loop and is only logged.
                NovoRegistro = true;
                foreach (MidiaVO midia in lista)
                {
                    Entidade = midia;
                    if (!SalvaRegistro(true))
                    {
                        throw new Exception("Erro ao salvar registro.");
                    }
                }

                FechaConexao();
            }
            catch (Exception e)
            {
                // erros não serão exibidos   
                LoggerApp.GeraLogTXT(
                       System.Reflection.MethodBase.GetCurrentMethod().Name, 
                       e.ToString(), 
                       Alnolor.Componentes.Logger.CategoriaLogAplicacao.APPError, 
                       ""
                       );
            }
        }

        #endregion

    }
}
