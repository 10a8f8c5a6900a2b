namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumTipoExportacao
    {
        TXT,
        DadosEmArquivo,
        Requisitado,
        XLSX
    }
}
