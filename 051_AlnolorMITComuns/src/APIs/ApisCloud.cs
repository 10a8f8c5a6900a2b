/*
 * Calls HTTP APIs with a bounded number of attempts and attaches a bearer token taken from a token
 * endpoint at the origin of the target URL. The private ExecApi sends GET or POST requests. Unless
 * a call is anonymous, ExecApi reuses a process-wide token for ten minutes and then asks
 * GetAuthenticationToken for a new one, which itself calls ExecApi anonymously with the
 * credentials in a JSON body. ExecPostAPI serializes an object as JSON, fetches a new token on
 * every attempt when authenticated, and writes audit lines tagged with a random key. It reports
 * the status and body in a ResultCallApi and stores any exception there instead of throwing. The
 * token, its stopwatch and the CachedToken dictionary are static and shared by every caller in the
 * process.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.TO;
using cloud.zalvivik.comuns.portable.Helper;
using ResultCallApi = cloud.zalvivik.comuns.portable.Implementation.ResultCallApi;
using Newtonsoft.Json;

namespace Alnolor.MIT.Comuns.APIs
{
    public class ApisCloud
    {
        /// <summary>
        /// Starts stopped, so the first authenticated ExecApi call always requests a token. It is
        /// restarted on each successful fetch and read to decide whether dadosTokenCached is still
        /// inside its ten-minute reuse window.
        /// </summary>
        private static readonly Stopwatch tokenCached = new Stopwatch();

        /// <summary>
        /// ExecPostAPI removes a token's entry from here by its ChaveMd5 when the server answers
        /// 401 Unauthorized.
        /// </summary>
        private static ConcurrentDictionary<string, DadosCacheTokenTO> CachedToken = new ConcurrentDictionary<string, DadosCacheTokenTO>();
        public class RetornoApiProxima
        {
            public int Numero { get; set; }
        }

        private class RequiredDataForToken
        {
            public string Email { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Last token returned by a successful fetch in ExecApi; it is read only while tokenCached
        /// shows ten minutes or less.
        /// </summary>
        private static ReturnedDataFromToken dadosTokenCached;
        private static string LinkCreateToken(string url)
        {
            string retorno = url + "/api/CreateToken";
            return retorno;
        }

        private static string LinkCreateTokenMIT(string url)
        {
            string retorno = url + "/api/CreateTokenMIT";
            return retorno;
        }

        private static string GetLinkOrigem(string url)
        {
            var links = url.Split('/');
            var retorno = links[0] + "//" + links[2];
            return retorno;
        }

        /// <summary>
        /// Tentativas is the attempt count the public wrappers pass; LOGIN and PWD are the
        /// credentials ExecutaApiPrevisaoTempo uses to obtain its token.
        /// </summary>
        struct CONSTANTES
        {
            public const int Tentativas = 3;
            public const string LOGIN = "api.gateway@gateway.example";
            public const string PWD = "<PASSWORD>";
        }

        /// <summary>
        /// Posts with a 100-second timeout and anonymous set to false, so ExecPostAPI fetches a
        /// token with login and pwd from the origin of url before each attempt.
        /// </summary>
        public static async Task<ResultCallApi> ExecutaApiSenhasPreferenciais(string url, object objParaEnviar, string login, string pwd)
        {
            return await ExecPostAPI(url, objParaEnviar, CONSTANTES.Tentativas, login, pwd, 100, false);
        }

        public static async Task<string> ExecutaApiPrevisaoTempo(string url, WebProxy proxySettings)
        {
            // url serves both as the endpoint and as the source of the token origin; because
            // anonymous is false, a bearer token from the constant credentials is attached.
            string retornoAPI = await ExecApi(HttpMethod.Get, url, CONSTANTES.Tentativas, CONSTANTES.LOGIN, CONSTANTES.PWD, url, false, proxySettings);
            if (string.IsNullOrEmpty(retornoAPI)) return string.Empty;

            return retornoAPI;
        }

        public static async Task<ReturnedDataFromToken> GetAuthenticationToken(string clientId, string clientSecret, string url, WebProxy proxySettings = null)
        {
            var urlBase = GetLinkOrigem(url);
            string retornoStringAPI = await ExecApi(HttpMethod.Post, LinkCreateToken(urlBase), CONSTANTES.Tentativas, clientId, clientSecret, url, true, proxySettings);

            // When every attempt failed, the empty string from ExecApi is what reaches the
            // deserializer.
            var retorno = JsonConvert.DeserializeObject<ReturnedDataFromToken>(retornoStringAPI);
            return retorno;
        }

        /// <summary>
        /// Same flow as GetAuthenticationToken, but it posts to /api/CreateTokenMIT.
        /// </summary>
        public static async Task<ReturnedDataFromToken> GetAuthenticationTokenLicencaMIT(string clientId, string clientSecret, string url, WebProxy proxySettings = null)
        {
            var urlBase = GetLinkOrigem(url);
            string retornoStringAPI = await ExecApi(HttpMethod.Post, LinkCreateTokenMIT(urlBase), CONSTANTES.Tentativas, clientId, clientSecret, url, true, proxySettings);

            var retorno = JsonConvert.DeserializeObject<ReturnedDataFromToken>(retornoStringAPI);
            return retorno;
        }

        /// <summary>
        /// Makes up to tentativas attempts, each with a new client from HttpClientHelper.Fabrica
        /// and a new request, and stops at the first success status. Returns that body, or an empty
        /// string when no attempt succeeded. An exception from SendAsync is not caught here and
        /// ends all attempts.
        /// </summary>
        private static async Task<string> ExecApi(HttpMethod metodo, string api, int tentativas, string clientId, string clientSecret, string url, bool anonymous = false, WebProxy proxySettings = null, int timeOutEmSegundos = 100)
        {
            string retorno = string.Empty;
            for (int n = 1; n <= tentativas; n++)
            {
                using (var client = HttpClientHelper.Fabrica(proxySettings))
                using (var request = new HttpRequestMessage(metodo, api))
                {

                    if (!anonymous)
                    {
                        ReturnedDataFromToken token = new ReturnedDataFromToken();
                        // IsRunning is false until a token has been fetched once. Within ten
                        // minutes, inclusive, of the last successful fetch, the cached token is
                        // reused without a network call.
                        if (tokenCached.IsRunning && tokenCached.Elapsed.TotalMinutes <= 10)
                            token = dadosTokenCached;
                        else
                        {
                            token = await GetAuthenticationToken(clientId, clientSecret, url, proxySettings);
                            // A null token leaves the cache and timer unchanged, so the next
                            // attempt or call fetches again; this request then goes out without an
                            // Authorization header.
                            if (token != null)
                            {
                                dadosTokenCached = token;
                                tokenCached.Restart();
                            }
                        }

                        if (token != null)
                        {
                            // Removes every default header the client came with before the bearer
                            // header is set.
                            client.DefaultRequestHeaders.Clear();
                            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(token.TokenType, token.Token);
                        }
                    }

                    //Setar tempo para 100 segundos, pois as vezes no momento da conexão inicial demora mais de 10 segundos (timeout padrão)
                    client.Timeout = new TimeSpan(0, 0, timeOutEmSegundos);
                    if (anonymous)
                    {
                        // Anonymous calls are the token requests. The credentials and the
                        // AssinaturaLMP value from HKController go in a JSON body rather than a
                        // header, e.g. {"email":..., "password":..., "assinatura":...}.
                        Dictionary<string, string> headers = new Dictionary<string, string>
                        {
                            { "email", clientId },
                            { "password", clientSecret },
                            { "assinatura", Convert.ToString(HKController.Instancia.ObtemDadosHK().AssinaturaLMP)}
                        };

                        request.Content = new StringContent(JsonConvert.SerializeObject(headers), Encoding.UTF8, "application/json");
                    }

                    HttpResponseMessage response = await client.SendAsync(request);
                    if (response.IsSuccessStatusCode)
                    {
                        // .Result blocks until the body is read; break then leaves the retry loop
                        // with that body.
                        string conteudoRetorno = response.Content.ReadAsStringAsync().Result;
                        retorno = conteudoRetorno;
                        break;
                    }
                    else
                    {
                        // Failed status codes are logged, and the loop moves to the next attempt
                        // with no delay.
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, "API - chamada sem sucesso. API: " + api,
                        CategoriaLogAplicacao.Client);
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Never throws: any exception is stored in Erro, and Retorno stays empty unless an attempt
        /// succeeds. By default the call is anonymous with a 100-second timeout.
        /// </summary>
        public static async Task<ResultCallApi> ExecPostAPI(string api, object objParaEnviar, int tentativas, string clientId, string clientSecret, int timeOutEmSegundos = 100, bool anonymous = true, bool tokenDeProduto = false, string portal = "", WebProxy proxySettings = null)
        {
            ResultCallApi retorno = new ResultCallApi() { Retorno = string.Empty };

            try
            {
                ReturnedDataFromToken token = new ReturnedDataFromToken();
                var sw = new Stopwatch();
                var gerador = new Random();
                // One random key per call tags the start and end log lines of every attempt, so
                // the attempts of one call can be matched in the audit log.
                int handleTentativa = gerador.Next(1, 9999999);

                for (int n = 1; n <= tentativas; n++)
                {
                    // Restarted on each attempt, so the logged milliseconds cover only that
                    // attempt.
                    sw.Restart();
                    using (var client = HttpClientHelper.Fabrica(proxySettings))
                    using (var request = new HttpRequestMessage(HttpMethod.Post, api))
                    {
                        client.Timeout = TimeSpan.FromSeconds(timeOutEmSegundos);
                        if (!anonymous)
                        {
                            // Unlike ExecApi, no cache is consulted: a token is requested on every
                            // attempt from the origin of api.
                            token = await GetAuthenticationToken(clientId, clientSecret, api, proxySettings);

                            if (token != null)
                            {
                                client.DefaultRequestHeaders.Clear();
                                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(token.TokenType, token.Token);
                            }
                        }

                        var dadoSerializado = JsonConvert.SerializeObject(objParaEnviar);
                        string parametros = dadoSerializado;
                        // ToUpper makes the check case-insensitive. The body of any token-creation
                        // call is masked in the log, while the real body is still sent.
                        if (api.ToUpper().Contains("CREATETOKEN"))
                            parametros = "*** Informação omitida ***";

                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, $"Início: Key: {handleTentativa} Tentativa: {n} - API: {api} - parametros {parametros}",
                          CategoriaLogAplicacao.JSONAuditoriaAPI);

                        request.Content = new StringContent(dadoSerializado, Encoding.UTF8, "application/json");
                        // Awaits the send; StatusCode and IsSuccessStatusCode reflect the last
                        // attempt made.
                        HttpResponseMessage response = await client.SendAsync(request);
                        retorno.IsSuccessStatusCode = response.IsSuccessStatusCode;
                        retorno.StatusCode = response.StatusCode;

                        if (response.IsSuccessStatusCode)
                        {
                            retorno.Retorno = response.Content.ReadAsStringAsync().Result;
                            LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, $"Fim: {sw.ElapsedMilliseconds} ms - Key: {handleTentativa} Tentativa: {n}  - {api}",
                              CategoriaLogAplicacao.JSONAuditoriaAPI);
                            break;
                        }
                        else
                        {
                            LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, $"Fim com falha: {sw.ElapsedMilliseconds} ms - Key: {handleTentativa} " +
                                $"Tentativa: {n} - StatusCode: {response.StatusCode} -  {api}",
                              CategoriaLogAplicacao.JSONAuditoriaAPI);

                            // On 401 the token's entry is evicted from CachedToken; a token
                            // without ChaveMd5 is skipped. The loop then retries and requests a
                            // new token.
                            if (response.StatusCode == HttpStatusCode.Unauthorized)
                            {
                                if (token != null && token.ChaveMd5 != null)
                                {
                                    DadosCacheTokenTO cache;
                                    CachedToken.TryRemove(token.ChaveMd5, out cache);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.Erro = ex;
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, "API - chamada sem sucesso. API: " + api,
                    CategoriaLogAplicacao.Client);
            }
            return retorno;
        }

        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex characters. BitConverter yields "AB-01-...",
        /// then the hyphens are removed and the letters lowered, so bytes 0xAB,0x01 become "ab01".
        /// </summary>
        public static string CalculaCRCByteArray(byte[] byteArray)
        {
            string retorno = string.Empty;
            using (var md5 = MD5.Create())
            {
                byte[] checkSum = md5.ComputeHash(byteArray);
                retorno = BitConverter.ToString(checkSum).Replace("-", String.Empty).ToLowerInvariant();
            }
            return retorno;
        }
    }
}
