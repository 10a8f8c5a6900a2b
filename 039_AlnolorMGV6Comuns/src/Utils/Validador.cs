using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.Utils
{
    public static class Validador
    {
        private struct DadosCx
        {
            public DateTime dataUltimaValidacao;
            public bool ConexaoOK;
        }

        private static ConcurrentDictionary<string, DadosCx> poolConexoes = new ConcurrentDictionary<string, DadosCx>();

       
        /// <summary>
        /// Verifica se a string possui acentuação.
        /// </summary>
        /// 
        /// <param name="valor">Valor do parametro.</param>
        /// 
        /// <returns></returns>
        public static bool SemAcentuacao(string valor)
        {
            char[] acentos = new char[] { 'á', 'é', 'í', 'ó', 'ú', 'à', 'è', 'ì', 'ò', 'ù', 
                                            'â', 'ê', 'î', 'ô', 'û', 'ä', 'ë', 'ï', 'ö', 'ü',
                                            'ã', 'õ', 'ç', '`', '~', '^', '¨', '´'};

            int testacao = valor.ToLower().IndexOfAny(acentos);
            if (testacao > (-1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valida se o texto não passa dos tamanhos definidos, seja em linha ou total de caracteres.
        /// </summary>
        /// <param name="texto">Texto a ser verificado.</param>
        /// <param name="numeroLinhas">Quantidade de linhas maximas na mensagem.</param>
        /// <param name="totalCaracteres">Quantidade de caracteres suportada por linha na mensagem.</param>
        /// <returns></returns>
        public static bool TamanhoMaximoPermitido(string texto, int numeroLinhas, int totalCaracteres)
        {
            texto = texto ?? String.Empty;
            string[] Linhas = texto.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
            if ((numeroLinhas != 0) && (Linhas.Length > numeroLinhas))
                return false;
            foreach (string strLinha in Linhas)
            {
                if (strLinha.Length > totalCaracteres)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Retorna se o valor esta dentro do intervalo
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="valorMinimo"></param>
        /// <param name="valorMaximo"></param>
        /// <returns></returns>
        public static bool ValidaIntervalo(int valor, int valorMinimo, int valorMaximo)
        {
            return (valor >= valorMinimo) && (valor <= valorMaximo);
        }

        /// <summary>
        /// Retorna se o valor esta dentro do intervalo
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="valorMinimo"></param>
        /// <param name="valorMaximo"></param>
        /// <returns></returns>
        public static bool ValidaIntervalo(decimal valor, decimal valorMinimo, decimal valorMaximo)
        {
            bool retorno = (valor >= valorMinimo) && (valor <= valorMaximo);
            return retorno;
        }

        /// <summary>
        /// Valida se o diretório existe e cria se não existir. Caso o diretorio seja especificado fora do root, retorna um erro.
        /// </summary>
        /// <param name="caminhoPasta"></param>
        /// <returns></returns>
        public static bool ValidaPasta(string caminhoPasta)
        {
            string pasta;
            return ValidaPasta(caminhoPasta, false, string.Empty, out pasta);
        }

        /// <summary>
        /// Valida se o diretório existe e cria se não existir. Caso o diretorio seja especificado fora do root, retorna um erro.
        /// </summary>
        /// <param name="caminhoPasta"></param>
        /// <param name="criarSeNaoExistir">Caso o diretorio não exista, ele cria o diretorio de forma recursiva. OBS.: Quando utilizar essa propriedade não passar um path incompleto, e ele tambem não poderá estar em outro drive.</param>
        /// <param name="pastaDefault">Pasta para trabalhar caso o path passado seja inválido.</param>
        /// <param name="pasta">Retorna o path que foi enviado.</param>
        /// <returns></returns>
        public static bool ValidaPasta(string caminhoPasta, bool criarSeNaoExistir, string pastaDefault, out string pasta)
        {
            string path = caminhoPasta;
            pasta = path;
            try
            {
                if (!Directory.Exists(path))
                {
                    if (criarSeNaoExistir)
                    {
                        try
                        {
                            Directory.CreateDirectory(path);
                        }
                        catch
                        {
                            //Se der erro tenta criar na pasta default
                        }
                        if (!Directory.Exists(path))
                        {
                            path = pastaDefault;
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);
                        }
                    }
                }
                pasta = Funcoes.AdicionaBarraAoPath(path);
                return Directory.Exists(path);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Valida se o arquivo existe.
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <returns></returns>
        public static bool ValidaArquivo(string caminhoArquivo)
        {
            try
            {
                FileInfo arquivo = new FileInfo(caminhoArquivo);
                return arquivo.Exists;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Limpa o pool de conexoes.
        /// </summary>
        public static void ClearPoolCx()
        {
            poolConexoes.Clear();
        }


        /// <summary>
        /// Valida a conexão com o banco de dados.
        /// </summary>
        /// <param name="exibeMsg">Informar se deseja exibir mensagem informando se deu SUCESSO ou ERRO.</param>
        /// <param name="stringConexao">string de conexao com o banco de dados.</param>
        /// <returns>TRUE caso de certo.</returns>
        public static bool ValidaConexao(bool exibeMsg, String stringConexao)
        {
            bool retorno = false;
            if (String.IsNullOrEmpty(stringConexao))
                return retorno;

            DadosCx dadoscx;
            if (poolConexoes.TryGetValue(stringConexao, out dadoscx))
            {
                if (dadoscx.ConexaoOK && DateTime.Now.Subtract(dadoscx.dataUltimaValidacao).TotalMinutes < 1)
                {
                    return true;
                }
            }

            using (SqlConnection cx = new SqlConnection())
            {
                try
                {
                    cx.ConnectionString = stringConexao;
                    cx.Open();
                    cx.Close();
                    retorno = true;
                }
                catch (Exception ex)
                {
                    if (exibeMsg)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.NegocioErro, ex, "Validador", MethodBase.GetCurrentMethod().Name, (int?)null, null);
                        Mensagem.Erro(new Form(), "Banco de dados inacessível.");
                    }
                }

                DadosCx DadoscxNew = default(DadosCx);
                DadoscxNew.dataUltimaValidacao = DateTime.Now;
                DadoscxNew.ConexaoOK = retorno;
                poolConexoes[stringConexao] = DadoscxNew;
            }
            return retorno;
        }
        
        /// <summary>
        /// Verifica se o valor passado é um endereço ip.
        /// </summary>
        /// <param name="ipValor"></param>
        /// <returns>Verdadeiro caso seja um ip.</returns>
        public static bool ValidaEnderecoIP(string ipValor)
        {
            Match result = Regex.Match(ipValor, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$"); 
            return result.Success;
        }

        /// <summary>
        /// Verifica se o valor passado so possui numeros.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns>Verdadeiro caso so possua valores numericos.</returns>
        public static bool ValidaInteirosSemZero(string valor)
        {
            Match result = Regex.Match(valor, @"^0*[1-9][0-9]*$");
            return result.Success;
        }
    }
}
