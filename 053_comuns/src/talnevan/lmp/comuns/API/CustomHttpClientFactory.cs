/*
 * Gives MSAL one caller-supplied HttpClient; each GetHttpClient call returns that same instance,
 * so the client's handler settings govern MSAL's requests.
 */
using Microsoft.Identity.Client;
using System.Net.Http;

namespace talnevan.lmp.comuns.API
{
    public class CustomHttpClientFactory : IMsalHttpClientFactory
    {
        private readonly HttpClient _httpClient;

        public CustomHttpClientFactory(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public HttpClient GetHttpClient()
        {
            return _httpClient;
        }
    }
}
