using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// News (tbNoticia): local text or an RSS feed, shown full screen or in the footer of a grade.
    /// </summary>
    public class Noticia : CadastroMIT
    {
        public NoticiaVO Entidade { get; set; }

        public Noticia()
        {
            Entidade = new NoticiaVO();
            Tabela = "tbNoticia";
            Chave = "NTC_CODIGO";
        }

        public override event EventHandler OnCadastroVazio;

        public override event EventHandler OnDadoAtualizado;

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                Entidade = MontaVO(dados.Tables[0].Rows[0]);
                Codigo = Entidade.Codigo;
                NovoRegistro = false;
                OnDadoAtualizado?.Invoke(this, new EventArgs());
            }
            else
            {
                LimpaCampos();
            }
        }

        public override void LimpaCampos()
        {
            Entidade = new NoticiaVO();
            Codigo = string.Empty;
            OnCadastroVazio?.Invoke(this, new EventArgs());
        }

        private static NoticiaVO MontaVO(DataRow linha)
        {
            return new NoticiaVO
            {
                Sequencial = (int)linha["NTC_SEQUENCIAL"],
                Codigo = linha["NTC_CODIGO"].ToString(),
                Titulo = linha["NTC_TITULO"].DBNullAsString(),
                TipoNoticia = (TipoNoticia)linha["NTC_TIPO"].DBNullAsInt(),
                EnderecoRSS = linha["NTC_RSS"].DBNullAsString(),
                Filtro = linha["NTC_FILTRO"].DBNullAsString(),
                Texto = linha["NTC_TEXTO"].DBNullAsString(),
                ImagemFundo = linha["NTC_IMAGEM"].DBNullAsString(),
                Data = linha["NTC_DATA"].DBNullAsDateTime(),
                IntervaloAtualizacaoRSS = linha["NTC_INTERVALO_ATUALIZACAO_RSS"].DBNullAsInt(),
                PaginaCodigo = linha["NTC_ENCODING_RSS"].DBNullAsString(),
                Velocidade = (VelocidadeNoticiaEnum)linha["NTC_VELOCIDADE"].DBNullAsInt((int)VelocidadeNoticiaEnum.Normal),
                IdArquivo = linha["ARQ_SEQUENCIAL"].DBNullAsIntNullable()
            };
        }

        /// <summary>
        /// Adds the news to the list that NOTICIAS.NOT is written from and copies its background
        /// image into the work folder. RSS news take as text the titles of the feed's items (only
        /// those holding Filtro, when one is set), joined by " - "; when the feed cannot be read,
        /// the stored text stays.
        /// </summary>
        public void GeraNoticias(string workFolder, int loja, List<NoticiaVO> listaNoticias, List<string> planoFundoNoticias)
        {
            NoticiaVO noticia = (NoticiaVO)FuncoesGerais.DeserializaDeJSON(FuncoesGerais.SerializaEmJSON(Entidade), typeof(NoticiaVO));

            if (noticia.TipoNoticia != TipoNoticia.LocalTelaCheia && noticia.TipoNoticia != TipoNoticia.LocalRodape
                && !string.IsNullOrEmpty(noticia.EnderecoRSS))
            {
                try
                {
                    noticia.Texto = LeTitulosRSS(noticia);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name,
                        string.Format("Loja: {0} - RSS {1}: {2}", loja, noticia.EnderecoRSS, ex.Message), CategoriaLogAplicacao.Sistema);
                }
            }

            listaNoticias.Add(noticia);

            if (!string.IsNullOrEmpty(noticia.ImagemFundo) && File.Exists(noticia.ImagemFundo))
            {
                string arqRetorno = FuncoesGerais.RetiraAcentosString(workFolder + Path.GetFileName(noticia.ImagemFundo));
                File.Copy(noticia.ImagemFundo, arqRetorno, true);
                new FileInfo(arqRetorno).IsReadOnly = false;

                if (!planoFundoNoticias.Contains(arqRetorno))
                    planoFundoNoticias.Add(arqRetorno);
            }
        }

        private static string LeTitulosRSS(NoticiaVO noticia)
        {
            Encoding codificacao;
            try { codificacao = Encoding.GetEncoding(noticia.PaginaCodigo); }
            catch (ArgumentException) { codificacao = Encoding.UTF8; }

            using (WebClient cliente = new WebClient { Encoding = codificacao })
            {
                XmlDocument documento = new XmlDocument();
                documento.LoadXml(cliente.DownloadString(noticia.EnderecoRSS));

                IEnumerable<string> titulos = documento.SelectNodes("//item/title").Cast<XmlNode>().Select(titulo => titulo.InnerText.Trim());
                if (!string.IsNullOrEmpty(noticia.Filtro))
                    titulos = titulos.Where(titulo => titulo.IndexOf(noticia.Filtro, StringComparison.OrdinalIgnoreCase) >= 0);

                return string.Join(" - ", titulos);
            }
        }

        #region Espelhamento

        public List<NoticiaVO> SelecionaTodasNoticias()
        {
            List<NoticiaVO> lista = new List<NoticiaVO>();
            DataSet ds = ListaRegistros("*", Tabela, string.Empty, "NTC_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
                foreach (DataRow linha in ds.Tables[0].Rows)
                    lista.Add(MontaVO(linha));
            return lista;
        }

        public void ApagaTodasNoticias()
        {
            try
            {
                AbreConexao();
                new SqlCommand(BD_SQL.Tabela.tbNoticia.QueryApagaTodosRegistros, Conexao).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.APPError, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Inserts the news with their own sequentials, in one transaction.
        /// </summary>
        public void SalvaNoticias(List<NoticiaVO> lista)
        {
            const string sql = "INSERT INTO tbNoticia (NTC_SEQUENCIAL, NTC_CODIGO, NTC_TITULO, NTC_TIPO, NTC_RSS, NTC_FILTRO, NTC_TEXTO, NTC_IMAGEM, NTC_DATA, NTC_INTERVALO_ATUALIZACAO_RSS, NTC_ENCODING_RSS, NTC_VELOCIDADE, ARQ_SEQUENCIAL) " +
                "VALUES (@NTC_SEQUENCIAL, @NTC_CODIGO, @NTC_TITULO, @NTC_TIPO, @NTC_RSS, @NTC_FILTRO, @NTC_TEXTO, @NTC_IMAGEM, @NTC_DATA, @NTC_INTERVALO_ATUALIZACAO_RSS, @NTC_ENCODING_RSS, @NTC_VELOCIDADE, @ARQ_SEQUENCIAL)";
            try
            {
                AbreConexao();
                using (SqlTransaction transacao = Conexao.BeginTransaction())
                {
                    new SqlCommand(BD_SQL.Tabela.tbNoticia.QueryAtivaIdentity, Conexao, transacao).ExecuteNonQuery();
                    foreach (NoticiaVO noticia in lista)
                    {
                        SqlCommand comando = new SqlCommand(sql, Conexao, transacao);
                        comando.Parameters.AddWithValue("@NTC_SEQUENCIAL", noticia.Sequencial);
                        comando.Parameters.AddWithValue("@NTC_CODIGO", noticia.Codigo);
                        comando.Parameters.AddWithValue("@NTC_TITULO", Metodos.NullAsDBNull(noticia.Titulo));
                        comando.Parameters.AddWithValue("@NTC_TIPO", (int)noticia.TipoNoticia);
                        comando.Parameters.AddWithValue("@NTC_RSS", Metodos.NullAsDBNull(noticia.EnderecoRSS));
                        comando.Parameters.AddWithValue("@NTC_FILTRO", Metodos.NullAsDBNull(noticia.Filtro));
                        comando.Parameters.AddWithValue("@NTC_TEXTO", Metodos.NullAsDBNull(noticia.Texto));
                        comando.Parameters.AddWithValue("@NTC_IMAGEM", Metodos.NullAsDBNull(noticia.ImagemFundo));
                        comando.Parameters.AddWithValue("@NTC_DATA", FuncoesGerais.DataCorrespondente(noticia.Data));
                        comando.Parameters.AddWithValue("@NTC_INTERVALO_ATUALIZACAO_RSS", noticia.IntervaloAtualizacaoRSS);
                        comando.Parameters.AddWithValue("@NTC_ENCODING_RSS", Metodos.NullAsDBNull(noticia.PaginaCodigo));
                        comando.Parameters.AddWithValue("@NTC_VELOCIDADE", (int)noticia.Velocidade);
                        comando.Parameters.AddWithValue("@ARQ_SEQUENCIAL", Metodos.NullIntAsDBNull(noticia.IdArquivo));
                        comando.ExecuteNonQuery();
                    }
                    new SqlCommand(BD_SQL.Tabela.tbNoticia.QueryDesativaIdentity, Conexao, transacao).ExecuteNonQuery();
                    transacao.Commit();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.APPError, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        #endregion
    }
}
