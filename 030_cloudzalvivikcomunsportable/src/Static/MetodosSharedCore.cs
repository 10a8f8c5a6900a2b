using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.Static
{
    /// <summary>
    /// Chamadas às API's do ZALVIVIK Cloud, compactação dos parâmetros, checksums e utilitários comuns.
    /// </summary>
    public static partial class MetodosShared
    {
        #region Log das chamadas

        private static readonly object fLockLog = new object();

        /// <summary>
        /// Arquivo que recebe o log das chamadas de API quando GeraLogTrace está ligado.
        /// </summary>
        public static string ArquivoLog { get; set; } = string.Empty;

        public static bool GeraLogTrace { get; set; }

        /// <summary>
        /// Nome da aplicação que usa o pacote (registro do dispositivo).
        /// </summary>
        public static string AppName { get; set; } = Assembly.GetEntryAssembly()?.GetName().Name ?? string.Empty;

        private static void RegistraLogApi(string mensagem)
        {
            if (!GeraLogTrace || string.IsNullOrEmpty(ArquivoLog))
                return;

            try
            {
                lock (fLockLog)
                {
                    string pasta = Path.GetDirectoryName(ArquivoLog);
                    if (!string.IsNullOrEmpty(pasta))
                        Directory.CreateDirectory(pasta);
                    File.AppendAllText(ArquivoLog, $"{DateTime.Now:dd/MM/yyyy HH:mm:ss.fff} {mensagem}{Environment.NewLine}");
                }
            }
            catch (Exception)
            {
                // O log nunca interrompe a chamada.
            }
        }

        #endregion

        #region Compactação

        /// <summary>
        /// Serializa o objeto em JSON, compacta (GZip) e devolve em Base64.
        /// </summary>
        public static string ZipObjToBase64(object obj)
        {
            byte[] dados = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj));

            using (var saida = new MemoryStream())
            {
                using (var gzip = new GZipStream(saida, CompressionMode.Compress))
                {
                    gzip.Write(dados, 0, dados.Length);
                }
                return Convert.ToBase64String(saida.ToArray());
            }
        }

        /// <summary>
        /// Desfaz ZipObjToBase64. Texto vazio devolve o valor padrão de T.
        /// </summary>
        public static T UnzipObjFromBase64<T>(this string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return default(T);

            using (var entrada = new MemoryStream(Convert.FromBase64String(base64)))
            using (var gzip = new GZipStream(entrada, CompressionMode.Decompress))
            using (var leitor = new StreamReader(gzip, Encoding.UTF8))
            {
                return JsonConvert.DeserializeObject<T>(leitor.ReadToEnd());
            }
        }

        public static string ByteToBase64(byte[] dados)
        {
            return Convert.ToBase64String(dados);
        }

        #endregion

        #region Chamadas de API

        /// <summary>
        /// POST do objeto em JSON. Repete até "tentativas" vezes enquanto não houver resposta de sucesso.
        /// Retorno recebe o corpo da resposta de sucesso; Sucesso fica para quem interpreta o DadosRetornoAPI.
        /// Com validaHint o certificado do portal é conferido (HttpClientHelper.VerificaAutoridade);
        /// fora de anonymous o token vai no cabeçalho Authorization.
        /// </summary>
        public static ResultCallApi ExecPostAPI(string url, object objParaEnviar, int tentativas = 3, int timeout = 100, bool validaHint = true, bool anonymous = false, string token = "", ProxySettingsTO proxySettings = null, string instalationId = null)
        {
            return ExecutaApiAsync(HttpMethod.Post, url, objParaEnviar, tentativas, timeout, validaHint, anonymous, token, proxySettings, instalationId).GetAwaiter().GetResult();
        }

        public static Task<ResultCallApi> ExecPostAPIAsync(string url, object objParaEnviar, int tentativas = 3, int timeout = 100, bool validaHint = true, bool anonymous = false, string token = "", ProxySettingsTO proxySettings = null, string instalationId = null)
        {
            return ExecutaApiAsync(HttpMethod.Post, url, objParaEnviar, tentativas, timeout, validaHint, anonymous, token, proxySettings, instalationId);
        }

        public static ResultCallApi ExecGetAPI(string url, int tentativas = 3, int timeout = 100, bool validaHint = true, ProxySettingsTO proxySettings = null, string instalationId = null)
        {
            return ExecutaApiAsync(HttpMethod.Get, url, null, tentativas, timeout, validaHint, true, string.Empty, proxySettings, instalationId).GetAwaiter().GetResult();
        }

        public static Task<ResultCallApi> ExecGetAPIAsync(string url, int tentativas = 3, int timeout = 100, bool validaHint = true, ProxySettingsTO proxySettings = null, string instalationId = null)
        {
            return ExecutaApiAsync(HttpMethod.Get, url, null, tentativas, timeout, validaHint, true, string.Empty, proxySettings, instalationId);
        }

        /// <summary>
        /// Tokens da ZalvivikAPI por endereço base, renovados depois de 10 minutos.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Tuple<ReturnedDataFromToken, Stopwatch>> fdicTokens = new ConcurrentDictionary<string, Tuple<ReturnedDataFromToken, Stopwatch>>();

        /// <summary>
        /// GET autenticado: o token é criado em urlBase + "api/CreateToken" com o acesso da aplicação.
        /// Uma resposta 401 descarta o token guardado.
        /// </summary>
        public static ResultCallApi ExecGetApiComToken(string url, int tentativas, string urlBase, ProxySettingsTO proxySettings = null, int timeout = 100)
        {
            ReturnedDataFromToken token = ObtemToken(urlBase, proxySettings, timeout);
            ResultCallApi retorno = ExecutaApiAsync(HttpMethod.Get, url, null, tentativas, timeout, false, token == null, token?.Token, proxySettings, null, token?.TokenType).GetAwaiter().GetResult();

            if (retorno.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                fdicTokens.TryRemove(urlBase, out _);

            return retorno;
        }

        private static ReturnedDataFromToken ObtemToken(string urlBase, ProxySettingsTO proxySettings, int timeout)
        {
            if (fdicTokens.TryGetValue(urlBase, out var cache) && cache.Item2.Elapsed.TotalMinutes <= 10)
                return cache.Item1;

            var dados = new RequiredDataForToken { Email = ObtemTextoL(), Password = ObtemTextoS() };
            ResultCallApi resultado = ExecPostAPI(urlBase + "api/CreateToken", dados, 1, timeout, false, true, string.Empty, proxySettings);

            if (!resultado.IsSuccessStatusCode || string.IsNullOrEmpty(resultado.Retorno))
                return null;

            var token = JsonConvert.DeserializeObject<ReturnedDataFromToken>(TrataRespostaApi(resultado.Retorno));
            if (token == null || string.IsNullOrEmpty(token.Token))
                return null;

            fdicTokens[urlBase] = Tuple.Create(token, Stopwatch.StartNew());
            return token;
        }

        private static async Task<ResultCallApi> ExecutaApiAsync(HttpMethod metodo, string url, object objParaEnviar, int tentativas, int timeout, bool validaHint, bool anonymous, string token, ProxySettingsTO proxySettings, string instalationId, string tipoToken = "Bearer")
        {
            var retorno = new ResultCallApi();

            if (tentativas < 1) tentativas = 1;
            if (timeout <= 0) timeout = 100;

            string json = objParaEnviar == null ? null : JsonConvert.SerializeObject(objParaEnviar);

            for (int n = 1; n <= tentativas; n++)
            {
                var sw = Stopwatch.StartNew();
                try
                {
                    using (var client = HttpClientHelper.FabricaHttpClient(proxySettings, timeout, validaHint))
                    using (var request = new HttpRequestMessage(metodo, url))
                    {
                        if (!anonymous && !string.IsNullOrEmpty(token))
                            request.Headers.Authorization = new AuthenticationHeaderValue(string.IsNullOrEmpty(tipoToken) ? "Bearer" : tipoToken, token);

                        if (!string.IsNullOrEmpty(instalationId))
                            request.Headers.Add("installationid", instalationId);

                        if (json != null)
                            request.Content = new StringContent(json, Encoding.UTF8, "application/json");

                        using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                        {
                            retorno.IsSuccessStatusCode = response.IsSuccessStatusCode;
                            retorno.StatusCode = response.StatusCode;
                            retorno.Erro = null;

                            RegistraLogApi($"{metodo} {url} tentativa {n}: {(int)response.StatusCode} em {sw.ElapsedMilliseconds} ms");

                            if (response.IsSuccessStatusCode)
                            {
                                retorno.Retorno = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                                retorno.MsgErro = null;
                                break;
                            }

                            retorno.MsgErro = $"{(int)response.StatusCode} {response.ReasonPhrase}";
                        }
                    }
                }
                catch (Exception ex)
                {
                    retorno.Erro = ex;
                    retorno.MsgErro = ex.Message;
                    RegistraLogApi($"{metodo} {url} tentativa {n}: {ex.GetType().Name} {ex.Message}");
                }
            }

            return retorno;
        }

        /// <summary>
        /// Uma API que devolve o JSON como texto (entre aspas, com escapes) tem o texto desfeito; outro conteúdo volta como veio.
        /// </summary>
        public static string TrataRespostaApi(string resposta)
        {
            if (string.IsNullOrEmpty(resposta))
                return resposta;

            string texto = resposta.Trim();
            if (texto.Length >= 2 && texto[0] == '"' && texto[texto.Length - 1] == '"')
                return JsonConvert.DeserializeObject<string>(texto);

            return resposta;
        }

        /// <summary>
        /// Usuário de acesso da aplicação à ZalvivikAPI. Texto protegido do produto: não é reproduzido aqui e volta vazio.
        /// </summary>
        public static string ObtemTextoL()
        {
            return string.Empty;
        }

        /// <summary>
        /// Senha de acesso da aplicação à ZalvivikAPI. Texto protegido do produto: não é reproduzido aqui e volta vazio.
        /// </summary>
        public static string ObtemTextoS()
        {
            return string.Empty;
        }

        #endregion

        #region Objetos e versões

        /// <summary>
        /// Copia as propriedades de mesmo nome cujo valor cabe no destino (enums e números são convertidos).
        /// Devolve false se alguma não pôde ser copiada; as demais são copiadas mesmo assim.
        /// </summary>
        public static bool CopiaPropriedades(object origem, object destino)
        {
            if (origem == null || destino == null)
                return false;

            bool sucesso = true;
            PropertyInfo[] propertiesDestino = destino.GetType().GetProperties();

            foreach (PropertyInfo propertyOrigem in origem.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                PropertyInfo propertyDestino = propertiesDestino.FirstOrDefault(pd => pd.Name == propertyOrigem.Name && pd.CanWrite && pd.GetIndexParameters().Length == 0);
                if (propertyDestino == null)
                    continue;

                try
                {
                    object valor = propertyOrigem.GetValue(origem);
                    Type tipoDestino = Nullable.GetUnderlyingType(propertyDestino.PropertyType) ?? propertyDestino.PropertyType;

                    if (valor == null || propertyDestino.PropertyType.IsInstanceOfType(valor))
                        propertyDestino.SetValue(destino, valor);
                    else if (tipoDestino.IsEnum)
                        propertyDestino.SetValue(destino, Enum.ToObject(tipoDestino, valor));
                    else if (valor is IConvertible && typeof(IConvertible).IsAssignableFrom(tipoDestino))
                        propertyDestino.SetValue(destino, Convert.ChangeType(valor, tipoDestino));
                    else
                        sucesso = false;
                }
                catch (Exception)
                {
                    sucesso = false;
                }
            }

            return sucesso;
        }

        /// <summary>
        /// Compara versões "1.2.10": maior que 0 quando versaoA é mais nova, 0 quando iguais, menor que 0 quando mais antiga.
        /// Partes numéricas são comparadas como números, as demais como texto; parte ausente vale 0.
        /// </summary>
        public static int ComparaVersoesApp(string versaoA, string versaoB)
        {
            string[] partesA = (versaoA ?? string.Empty).Trim().Split('.');
            string[] partesB = (versaoB ?? string.Empty).Trim().Split('.');

            for (int i = 0; i < Math.Max(partesA.Length, partesB.Length); i++)
            {
                string a = i < partesA.Length ? partesA[i].Trim() : "0";
                string b = i < partesB.Length ? partesB[i].Trim() : "0";

                int comparacao = long.TryParse(a, out long numA) && long.TryParse(b, out long numB)
                    ? numA.CompareTo(numB)
                    : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);

                if (comparacao != 0)
                    return Math.Sign(comparacao);
            }

            return 0;
        }

        /// <summary>
        /// Espera até timeout milissegundos, ou até continua ficar false (conferido a cada 100 ms).
        /// </summary>
        public static void Wait(int timeout, ref bool continua)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (continua && sw.ElapsedMilliseconds <= timeout)
            {
                Thread.Sleep(100);
            }
        }

        public static string NullAsString(this object valor)
        {
            return valor?.ToString() ?? string.Empty;
        }

        public static object NullAsDBNull(object valor)
        {
            return valor ?? System.DBNull.Value;
        }

        #endregion

        #region Arquivos e checksums

        /// <summary>
        /// Checksum (MD5 em hexadecimal minúsculo) de um array de bytes.
        /// </summary>
        public static string CalculaCRCByteArray(byte[] byteArray)
        {
            using (var md5 = MD5.Create())
            {
                return ParaHexa(md5.ComputeHash(byteArray));
            }
        }

        /// <summary>
        /// Checksum de um arquivo, igual ao de CalculaCRCByteArray sobre o seu conteúdo.
        /// </summary>
        public static string CalculaCRCArquivo(string caminhoArquivo)
        {
            return CalculaCRCByteArray(File.ReadAllBytes(caminhoArquivo));
        }

        /// <summary>
        /// Mesmo checksum de CalculaCRCArquivo, lendo o arquivo em partes (arquivos grandes).
        /// </summary>
        public static string CalculaCRCArquivoStream(string caminhoArquivo)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(caminhoArquivo))
            {
                return ParaHexa(md5.ComputeHash(stream));
            }
        }

        private static string ParaHexa(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
        }

        public static string NovaExtensaoArquivo(string caminhoArquivo, string novaExtensao)
        {
            return Path.ChangeExtension(caminhoArquivo, novaExtensao);
        }

        /// <summary>
        /// Lê todas as linhas do stream (UTF-8).
        /// </summary>
        public static string[] LerLinhasArquivo(this Stream stream)
        {
            var linhas = new List<string>();
            using (var leitor = new StreamReader(stream, Encoding.UTF8))
            {
                string linha;
                while ((linha = leitor.ReadLine()) != null)
                    linhas.Add(linha);
            }
            return linhas.ToArray();
        }

        #endregion
    }
}
