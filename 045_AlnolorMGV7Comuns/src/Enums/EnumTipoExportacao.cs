namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumTipoExportacao
    {
        Txt_DataSet,
        TXT,
        Normal,
        DadosEmArquivo,
        ArquivoTexto,
        Texto,
        Csv,
        Layout,
        Importacao,
        Requisitado,
        Arquivo,
        XLSX
    }
}
