namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Banco de dados de origem da integração ESL (CfgIntegracaoESLTO).
    /// </summary>
    public enum EnumTipoBancoDadosESL
    {

    }
}
