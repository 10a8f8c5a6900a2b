using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.GradeLight;
using Alnolor.MIT.Comuns.VO;
using Newtonsoft.Json;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Shared helpers of the MIT Manager: folders of the web site cache, settings of the logged
    /// store and of the global database, JSON, MD5, tickets and media files.
    /// </summary>
    public static class FuncoesGerais
    {
        #region Pastas do site

        /// <summary>Name of the web site folder inside the common data area.</summary>
        public const string PastaWeb = "Web";

        public static string CaminhoPastaWeb
        {
            get { return Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), PastaWeb); }
        }

        public static string CaminhoPastaCartazes { get { return Path.Combine(CaminhoPastaWeb, "Cartazes"); } }

        public static string CaminhoPastaConteudoWeb { get { return Path.Combine(CaminhoPastaWeb, "ConteudoWeb"); } }

        public static string CaminhoPastaMidias { get { return Path.Combine(CaminhoPastaWeb, "Midias"); } }

        public static string CaminhoPastaImagemFundo { get { return Path.Combine(CaminhoPastaWeb, "ImagemFundo"); } }

        public static string CaminhoPastaImagemFundoTitulo { get { return Path.Combine(CaminhoPastaWeb, "ImagemFundoTitulo"); } }

        public static string CaminhoPastaImagemFundoMITPW { get { return Path.Combine(CaminhoPastaWeb, "ImagemFundoMITPW"); } }

        public static string CaminhoPastaConfiguracao { get { return Path.Combine(CaminhoPastaWeb, "Configuracao"); } }

        /// <summary>Folder of one device (by MAC address) for one content type.</summary>
        public static string ObtemCaminhoWebPorTipoConteudo(string macAddress, TipoConteudoLight tipoConteudo)
        {
            return Path.Combine(CaminhoPastaWeb, PadronizaNomeBancoParaArquivo(macAddress), tipoConteudo.ToString());
        }

        /// <summary>The database name with the characters a file name cannot hold replaced by "_".</summary>
        public static string PadronizaNomeBancoParaArquivo(string nomeBanco)
        {
            if (string.IsNullOrEmpty(nomeBanco))
                return string.Empty;
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { ' ', '\\', '/', ':' }))
                nomeBanco = nomeBanco.Replace(c, '_');
            return nomeBanco;
        }

        /// <summary>Copies the file to destino\{banco}_{sequencial}{extensão} and returns that path.</summary>
        public static string AtualizaCacheComNovoArquivo(string nomeBanco, string caminhoDeOrigem, int sequencial, string destino)
        {
            string caminho = CaminhoNoCache(nomeBanco, Path.GetExtension(caminhoDeOrigem), sequencial, destino);
            File.Copy(caminhoDeOrigem, caminho, true);
            return caminho;
        }

        /// <summary>Writes the bytes to destino\{banco}_{sequencial}{extensao} and returns that path.</summary>
        public static string AtualizaCacheComNovoArquivo(string nomeBanco, byte[] arquivo, string extensao, int sequencial, string destino)
        {
            string caminho = CaminhoNoCache(nomeBanco, extensao, sequencial, destino);
            File.WriteAllBytes(caminho, arquivo);
            return caminho;
        }

        private static string CaminhoNoCache(string nomeBanco, string extensao, int sequencial, string destino)
        {
            if (!Directory.Exists(destino))
                Directory.CreateDirectory(destino);
            return Path.Combine(destino, string.Format("{0}_{1}{2}", PadronizaNomeBancoParaArquivo(nomeBanco), sequencial, extensao));
        }

        public static void ExcluiDiretorio(string caminho)
        {
            if (Directory.Exists(caminho))
                Directory.Delete(caminho, true);
        }

        #endregion

        #region Configurações

        /// <summary>Settings (tbConfiguracao) of the database at stringConexao; Sequencial 0 when there is none.</summary>
        public static ConfiguracaoVO ObtemConfiguracao(string stringConexao)
        {
            using (Configuracao configuracao = new Configuracao())
            {
                configuracao.StringConexao = stringConexao;
                configuracao.Primeiro();
                return configuracao.Entidade;
            }
        }

        /// <summary>Settings of the logged store.</summary>
        public static ConfiguracaoVO ObtemConfiguracaoParaForm()
        {
            return ObtemConfiguracao(InformacoesMIT.LojaLogadaConnectionString);
        }

        /// <summary>Global settings (tbConfiguracaoGlobal); Sequencial 0 when there is none.</summary>
        public static ConfiguracaoGlobalVO ObtemConfiguracaoGlobal()
        {
            using (ConfiguracaoGlobal configuracao = new ConfiguracaoGlobal())
            {
                configuracao.StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();
                configuracao.Primeiro();
                return configuracao.Entidade;
            }
        }

        public static ConfiguracaoEspelhoVO ObtemConfiguracaoEspelhamento()
        {
            using (CfgEspelhoLoja configuracao = new CfgEspelhoLoja())
                return configuracao.ObtemRegistro();
        }

        public static ConfiguracaoSenhaIntercaladaVO ObtemConfiguracaoSenhaIntercaladaParaForm()
        {
            using (ConfiguracaoSenhaIntercalada configuracao = new ConfiguracaoSenhaIntercalada())
            {
                configuracao.StringConexao = InformacoesMIT.LojaLogadaConnectionString;
                configuracao.Primeiro();
                return configuracao.Entidade;
            }
        }

        public static bool ValidaConexaoBD(string stringConexao)
        {
            try
            {
                using (SqlConnection conexao = new SqlConnection(stringConexao))
                {
                    conexao.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Senhas

        public static ListaSenhaVO ObtemInformacoesSenha(string hash, string stringConexao)
        {
            using (ListaSenha listaSenha = new ListaSenha())
            {
                listaSenha.StringConexao = stringConexao;
                return listaSenha.ObtemInformacoesSobreSenha(hash);
            }
        }

        public static void DeletaSenha(string hash, string stringConexao)
        {
            using (ListaSenha listaSenha = new ListaSenha())
            {
                listaSenha.StringConexao = stringConexao;
                listaSenha.DeletaSenhaPorHash(hash);
            }
        }

        public static void ArmazenaNoHistoricoSenha(ListaSenhaVO senha, string stringConexao)
        {
            using (HistoricoSenhaAtendimento historico = new HistoricoSenhaAtendimento())
            {
                historico.StringConexao = stringConexao;
                historico.SalvaSenha(senha);
            }
        }

        /// <summary>Drops the delay/give-up feedbacks already handled from the cloud feedback queue.</summary>
        public static void ApagaRegistrosFeedbackAtrasarMIT(string stringConexao)
        {
            using (FilaFeedbackCloud fila = new FilaFeedbackCloud())
            {
                fila.StringConexao = stringConexao;
                fila.DeletaRegistroTopDezFilaFeedbackAtrasarDesistir();
            }
        }

        #endregion

        #region Arquivos de mídia

        public static bool ExisteArquivoMidia(string stringConexao, int idArquivo)
        {
            using (SqlConnection conexao = new SqlConnection(stringConexao))
            using (SqlCommand comando = new SqlCommand("SELECT COUNT(*) FROM tbArquivoMidia WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL", conexao))
            {
                comando.Parameters.AddWithValue("@ARQ_SEQUENCIAL", idArquivo);
                conexao.Open();
                return Convert.ToInt32(comando.ExecuteScalar()) > 0;
            }
        }

        /// <summary>Media (tbMidia) that holds the given file, or null.</summary>
        public static int? ObtemIdMidia(int? idArquivo, string stringConexao)
        {
            if (!idArquivo.HasValue)
                return null;
            return Escalar("SELECT MID_SEQUENCIAL FROM tbMidia WHERE ARQ_SEQUENCIAL = @SEQUENCIAL", idArquivo.Value, stringConexao);
        }

        /// <summary>File (tbArquivoMidia) of the given media, or null.</summary>
        public static int? ObtemIdArquivoMidia(int idMidia, string stringConexao)
        {
            return Escalar("SELECT ARQ_SEQUENCIAL FROM tbMidia WHERE MID_SEQUENCIAL = @SEQUENCIAL", idMidia, stringConexao);
        }

        private static int? Escalar(string sql, int sequencial, string stringConexao)
        {
            using (SqlConnection conexao = new SqlConnection(stringConexao))
            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.Parameters.AddWithValue("@SEQUENCIAL", sequencial);
                conexao.Open();
                return Metodos.DBNullAsIntNullable(comando.ExecuteScalar() ?? DBNull.Value);
            }
        }

        public static void AjustaDescricaoArquivoMidiaParaEspelhamento(int idArquivo, string nomeArquivo, string stringConexao)
        {
            ExecutaNaConexao(BD_SQL.Tabela.tbArquivoMidia.QueryAtualizaDescricaoArquivoMidia, stringConexao,
                new SqlParameter("@ARQ_SEQUENCIAL", idArquivo), new SqlParameter("@ARQ_DESCRICAO", nomeArquivo));
        }

        public static void AjustaBytesArquivoMidiaParaEspelhamento(int idArquivo, byte[] arquivo, string stringConexao)
        {
            ExecutaNaConexao(BD_SQL.Tabela.tbArquivoMidia.QueryAtualizaBytesArquivoMidia, stringConexao,
                new SqlParameter("@ARQ_SEQUENCIAL", idArquivo), new SqlParameter("@ARQ_CONTEUDO", SqlDbType.VarBinary) { Value = arquivo });
        }

        private static void ExecutaNaConexao(string sql, string stringConexao, params SqlParameter[] parametros)
        {
            using (SqlConnection conexao = new SqlConnection(stringConexao))
            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.Parameters.AddRange(parametros);
                conexao.Open();
                comando.ExecuteNonQuery();
            }
        }

        public static string CalculaMD5(byte[] dados)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(dados)).Replace("-", string.Empty).ToLower();
        }

        public static string CalculaMD5(string caminhoArquivo)
        {
            return CalculaMD5(File.ReadAllBytes(caminhoArquivo));
        }

        #endregion

        #region Espelhamento de lojas

        // Each Obtem reads every record of one kind from a store; each Salva empties that kind in
        // the target store and writes the records with their own sequentials.

        public static ConfiguracaoSenhaIntercaladaVO ObtemConfiguracaoSenhaIntercalada(string stringConexao)
        {
            using (ConfiguracaoSenhaIntercalada configuracao = new ConfiguracaoSenhaIntercalada())
            {
                configuracao.StringConexao = stringConexao;
                configuracao.Primeiro();
                return configuracao.Entidade;
            }
        }

        public static void SalvaConfiguracaoSenha(ConfiguracaoVO configuracaoSenha, string stringConexao)
        {
            using (Configuracao configuracao = new Configuracao())
            {
                configuracao.StringConexao = stringConexao;
                configuracao.SalvaConfiguracoesSenha(configuracaoSenha);
            }
        }

        public static void SalvaConfiguracaoSenhaIntercalada(ConfiguracaoSenhaIntercaladaVO configuracaoSenha, string stringConexao)
        {
            if (configuracaoSenha == null)
                return;
            using (ConfiguracaoSenhaIntercalada configuracao = new ConfiguracaoSenhaIntercalada())
            {
                configuracao.StringConexao = stringConexao;
                configuracao.Primeiro();
                configuracao.Entidade = configuracaoSenha;
                configuracao.Salva();
            }
        }

        public static List<ArquivoMidiaVO> ObtemArquivosMidia(string stringConexao)
        {
            using (ArquivoMidia arquivo = new ArquivoMidia() { StringConexao = stringConexao })
                return arquivo.SelecionaTodosArquivosMidia();
        }

        public static void SalvaArquivosMidia(List<ArquivoMidiaVO> lista, string stringConexao)
        {
            using (ArquivoMidia arquivo = new ArquivoMidia() { StringConexao = stringConexao })
            {
                arquivo.ApagaTodosArquivosMidia();
                arquivo.SalvaArquivosMidia(lista);
            }
        }

        public static List<DepartamentoVO> ObtemDepartamentos(string stringConexao)
        {
            using (Departamento departamento = new Departamento() { StringConexao = stringConexao })
                return departamento.SelecionaTodosDepartamentos();
        }

        public static void SalvaDepartamentos(List<DepartamentoVO> lista, string stringConexao)
        {
            using (Departamento departamento = new Departamento() { StringConexao = stringConexao })
            {
                departamento.ApagaTodosRegistros();
                departamento.SalvaDepartamentos(lista);
            }
        }

        public static List<MidiaVO> ObtemMidias(string stringConexao)
        {
            using (Midia midia = new Midia() { StringConexao = stringConexao })
                return midia.SelecionaTodasMidias();
        }

        public static void SalvaMidias(List<MidiaVO> lista, string stringConexao)
        {
            using (Midia midia = new Midia() { StringConexao = stringConexao })
            {
                midia.ApagaTodasMidias();
                midia.SalvaMidias(lista);
            }
        }

        public static List<ItemVO> ObtemItens(string stringConexao)
        {
            using (Item item = new Item() { StringConexao = stringConexao })
                return item.SelecionaTodosItens();
        }

        /// <summary>The fields named in camposParaIgnorar are written with neutral values.</summary>
        public static void SalvaItens(List<ItemVO> lista, List<string> camposParaIgnorar, string stringConexao)
        {
            using (Item item = new Item() { StringConexao = stringConexao })
            {
                if (camposParaIgnorar != null)
                    item.ObtemCamposParaIgnorar(camposParaIgnorar);
                item.ApagaTodosItens();
                item.SalvaItens(lista);
            }
        }

        public static List<CartazVO> ObtemCartazes(string stringConexao)
        {
            using (Cartaz cartaz = new Cartaz() { StringConexao = stringConexao })
                return cartaz.SelecionaTodosCartazes();
        }

        public static void SalvaCartazes(List<CartazVO> lista, string stringConexao)
        {
            using (Cartaz cartaz = new Cartaz() { StringConexao = stringConexao })
            {
                cartaz.ApagaTodosCartazes();
                cartaz.SalvaCartazes(lista);
            }
        }

        public static DataSet ObtemItensTabela(string stringConexao)
        {
            using (Item item = new Item() { StringConexao = stringConexao })
                return item.SelecionaTodosItensTabela();
        }

        public static void SalvaItensTabela(DataSet itensTabela, string stringConexao)
        {
            using (Item item = new Item() { StringConexao = stringConexao })
            {
                item.ApagaTodosItensTabela();
                item.SalvaItensTabela(itensTabela);
            }
        }

        public static List<TabelaPrecoVO> ObtemTabelaPrecos(string stringConexao)
        {
            using (TabelaPreco tabela = new TabelaPreco() { StringConexao = stringConexao })
                return tabela.SelecionaTodasTabelas();
        }

        public static void SalvaTabelasPreco(List<TabelaPrecoVO> lista, string stringConexao)
        {
            using (TabelaPreco tabela = new TabelaPreco() { StringConexao = stringConexao })
            {
                tabela.ApagaTodasTabelas();
                tabela.SalvaTabelas(lista);
            }
        }

        /// <summary>Fills ItensTabela of each table with its items as saved in the store.</summary>
        public static void CarregaItensTabelas(List<TabelaPrecoVO> tabelas, string stringConexao)
        {
            if (tabelas == null)
                return;
            using (TabelaPreco tabela = new TabelaPreco() { StringConexao = stringConexao })
                foreach (TabelaPrecoVO tabelaPreco in tabelas)
                    tabelaPreco.ItensTabela = tabela.SelecionaItens(tabelaPreco.Sequencial);
        }

        public static List<NoticiaVO> ObtemNoticias(string stringConexao)
        {
            using (Noticia noticia = new Noticia() { StringConexao = stringConexao })
                return noticia.SelecionaTodasNoticias();
        }

        public static void SalvaNoticias(List<NoticiaVO> lista, string stringConexao)
        {
            using (Noticia noticia = new Noticia() { StringConexao = stringConexao })
            {
                noticia.ApagaTodasNoticias();
                noticia.SalvaNoticias(lista);
            }
        }

        public static List<ConteudoWebVO> ObtemConteudosWeb(string stringConexao)
        {
            using (ConteudoWebNegocio conteudoWeb = new ConteudoWebNegocio() { StringConexao = stringConexao })
                return conteudoWeb.SelecionaTodosConteudosWeb();
        }

        public static void SalvaConteudosWeb(List<ConteudoWebVO> lista, string stringConexao)
        {
            using (ConteudoWebNegocio conteudoWeb = new ConteudoWebNegocio() { StringConexao = stringConexao })
            {
                conteudoWeb.ApagaTodosConteudosWeb();
                conteudoWeb.SalvaConteudosWeb(lista);
            }
        }

        public static List<GradeVO> ObtemGrades(string stringConexao)
        {
            using (Grade grade = new Grade() { StringConexao = stringConexao })
                return grade.SelecionaTodasGrades();
        }

        public static void SalvaGrades(List<GradeVO> lista, string stringConexao)
        {
            using (Grade grade = new Grade() { StringConexao = stringConexao })
            {
                grade.ApagaTodasGrades();
                grade.SalvaGrades(lista);
            }
        }

        public static DataSet ObtemConteudosGrade(string stringConexao)
        {
            using (Conteudo conteudo = new Conteudo() { StringConexao = stringConexao })
                return conteudo.SelecionaTodosConteudos();
        }

        public static void SalvaConteudosGrade(DataSet conteudos, string stringConexao)
        {
            using (Conteudo conteudo = new Conteudo() { StringConexao = stringConexao })
            {
                conteudo.ApagaTodosConteudos();
                conteudo.SalvaConteudos(conteudos);
            }
        }

        /// <summary>
        /// Waits up to milissegundos, returning as soon as ativo turns false.
        /// </summary>
        public static void Wait(int milissegundos, ref bool ativo)
        {
            System.Diagnostics.Stopwatch espera = System.Diagnostics.Stopwatch.StartNew();
            while (ativo && espera.ElapsedMilliseconds < milissegundos)
                System.Threading.Thread.Sleep(100);
        }

        #endregion

        #region Conversões

        public static string SerializaEmJSON(object objeto)
        {
            return JsonConvert.SerializeObject(objeto);
        }

        public static object DeserializaDeJSON(string json, Type tipo)
        {
            return JsonConvert.DeserializeObject(json, tipo);
        }

        /// <summary>The record's Sequencial, or DBNull when there is no record.</summary>
        public static object ValorCorrespondente(PadraoVO registro)
        {
            return registro == null ? DBNull.Value : (object)registro.Sequencial;
        }

        /// <summary>The date, or DBNull when it is unset (DateTime.MinValue).</summary>
        public static object DataCorrespondente(DateTime data)
        {
            return data == DateTime.MinValue ? DBNull.Value : (object)data;
        }

        public static bool IsNumeric(string valor)
        {
            return !string.IsNullOrEmpty(valor) && valor.All(char.IsDigit);
        }

        public static string RetiraAcentosString(string texto)
        {
            StringBuilder retorno = new StringBuilder();
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    retorno.Append(c);
            return retorno.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>The IP with the leading zeros of each part removed ("010.001.002.003" gives "10.1.2.3").</summary>
        public static string CorrigeIP(string ip)
        {
            return string.Join(".", ip.Trim().Split('.').Select(parte => parte.TrimStart('0') == string.Empty ? "0" : parte.TrimStart('0')));
        }

        /// <summary>The IPv4 addresses of this computer.</summary>
        public static string[] RetornaEnderecosComputador()
        {
            return Dns.GetHostAddresses(Dns.GetHostName())
                .Where(endereco => endereco.AddressFamily == AddressFamily.InterNetwork)
                .Select(endereco => endereco.ToString())
                .ToArray();
        }

        #endregion
    }
}
