namespace priralix.iot.cloud.prix.core.Constantes
{
    /// <summary>
    /// Aplicações da linha comercial (OpcodesIoT.ObtemAplicacoesLinhaComercial).
    /// </summary>
    public enum TipoAplicacao
    {
        Comercial = 1,
        ComercialV2 = 2,
        ComercialIndustria = 3,
        ComercialCentralizador = 4
    }
}
