/*
 * Calls an API under /setores/v1 synchronously with up to three attempts and authenticates through
 * an OAuth 2.0 client-credentials request. ExecutaApiProxima and ExecutaApiGuiches build URLs and
 * hand them to ExecApi. For non-anonymous calls, ExecApi reuses a static token or obtains one
 * through GetAuthenticationToken, which calls ExecApi back in anonymous mode with Basic
 * credentials. Each log line is written for the store given by loja.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using Alnolor.Componentes.Logger;
using cloud.zalvivik.comuns.portable.Helper;
using Newtonsoft.Json;

namespace Alnolor.MIT.Comuns.APIs
{
    public class ApisSeat
    {
        /// <summary>
        /// Token cache separate from ApisCloud's, also process-wide; it is reused only for the
        /// same credentials and base URL.
        /// </summary>
        private static readonly Stopwatch tokenCached = new Stopwatch();

        /// <summary>
        /// Credentials and base URL of the cached token, joined by newlines; a different key forces
        /// a new fetch even within ten minutes.
        /// </summary>
        private static string chaveTokenCached;

        public class RetornoApiProxima
        {
            public int Numero { get; set; }
        }

        /// <summary>
        /// Shape of the token response; TokenType and accessToken form the Authorization header of
        /// later calls.
        /// </summary>
        private class ReturnedDataFromToken
        {
            public bool Succeeded { get; set; }
            public string TokenType { get; set; }
            public string accessToken { get; set; }
        }

        private class RequiredDataForToken
        {
            public string Email { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Token reused while tokenCached shows ten minutes or less and chaveTokenCached matches.
        /// </summary>
        private static ReturnedDataFromToken dadosTokenCached;
        private static string MontaLinkGuiche(string url)
        {
            string retorno = url + "/setores/v1/guiches";
            return retorno;
        }

        private static string MontaLink(string url, int codigoDisp)
        {
            string retorno = url + "/setores/v1/guiches/" + codigoDisp.ToString() + "/proxima";
            return retorno;
        }

        private static string LinkCreateToken(string url)
        {
            string retorno = url + "/setores/v1/auth/access_token";
            return retorno;
        }

        struct CONSTANTES
        {
            public const int Tentativas = 3;
        }

        /// <summary>
        /// Returns -1 when every attempt failed; otherwise returns the Numero field of the JSON
        /// body, which is 0 if the body lacks it.
        /// </summary>
        public static int ExecutaApiProxima(string clientId, string clientSecret, string url, int codigoDisp, int loja)
        {
            int retorno = -1;
            string retornoStringAPI = ExecApi(HttpMethod.Get, MontaLink(url, codigoDisp), CONSTANTES.Tentativas, clientId, clientSecret, url, loja);

            if (string.IsNullOrEmpty(retornoStringAPI)) return retorno;

            RetornoApiProxima retornoObjeto =  JsonConvert.DeserializeObject<RetornoApiProxima>(retornoStringAPI);
            retorno = retornoObjeto.Numero;

            return retorno;
        }

        /// <summary>
        /// True as soon as an attempt returns a success status with a non-empty body; the content
        /// itself is not inspected.
        /// </summary>
        public static bool ExecutaApiGuiches(string clientId, string clientSecret, string url, int loja)
        {
            string retornoStringAPI = ExecApi(HttpMethod.Get, MontaLinkGuiche(url), CONSTANTES.Tentativas, clientId, clientSecret, url, loja);

            if (string.IsNullOrEmpty(retornoStringAPI)) return false;

            return true;
        }

        /// <summary>
        /// Unlike ApisCloud, the token path is appended to url itself, not to its origin.
        /// </summary>
        private static ReturnedDataFromToken GetAuthenticationToken(string clientId, string clientSecret, string url, int loja)
        {
            string retornoStringAPI = ExecApi(HttpMethod.Post, LinkCreateToken(url), CONSTANTES.Tentativas, clientId, clientSecret, url, loja, true);

            var retorno = JsonConvert.DeserializeObject<ReturnedDataFromToken>(retornoStringAPI);
            return retorno;
        }

        /// <summary>
        /// Blocks on each request, and each attempt gets a new HttpClient. Send exceptions are
        /// logged and skipped to the next attempt, so after three failures the result is an empty
        /// string.
        /// </summary>
        private static string ExecApi(HttpMethod metodo, string api, int tentativas, string clientId, string clientSecret, string url, int loja, bool anonymous = false, int timeOutEmSegundos = 100)
        {
            string retorno = string.Empty;
            for (int n = 1; n <= tentativas; n++)
            {
                using (var client = new HttpClient())
                using (var request = new HttpRequestMessage(metodo, api))
                {

                    if (!anonymous)
                    {
                        ReturnedDataFromToken token = new ReturnedDataFromToken();
                        // Newlines separate the parts: id "a", secret "b" and url "u" give
                        // "a\nb\nu".
                        string chaveToken = clientId + "\n" + clientSecret + "\n" + url;
                        if (tokenCached.IsRunning && tokenCached.Elapsed.TotalMinutes <= 10 && chaveTokenCached == chaveToken)
                            token = dadosTokenCached; //Cachear os dados para não ser necessário ficar consumindo a API a cada execução de proxima
                        else
                        {
                            token = GetAuthenticationToken(clientId, clientSecret, url, loja);
                            // Only a non-null token updates the cache, key and timer and is
                            // logged; a null one leaves the request without a bearer header.
                            if (token != null)
                            {
                                dadosTokenCached = token;
                                chaveTokenCached = chaveToken;
                                tokenCached.Restart();
                                LoggerApp.GeraLogSEAT(loja, MethodBase.GetCurrentMethod().Name, "Token adquirido");
                            }
                        }

                        if (token != null)
                        {
                            client.DefaultRequestHeaders.Clear();
                            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(token.TokenType, token.accessToken);
                        }
                    }

                    //Setar tempo para 100 segundos, pois as vezes no momento da conexão inicial demora mais de 10 segundos (timeout padrão)
                    client.Timeout = new TimeSpan(0, 0, timeOutEmSegundos);
                    if (anonymous)
                    {

                        // Token requests send the form body grant_type=client_credentials, with
                        // the client credentials as Basic authentication.
                        request.Content = new StringContent(string.Format("grant_type=client_credentials"), Encoding.UTF8, "application/x-www-form-urlencoded");
                        var plainTextBytes = Encoding.ASCII.GetBytes(clientId + ":" + clientSecret);
                       // The Basic value is the Base64 of ASCII "id:secret", e.g. "a:b" becomes
                       // "YTpi".
                       client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",Convert.ToBase64String(plainTextBytes));

                    }

                    HttpResponseMessage response;
                    try
                    {
                        // .Result blocks the calling thread until the response arrives or the
                        // timeout elapses.
                        response = client.SendAsync(request).Result;
                    }
                    catch (Exception)
                    {
                        LoggerApp.GeraLogSEAT(loja, MethodBase.GetCurrentMethod().Name, "API - chamada sem sucesso. API: " + api);
                        continue;
                    }
                    if (response.IsSuccessStatusCode)
                    {
                        string conteudoRetorno = response.Content.ReadAsStringAsync().Result;
                        retorno = conteudoRetorno;
                        // Token responses are masked in the log; other bodies are logged in full.
                        LoggerApp.GeraLogSEAT(loja, MethodBase.GetCurrentMethod().Name, "API: " + api + " - Resposta " + (anonymous ? "*** Informação omitida ***" : retorno));
                        break;
                    }
                    else
                    {
                        LoggerApp.GeraLogSEAT(loja, MethodBase.GetCurrentMethod().Name, "API - chamada sem sucesso. API: " + api);
                    }
                }
            }
            return retorno;
        }
    }
}
