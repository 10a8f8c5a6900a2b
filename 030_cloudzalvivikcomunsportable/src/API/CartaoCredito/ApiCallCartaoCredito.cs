/*
 * Sends one HTTP request to a given URL per call and packs the reply into a DadosRetornoAPICielo:
 * whether the status was 2xx, plus the raw response body. Each helper creates and disposes its own
 * HttpClient, so no header or connection state carries from one call to the next. PostAPICielo,
 * GetAPICielo and PutAPICielo read MerchantId and MerchantKey from the static fields of
 * ConstantesAPI at call time and send them as request headers; PostAPICartao sends neither. No
 * method catches exceptions, so a transport failure reaches the caller instead of producing a
 * false Sucesso.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
namespace cloud.zalvivik.comuns.portable.API.CartaoCredito
{
    public class ApiCallCartaoCredito
    {
        /// <summary>
        /// These are mutable static fields, not constants, so any caller can reassign them and the
        /// change applies to every later request. Of these fields, only MerchantId and MerchantKey
        /// are read in this class.
        /// </summary>
        public static class ConstantesAPI
        {
            public static string LinkConsulta = "https://apisandbox.cieloecommerce.cielo.com.br";
            public static string LinkTransacional = "https://apisandbox.cieloecommerce.cielo.com.br";
            public static string MerchantId = "YOUR_MERCHANT_ID";
            public static string MerchantKey = "YOUR_MERCHANT_KEY";
            public static string ApiKey = "YOUR_API_KEY";
            public static string SecretKey = string.Empty;
        }
        /// <summary>
        /// With the default empty content, the empty string is still sent as a UTF-8 JSON body
        /// rather than being left off. Dados holds the body text even when Sucesso is false, so
        /// callers should check Sucesso before parsing it.
        /// </summary>
        public async static Task<DadosRetornoAPICielo> PostAPICielo(string url, string content = "")
        {
            DadosRetornoAPICielo dadosRetornoAPI = new DadosRetornoAPICielo();

            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add(
                    "MerchantId",
                    ConstantesAPI.MerchantId);
                httpClient.DefaultRequestHeaders.Add(
                    "MerchantKey",
                    ConstantesAPI.MerchantKey);

                var respostaHttp = await httpClient.PostAsync(
                    url, new StringContent(content, Encoding.UTF8, "application/json"));

                dadosRetornoAPI.Sucesso = respostaHttp.IsSuccessStatusCode;

                dadosRetornoAPI.Dados = await respostaHttp.Content.ReadAsStringAsync();
            }

            return dadosRetornoAPI;
        }
        /// <summary>
        /// Follows the same flow as PostAPICielo but adds no MerchantId or MerchantKey headers to
        /// the request.
        /// </summary>
        public async static Task<DadosRetornoAPICielo> PostAPICartao(string url, string content = "")
        {
            DadosRetornoAPICielo dadosRetornoAPI = new DadosRetornoAPICielo();

            using (HttpClient httpClient = new HttpClient())
            {

                var respostaHttp = await httpClient.PostAsync(
                    url, new StringContent(content, Encoding.UTF8, "application/json"));

                dadosRetornoAPI.Sucesso = respostaHttp.IsSuccessStatusCode;

                dadosRetornoAPI.Dados = await respostaHttp.Content.ReadAsStringAsync();
            }

            return dadosRetornoAPI;
        }
        public async static Task<DadosRetornoAPICielo> GetAPICielo(string url)
        {
            DadosRetornoAPICielo dadosRetornoAPI = new DadosRetornoAPICielo();

            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add(
                    "MerchantId",
                    ConstantesAPI.MerchantId);
                httpClient.DefaultRequestHeaders.Add(
                    "MerchantKey",
                    ConstantesAPI.MerchantKey);

                var respostaHttp = await httpClient.GetAsync(url);
                string content = await respostaHttp.Content.ReadAsStringAsync();

                dadosRetornoAPI.Sucesso = respostaHttp.IsSuccessStatusCode;
                dadosRetornoAPI.Dados = content;

            }

            return dadosRetornoAPI;
        }
        public async static Task<DadosRetornoAPICielo> PutAPICielo(string url, string content = "")
        {
            DadosRetornoAPICielo dadosRetornoAPI = new DadosRetornoAPICielo();

            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add(
                    "MerchantId",
                    ConstantesAPI.MerchantId);
                httpClient.DefaultRequestHeaders.Add(
                    "MerchantKey",
                    ConstantesAPI.MerchantKey);

                // The PUT is built as an HttpRequestMessage so the body can be left off: an empty
                // content string sends no body at all, unlike the POST helpers.
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Put, url);
                if (content != string.Empty)
                {
                    request.Content = new StringContent(content, Encoding.UTF8, "application/json");
                }
                HttpResponseMessage respostaHttp = await httpClient.SendAsync(request);
                string conteudo = await respostaHttp.Content.ReadAsStringAsync();

                dadosRetornoAPI.Sucesso = respostaHttp.IsSuccessStatusCode;
                dadosRetornoAPI.Dados = conteudo;
                respostaHttp = null;

            }

            return dadosRetornoAPI;
        }

        /// <summary>
        /// Holds one call's outcome. The helpers above fill only Sucesso and Dados, so Erro stays
        /// null.
        /// </summary>
        public class DadosRetornoAPICielo
        {
            private bool _sucesso;
            private string _erro;
            private string _dados;

            public DadosRetornoAPICielo()
            {
            }

            public bool Sucesso
            {
                get => _sucesso;
                set => _sucesso = value;
            }

            public string Erro
            {
                get => _erro;
                set => _erro = value;
            }

            public string Dados
            {
                get => _dados;
                set => _dados = value;
            }
        }
    }
}
