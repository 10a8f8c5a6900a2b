namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipo de carga da integração ESL (CfgIntegracaoESLTO).
    /// </summary>
    public enum EnumTipoCargaESL
    {

    }
}
