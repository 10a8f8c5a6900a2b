namespace cloud.zalvivik.comuns.portable.Constantes
{
    /// <summary>
    /// Constantes gerais das chamadas a serviços externos.
    /// </summary>
    public static class ConstantesGlobal
    {
        public static class Headers
        {
            /// <summary>
            /// Cabeçalho da chave do Computer Vision; a chave vem da variável de ambiente de mesmo nome.
            /// </summary>
            public const string HEADER_API_URL_COMPUTERVISION_KEY = "Ocp-Apim-Subscription-Key";
        }
    }
}
