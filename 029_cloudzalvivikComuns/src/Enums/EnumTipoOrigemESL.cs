namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Origem dos dados da integração ESL (CfgIntegracaoESLTO).
    /// </summary>
    public enum EnumTipoOrigemESL
    {

    }
}
