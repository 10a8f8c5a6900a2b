namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Version 2 processes in batches; zero is not a valid choice.
    /// </summary>
    public enum EnumTipoChamadaAPIImportacaoMGV
    {
        Versao1 = 1,
        Versao2_ProcessaEmLote = 2,
        // Names the MGV integration calls use: one request per entity (V1 routes), or batches (V3 routes).
        Sincrono = Versao1,
        Custom = Versao2_ProcessaEmLote
    }
}
