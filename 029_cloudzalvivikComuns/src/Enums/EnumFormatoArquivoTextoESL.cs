namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Formato do arquivo texto da integração ESL (CfgIntegracaoESLTO).
    /// </summary>
    public enum EnumFormatoArquivoTextoESL
    {
        ExcelCsv = 0
    }
}
