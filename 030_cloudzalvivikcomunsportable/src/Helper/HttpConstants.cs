namespace cloud.zalvivik.comuns.portable.Helper
{
    /// <summary>
    /// Prefixos de esquema comparados com endereços já convertidos para maiúsculas (HttpClientHelper).
    /// </summary>
    public static class HttpConstants
    {
        public const string cgsWebHttp = "HTTP://";
        public const string cgsWebHttps = "HTTPS://";
    }
}
