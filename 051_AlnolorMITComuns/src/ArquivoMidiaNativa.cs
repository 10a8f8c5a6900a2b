/*
 * Loads, saves and serves media files stored as binary rows of tbArquivoMidiaNativa. Each read
 * method first points StringConexao at the global connection string, sets the inherited Filtro
 * through one of the private Seleciona methods and calls base.ListaRegistros. It then maps rows to
 * ArquivoMidiaNativaVO through MontaVO. AtualizaDados and Salva work on the shared Entidade
 * instead, raising the overridden events to report the outcome. The static helpers create a
 * short-lived instance, either to draw a centred semi-transparent text watermark on an image or to
 * write a file into a device web folder and return its relative link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.GradeLight;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    // Access for Table [tbArquivoMidiaNativa]

    public class ArquivoMidiaNativa : CadastroMIT
    {
        /// <summary>
        /// Current record: filled by GetData when exactly one row is loaded, cleared by LimpaCampos
        /// and read by SalvaRegistro as the values to insert.
        /// </summary>
        public ArquivoMidiaNativaVO Entidade { get; set; }

        /// <summary>
        /// Raised by LimpaCampos, so also whenever AtualizaDados receives zero or several rows.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        /// <summary>
        /// Raised only after GetData has copied every column of the single loaded row.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;
        /// <summary>
        /// Raised when a row cannot be mapped, and by Salva when saving throws; in the save case
        /// MensagemErroCadastro holds the exception text.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        #region Construtor
        /// <summary>
        /// Every instance starts bound to tbArquivoMidiaNativa with ARQ_SEQUENCIAL as its key, so
        /// the inherited listing methods need no further setup.
        /// </summary>
        public ArquivoMidiaNativa()
        {
            Entidade = new ArquivoMidiaNativaVO();

            Tabela = "tbArquivoMidiaNativa";
            Chave = "ARQ_SEQUENCIAL";
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Copies one row into Entidade column by column. A DBNull or a wrong type in Sequencial,
        /// Data, Conteudo or Categoria makes its cast throw, and the method then returns false.
        /// Fields assigned before the failing column keep their new values. DBNull in Descricao or
        /// MD5 becomes an empty string through ToString.
        /// </summary>
        private bool GetData(DataRow linha)
        {
            try
            {
                Entidade.Sequencial = (int)linha["ARQ_SEQUENCIAL"];
                Entidade.Data = (DateTime)linha["ARQ_DATA"];
                Entidade.Descricao = linha["ARQ_DESCRICAO"].ToString();
                Entidade.Conteudo = (byte[])linha["ARQ_CONTEUDO"];
                Entidade.Categoria = (CategoriaMidiasNativas)linha["ARQ_CATEGORIA"];
                Entidade.MD5 = linha["ARQ_MD5"].ToString();
                // IndiceAtual is taken from the inherited Codigo, not from the row just read.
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
        /// Uses the same casts as GetData, but builds a separate VO and leaves Entidade untouched.
        /// A cast failure here is not caught and reaches the caller.
        /// </summary>
        private ArquivoMidiaNativaVO MontaVO(DataRow linha)
        {
            var vo = new ArquivoMidiaNativaVO
            {
                Sequencial = (int)linha["ARQ_SEQUENCIAL"],
                Data = (DateTime)linha["ARQ_DATA"],
                Descricao = linha["ARQ_DESCRICAO"].ToString(),
                Conteudo = (byte[])linha["ARQ_CONTEUDO"],
                Categoria = (CategoriaMidiasNativas)linha["ARQ_CATEGORIA"],
                MD5 = linha["ARQ_MD5"].ToString(),
            };

            IndiceAtual = Codigo;

            return vo;
        }

        /// <summary>
        /// Only a result with exactly one row is loaded; a result with no tables, no rows or
        /// several rows clears the fields instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                var linha = dados.Tables[0].Rows[0];

                if (GetData(linha))
                {
                    OnDadoAtualizado?.Invoke(this, new EventArgs());
                }
                else
                {
                    OnErroCadastro?.Invoke(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Sequencial and Data are not reset, so they keep the last loaded or saved values.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            Entidade.Descricao = string.Empty;
            Entidade.Conteudo = null;
            Entidade.Categoria = default(CategoriaMidiasNativas);
            Entidade.MD5 = string.Empty;

            OnCadastroVazio?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Always inserts a new row and never updates. ARQ_SEQUENCIAL is left out of the column
        /// list, and Entidade.Sequencial is not refreshed after the insert.
        /// </summary>
        private bool SalvaRegistro()
        {
            // Salva has already called AbreConexao; this check only opens a connection that is
            // still closed, because BeginTransaction needs an open one.
            if (Conexao.State == ConnectionState.Closed) Conexao.Open();

            SqlTransaction pTran = Conexao.BeginTransaction();

            try
            {
                if (pTran == null) return false;

                var sql =
                    "INSERT INTO tbArquivoMidiaNativa( ARQ_DESCRICAO, ARQ_CONTEUDO, ARQ_CATEGORIA, ARQ_DATA, ARQ_MD5)" +
                    " VALUES (@ARQ_DESCRICAO, @ARQ_CONTEUDO, @ARQ_CATEGORIA, @ARQ_DATA, @ARQ_MD5)";

                // The timestamp is written to Entidade before binding, so after a successful save
                // Entidade.Data equals the stored ARQ_DATA.
                Entidade.Data = DateTime.Now;

                using (SqlCommand sqlCommand = new SqlCommand(sql, Conexao))
                {
                    sqlCommand.CommandType = CommandType.Text;
                    sqlCommand.Transaction = pTran;

                    sqlCommand.Parameters.AddWithValue("ARQ_DATA", Entidade.Data);
                    sqlCommand.Parameters.AddWithValue("ARQ_DESCRICAO", (object)Entidade.Descricao ?? DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("ARQ_CATEGORIA", Entidade.Categoria);
                    // The parameter is typed as VarBinary, so a null Conteudo is sent as a binary
                    // DBNull rather than leaving the type to be inferred from the value.
                    sqlCommand.Parameters.Add("ARQ_CONTEUDO", SqlDbType.VarBinary).Value = (object)Entidade.Conteudo ?? DBNull.Value;
                    sqlCommand.Parameters.AddWithValue("ARQ_MD5", Entidade.MD5);

                    sqlCommand.ExecuteNonQuery();
                }

                pTran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // The insert is undone before the exception goes up to Salva, which reports it
                // through OnErroCadastro.
                if (pTran != null) pTran.Rollback();
                throw ex;
            }
            finally
            {
                pTran?.Dispose();
            }
        }

        /// <summary>
        /// Returns every row of the category, mapped through MontaVO; the list is empty when
        /// nothing matches.
        /// </summary>
        public List<ArquivoMidiaNativaVO> ObtemMidiasNativasPorCategoria(CategoriaMidiasNativas categoriaMidia)
        {
            StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();

            DataSet midias = SelecionaMidiaNativaPorCategoria(categoriaMidia);
            var listaMidias = new List<ArquivoMidiaNativaVO>();

            if (midias.Tables.Count > 0)
            {
                foreach (DataRow linha in midias.Tables[0].Rows)
                    listaMidias.Add(MontaVO(linha));

            }
            return listaMidias;
        }

        /// <summary>
        /// Uses only the first row whose description matches exactly. Returns null when there is no
        /// row or no content. Bytes that are not an image make Image.FromStream throw, and that
        /// exception is not caught here. The caller owns the returned bitmap.
        /// </summary>
        public Image ObtemMidiaNativaComMarcaDaguaPorDescricao(string descricaoImagem)
        {
            StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();
            DataSet midia = SelecionaMidiaNativaPorDescricao(descricaoImagem);

            if (midia.Tables.Count > 0 && midia.Tables[0].Rows.Count > 0)
            {
                byte[] imgArray = MontaVO(midia.Tables[0].Rows[0]).Conteudo;

                if (imgArray != null)
                {
                    using (var ms = new MemoryStream(imgArray))
                    {
                        // The content is copied to a new bitmap, so the image does not need the
                        // stream and Graphics.FromImage accepts it whatever the source pixel format.
                        Image image;
                        using (Image original = Image.FromStream(ms))
                            image = new Bitmap(original);

                        // OBTEM A COPIA DO GRAPHICS PARA EFETUAR O DESENHO DA MARCA D AGUA
                        using (Graphics graph = Graphics.FromImage(image))
                        {
                            // FORMATA A FONTE DO TEXTO
                            string textoDaMarcaDagua = "Mídia Interna Alnolor";
                            Font fonteDaMarcaDagua = new Font("Arial", 50, FontStyle.Bold);
                            Color corDaMarcaDagua =
                                Color.FromArgb(128, 255, 255, 255); // COR DA MARCA D AGUA COM OPACIDADE DE 50%
                            Brush pincelDaMarcaDagua = new SolidBrush(corDaMarcaDagua);

                            // OBTEM O TAMANHO DO TEXTO PARA PODER POSICIONAR O MESMO
                            SizeF textSize = graph.MeasureString(textoDaMarcaDagua, fonteDaMarcaDagua);
                            // Centres the text by integer halving of the free space. For a 800×600
                            // image and a 500×77 text, x = 300/2 = 150 and y = 523/2 = 261. A text
                            // wider than the image gives a negative x and is clipped on both
                            // sides.
                            Point point = new Point((int)(image.Width - textSize.Width) / 2,
                                (int)(image.Height - textSize.Height) / 2);

                            // DESENHA O TEXTO NO GRAPHICS
                            graph.DrawString(textoDaMarcaDagua,
                                fonteDaMarcaDagua,
                                pincelDaMarcaDagua,
                                point);                            
                            fonteDaMarcaDagua.Dispose();
                            pincelDaMarcaDagua.Dispose();
                        }

                        return image;
                    }                    
                }

            }
            return null;
        }

        /// <summary>
        /// Returns the first row with that sequence mapped to a VO, or null when the id does not
        /// exist.
        /// </summary>
        public ArquivoMidiaNativaVO ObtemMidiaNativaPorId(int idConteudo)
        {
            StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();

            DataSet midia = SelecionaMidiaNativaDataSetPorId(idConteudo);

            if (midia.Tables.Count > 0 && midia.Tables[0].Rows.Count > 0)
            {         
                return MontaVO(midia.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Matches the description exactly; single quotes are escaped by
        /// SelecionaMidiaNativaPorDescricao.
        /// </summary>
        public ArquivoMidiaNativaVO ObtemMidiaNativaPorDescricao(string nomeMidia)
        {
            StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();

            DataSet midia = SelecionaMidiaNativaPorDescricao(nomeMidia);

            if (midia.Tables.Count > 0 && midia.Tables[0].Rows.Count > 0)
            {
                return MontaVO(midia.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Obtem o conteúdo do arquivo e adiciona uma imagem em MARCA D'ÁGUA. 
        /// Deverá ser usada somente quando for necessário gerar a vizualização preview das imagens internas de arquivos nativos.
        /// </summary>
        public static Image SelecionaMidiaNativaComMarcaDaguaPorId(int idArquivo)
        {
            // The temporary instance only supplies the query and MontaVO; it is disposed on
            // return, while the returned bitmap stays valid.
            using (var arquivo = new ArquivoMidiaNativa())
            {
                arquivo.StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();
                DataSet ds = arquivo.SelecionaMidiaNativaDataSetPorId(idArquivo);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {                    
                    byte[] imgArray = arquivo.MontaVO(ds.Tables[0].Rows[0]).Conteudo;

                    if (imgArray != null)
                    {
                        using (var ms = new MemoryStream(imgArray))
                        {
                            Image image;
                            // Copies the decoded image into a new Bitmap so it no longer depends
                            // on the stream disposed below, as in
                            // ObtemMidiaNativaComMarcaDaguaPorDescricao.
                            using (Image original = Image.FromStream(ms))
                                image = new Bitmap(original);
                            // OBTEM A COPIA DO GRAPHICS PARA EFETUAR O DESENHO DA MARCA D AGUA
                            using (Graphics graph = Graphics.FromImage(image))
                            {
                                // FORMATA A FONTE DO TEXTO
                                string textoDaMarcaDagua = "Mídia Interna Alnolor";
                                Font fonteDaMarcaDagua = new Font("Arial", 50, FontStyle.Bold);
                                Color corDaMarcaDagua = Color.FromArgb(128, 255, 255, 255); // COR DA MARCA D AGUA COM OPACIDADE DE 50%
                                Brush pincelDaMarcaDagua = new SolidBrush(corDaMarcaDagua);

                                // OBTEM O TAMANHO DO TEXTO PARA PODER POSICIONAR O MESMO
                                SizeF textSize = graph.MeasureString(textoDaMarcaDagua, fonteDaMarcaDagua);
                                Point point = new Point((int)(image.Width - textSize.Width) / 2, (int)(image.Height - textSize.Height) / 2);

                                // DESENHA O TEXTO NO GRAPHICS
                                graph.DrawString(textoDaMarcaDagua,
                                    fonteDaMarcaDagua,
                                    pincelDaMarcaDagua,
                                    point);
                                fonteDaMarcaDagua.Dispose();
                                pincelDaMarcaDagua.Dispose();
                            }
                            return image;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the content into the device web folder and returns its path relative to that
        /// folder, using '/'. On failure the error is logged and the return is empty.
        /// </summary>
        public static string ObtemCaminhoArquivoSincronizado(string macAddress, int sequencialConteudo)
        {
            string retorno = string.Empty;
            try
            {
                using (var fileConteudo = new ArquivoMidiaNativa())
                {
                    fileConteudo.StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();
                    // The target folder depends on the device MAC address and on the native-image
                    // content type.
                    var pastaWeb = FuncoesGerais.ObtemCaminhoWebPorTipoConteudo(macAddress, TipoConteudoLight.ImagemNativa);
                    //Criando a pasta web caso ela não exista (A TRAVA PARA NÃO MANDAR IMAGENS EM CACHE DEVE SER FEITA NO PROGRAMA DE GERENCIAMENTO)
                    if (!Directory.Exists(pastaWeb))
                    {
                        // The Hidden and System attributes are set only when the folder is created
                        // here; an existing folder keeps its attributes.
                        DirectoryInfo di = Directory.CreateDirectory(pastaWeb);
                        di.Attributes |= FileAttributes.Hidden | FileAttributes.System;
                    }
                    // An unknown id returns null, and the Descricao access below then throws. That
                    // lands in the catch, which logs it and returns an empty string.
                    var arquivoConteudo = fileConteudo.ObtemMidiaNativaPorId(sequencialConteudo);
                    // The name comes from the description with spaces replaced by underscores, and
                    // the extension is always .jpeg. For example, "Logo Loja" becomes
                    // Logo_Loja.jpeg. An existing file with that name is overwritten.
                    retorno = Path.Combine(pastaWeb, arquivoConteudo.Descricao.Replace(" ", "_") + ".jpeg");
                    File.WriteAllBytes(retorno, arquivoConteudo.Conteudo);

                    var pos = -1;
                    // Everything up to and including the first occurrence of PastaWeb is cut off.
                    // If PastaWeb is not found, or is found only at position 0, the full path is
                    // kept.
                    pos = retorno.IndexOf(FuncoesGerais.PastaWeb);
                    if (pos > 0)
                    {
                        pos += FuncoesGerais.PastaWeb.Length;
                        retorno = retorno.Substring(pos);
                    }

                    //O link do arquivo deve ser enviado com '/'
                    retorno = retorno.Replace("\\", "/");
                    return retorno;

                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.CategoriaError);
                retorno = string.Empty;
            }
            return retorno;
        }
        /// <summary>
        /// Works on the ArquivoMidia table, not on tbArquivoMidiaNativa. A missing record is logged
        /// as information and nothing is written. Otherwise the bytes go to pastaDestino under the
        /// stored file name, overwriting any existing file.
        /// </summary>
        private static void ExtraiArquivoDoBanco(string stringConexao, string pastaDestino, int idArquivo)
        {
            using (var arquivo = new ArquivoMidia())
            {
                arquivo.Chave = "ARQ_SEQUENCIAL";
                arquivo.StringConexao = stringConexao;

                if (!arquivo.Localiza(idArquivo, null))
                {
                    var msg = string.Format("O sequência {0} do registro tbArquivoMidia não existe no banco de dados.",
                        idArquivo);
                    LoggerApp.GeraLogTXT(nameof(ExtraiArquivoDoBanco), msg, CategoriaLogAplicacao.CategoriaInfo);
                    return;
                }

                if (!Directory.Exists(pastaDestino)) Directory.CreateDirectory(pastaDestino);

                var conteudo = arquivo.Entidade.Arquivo;
                var caminho = Path.Combine(pastaDestino, arquivo.Entidade.NomeDoArquivo);

                File.WriteAllBytes(caminho, conteudo);
            }
        }

        /// <summary>
        /// Salva o registro na base de dados
        /// </summary>
        public override bool Salva()
        {
            // The connection is closed in finally on every path. Errors surface through the return
            // value and OnErroCadastro, not as exceptions.
            bool salvo = false;

            try
            {
                AbreConexao();
                salvo = SalvaRegistro();

                // INFORMA QUE NÃO É MAIS UM NOVO REGISTRO
                NovoRegistro = false;
                // NovoRegistro is cleared whenever SalvaRegistro returns without throwing, even
                // when it returns false.
                return salvo;
            }
            catch (Exception ex)
            {
                salvo = false;

                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return salvo;
        }

        /// <summary>
        /// Sets no filter, so it lists with whatever Filtro the last Seleciona call on this
        /// instance left behind.
        /// </summary>
        public DataSet SelecionaMidiaPorTipo()
        {            
            return base.ListaRegistros(false);           
        }
        private DataSet SelecionaMidiaNativaPorCategoria(CategoriaMidiasNativas tipo)
        {
            // Filtro stays on the instance after the call. The enum is written as its integer
            // value.
            base.Filtro = $"ARQ_CATEGORIA = {(int)tipo}";
            return base.ListaRegistros(false);
        }
        private DataSet SelecionaMidiaNativaPorDescricao(string descricao)
        {
            // Quotes are doubled to keep the literal intact: Caixa d'água becomes 'Caixa d''água'.
            // A null description yields ARQ_DESCRICAO = ''.
            base.Filtro = $"ARQ_DESCRICAO = '{descricao?.Replace("'", "''")}'";
            return base.ListaRegistros(false);
        }
        private DataSet SelecionaMidiaNativaDataSetPorId(int idArquivo)
        {
            base.Filtro = $"ARQ_SEQUENCIAL = {idArquivo}";
            return base.ListaRegistros(false);
        }
        #endregion
    }
}
