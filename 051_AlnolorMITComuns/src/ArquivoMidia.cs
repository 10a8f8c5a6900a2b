/*
 * Stores media files as binary rows in the tbArquivoMidia table and turns them back into images,
 * VLC media, files on disk or extracted zip folders. An instance loads a record into Entidade,
 * either through GetData and AtualizaDados or through the inherited Localiza, whose callers then
 * read Entidade. SalvaRegistro writes Entidade back inside a caller's SqlTransaction and
 * recomputes the MD5 from the bytes on every save. Static helpers create short-lived ArquivoMidia
 * instances to fetch bytes by sequential number. The synchronization methods call
 * spObtemInfoMidia, compare the stored MD5 with the copy on disk and extract again when needed.
 * Most instance methods open and close the inherited Conexao themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using LibVLCSharp.Shared;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Enum;
using Alnolor.MIT.Comuns.GradeLight;
using Alnolor.MIT.Comuns.VO;
using System.Drawing;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Classe que gerencia o MIT no que diz respeito a Conexão/Tabela tbArquivoMidia
    /// </summary>
    public class ArquivoMidia : CadastroMIT
    {
        #region Propriedades
        /// <summary>
        /// The in-memory record. The load methods replace it, SalvaRegistro writes it and stamps it
        /// with a new date, MD5 and, for inserts, the generated sequential. Static helpers read
        /// Arquivo and NomeDoArquivo from it after Localiza succeeds.
        /// </summary>
        public ArquivoMidiaVO Entidade { get; set; }
        #endregion

        #region Construtor

        public ArquivoMidia()
        {
            Entidade = new ArquivoMidiaVO();
            // The table name is taken from the tbArquivoMidia descriptor, so inherited queries
            // such as ListaRegistros run against the same table as the query constants used below.
            this.Tabela = new tbArquivoMidia().Nome;
            //Define que a chave sempre começará pelo nome ARQ_SEQUENCIAL
            base.Chave = "ARQ_SEQUENCIAL";
        }

        #endregion

        #region Eventos

        public override event EventHandler OnCadastroVazio;

        /// <summary>
        /// Raised by AtualizaDados once a single returned row has been loaded into Entidade through
        /// GetData.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Raised by AtualizaDados when GetData fails on a single row, and by Salva when an
        /// exception escapes the save. In that case Salva fills MensagemErroCadastro with the
        /// exception text before raising it.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        #endregion

        #region Métodos
        /// <summary>
        /// Limpa os campo de cadastro ou consulta
        /// </summary>
        public override void LimpaCampos()
        {
            // Resets each field on the existing Entidade object rather than creating a new one.
            // Code holding a reference to Entidade therefore sees the cleared values, including an
            // MD5 set to an empty string.
            Entidade.Sequencial = 0;
            Entidade.NomeDoArquivo = string.Empty;
            Entidade.Arquivo = null;
            Entidade.Data = DateTime.MinValue;
            Entidade.AtualizaMD5(string.Empty);
        }

        /// <summary>
        /// Atribui para o objeto ArquivoMidiaVO os dados da DataRow passada
        /// </summary>
        /// <param name="linha">DataRow que será atribuida para o objeto ArquivoMidiaVO</param>
        /// <returns>Se o campos foram todos atribuidos com êxito [True] caso contrário [False]</returns>
        public bool GetData(DataRow linha)
        {
            try
            {
                // Only ARQ_SEQUENCIAL is read from the row, and the full record is queried again,
                // so the row may come from a select without the content column. If no record
                // matches, Entidade becomes null and true is still returned. Only exceptions, such
                // as a missing column or a failed cast, give false.
                Entidade = GetArquivoMidia((int)linha["ARQ_SEQUENCIAL"]);
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Busca a mídia pelo sequencial e converte para um objeto do tipo ArquivoMidiaVO
        /// </summary>
        /// <param name="sequencial">Sequencial da mídia no banco de dados</param>
        /// <returns>O objeto que contém os dados da mídia encontrada ou null</returns>
        public ArquivoMidiaVO GetArquivoMidia(int sequencial)
        {
            // The filter is built by concatenating the integer. For example, sequencial 42
            // produces the condition "ARQ_SEQUENCIAL = 42" on the table named in the constructor.
            var midia = this.ListaRegistros("*", this.Tabela, "ARQ_SEQUENCIAL" + " = " + sequencial, false);

            // Returns null when the result has no table or an empty first table. Otherwise only
            // the first row is mapped, even if more rows come back.
            if (midia.Tables.Count > 0 && midia.Tables[0].Rows.Count > 0)
            {
                DataRow linha = midia.Tables[0].Rows[0];
                return GetArquivoMidiaByDataRow(linha);
            }

            return null;
        }

        /// <summary>
        /// Maps one row to a new ArquivoMidiaVO. ARQ_CONTEUDO is cast straight to byte[], so a
        /// DBNull content throws InvalidCastException. ARQ_DATA goes through DBNullAsDateTime, and
        /// a DBNull MD5 becomes an empty string through DBNull.ToString.
        /// </summary>
        public ArquivoMidiaVO GetArquivoMidiaByDataRow(DataRow linha)
        {
            var midia = new ArquivoMidiaVO();
            midia.Sequencial = Convert.ToInt32(linha["ARQ_SEQUENCIAL"]);
            midia.NomeDoArquivo = linha["ARQ_DESCRICAO"].ToString();
            midia.Arquivo = (byte[])linha["ARQ_CONTEUDO"];
            midia.Data = Metodos.DBNullAsDateTime(linha["ARQ_DATA"]);
            midia.AtualizaMD5(linha["ARQ_MD5"].ToString());
            return midia;
        }

        /// <summary>
        /// Same mapping as the one-argument overload, but the content bytes come from the caller. A
        /// row selected without ARQ_CONTEUDO can still become a complete object.
        /// </summary>
        public ArquivoMidiaVO GetArquivoMidiaByDataRow(DataRow linha, byte[] midia)
        {
            var midiaArquivo = new ArquivoMidiaVO();
            midiaArquivo.Sequencial = Convert.ToInt32(linha["ARQ_SEQUENCIAL"]);
            midiaArquivo.NomeDoArquivo = linha["ARQ_DESCRICAO"].ToString();
            midiaArquivo.Arquivo = midia;
            midiaArquivo.Data = Metodos.DBNullAsDateTime(linha["ARQ_DATA"]);
            midiaArquivo.AtualizaMD5(linha["ARQ_MD5"].ToString());
            return midiaArquivo;
        }

        /// <summary>
        /// Exactly one row loads into Entidade and raises OnDadoAtualizado, or raises
        /// OnErroCadastro if GetData fails. A result with no table, no rows or more than one row
        /// clears the fields through LimpaCampos and raises no event.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            //Caso o retorno tenha apenas uma tabela, onde esta tabela só tenha uma linha atribui os dados para a entidade
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1) //O DataSet retornou apenas uma linha (Um único registro)
            {
                if (this.GetData(dados.Tables[0].Rows[0]))
                {
                    if (this.OnDadoAtualizado != null)
                        this.OnDadoAtualizado(this, new EventArgs());
                }
                else if (this.OnErroCadastro != null)
                    this.OnErroCadastro(this, new EventArgs());
            }

            else // Caso o retorno retorne mais que uma linha será limpo os campos
            {
                this.LimpaCampos();
            }
        }

        /// <summary>
        /// Salva as informações contidas no objeto [Entidade.Arquivo] na tabela tbArquivoMidia
        /// </summary>
        /// <returns></returns>
        public override bool Salva()
        {
            // Salva opens the inherited connection, and the private SalvaRegistro begins a
            // transaction on it that the called overload commits. NovoRegistro is reset whenever
            // no exception escapes, even when the save returned false, so a later Salva runs the
            // update query.
            bool ok = false;

            try
            {
                this.AbreConexao();

                ok = this.SalvaRegistro();
                this.NovoRegistro = false;
            }
            catch (Exception ex)
            {
                ok = false;
                this.MensagemErroCadastro = ex.Message;

                if (this.OnErroCadastro != null)
                    this.OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                // Runs on every path, including after an exception was reported through
                // OnErroCadastro.
                this.FechaConexao();
            }

            return ok;
        }

        private string FormataNomeParametro(string campo)
        {
            return "@" + campo;
        }

        private bool SalvaRegistro()
        {
            // The transaction is started on the inherited Conexao. AbreConexao must run first,
            // because SqlConnection.BeginTransaction throws InvalidOperationException on a closed
            // connection.
            return this.SalvaRegistro(Conexao.BeginTransaction(), Conexao);
        }

        /// <summary>
        /// Passes espelhamento as false, so an insert reads the generated identity back into
        /// Entidade.Sequencial. With manterTransacaoAberta false, the transaction is committed when
        /// the save succeeds.
        /// </summary>
        public bool SalvaRegistro(SqlTransaction transacao, SqlConnection cnx)
        {
            // Runs on the given transaction and connection and commits it.
            return this.SalvaRegistro(transacao, cnx, false, false);
        }

        /// <summary>
        /// Writes Entidade using the caller's transaction. manterTransacaoAberta leaves the commit
        /// to the caller so several saves can share one transaction. espelhamento inserts the
        /// record under its own existing sequential. Any exception rolls the whole transaction back
        /// and returns false, so earlier work on a shared transaction is lost as well.
        /// </summary>
        public bool SalvaRegistro(SqlTransaction transacao, SqlConnection cnx, bool manterTransacaoAberta, bool espelhamento = false)
        {
            // Forced to false during the write and set to true in the finally block, whatever
            // value it had before the call.
            TrabalharDesconectado = false;
            var tabela = new tbArquivoMidia();

            try
            {
                // A null transaction returns false at once, but the finally block still runs,
                // which resets TrabalharDesconectado and may close Conexao.
                if (transacao == null)
                    return false;

                string query;
                // NovoRegistro chooses between the insert and update texts of tbArquivoMidia.
                // Mirroring then replaces both with an explicit insert that carries
                // ARQ_SEQUENCIAL.
                if (NovoRegistro)
                {
                    query = tabela.QueryInsere;
                }
                else
                {
                    query = tabela.QueryAtualiza;
                }

                if (espelhamento)
                {
                    query = "INSERT INTO tbArquivoMidia (ARQ_SEQUENCIAL, ARQ_DESCRICAO, ARQ_CONTEUDO, ARQ_DATA, ARQ_MD5) VALUES (@ARQ_SEQUENCIAL, @ARQ_DESCRICAO, @ARQ_CONTEUDO, @ARQ_DATA, @ARQ_MD5)";
                }

                // The saved date is always the current time, whatever the caller put into
                // Entidade.Data.
                Entidade.Data = DateTime.Now;

                var comando = new SqlCommand(query, cnx);
                // Uses the 600-second value from CONSTANTES instead of the SqlCommand default of
                // 30 seconds. This command carries the whole content blob.
                comando.CommandTimeout = Convert.ToInt32(CONSTANTES.TIMEOUT_GRAVACAO_MIDIAS_SEGUNDOS);
                comando.CommandType = CommandType.Text;
                comando.Transaction = transacao;
                comando.Parameters.AddWithValue(FormataNomeParametro("ARQ_DESCRICAO"), Entidade.NomeDoArquivo);
                comando.Parameters.AddWithValue(FormataNomeParametro("ARQ_CONTEUDO"), Entidade.Arquivo);
                comando.Parameters.AddWithValue(FormataNomeParametro("ARQ_DATA"), Entidade.Data);

                // The MD5 is recomputed from the bytes being written, so ARQ_MD5 is stored next to
                // the matching content. It is also put back into Entidade so the caller sees the
                // saved value.
                string md5 = FuncoesGerais.CalculaMD5(Entidade.Arquivo);
                Entidade.AtualizaMD5(md5);
                comando.Parameters.AddWithValue(FormataNomeParametro("ARQ_MD5"), Entidade.MD5);

                // For updates, the sequential identifies the row to change. For new records it is
                // not bound here, and the generated value is read back after the insert.
                if (!NovoRegistro)
                    comando.Parameters.AddWithValue(FormataNomeParametro("ARQ_SEQUENCIAL"), Entidade.Sequencial);

                // Mirroring with a positive sequential runs the insert between IDENTITY_INSERT ON
                // and OFF. The SET statements take effect per session, so they use the same
                // connection and transaction as the insert. With a sequential of 0, mirroring
                // falls through to the plain ExecuteNonQuery.
                if (espelhamento && Entidade.Sequencial > 0)
                {
                    // Permite inserir o ID explicitamente
                    var cmdDesativarIdentity = new SqlCommand("SET IDENTITY_INSERT tbArquivoMidia ON;", cnx, transacao);
                    cmdDesativarIdentity.ExecuteNonQuery();

                    // Insere os dados com o ID original
                    comando.Parameters.AddWithValue(FormataNomeParametro("ARQ_SEQUENCIAL"), Entidade.Sequencial);
                    comando.ExecuteNonQuery();

                    // Reativa a geração automática de IDs
                    var cmdReativarIdentity = new SqlCommand("SET IDENTITY_INSERT tbArquivoMidia OFF;", cnx, transacao);
                    // SQL Server allows IDENTITY_INSERT on only one table per session at a time.
                    // Turning it off lets later inserts, on this table or another, generate or
                    // supply their ids normally.
                    cmdReativarIdentity.ExecuteNonQuery();
                }
                else
                    comando.ExecuteNonQuery();

                //resgata o Id gerado caso usuário esteja criando novo registro, e utilizar o mesmo método atualiza como INSERT para os valores dependentes deste método, 
                //tais como Cartaz, Tabela de preço e etc...
                if (NovoRegistro && espelhamento == false)
                {
                    // Reuses the command, which is still bound to the same connection and
                    // transaction. The parameters are cleared so the identity query does not carry
                    // the insert values. The new id lands in Entidade.Sequencial, which
                    // CriarArquivoDeMidiaNoBanco returns to its callers.
                    comando.CommandText = tabela.QueryIdentity;
                    comando.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(comando.ExecuteScalar());
                }

                // When the caller keeps the transaction open, nothing is committed here. The
                // caller must commit or roll back later.
                if (!manterTransacaoAberta)
                    transacao.Commit();

                return true;
            }
            catch (Exception)
            {
                // After the rollback the transaction can no longer be used. A caller that shares
                // it gets false and must not commit it.
                if (transacao != null)
                    transacao.Rollback();

                return false;
            }
            finally
            {
                TrabalharDesconectado = true;
                // Calls FechaConexao on the inherited Conexao, even when cnx is a different
                // connection. Mirroring skips this so that SalvaArquivosMidia can keep Conexao
                // open across its whole list.
                if (Conexao != null && espelhamento == false)
                    FechaConexao();
            }
        }

        internal static void ExcluiArquivoDoBanco(SqlConnection conexao, SqlTransaction transacao, int idArquivoAssociado)
        {
            string paramCodigoMidia = "ARQ_SEQUENCIAL";

            string query = tbArquivoMidia.QueryApagaArquivo;

            using (SqlCommand cmd = new SqlCommand(query, conexao, transacao))
            {
                cmd.Parameters.AddWithValue("@" + paramCodigoMidia, idArquivoAssociado);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads a file from disk and saves it into the caller's transaction, which is left open.
        /// If idArquivo is found, that record is overwritten; otherwise a new one is inserted.
        /// Returns the resulting sequential, or 0 if the save fails or an exception is logged. On a
        /// false save the transaction has already been rolled back by SalvaRegistro.
        /// </summary>
        public static int CriarArquivoDeMidiaNoBanco(SqlTransaction transacao, SqlConnection cnx, string caminhoDestino, int idArquivo)
        {
            int retorno = 0;

            try
            {
                using (var arquivoMidia = new ArquivoMidia())
                {
                    arquivoMidia.TrabalharDesconectado = true;
                    arquivoMidia.Chave = "ARQ_SEQUENCIAL";
                    // When no record has idArquivo, for example 0, a fresh entity replaces
                    // whatever was loaded. NovoRegistro then makes SalvaRegistro insert and read
                    // the new identity.
                    if (!arquivoMidia.Localiza(idArquivo))
                    {
                        arquivoMidia.Entidade = new ArquivoMidiaVO();
                        arquivoMidia.NovoRegistro = true;
                    }

                    byte[] arquivoMidiaBytes = System.IO.File.ReadAllBytes(caminhoDestino);

                    arquivoMidia.Entidade.Arquivo = arquivoMidiaBytes;
                    // Only the file name, without its folder, is stored as the description. The
                    // extraction helpers later combine it with a destination folder to rebuild the
                    // file.
                    arquivoMidia.Entidade.NomeDoArquivo = System.IO.Path.GetFileName(caminhoDestino);
                    arquivoMidia.Entidade.Data = DateTime.Now;

                    if (arquivoMidia.SalvaRegistro(transacao, cnx, true))
                    {
                        retorno = arquivoMidia.Entidade.Sequencial;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT("CriarArquivoDeMidiaNoBanco", "Erro ar gravar arquivo de mídia no banco " + ex.Message, CategoriaLogAplicacao.Desenvolvimento);
                retorno = 0;
            }

            return retorno;
        }

        /// <summary>
        /// Same flow as the path overload, but the bytes come from the given object. Exceptions
        /// reach the caller instead of being logged. A save that returns false still yields 0.
        /// </summary>
        public static int CriarArquivoDeMidiaNoBanco(SqlTransaction transacao, SqlConnection cnx, ArquivoMidiaVO arquivo)
        {
            int retorno = 0;

            try
            {
                using (var arquivoMidia = new ArquivoMidia())
                {
                    arquivoMidia.TrabalharDesconectado = true;
                    arquivoMidia.Chave = "ARQ_SEQUENCIAL";
                    if (!arquivoMidia.Localiza(arquivo.Sequencial))
                    {
                        arquivoMidia.Entidade = new ArquivoMidiaVO();
                        arquivoMidia.NovoRegistro = true;
                    }

                    arquivoMidia.Entidade.Arquivo = arquivo.Arquivo;
                    // The description is always cleared here, whatever arquivo.NomeDoArquivo
                    // holds.
                    arquivoMidia.Entidade.NomeDoArquivo = string.Empty;
                    arquivoMidia.Entidade.Data = System.DateTime.Now;

                    if (arquivoMidia.SalvaRegistro(transacao, cnx, true))
                    {
                        retorno = arquivoMidia.Entidade.Sequencial;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retorno;
        }

        /// <summary>
        /// Returns null when the record is not found. Otherwise the bytes are decoded with
        /// Image.FromStream and copied into a new Bitmap. GDI+ needs the source stream for the life
        /// of an image read from it, and the copy lets the stream and the decoded image be disposed
        /// when the using blocks end.
        /// </summary>
        public static Image ObtemArquivoImagem(int id, string strConexao)
        {
            byte[] arquivoMidiaBytes = ObtemArquivoMidia(id, strConexao);

            if (arquivoMidiaBytes != null) 
            {
                using (MemoryStream streamByte = new MemoryStream(arquivoMidiaBytes))
                {
                    //returna a imagem montada a partir da conversão dos bytes passados.
                    using (Image imagemStream = Image.FromStream(streamByte))
                    {
                        return new Bitmap(imagemStream);
                    }
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Retorna um objeto do tipo Media contendo um video
        /// </summary>
        /// <param name="id">Id para localizar o arquivo de mídia</param>
        /// <param name="strConexao">String de conexão com o banco</param>
        /// <returns>Exemplo de consumo abaixo.
        /// 
        ///using (var player = new MediaPlayer(arquivoMidia))
        ///{
        ///    //Monta o player no formulario.
        ///    player.Hwnd = panelImagem.Handle;
        ///    //Inicia a reprodução do player
        ///    player.Play();
        ///}
        ///
        ///lembrando que deve ser monstado dentro do evento deshown
        ///</returns>
        public static Media ObtemArquivoVideo(int id, LibVLC libVLC, string strConexao, out MemoryStream memoryStream, out StreamMediaInput mediaStream)
        {
            // The Media reads from the stream during playback, so the MemoryStream and
            // StreamMediaInput are handed out through out parameters. The caller must keep them
            // alive until the player is done and then dispose them. All three are null when the
            // record does not exist.
            byte[] arquivoMidiaBytes = ObtemArquivoMidia(id, strConexao);

            if (arquivoMidiaBytes != null)
            {
                memoryStream = new MemoryStream(arquivoMidiaBytes);

                mediaStream = new StreamMediaInput(memoryStream);

                Media imagem = new Media(libVLC, mediaStream);

                return imagem;
            }
            else
            {
                memoryStream = null;
                mediaStream = null;
                return null;
            }
        }

        /// <summary>
        /// Sets no StringConexao, so Localiza uses whatever connection settings the new instance
        /// starts with. Returns an empty string when the id is not found.
        /// </summary>
        public static string ObtemNomeArquivo(int id)
        {
            string nome = string.Empty;
            using (var arquivoMidia = new ArquivoMidia())
            {
                arquivoMidia.Chave = "ARQ_SEQUENCIAL";
                if (arquivoMidia.Localiza(id))
                {
                    nome = arquivoMidia.Entidade.NomeDoArquivo;
                }
            }
            return nome;
        }

        /// <summary>
        /// Shared loader behind the image, video and byte helpers. A temporary instance searches by
        /// ARQ_SEQUENCIAL on the given connection string and returns its loaded bytes, or null if
        /// the id is not found.
        /// </summary>
        private static byte[] ObtemArquivoMidia(int id, string strConexao)
        {
            byte[] arquivoMidiaBytes = null;

            using (var arquivoMidia = new ArquivoMidia())
            {
                arquivoMidia.StringConexao = strConexao;
                arquivoMidia.Chave = "ARQ_SEQUENCIAL";

                if (arquivoMidia.Localiza(id))
                {
                    arquivoMidiaBytes = arquivoMidia.Entidade.Arquivo;
                }
            }
            return arquivoMidiaBytes;
        }

        public byte[] ObtemByteArquivos(int id, string strConexao)
        {
           // Uses none of this instance's state. A separate ArquivoMidia on the given connection
           // string does the lookup.
           return ObtemArquivoMidia(id, strConexao);

        }

        /// <summary>
        /// pasando o caminho absoluto do arquivo na maquina retorna o MD5 do arquivo
        /// </summary>
        /// <param name="caminho"></param>
        /// <returns></returns>
        public static string CalculaMD5FileSystem(string caminho)
        {
            // Reads the whole file into memory and hashes the bytes with the same byte[] overload
            // that SalvaRegistro uses. For identical content, the result can be compared with
            // ARQ_MD5.
            var bytesArquivo = File.ReadAllBytes(caminho);
            return FuncoesGerais.CalculaMD5(bytesArquivo);
        }

        /// <summary>
        /// Runs QueryMD5 on a new SqlConnection built from the given string, independent of
        /// Conexao. Both DBNull and a missing row give an empty string, because Convert.ToString
        /// returns an empty string for a null object.
        /// </summary>
        public string ObtemMD5(string stringConexao, int sequencialArquivoMidia)
        {
            var s = string.Empty;

            using (var conexao = new SqlConnection(stringConexao))
            {
                try
                {
                    conexao.Open();
                    var queryMD5 = tbArquivoMidia.QueryMD5;
                    var comando = new SqlCommand(queryMD5, conexao);
                    var parametroArquivo = new SqlParameter("@ARQ_SEQUENCIAL", sequencialArquivoMidia);
                    comando.Parameters.Add(parametroArquivo);
                    var sequencia = comando.ExecuteScalar();
                    if (sequencia != DBNull.Value)
                        s = Convert.ToString(sequencia);
                    return s;
                }
                finally
                {
                    if (conexao.State == ConnectionState.Open)
                        conexao.Close();
                }
            }
        }

        ///busca no banco todos os sequenciais e md5 de uma grade
        public DataTable SelecionaArquivoDaGrade(int gradeSequencial)
        {
            // Fills a table with every row that QuerySelecionaArquivosDeUmaGrade returns for the
            // grade number. The connection is closed in finally, and any exception reaches the
            // caller.
            DataTable dt = new DataTable();
            try
            {
                this.AbreConexao();

                string query = tbArquivoMidia.QuerySelecionaArquivosDeUmaGrade;

                using (SqlCommand cmd = new SqlCommand(query, Conexao))
                {
                    cmd.CommandType = CommandType.Text;

                    cmd.Parameters.AddWithValue(TabelaBase.GetParametro("GRD_SEQUENCIAL"), gradeSequencial);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            finally
            {
                this.FechaConexao();
            }
            return dt;
        }

        public DataTable SelecionaArquivoPorSequencial(int sequencial)
        {
            // Same pattern as SelecionaArquivoDaGrade, filtered by one media sequential instead of
            // a grade.
            DataTable dt = new DataTable();
            try
            {
                this.AbreConexao();

                string query = tbArquivoMidia.QuerySelecionaArquivoPorSequencial;

                using (SqlCommand cmd = new SqlCommand(query, Conexao))
                {
                    cmd.CommandType = CommandType.Text;

                    cmd.Parameters.AddWithValue(TabelaBase.GetParametro("ARQ_SEQUENCIAL"), sequencial);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            finally
            {
                this.FechaConexao();
            }
            return dt;
        }

        /// <summary>
        /// Asks spObtemInfoMidia which media belongs to a content item and makes sure a local copy
        /// matching ARQ_MD5 exists, re-extracting or unzipping as needed. Returns the path relative
        /// to the web folder, with forward slashes. idArquivo receives the media sequential, or 0.
        /// The result is an empty string when the procedure returns no rows.
        /// </summary>
        public string ObtemCaminhoArquivoSincronizado(TipoConteudoLight tipoConteudo, string macAddress, int sequencialConteudo, out int idArquivo)
        {
            idArquivo = 0;
            string caminhoMidiaLoja = string.Empty;
            try
            {
                this.AbreConexao();

                string storedProcedure = "spObtemInfoMidia";
                using (SqlCommand cmd = new SqlCommand(storedProcedure, Conexao))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ID_CONTEUDO", sequencialConteudo);
                    cmd.Parameters.AddWithValue("@ID_TIPO_CONTEUDO", tipoConteudo);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dtArquivo = new DataTable();
                        da.Fill(dtArquivo);

                        if (dtArquivo.Rows.Count > 0)
                        {
                            //Sequencial do arquivo de mídia
                            object objSequencialArquivo = dtArquivo.Rows[0]["ARQ_SEQUENCIAL"];

                            //Caminho da mídia no disco
                            object objCaminho = dtArquivo.Rows[0]["CAMINHO"];

                            //MD5 do arquivo em questão
                            object objMD5 = dtArquivo.Rows[0]["ARQ_MD5"];

                            //Caminho .zip -- Somente utilizado para conteudo web
                            object objCaminhoZip = dtArquivo.Rows[0]["CAMINHO_ZIP"];

                            // Each column may be DBNull. The helpers turn that into 0 for the id
                            // and an empty string for the paths and MD5, so the later EndsWith and
                            // IndexOf calls do not hit null.
                            idArquivo = Metodos.DBNullAsInt(objSequencialArquivo, 0);
                            string caminho = Metodos.DBNullAsString(objCaminho);
                            string md5Banco = Metodos.DBNullAsString(objMD5);
                            string caminhoZip = Metodos.DBNullAsString(objCaminhoZip);

                            bool md5Diferente = true;
                            string caminhoMidia = string.Empty;

                            // Posters always check the zip path. Web content checks it only when
                            // CAMINHO_ZIP ends with ".zip"; EndsWith is case-sensitive, so ".ZIP"
                            // does not match. Every other type, for example Video, checks CAMINHO.
                            if ((tipoConteudo == TipoConteudoLight.ConteudoWEB && caminhoZip.EndsWith(".zip")) || tipoConteudo == TipoConteudoLight.CartazOferta)
                            {
                                caminhoMidia = caminhoZip;
                            }
                            else
                            {
                                caminhoMidia = caminho;
                            }

                            // md5Diferente starts as true, so a missing file counts as different
                            // and leads to extraction. Only an existing file whose
                            // FuncoesGerais.CalculaMD5 result equals md5Banco counts as current.
                            if (File.Exists(caminhoMidia))
                            {
                                string md5Calculado = FuncoesGerais.CalculaMD5(caminhoMidia);
                                md5Diferente = !md5Banco.Equals(md5Calculado);
                            }

                            if (md5Diferente)
                            {
                                if (tipoConteudo == TipoConteudoLight.ConteudoWEB || tipoConteudo == TipoConteudoLight.CartazOferta)
                                {
                                    // A web or poster item whose zip path does not end with ".zip"
                                    // gets no extraction in this branch, and caminho keeps the
                                    // value from the database.
                                    if (caminhoZip.EndsWith(".zip"))
                                    {
                                        string pastaDestino = FuncoesGerais.ObtemCaminhoWebPorTipoConteudo(macAddress, tipoConteudo);

                                        if (!Directory.Exists(pastaDestino))
                                            Directory.CreateDirectory(pastaDestino);

                                        // AtualizaArquivoZIP writes the stored zip into
                                        // pastaDestino, where it is unzipped in place.
                                        // AtualizaArquivoZIP returns an empty path when the record
                                        // is missing or the write fails.
                                        string caminhoArquivo = AtualizaArquivoZIP(Conexao, pastaDestino, idArquivo);
                                        ZipUtil.UnZipFiles(caminhoArquivo, pastaDestino, null, false, true, true, null);

                                        // Example: with caminho = "C:\a\" + PastaWeb +
                                        // "cartazes\7\index.html" and pastaDestino =
                                        // "D:\sync\cartazes", the parent "D:\sync" is joined with
                                        // "cartazes\7\index.html". If PastaWeb is absent, IndexOf
                                        // gives -1 and the tail starts at PastaWeb.Length - 1.
                                        int posicaoPasta = caminho.IndexOf(FuncoesGerais.PastaWeb) + FuncoesGerais.PastaWeb.Length;

                                        //Pega a pasta do cartaz.
                                        string caminhoPastaArquivo = pastaDestino.Substring(0, pastaDestino.LastIndexOf("\\"));

                                        //Endereço antigo concatenado com a pasta do cartaz e o restante do caminho arquivo do banco.
                                        caminho = caminhoPastaArquivo + "\\" + caminho.Substring(posicaoPasta);

                                        //atualiza o arquivo onde armazena o MD5.
                                        if (tipoConteudo == TipoConteudoLight.CartazOferta)
                                        {
                                            new CartazReplace(this.StringConexao).AtualizaDadosVariaveis(caminho);
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-web types with a differing or missing file are rewritten
                                    // from the database into the folder of the CAMINHO path.
                                    string pasta = Path.GetDirectoryName(caminho);
                                    ExtraiArquivoDoBanco(Conexao.ConnectionString, pasta, idArquivo);
                                }
                            }
                            else
                            {
                                //verifica o tipo do conteudo para mudar o caminho da midia.
                                if (tipoConteudo == TipoConteudoLight.ConteudoWEB || tipoConteudo == TipoConteudoLight.CartazOferta)
                                {
                                    //Se for do tipo ConteudoWEb o caminho da mídia irá ser a base + nome do zip.
                                    if (caminhoZip.EndsWith(".zip"))
                                    {
                                        // When the MD5 already matches, the existing CAMINHO_ZIP
                                        // archive is unzipped directly instead of writing a new
                                        // copy from the database. The path is then rebuilt as in
                                        // the other branch. Here CartazReplace runs for web
                                        // content as well as for posters.
                                        string pastaDestino = FuncoesGerais.ObtemCaminhoWebPorTipoConteudo(macAddress, tipoConteudo);

                                        if (!Directory.Exists(pastaDestino))
                                            Directory.CreateDirectory(pastaDestino);

                                        ZipUtil.UnZipFiles(caminhoZip, pastaDestino, null, false, true, true, null);

                                        int posicaoPasta = caminho.IndexOf(FuncoesGerais.PastaWeb) + FuncoesGerais.PastaWeb.Length;

                                        //pega o endereço pasta do cartaz.
                                        string caminhoPastaArquivo = pastaDestino.Substring(0, pastaDestino.LastIndexOf("\\"));

                                        //Endereço antigo concatenado com a pasta do cartaz e o restante do caminho arquivo do banco.
                                        caminho = caminhoPastaArquivo + "\\" + caminho.Substring(posicaoPasta);

                                        //atualiza o arquivo onde armazena o MD5.
                                        new CartazReplace(this.StringConexao).AtualizaDadosVariaveis(caminho);
                                    }
                                }
                                else
                                {
                                    //Endereço da mídia no diretório do sync sem o nome do arquivo.
                                    string pasta = FuncoesGerais.ObtemCaminhoWebPorTipoConteudo(macAddress, tipoConteudo);

                                    // caminho now points to the same file name inside the sync
                                    // folder for this MAC address and content type. That copy is
                                    // checked against ARQ_MD5.
                                    caminho = pasta + "\\" + Path.GetFileName(caminho);

                                    //tenta verificar se o arquivo existe.
                                    if(File.Exists(caminho))
                                    {
                                        string md5Calculado = FuncoesGerais.CalculaMD5(caminho);
                                        md5Diferente = !md5Banco.Equals(md5Calculado);
                                    }

                                    //se o arquivo no diretorio for diferente do MD5 na tabela, descompacta novamente
                                    if (md5Diferente)
                                    {
                                        // The sync copy is missing or differs, so the file is
                                        // written again from the database into the sync folder.
                                        ExtraiArquivoDoBanco(Conexao.ConnectionString, pasta, idArquivo);
                                    }
                                    else
                                    {
                                        //copia a mídia para o diretório do sync caso ainda não esteja lá
                                        string caminhoCopia = Path.Combine(pasta, Path.GetFileName(caminhoMidia));
                                        // Copies the checked media into the sync folder only if no
                                        // file with that name is there yet. A failure is logged
                                        // under the Arquivos category and does not stop the method
                                        // from returning the path.
                                        try
                                        {
                                            if (!Directory.Exists(pasta))
                                                Directory.CreateDirectory(pasta);

                                            if (!File.Exists(caminhoCopia))
                                                File.Copy(caminhoMidia, caminhoCopia, true);
                                        }
                                        catch (Exception ex)
                                        {
                                            LoggerApp.GeraLogTXT("ObtemCaminhoArquivoSincronizado", "Não foi possível sobrescrever " + caminhoCopia + " devido ao erro " + ex.Message, CategoriaLogAplicacao.Arquivos);
                                        }
                                    }
                                }
                            }

                            int posicaoPastaWeb = -1;
                            // Strips everything up to and including PastaWeb. For example,
                            // "D:\sync\" + PastaWeb + "m1\video.mp4" becomes "m1\video.mp4" and
                            // then "m1/video.mp4". If PastaWeb is absent or at index 0, the full
                            // path is kept and only the slashes are changed.
                            posicaoPastaWeb = caminho.IndexOf(FuncoesGerais.PastaWeb);

                            if (posicaoPastaWeb > 0)
                            {
                                posicaoPastaWeb += FuncoesGerais.PastaWeb.Length;
                                caminho = caminho.Substring(posicaoPastaWeb);
                            }

                            caminho = caminho.Replace("\\", "/");

                            return caminho;
                        }

                    }
                }
            }
            finally
            {
                // Closes the connection even when an exception escapes; exceptions still reach the
                // caller.
                this.FechaConexao();
            }
            // Reached only when spObtemInfoMidia returned no rows, so the result is an empty
            // string.
            return caminhoMidiaLoja;

        }

        /// <summary>
        /// Retorna a pasta de destino do arquivo de mídia em função do tipo de conteúdo light
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public string ObtemCaminhoPorTipoConteudo(TipoConteudoLight tipo)
        {
            string caminho = string.Empty;

            // Image and Video share the media folder. A type without a case gives an empty string.
            switch (tipo)
            {
                case TipoConteudoLight.Imagem:
                case TipoConteudoLight.Video:
                    caminho = FuncoesGerais.CaminhoPastaMidias;
                    break;

                case TipoConteudoLight.CartazOferta:
                    caminho = FuncoesGerais.CaminhoPastaCartazes;
                    break;

                case TipoConteudoLight.ConteudoWEB:
                    caminho = FuncoesGerais.CaminhoPastaConteudoWeb;
                    break;
            }

            return caminho;
        }

        #endregion Metodos

        #region Espelhamento mitsafe-app
        /// <summary>
        /// Copies a folder tree to destino\&lt;name&gt;_&lt;sequential&gt;, replacing any existing
        /// destination completely, and returns that path. For example, if
        /// PadronizaNomeBancoParaArquivo yields "loja", sequential 15 and destino "D:\espelho" give
        /// "D:\espelho\loja_15".
        /// </summary>
        public static string ReplicaPasta(string nomeBanco, string caminhoDeOrigem, int sequencial, string destino, string arqAtualizacaoJSEspelhamento = null)
        {
            nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(nomeBanco);
            string caminhoDestino = Path.Combine(destino, string.Format("{0}_{1}", nomeBanco, sequencial));

            // If the source already is the destination, compared without case, the method returns
            // early. This keeps the delete below from wiping the source.
            if (caminhoDestino.Equals(caminhoDeOrigem, StringComparison.InvariantCultureIgnoreCase))
                return caminhoDestino;

            //Se existir, exclui a pasta e a cria novamente...
            if (Directory.Exists(caminhoDestino))
                Directory.Delete(caminhoDestino, true);

            Directory.CreateDirectory(caminhoDestino);

            // Subfolders are created first so that empty ones are reproduced too. Paths are mapped
            // with string.Replace of caminhoDeOrigem, which is case-sensitive and replaces every
            // occurrence, so the origin must match the enumerated paths exactly.
            foreach (var pasta in Directory.GetDirectories(caminhoDeOrigem, "*", SearchOption.AllDirectories))
            {
                var novoCaminho = pasta.Replace(caminhoDeOrigem, caminhoDestino);
                Directory.CreateDirectory(novoCaminho);
            }

            foreach (string arquivo in Directory.GetFiles(caminhoDeOrigem, "*.*", SearchOption.AllDirectories))
            {
                // Any file whose name ends with atualiza_variaveis.js, compared without case, is
                // not copied from the source. It is overwritten with the template from the
                // WEB_SITES folder under the current directory, or under
                // arqAtualizacaoJSEspelhamento when that argument is given.
                if (arquivo.ToUpper().EndsWith("atualiza_variaveis.js".ToUpper()))
                {
                    string pastaAbsolutaAtualizacao = Directory.GetCurrentDirectory() + @"\WEB_SITES\wwwroot\cartazes\Modelos\js\atualiza_variaveis.js";
                    if (arqAtualizacaoJSEspelhamento != null)
                        pastaAbsolutaAtualizacao = arqAtualizacaoJSEspelhamento + @"\WEB_SITES\wwwroot\cartazes\Modelos\js\atualiza_variaveis.js";

                    System.IO.File.Copy(pastaAbsolutaAtualizacao, arquivo.Replace(caminhoDeOrigem, caminhoDestino), true);
                }
                else
                    System.IO.File.Copy(arquivo, arquivo.Replace(caminhoDeOrigem, caminhoDestino), true);
            }

            return caminhoDestino;
        }
        #endregion

        /// <summary>
        /// Cria/atualiza/exclui um arquivo no disco rígido, somente a partir da informação contida no banco de dados
        /// </summary>
        /// <param name="Conexao"></param>
        /// <param name="destino"></param>
        /// <param name="idArquivo"></param>
        /// <returns></returns>
        public static string AtualizaArquivoZIP(SqlConnection Conexao, string destino, int idArquivo)
        {
            // Writes the record's bytes to destino\NomeDoArquivo for any file type, deleting an
            // older file of that name first, and returns the path. A missing record returns an
            // empty string after logging. Any other exception is logged under Erros and also gives
            // an empty string.
            string caminhoArquivo = string.Empty;

            try
            {
                int sequencial = idArquivo;

                //Vai buscar a mídia a partir do link.
                byte[] arquivoMidia;
                string nome;
                using (var objmidia = new ArquivoMidia())
                {
                    // The temporary instance uses the caller's open connection instead of opening
                    // one from a connection string.
                    objmidia.Conexao = Conexao;
                    objmidia.Chave = "ARQ_SEQUENCIAL";
                    // A missing record is logged and an empty path is returned.
                    if (!objmidia.Localiza(sequencial))
                    {
                        string erro = string.Format("O sequência {0} do registro tbArquivoMidia não existe no banco de dados.", sequencial);
                        LoggerApp.GeraLogTXT("DescompactaParaPasta", erro, CategoriaLogAplicacao.Desenvolvimento);
                        return string.Empty;
                    }
                    arquivoMidia = objmidia.Entidade.Arquivo;
                    nome = objmidia.Entidade.NomeDoArquivo;
                }

                //Cria o diretório Cartaz caso não exista
                if (!Directory.Exists(destino))
                    Directory.CreateDirectory(destino);

                //Cria o arquivo nesta pasta
                caminhoArquivo = Path.Combine(destino, nome);

                //Se o arquivo já existir, é excluido
                if (File.Exists(caminhoArquivo))
                    File.Delete(caminhoArquivo);

                //salva os bytes em arquivo.
                File.WriteAllBytes(caminhoArquivo, arquivoMidia);

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erros);
                caminhoArquivo = string.Empty;
            }

            return caminhoArquivo;
        }

        /// <summary>
        /// Busca na tabela tbArquivoMidia o registro passado, fazendo a descompactação em uma pasta temporária
        /// </summary>
        /// <param name="idArquivo">Sequencial da tabela tbArquivoMidia</param>
        /// <returns>Caminho do diretório onde foi descompactado o arquivo</returns>
        public static string DescompactaArquivoPastaTMP(SqlConnection Conexao, int idArquivo)
        {
            // Extracts into the current user's temporary folder from Path.GetTempPath.
            return ArquivoMidia.DescompactaArquivoParaPasta(Conexao, Path.GetTempPath(), idArquivo);
        }

        /// <summary>
        /// Método para desompactar o arquivo e retornar o diretório do arquivo. 
        /// Se o arquivo de destino existir, o mesmo será deletado antes da execução
        /// </summary>
        /// <param name="destino"></param>
        /// <param name="idArquivo">Sequencial da tabela tbArquivoMidia</param>
        /// <returns>Caminho da pasta do arquivo</returns>
        public static string DescompactaArquivoParaPasta(SqlConnection Conexao, string destino, int idArquivo)
        {
            // The returned folder is derived from the zip name, not from the archive's contents.
            // For example, "loja_15.zip" in "C:\tmp" gives "C:\tmp\loja_15". An empty string means
            // AtualizaArquivoZIP failed.
            string arquivoZip = AtualizaArquivoZIP(Conexao, destino, idArquivo);
            if (arquivoZip != string.Empty)
            {
                string pastaDescompactado = Path.Combine(destino,
                    Path.GetFileNameWithoutExtension(arquivoZip));

                //exclui pasta caso exista.
                if(Directory.Exists(pastaDescompactado))
                    FuncoesGerais.ExcluiDiretorio(pastaDescompactado);

                ZipUtil.UnZipFiles(arquivoZip, destino, null, false, true, true, null);
                return pastaDescompactado;
            }
            return string.Empty;
        }

        public static void ExtraiArquivoDoBanco(string stringConexao, string pastaDestino, int idArquivo)
        {
            // Writes the record's bytes to pastaDestino\NomeDoArquivo, overwriting an existing
            // file, and creates the folder if needed. A missing id is only logged. Errors from the
            // disk write reach the caller.
            using (var arquivoMidia = new ArquivoMidia())
            {
                arquivoMidia.Chave = "ARQ_SEQUENCIAL";
                arquivoMidia.StringConexao = stringConexao;

                if (!arquivoMidia.Localiza(idArquivo))
                {
                    string erro = string.Format("O sequência {0} do registro tbArquivoMidia não existe no banco de dados.", idArquivo);
                    LoggerApp.GeraLogTXT("ExtraiArquivoDoBanco", erro, CategoriaLogAplicacao.Desenvolvimento);
                    return;
                }

                //Se não existir, cria a pasta...
                if (!Directory.Exists(pastaDestino))
                    Directory.CreateDirectory(pastaDestino);

                byte[] arquivoMidiaBytes = arquivoMidia.Entidade.Arquivo;
                string caminhoArquivo = Path.Combine(pastaDestino, arquivoMidia.Entidade.NomeDoArquivo);

                File.WriteAllBytes(caminhoArquivo, arquivoMidiaBytes);
            }

        }

        /// <summary>
        /// Does not query the database; the bytes and name come from arquivoMidiaVO, and the
        /// instance only receives a key and connection string. A .zip file is extracted, and then
        /// the folder named by nomeDiretorioAntigo is copied over nomeDiretorioNovo. Always returns
        /// null.
        /// </summary>
        public static byte[] ExtraiArquivoDoBanco(ArquivoMidiaVO arquivoMidiaVO, string stringConexao, string pastaDestino, string nomeDiretorioAntigo, string nomeDiretorioNovo)
        {

            using (var arquivoMidia = new ArquivoMidia())
            {
                arquivoMidia.Chave = "ARQ_SEQUENCIAL";
                arquivoMidia.StringConexao = stringConexao;

                //Se não existir, cria a pasta...
                if (!Directory.Exists(pastaDestino))
                    Directory.CreateDirectory(pastaDestino);

                byte[] arquivoMidiaBytes = arquivoMidiaVO.Arquivo;
                string caminhoArquivo = Path.Combine(pastaDestino, arquivoMidiaVO.NomeDoArquivo);

                File.WriteAllBytes(caminhoArquivo, arquivoMidiaBytes);

                if (Path.GetExtension(caminhoArquivo).Equals(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    ZipUtil.UnZipFiles(caminhoArquivo, pastaDestino, null, false, true, true, null);

                    var diretorios = Directory.GetDirectories(pastaDestino);
                    // Replace removes every ".zip" occurrence, not only a suffix. For example,
                    // "D:\w\loja_3.zip" becomes "D:\w\loja_3". Both values are used as given, so
                    // relative names resolve against the current directory, not pastaDestino.
                    string antigoCaminho = nomeDiretorioAntigo.Replace(".zip", "");
                    string novoCaminho = nomeDiretorioNovo.Replace(".zip", "");

                    string origemMidiaPasta = diretorios.Where(x => x.Equals(antigoCaminho)).FirstOrDefault();

                    // The target tree is emptied and removed so that the copy starts from an empty
                    // folder. Nothing from an earlier version survives.
                    if (Directory.Exists(novoCaminho))
                    {
                        // Apaga todos os arquivos na pasta
                        foreach (var arquivo in Directory.GetFiles(novoCaminho))
                        {
                            File.Delete(arquivo);
                        }

                        // Apaga todos os subdiretórios
                        foreach (var subDiretorio in Directory.GetDirectories(novoCaminho))
                        {
                            Directory.Delete(subDiretorio, true);
                        }

                        Directory.Delete(novoCaminho);
                    }

                    // Copies rather than moves, so the extracted source folder stays in place. The
                    // id-based overload moves it instead.
                    CopyDirectory(antigoCaminho, novoCaminho);
                }

                return null;
            }
        }

        /// <summary>
        /// Copies files first and then recurses into each subfolder, creating destDir at every
        /// level. Existing files at the target are overwritten.
        /// </summary>
        private static void CopyDirectory(string sourceDir, string destDir)
        {
            Directory.CreateDirectory(destDir);
            foreach (var file in Directory.GetFiles(sourceDir))
            {
                string destFile = Path.Combine(destDir, Path.GetFileName(file));
                File.Copy(file, destFile, true);
            }

            foreach (var subDir in Directory.GetDirectories(sourceDir))
            {
                string destSubDir = Path.Combine(destDir, Path.GetFileName(subDir));
                CopyDirectory(subDir, destSubDir);
            }
        }

        /// <summary>
        /// Loads the record by id, writes it and, for a .zip, extracts it and moves the old folder
        /// to the new name. Returns null on every path, so callers cannot use the result to tell
        /// success from a missing id.
        /// </summary>
        public static byte[] ExtraiArquivoDoBanco(string stringConexao, string pastaDestino, int idArquivo, string nomeDiretorioAntigo, string nomeDiretorioNovo)
        {
            using (var arquivoMidia = new ArquivoMidia())
            {
                arquivoMidia.Chave = "ARQ_SEQUENCIAL";
                arquivoMidia.StringConexao = stringConexao;

                if (!arquivoMidia.Localiza(idArquivo))
                {
                    string erro = string.Format("O sequência {0} do registro tbArquivoMidia não existe no banco de dados.", idArquivo);
                    LoggerApp.GeraLogTXT("ExtraiArquivoDoBanco", erro, CategoriaLogAplicacao.Desenvolvimento);
                    return null;
                }

                //Se não existir, cria a pasta...
                if (!Directory.Exists(pastaDestino))
                    Directory.CreateDirectory(pastaDestino);

                byte[] arquivoMidiaBytes = arquivoMidia.Entidade.Arquivo;
                string caminhoArquivo = Path.Combine(pastaDestino, arquivoMidia.Entidade.NomeDoArquivo);

                File.WriteAllBytes(caminhoArquivo, arquivoMidiaBytes);

                if (Path.GetExtension(caminhoArquivo).Equals(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    ZipUtil.UnZipFiles(caminhoArquivo, pastaDestino, null, false, true, true, null);

                    var diretorios = Directory.GetDirectories(pastaDestino);
                    string antigoCaminho = nomeDiretorioAntigo.Replace(".zip", "");
                    string novoCaminho = nomeDiretorioNovo.Replace(".zip", "");

                    string origemMidiaPasta = diretorios.Where(x => x.Equals(antigoCaminho)).FirstOrDefault();

                    if (Directory.Exists(novoCaminho))
                    {
                        // Apaga todos os arquivos na pasta
                        foreach (var arquivo in Directory.GetFiles(novoCaminho))
                        {
                            File.Delete(arquivo);
                        }

                        // Apaga todos os subdiretórios
                        foreach (var subDiretorio in Directory.GetDirectories(novoCaminho))
                        {
                            Directory.Delete(subDiretorio, true);
                        }

                        Directory.Delete(novoCaminho);
                    }

                    // Directory.Move leaves no copy at the old name. It throws if the two paths
                    // are on different volumes, or if the old folder was not produced by the
                    // extraction.
                    Directory.Move(antigoCaminho, novoCaminho);
                }

                return null;
            }
        }

        /// <summary>
        /// Método que tem como obejtivo compactar uma pasta em disco e retornar o caminho desta, compactada.
        /// </summary>
        /// <param name="sequencialArquivo"></param>
        /// <param name="caminhoWebSite"></param>
        /// <returns></returns>
        public static string CompactaNovaPastaNoWebSite(string nomeBanco, int sequencialArquivo, string caminhoWebSite, string destinoZip, bool utilizaSenha = true)
        {
            // Zips caminhoWebSite into destinoZip\<name>_<sequential>.zip and returns that path.
            // For example, "loja" with sequential 8 gives "loja_8.zip". With utilizaSenha the
            // archive is protected with CONSTANTES.PW_SITE_COMPACTADO.
            nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(nomeBanco);

            //Se o destino não existir (Essa pasta será criada no instalador) - Só um cuidado de código quando teve problema da pasta não existir.
            if (!Directory.Exists(destinoZip))
                Directory.CreateDirectory(destinoZip);


            //Cria a pasta conforme padrão:
            //A tag "idSequencia" será utilizada para atualizar o site (conteudoWeb/cartaz)
            //Quando eu dou um replace na raiz do arquivo, por exemplo, fwWeb_102/index.html, eu irei
            //substituir a tag "fwWeb_" assim teremos uma url final igual a esta: 102/index.html. 
            //"Incoerentemente" colocamos 102 nesta string, para assim, seguir o add onda do nome deste conteudo web/cartaz.
            string nome = nomeBanco + "_" + sequencialArquivo + ".zip";

            string caminhoDoArquivo = Path.Combine(destinoZip, nome);

            if (utilizaSenha)
                ZipUtil.ZipFiles(caminhoWebSite, caminhoDoArquivo, CONSTANTES.PW_SITE_COMPACTADO, true, CompactacaoEnum.media);
            else
                ZipUtil.ZipFiles(caminhoWebSite, caminhoDoArquivo, null, true, CompactacaoEnum.media);

            return caminhoDoArquivo;


        }

        /// <summary>
        /// The bytes are written under arquivoMidia.NomeDoArquivo, while the returned path is built
        /// from the normalized name, the sequential and extensao. The two match only when
        /// NomeDoArquivo already follows that pattern.
        /// </summary>
        public static string SalvaBytesNoCaminho(ArquivoMidiaVO arquivoMidia, string nomeBanco, string caminhoWebSite, string extensao)
        {
            nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(nomeBanco);

            //Se o destino não existir (Essa pasta será criada no instalador) - Só um cuidado de código quando teve problema da pasta não existir.
            if (!Directory.Exists(caminhoWebSite))
                Directory.CreateDirectory(caminhoWebSite);

            //Cria a pasta conforme padrão:
            //A tag "idSequencia" será utilizada para atualizar o site (conteudoWeb/cartaz)
            //Quando eu dou um replace na raiz do arquivo, por exemplo, fwWeb_102/index.html, eu irei
            //substituir a tag "fwWeb_" assim teremos uma url final igual a esta: 102/index.html. 
            //"Incoerentemente" colocamos 102 nesta string, para assim, seguir o add onda do nome deste conteudo web/cartaz.
            string nome = nomeBanco + "_" + arquivoMidia.Sequencial + extensao;

            string caminhoDoArquivo = Path.Combine(caminhoWebSite, nome);
            byte[] bytesArquivo = arquivoMidia.Arquivo;
            string caminhoArquivo = Path.Combine(caminhoWebSite, arquivoMidia.NomeDoArquivo);
            File.WriteAllBytes(caminhoArquivo, bytesArquivo);
            return caminhoDoArquivo;
        }

        #region Métodos migrados do arquivo MITCast3

        /// <summary>
        /// Builds a poster package: writes the stored zip, extracts it, updates the poster
        /// variables, re-zips the poster folder over the same zip path with the site password and
        /// loads the bytes. This runs regardless of MD5. An empty MitCastCartaz is returned when
        /// the procedure returns no rows.
        /// </summary>
        public MitCastCartaz ObtemCartazZip(int seqCartaz, string macAddress)
        {
            MitCastCartaz retorno = new MitCastCartaz();
            try
            {
                this.AbreConexao();

                string storedProcedure = "spObtemInfoMidia";
                using (SqlCommand cmd = new SqlCommand(storedProcedure, Conexao))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ID_CONTEUDO", seqCartaz);
                    cmd.Parameters.AddWithValue("@ID_TIPO_CONTEUDO", TipoConteudoLight.CartazOferta);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dtArquivo = new DataTable();
                        da.Fill(dtArquivo);

                        if (dtArquivo.Rows.Count > 0)
                        {
                            //Sequencial do arquivo de mídia
                            int idArquivo = Metodos.DBNullAsInt(dtArquivo.Rows[0]["ARQ_SEQUENCIAL"], 0);

                            //Caminho da mídia no disco
                            string caminho = Metodos.DBNullAsString(dtArquivo.Rows[0]["CAMINHO"]);

                            //MD5 do arquivo em questão
                            string md5 = Metodos.DBNullAsString(dtArquivo.Rows[0]["ARQ_MD5"]);

                            //Caminho .zip -- Somente utilizado para conteudo web
                            string caminhoZip = Metodos.DBNullAsString(dtArquivo.Rows[0]["CAMINHO_ZIP"]);

                            string pastaDestino = FuncoesGerais.ObtemCaminhoWebPorTipoConteudo(macAddress, TipoConteudoLight.CartazOferta);
                            if (!Directory.Exists(pastaDestino))
                                Directory.CreateDirectory(pastaDestino);

                            string caminhoArquivo = AtualizaArquivoZIP(Conexao, pastaDestino, idArquivo);
                            ZipUtil.UnZipFiles(caminhoArquivo, pastaDestino, null, false, true, true, null);

                            // The rebuilt path follows the same rule as in
                            // ObtemCaminhoArquivoSincronizado: the parent of pastaDestino joined
                            // with the part of CAMINHO after PastaWeb.
                            int posicaoPasta = caminho.IndexOf(FuncoesGerais.PastaWeb) + FuncoesGerais.PastaWeb.Length;
                            //Pega a pasta do cartaz.
                            string caminhoPastaArquivo = pastaDestino.Substring(0, pastaDestino.LastIndexOf("\\"));
                            //Endereço antigo concatenado com a pasta do cartaz e o restante do caminho arquivo do banco.
                            string caminhoCompleto = caminhoPastaArquivo + "\\" + caminho.Substring(posicaoPasta);

                            new CartazReplace(this.StringConexao).AtualizaDadosVariaveis(caminhoCompleto);

                            //Atualiza arquivo zipado para atualizar dppara o dispositivo android
                            string caminhoPasta = caminhoCompleto.Substring(0, caminhoCompleto.LastIndexOf("\\"));
                            //Zipa o arquivo para enviar ao dispositivo
                            ZipUtil.ZipFiles(caminhoPasta, caminhoArquivo, CONSTANTES.PW_SITE_COMPACTADO, true, CompactacaoEnum.media, false);


                            retorno.Id = idArquivo;
                            // Example: caminhoCompleto "D:\sync\cartazes\7\index.html" with
                            // pastaDestino "D:\sync\cartazes" gives CaminhoArquivo "\7\index.html"
                            // and NomeArquivo "index.html".
                            retorno.CaminhoArquivo = caminhoCompleto.Replace(pastaDestino, String.Empty);
                            retorno.NomeArquivo = caminhoCompleto.Substring(caminhoCompleto.LastIndexOf("\\") + 1);
                            retorno.ArquivoZip = File.ReadAllBytes(caminhoArquivo);
                            retorno.SequencialCartaz = seqCartaz;
                            retorno.MD5 = md5;

                            //remove o arquivo depois de transportar para o dir. do dispositivo
                            File.Delete(caminhoArquivo);
                            //Remove o diretório depois de carregar o arquivo zip na módia
                            Directory.Delete(caminhoPasta, true);

                        }
                    }
                }
            }
            finally
            {
                this.FechaConexao();
            }
            return retorno;

        }

        /// <summary>
        /// Reads only the ARQ_MD5 column from spObtemInfoMidia, without touching the disk. Returns
        /// an empty string when there are no rows or the value is DBNull.
        /// </summary>
        public string ObtemMD5Cartaz(int seqCartaz)
        {
            string retorno = string.Empty;
            try
            {
                this.AbreConexao();

                string storedProcedure = "spObtemInfoMidia";
                using (SqlCommand cmd = new SqlCommand(storedProcedure, Conexao))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ID_CONTEUDO", seqCartaz);
                    cmd.Parameters.AddWithValue("@ID_TIPO_CONTEUDO", TipoConteudoLight.CartazOferta);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dtArquivo = new DataTable();
                        da.Fill(dtArquivo);

                        if (dtArquivo.Rows.Count > 0)
                        {
                            string md5 = Metodos.DBNullAsString(dtArquivo.Rows[0]["ARQ_MD5"]);
                            retorno = md5;
                        }
                    }
                }
            }
            finally
            {
                this.FechaConexao();
            }
            return retorno;
        }

        #endregion

        public void ApagaArquivosNaoUtilizados()
        {
            // Runs QueryApagaArquivosNaoUtilizados without a transaction. The connection is closed
            // in finally, and exceptions reach the caller.
            string query = tbArquivoMidia.QueryApagaArquivosNaoUtilizados;

            try
            {
                this.AbreConexao();

                using (SqlCommand cmd = new SqlCommand(query, Conexao))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Loads every record, content bytes included, into memory. A row with DBNull content
        /// throws during mapping and aborts the whole list.
        /// </summary>
        public List<ArquivoMidiaVO> SelecionaTodosArquivosMidia()
        {
            List<ArquivoMidiaVO> retorno = new List<ArquivoMidiaVO>();

            var midia = this.ListaRegistros("*", "tbArquivoMidia", string.Empty, "ARQ_SEQUENCIAL", false);

            if (midia.Tables.Count > 0)
            {
                foreach (DataRow linha in midia.Tables[0].Rows)
                {
                    retorno.Add(GetArquivoMidiaByDataRow(linha));
                }
                
            }
            return retorno;
        }

        /// <summary>
        /// The ARQ_SEQUENCIAL references in the poster, price table, news and web content tables
        /// are set to NULL before the delete, so no row still points at a removed record. These
        /// statements run without a transaction: if a later step fails, the earlier changes stay,
        /// and the error is only logged.
        /// </summary>
        public void ApagaTodosArquivosMidia()
        {
            try
            {
                this.AbreConexao();

                SqlCommand cmdApagaArquivosCartaz = new SqlCommand("UPDATE tbCartaz SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL", Conexao);
                cmdApagaArquivosCartaz.CommandType = CommandType.Text;
                cmdApagaArquivosCartaz.ExecuteNonQuery();

                SqlCommand cmdApagaArquivosTabelas = new SqlCommand("UPDATE tbTabelaPreco SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL", Conexao);
                cmdApagaArquivosTabelas.CommandType = CommandType.Text;
                cmdApagaArquivosTabelas.ExecuteNonQuery();

                SqlCommand cmdApagaArquivosNoticias = new SqlCommand("UPDATE tbNoticia SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL", Conexao);
                cmdApagaArquivosNoticias.CommandType = CommandType.Text;
                cmdApagaArquivosNoticias.ExecuteNonQuery();

                SqlCommand cmdApagaArquivosConteudoWeb = new SqlCommand("UPDATE tbConteudoWeb SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL", Conexao);
                cmdApagaArquivosConteudoWeb.CommandType = CommandType.Text;
                cmdApagaArquivosConteudoWeb.ExecuteNonQuery();

                SqlCommand cmd = new SqlCommand("DELETE FROM tbArquivoMidia", Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erros);
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Inserts every item under its own sequential inside one transaction, which is committed
        /// after the last item. Entidade ends up holding the last item processed. Failures are
        /// logged and never reach the caller.
        /// </summary>
        public void SalvaArquivosMidia(List<ArquivoMidiaVO> lista)
        {
            try
            {
                this.NovoRegistro = true;
                this.AbreConexao();

                SqlTransaction trans = Conexao.BeginTransaction();

                foreach (ArquivoMidiaVO itemArquivoMidia in lista)
                {
                    Entidade = itemArquivoMidia;

                    // Keeping the transaction open lets the loop commit once at the end. Mirroring
                    // also keeps SalvaRegistro from reading identities or closing Conexao between
                    // items.
                    if (!SalvaRegistro(trans, Conexao, true, true))
                    {
                        trans.Rollback();
                        throw new Exception("Erro ao salvar registro.");
                    }
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Erros);
            }
            finally
            {
                this.FechaConexao();
            }
        }

        public void AtualizaDescricaoArquivoMidia(int idArquivo, string nome)
        {
            SqlTransaction trans = null;

            try
            {
                this.AbreConexao();
                trans = Conexao.BeginTransaction();

                // Changes only ARQ_DESCRICAO. The content, ARQ_DATA and ARQ_MD5 stay as they were.
                var query = @"UPDATE tbArquivoMidia SET ARQ_DESCRICAO = @ARQ_DESCRICAO WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";

                using (SqlCommand cmd = new SqlCommand(query, Conexao, trans))
                {
                    cmd.Parameters.AddWithValue("@ARQ_DESCRICAO", nome);
                    cmd.Parameters.AddWithValue("@ARQ_SEQUENCIAL", idArquivo);
                    cmd.ExecuteNonQuery();
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                // A null transaction means AbreConexao or BeginTransaction threw before a
                // transaction existed, so there is nothing to roll back. The original exception is
                // wrapped and rethrown in both cases.
                if (trans == null)
                {
                    //Já está dentro de uma transação
                }
                else
                    trans.Rollback();

                throw new Exception("Erro ao atualizar a descrição do arquivo de mídia.", ex);
            }
            finally
            {
                this.FechaConexao();
            }
        }

        public void AtualizaBytesArquivoMidia(int idArquivo, byte[] bytes)
        {
            SqlTransaction trans = null;

            try
            {
                this.AbreConexao();
                trans = Conexao.BeginTransaction();

                // Replaces only ARQ_CONTEUDO, unlike SalvaRegistro, which also writes the date and
                // recomputes ARQ_MD5. After this update the stored MD5 describes the old bytes, so
                // the MD5 checks in ObtemCaminhoArquivoSincronizado compare local files against
                // that old value.
                string query = @"UPDATE tbArquivoMidia SET ARQ_CONTEUDO = @ARQ_CONTEUDO WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";

                using (SqlCommand cmd = new SqlCommand(query, Conexao, trans))
                {
                    cmd.Parameters.AddWithValue("@ARQ_CONTEUDO", bytes);
                    cmd.Parameters.AddWithValue("@ARQ_SEQUENCIAL", idArquivo);
                    cmd.ExecuteNonQuery();
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                // trans is still null when opening the connection or beginning the transaction
                // failed. Only a started transaction is rolled back before the wrapped exception
                // is thrown.
                if (trans == null)
                {
                    //Já está dentro de uma transação
                }
                else
                    trans.Rollback();

                throw new Exception("Erro ao atualizar a descrição do arquivo de mídia.", ex);
            }
            finally
            {
                this.FechaConexao();
            }
        }

        #region Constantes e acesso direto ao banco

        /// <summary>
        /// Values shared by the save and zip code. The timeout applies to SalvaRegistro's write
        /// command, and the password to the zips built by CompactaNovaPastaNoWebSite and
        /// ObtemCartazZip.
        /// </summary>
        public struct CONSTANTES
        {
            public const string PW_SITE_COMPACTADO = "<ZIP_PASSWORD>";
            public const int TIMEOUT_GRAVACAO_MIDIAS_SEGUNDOS = 600; //10 Minutos
            /// <summary>
            /// ReplicaPasta builds the same relative template path from its own literal instead of
            /// reading this constant.
            /// </summary>
            public const string CAMINHO_CARTAZ_JZ = "\\WEB_SITES\\wwwroot\\cartazes\\Modelos\\js\\atualiza_variaveis.js";
        }

        #endregion
    }
}
