using System.Windows.Forms;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Collections.Concurrent;
using System.IO;
using System.Data.SqlClient;
using System;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Classe com algumas validações de utilidade.
    /// </summary>
    public static class Validador
    {
        /// <summary>
        /// Verifica se o caracter é acentuado.
        /// </summary>
        /// <param name="valor">Valor que será testado.</param>
        /// <returns>Retorna <c>true</c> caso não encontre acentuação; senão, retorna <c>false</c>.</returns>
        public static bool SemAcentuacao(string valor)
        {
            char[] caracteresValidos = new char[]
				{
					'á', 'é','í','ó','ú',
					'à', 'è','ì','ò','ù',
					'â', 'ê','î','ô','û',
					'ä', 'ë','ï','ö','ü',
					'ã', 'õ',
					'ç',
					'`', '~', '^', '¨', '´'};

            if (valor.ToLower().IndexOfAny(caracteresValidos) > -1) { return false; }
            else { return true; }
        }

        /// <summary>
        /// Verifica se o texto informado é maior que o tamanho máximo permitido.
        /// </summary>
        /// <param name="texto">Texto a ser testado.</param>
        /// <param name="numeroLinhas">Número máximo permitido.</param>
        /// <param name="totalCaracteres">Total de caracteres.</param>
        /// <returns>Retorna <c>true</c> caso o número de linhas e o total de caracteres por linha esteja correto; senão retorna <c>false</c>.</returns>
        public static bool TamanhoMaximoPermitido(string texto, int numeroLinhas, int totalCaracteres)
        {
            texto = texto ?? string.Empty;

            string[] linhas = texto.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            //Validações do texto
            if ((numeroLinhas != 0) && (linhas.Length > numeroLinhas)) 
            { return false; }

            foreach (string l in linhas)
            {
                if (l.Length > totalCaracteres)
                { return false; }
            }

            return true;
        }

        /// <summary>
        /// Verifica se um determinado valor é inteiro e se está dentro de um intervalo informado.
        /// </summary>
        /// <param name="valor">Valor que será testado.</param>
        /// <param name="valorMinimo">Mínimo do intervalo.</param>
        /// <param name="valorMaximo">Máximo do intervalo.</param>
        /// <returns>Retorna <c>true</c> caso o valor esteja dentro do intervalo; senão retorna <c>false</c>.</returns>
        public static bool ValidaIntervalo(int valor, int valorMinimo, int valorMaximo)
        {
            bool retorno = (valor >= valorMinimo && valor <= valorMaximo);
            return retorno;
        }

        /// <summary>
        /// Verifica se um determinado valor decimal está dentro de um intervalo informado.
        /// </summary>
        /// <param name="valor">Valor que será testado.</param>
        /// <param name="valorMinimo">Mínimo do intervalo.</param>
        /// <param name="valorMaximo">Máximo do intervalo.</param>
        /// <returns>Retorna <c>true</c> caso o valor esteja dentro do intervalo; senão retorna <c>false</c>.</returns>
        public static bool ValidaIntervalo(decimal valor, decimal valorMinimo, decimal valorMaximo)
        {
            bool retorno = (valor >= valorMinimo && valor <= valorMaximo);
            return retorno;
        }

        /// <summary>
        /// Verifica se um diretório informado existe.
        /// </summary>
        /// <param name="caminhoPasta">Caminho da pasta que será testada.</param>
        /// <returns>Retorno <c>true</c> caso exista; senão retorna <c>false</c>.</returns>
        public static bool ValidaPasta(string caminhoPasta)
        {
            string caminhoValidado;

            return ValidaPasta(caminhoPasta, false, string.Empty, out caminhoValidado);
        }

        /// <summary>
        /// Verifica se uma determinada pasta existe
        /// </summary>
        /// <param name="caminhoPasta">Caminho a ser verificado</param>
        /// <param name="criarSeNaoExistir">Determina se a pasta será criada caso não exista</param>
        /// <param name="pastaDefault">Pasta que será usada caso o processo de criação da pasta desejada falhe</param>
        /// <param name="pasta">Caminho da pasta validada</param>
        public static bool ValidaPasta(string caminhoPasta, bool criarSeNaoExistir, string pastaDefault, out string pasta)
        {
            string caminhoValidado = caminhoPasta;
            pasta = caminhoValidado;

            try
            {
                //Verifica se a pasta existe
                if (!Directory.Exists(caminhoValidado) & criarSeNaoExistir)
                {
                    try 
                    { 
                        Directory.CreateDirectory(caminhoValidado); 
                    }
                    catch 
                    { }

                    if (!Directory.Exists(caminhoValidado)) 
                    {
                        caminhoValidado = pastaDefault;

                        if (!Directory.Exists(caminhoValidado)) 
                        { Directory.CreateDirectory(caminhoValidado); }
                    }
                }

                //Adiciona uma barra no final do caminho da pasta
                pasta = Funcoes.AdicionaBarraAoPath(caminhoValidado);

                return Directory.Exists(caminhoValidado);
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Verifica se um arquivo informado existe.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo que será testado.</param>
        /// <returns>Retorno <c>true</c> caso exista; senão retorna <c>false</c>.</returns>
        public static bool ValidaArquivo(string caminhoArquivo)
        {
            try
            {
                return new FileInfo(caminhoArquivo).Exists;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// Pool de conexões. Utilizado para reduzir o total de testes necessários. Evita queda de performance.
        /// </summary>
	    private static ConcurrentDictionary<string, DadosCx> poolConexoes = new ConcurrentDictionary<string, DadosCx>();
        private struct DadosCx
        {
            public DateTime dataUltimaValidacao;
            public bool ConexaoOK;
        }


        public static void ClearPoolCx()
        {
            poolConexoes.Clear();
        }
        /// <summary>
        /// Verifica a conexão com o SQL Server.
        /// </summary>
        /// <param name="exibeMsg">Informa se deseja exibir a mensagem padão.</param>
        /// <param name="stringConexao">String de conexão a ser utilizada no teste. Caso seja nula ou vazia, retorna <c>false</c>.</param>
        /// <returns>Retorna <c>true</c> caso tenha conseguido obter a conexão; senão retorna <c>false</c>.</returns>
        public static bool ValidaConexao(bool exibeMsg, string stringConexao)
        {
            // Armazena o último teste em um pool e, caso o último teste bem-sucedido tenha ocorrido há menos de 1 minuto, retorna true sem testar.
            // Não faz sentido testar milhares de vezes a mesma conexão caso o SQL Server esteja ativo e estável.
            // Caso tenha ocorrido uma falha de rede e voltado, o novo teste retornará true. 
            //
            bool ret = false;
            // Sanity check
            if (string.IsNullOrEmpty(stringConexao)) { return ret; }
            DadosCx aux;
            if (poolConexoes.TryGetValue(stringConexao, out aux))
            {
                if (aux.ConexaoOK)
                {
                    // Caso o teste tenha sido menos de 1 minuto, retorna o valor sem testar
                    if (DateTime.Now.Subtract(aux.dataUltimaValidacao).TotalMinutes < 1) { return true; }
                }
            }
            using (SqlConnection cx = new SqlConnection())
            {
                try
                {
                    cx.ConnectionString = stringConexao;

                    cx.Open();
                    cx.Close();

                    ret = true;
                }
                catch (Exception E)
                {
                    if (exibeMsg)
                    {
                        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, E, "Validador", System.Reflection.MethodBase.GetCurrentMethod().Name);
                        Mensagem.Erro(new Form(), "Banco de dados inacessível.");
                    }
                }

                // Adiciona o pool para evitar consultas desnecessárias
                DadosCx dcx = new DadosCx() { dataUltimaValidacao = DateTime.Now, ConexaoOK = ret };
                poolConexoes[stringConexao] = dcx;
            }

            return ret;
        }

        /// <summary>
        /// Verifica se o endereço de IP é válido.
        /// </summary>
        /// <param name="ipValor">Endereço a ser testado.</param>
        /// <returns>Retorna <c>true</c> caso esteja correto; senão, retorna <c>false</c>.</returns>
        public static bool ValidaEnderecoIP(string ipValor)
        {
            Match m = Regex.Match(ipValor, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$");
            return m.Success;
        }

        /// <summary>
        /// Verifica se um valor é inteiro.
        /// </summary>
        /// <param name="valor">Valor a ser testado.</param>
        /// <returns>Retorna <c>true</c> caso seja inteiro; senão, retorna <c>false</c>.</returns>
        public static bool ValidaInteirosSemZero(string valor)
        {
            Match m = Regex.Match(valor, @"^0*[1-9][0-9]*$");
            return m.Success;
        }

        /// <summary>
        /// Calcula o maior divisor comum de dois numeros inteiros
        /// </summary>
        /// <param name="a">Primeiro inteiro</param>
        /// <param name="b">Segundo inteiro</param>
        /// <returns>O maior divisor comum entre o inteiro A e o inteiro B</returns>
        public static int CalculaMaiorDivisorComum(int a, int b)
        {
            //Implementação usando algoritmo de euclides para MDC
            a = Math.Abs(a);
            b = Math.Abs(b);
            while (a != 0 && b != 0)
            {
                if (a > b)
                    a %= b;
                else
                    b %= a;
            }

            return a | b;
        }

        /// <summary>
        /// Verifica se a fração informada é irredutível.
        /// </summary>
        /// <param name="numerador">Valor do numerador.</param>
        /// <param name="denominador">Valor do denominador.</param>
        /// <returns><c>true</c> caso seja irredutível; senão, <c>false</c>.</returns>
        public static bool VerificaSeFracaoIrredutivel(int numerador, int denominador)
        {
            if (numerador == denominador)
                return false;

            return (CalculaMaiorDivisorComum(numerador, denominador) == 1);
        }
    }
}
