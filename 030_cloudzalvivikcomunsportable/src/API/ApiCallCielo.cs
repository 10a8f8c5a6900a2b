/*
 * Sends HTTP requests to the Cielo e-commerce API and wraps each outcome in a small result object.
 * Each of the three static methods creates its own HttpClient and adds the merchant credential
 * headers from ConstantesAPI. It then sends one request and copies the status-code success flag
 * and the raw response body into DadosRetornoAPICielo. The URL is used exactly as passed, and
 * callers parse Dados themselves.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace cloud.zalvivik.comuns.portable.API
{
    //https://developers.cielo.com.br/portalv2/webservice/consulta-de-vendas
    public class ApiCallCielo
    {
        /// <summary>
        /// Content defaults to an empty string, so a POST without a payload still sends an empty
        /// body typed as JSON.
        /// </summary>
        public static async Task<DadosRetornoAPICielo> PostAPICielo(string url, string content="")
        {
            DadosRetornoAPICielo retorno = new DadosRetornoAPICielo();

            using (var client = new HttpClient())
            {
                // Both headers go on the client defaults, which here cover the single request this
                // short-lived client sends.
                client.DefaultRequestHeaders.Add("MerchantId", ConstantesAPI.MerchantId);
                client.DefaultRequestHeaders.Add("MerchantKey", ConstantesAPI.MerchantKey);

                var c = new StringContent(content, Encoding.UTF8, "application/json");
                var response = await client.PostAsync(url,c);

                // A non-2xx status does not throw. Sucesso becomes false and the body is still
                // read, so an error payload reaches the caller through Dados.
                retorno.Sucesso = response.IsSuccessStatusCode;
                retorno.Dados = await response.Content.ReadAsStringAsync();
            }
            return retorno;
        }
        public static async Task<DadosRetornoAPICielo> GetAPICielo(string url)
        {
            string content = null;
            DadosRetornoAPICielo retorno = new DadosRetornoAPICielo();
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("MerchantId", ConstantesAPI.MerchantId);
                client.DefaultRequestHeaders.Add("MerchantKey", ConstantesAPI.MerchantKey);

                var response = await client.GetAsync(url);           
                content = await response.Content.ReadAsStringAsync();
                
                retorno.Sucesso = response.IsSuccessStatusCode;
                retorno.Dados = content;
            }
            return retorno;
        }

        public static async Task<DadosRetornoAPICielo> PutAPICielo(string url, string content = "")
        {
            string contentString = null;
            DadosRetornoAPICielo retorno = new DadosRetornoAPICielo();

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("MerchantId", ConstantesAPI.MerchantId);
                client.DefaultRequestHeaders.Add("MerchantKey", ConstantesAPI.MerchantKey);

                HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Put, url);
                // Unlike PostAPICielo, an empty content string here means the PUT carries no body
                // at all.
                if (content != "") {
                    httpRequestMessage.Content = new StringContent(content, Encoding.UTF8, "application/json");
                }

                var response = await client.SendAsync(httpRequestMessage);
                contentString = await response.Content.ReadAsStringAsync();

                retorno.Sucesso = response.IsSuccessStatusCode;
                retorno.Dados = contentString;
            }
            return retorno;
        }

        public static class ConstantesAPI
        {
            /// <summary>
            /// Base addresses for the query and transactional endpoints; none of the methods above
            /// reads them.
            /// </summary>
            public static string LinkConsulta = "https://apiquerysandbox.cieloecommerce.cielo.com.br";
            public static string LinkTransacional = "https://apisandbox.cieloecommerce.cielo.com.br";

            /// <summary>
            /// These credentials are read again on every call, so assigning new values changes the
            /// headers of every later request.
            /// </summary>
            public static string MerchantId = "YOUR_MERCHANT_ID";
            public static string MerchantKey = "YOUR_MERCHANT_KEY";
        }

        public class DadosRetornoAPICielo
        {
            /// <summary>
            /// Sucesso mirrors IsSuccessStatusCode, while Dados holds the undecoded response text.
            /// </summary>
            public bool Sucesso { get; set; }
            public string Erro { get; set; }
            public string Dados { get; set; }
        }
    }
}
