/*
 * Posts JSON-serialized credential or data objects to authentication endpoints and returns either
 * the raw response body or, for the token calls, a ReturnedDataFromToken. Every public method
 * builds a URL and wraps its input. It then goes through EnviarPost or EnviarPostAsync, which
 * create a new client for each call from HttpClientHelper with the given proxy and timeout. A
 * non-success status gives an empty string rather than an exception. The token methods turn that
 * empty string into a result with Succeeded set to false.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using cloud.zalvivik.comuns.Constantes;
using static cloud.zalvivik.comuns.portable.Constantes.Constantes;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.API
{
    public static class ApiAutenticacaoCall
    {
        /// <summary>
        /// Waits on SendAsync and ReadAsStringAsync through .Result, so an exception during the
        /// transfer reaches the caller wrapped in an AggregateException.
        /// </summary>
        private static string EnviarPost(string url, object paraJson, ProxySettingsTO proxySettings, int timeOutEmSegundos)
        {
            // Stays empty when the status code is outside the success range, and callers read that
            // as failure.
            var result = string.Empty;

            using (var httpClient = HttpClientHelper.FabricaHttpClient(proxySettings, timeOutEmSegundos))
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                var config = JsonConvert.SerializeObject(paraJson);
                request.Content = new StringContent(config, Encoding.UTF8, "application/json");
                var httpResult = httpClient.SendAsync(request).Result;

                if (httpResult.IsSuccessStatusCode)
                {
                    result = httpResult.Content.ReadAsStringAsync().Result;
                }
            }

            return result;
        }

        /// <summary>
        /// Same steps as EnviarPost, but awaited, so the calling thread is not held while the
        /// request runs.
        /// </summary>
        private static async Task<string> EnviarPostAsync(string url, object paraJson, ProxySettingsTO proxySettings, int timeOutEmSegundos)
        {
            var result = string.Empty;

            using (var httpClient = HttpClientHelper.FabricaHttpClient(proxySettings, timeOutEmSegundos))
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                var config = JsonConvert.SerializeObject(paraJson);
                request.Content = new StringContent(config, Encoding.UTF8, "application/json");
                var httpResult = await httpClient.SendAsync(request);

                if (httpResult.IsSuccessStatusCode)
                {
                    result = await httpResult.Content.ReadAsStringAsync();
                }
            }

            return result;
        }

        /// <summary>
        /// The URL joins Portais.Protocolo, a fixed segment, the portal and a fixed endpoint
        /// segment with no separator handling, so portal must fit between them as given. No proxy
        /// is used and the timeout argument is 100.
        /// </summary>
        public static async Task<string> ExecAuthenticationAsync(string portal, string dado)
        {
            var url = Portais.Protocolo + TextoProtegido.Obter(-1277242008) + portal + TextoProtegido.Obter(-1277242014);
            var acesso = new AuthenticationData { obj = dado };

            return await EnviarPostAsync(url, acesso, null, 100);
        }

        /// <summary>
        /// Synchronous twin of ExecAuthenticationAsync, with the same URL and payload.
        /// </summary>
        public static string ExecAuthentication(string portal, string dado)
        {
            var url = Portais.Protocolo + TextoProtegido.Obter(-1277242008) + portal + TextoProtegido.Obter(-1277242014);
            var acesso = new AuthenticationData { obj = dado };

            return EnviarPost(url, acesso, null, 100);
        }
        /// <summary>
        /// Here the endpoint segment is appended directly to portal, so portal must already include
        /// the protocol. The timeout is fixed at 100.
        /// </summary>
        public static ReturnedDataFromToken ExecAuthenticationManufatura(string login, string senha, string portal, ProxySettingsTO proxy = null)
        {
            var obj = new RequiredDataForToken();
            obj.Email = login;
            obj.Password = senha;

            var result = EnviarPost(portal + TextoProtegido.Obter(-1277242062), obj, proxy, 100);

            // Default result when the call failed or returned an empty body. A non-empty body
            // replaces it entirely, so Succeeded then comes from the JSON.
            var retorno = new ReturnedDataFromToken { Succeeded = false };

            if (!string.IsNullOrEmpty(result))
            {
                retorno = JsonConvert.DeserializeObject<ReturnedDataFromToken>(result);
            }

            return retorno;
        }

        /// <summary>
        /// Same flow as ExecAuthenticationManufatura, but it posts to a different endpoint segment
        /// and takes the timeout from the caller.
        /// </summary>
        public static ReturnedDataFromToken ExecAuthenticationGateway(string login, string senha, string portal, ProxySettingsTO proxySettings = null, int timeOutEmSegundos = 100)
        {
            var obj = new RequiredDataForToken();
            obj.Email = login;
            obj.Password = senha;

            var result = EnviarPost(portal + TextoProtegido.Obter(-1277242093), obj, proxySettings, timeOutEmSegundos);
            var retorno = new ReturnedDataFromToken { Succeeded = false };

            if (!string.IsNullOrEmpty(result))
            {
                retorno = JsonConvert.DeserializeObject<ReturnedDataFromToken>(result);
            }

            return retorno;
        }

        /// <summary>
        /// A call with only two strings binds to the portal/dado overload, because C# prefers the
        /// candidate that needs no defaulted parameters. Pass a proxy or timeout argument to reach
        /// this one.
        /// </summary>
        public static ReturnedDataFromToken ExecAuthentication(string login, string senha, string portal, ProxySettingsTO proxySettings = null, int timeOutEmSegundos = 100)
        {
            var obj = new RequiredDataForToken();
            obj.Email = login;
            obj.Password = senha;

            var result = EnviarPost(portal + TextoProtegido.Obter(-1277241871), obj, proxySettings, timeOutEmSegundos);
            var retorno = new ReturnedDataFromToken { Succeeded = false };

            if (!string.IsNullOrEmpty(result))
            {
                retorno = JsonConvert.DeserializeObject<ReturnedDataFromToken>(result);
            }

            return retorno;
        }

        /// <summary>
        /// Uses the same host pattern as ExecAuthentication with a different endpoint segment, and
        /// returns the raw body or an empty string.
        /// </summary>
        public static string ExecExit(string portal, string dado)
        {
            var url = Portais.Protocolo + TextoProtegido.Obter(-1277242008) + portal + TextoProtegido.Obter(-1277242067);
            var acesso = new AuthenticationData { obj = dado };

            return EnviarPost(url, acesso, null, 100);
        }
    }
}
