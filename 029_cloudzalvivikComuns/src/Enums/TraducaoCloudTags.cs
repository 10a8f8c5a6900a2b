namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tags de tradução do portal cloud (a base não acompanha o código; cada uso traz o seu texto padrão). Numeradas em sequência, fora da faixa das tags escritas no código.
    /// </summary>
    public static class TraducaoCloudTags
    {
        public const int DATA_GIP_CLOUD = 920001;
        public const int GIP_DATA_CUBAGEM = 920002;
        public const int GIP_DATA_GIP = 920003;
        public const int GIP_DATA_INTEGRACAO = 920004;
        public const int GIP_ESTADO_FALHA_INTEGRACAO = 920005;
        public const int GIP_ESTADO_IGNORADO = 920006;
        public const int GIP_ESTADO_INTEGRADO = 920007;
        public const int GIP_ESTADO_NAO_IDENTIFICADO = 920008;
        public const int GIP_ESTADO_NAO_INTEGRADO = 920009;
        public const int PDF = 920010;
        public const int XLS = 920011;
    }
}
