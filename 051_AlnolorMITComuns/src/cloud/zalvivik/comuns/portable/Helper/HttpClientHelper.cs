using System.Net;
using System.Net.Http;

namespace cloud.zalvivik.comuns.portable.Helper
{
    public static class HttpClientHelper
    {
        public static HttpClient Fabrica(WebProxy proxy = null)
        {
            if (proxy != null)
            {
                HttpClientHandler handler = new HttpClientHandler();
                handler.Proxy = proxy;
                // Passing true makes the client dispose the handler along with itself, so callers
                // dispose only the returned client.
                HttpClient httpClient = new HttpClient(handler, true);
                
                return httpClient;
            }
            else
            {
                return new HttpClient();
            }
        }
    }
}
