namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Version 2 processes in batches; zero is not a valid choice.
    /// </summary>
    public enum EnumTipoChamadaAPIImportacaoMGV
    {
        Versao1 = 1,
        Versao2_ProcessaEmLote = 2
    }
}
