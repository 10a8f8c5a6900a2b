namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Formato CSV/Excel da integração ESL (CfgIntegracaoESLTO).
    /// </summary>
    public enum EnumFormatoCSVExcelESL
    {

    }
}
