/*
 * Adds a computer to a blacklist on a monitor service chosen by the detected environment, using a
 * bearer token. The public method resets the headers and base address of one shared HttpClient,
 * fetches a token, stores it as the Authorization header and then posts the computer. The order
 * matters, because the blacklist post depends on the header that the token step sets.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UpdateLmpService
{
    public static class ApiCall
    {
        /// <summary>
        /// Raised with a null sender and a text message after each request is sent and before its
        /// status is checked. Having no handlers is allowed.
        /// </summary>
        public static event EventHandler<string> Log;

        /// <summary>
        /// Shared by every call. The relative API paths below resolve against the BaseAddress that
        /// AdicionaNaBlackListAsync assigns.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        private struct CONSTANTES
        {
            public const string LOGIN_AUTENTICACAO = "autentica@servico.example";
            public const string PW_AUTENTICACAO = "<PASSWORD>";
            public const string API_BLACK_LIST = "/api/v1/AdicionaNaBlackList";
            public const string API_CHAVE = "/api/v1/CreateToken";
        }

        /// <summary>
        /// Returns the response's token field. A non-success status throws HttpRequestException,
        /// and a JSON object without a token key throws FormatException.
        /// </summary>
        static async Task<string> CreateToken()
        {
            // The doubled braces are String.Format escapes that produce the literal braces of the
            // JSON object.
            String json = String.Format("{{ \"Email\":\"{0}\",\"Password\":\"{1}\",\"NomeApiToken\":\"AdicionaNaBlackList\"}}", CONSTANTES.LOGIN_AUTENTICACAO, CONSTANTES.PW_AUTENTICACAO);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await client.PostAsync(CONSTANTES.API_CHAVE, content);
            Log?.Invoke(null, "ENDEREÇO API TOKEN " + CONSTANTES.API_CHAVE);

            response.EnsureSuccessStatusCode();
            String returnValue = await response.Content.ReadAsStringAsync();

            dynamic objJson = JsonConvert.DeserializeObject(returnValue);

            if (objJson.ContainsKey("token") == false)
                throw new FormatException("O JSON retornado pelo CreateToken é inválido!");

            return objJson.token;
        }

        /// <summary>
        /// Error statuses throw. Any other success status, such as 201, returns false, and so does
        /// a 200 body with no sucesso key. Otherwise the parsed sucesso value is returned as the
        /// result.
        /// </summary>
        static async Task<Boolean> AdicionaNaBlackList(InfoComputador computador)
        {
            HttpResponseMessage responseBlackList = await client.PostAsJsonAsync(CONSTANTES.API_BLACK_LIST, computador);
            Log?.Invoke(null, "ENDEREÇO API BLACKLIST " + CONSTANTES.API_BLACK_LIST);
            responseBlackList.EnsureSuccessStatusCode();

            String returnValue = await responseBlackList.Content.ReadAsStringAsync();

            if (responseBlackList.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // This is a plain text check made before parsing.
                if (!returnValue.Contains("sucesso\":"))
                    return false;

                dynamic objJson = JsonConvert.DeserializeObject(returnValue);

                return objJson.sucesso;
            }

            return false;
        }

        public static async Task<Boolean> AdicionaNaBlackListAsync(InfoComputador computador)
        {
            DetectorAmbiente.TipoAmbiente ambiente = DetectorAmbiente.CarregaAmbienteAtual(out String urlAmbiente);
            Uri urlMonitor = DetectorAmbiente.ObtemURLMonitor(ambiente);

            // Clearing the headers removes the previous call's Bearer header, so the token request
            // is sent without it.
            client.DefaultRequestHeaders.Clear();
            // The address is assigned only when it differs, because HttpClient rejects property
            // changes after its first request.
            if (client.BaseAddress != urlMonitor)
                client.BaseAddress = urlMonitor;
            Log?.Invoke(null, "URL UTILIZADA " + urlMonitor);
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));

            String tokenResult = await CreateToken();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", tokenResult);
            Boolean resultado = await AdicionaNaBlackList(computador);

            return resultado;
        }
    }
}
