namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum ParametroCapacidadeEnum
    {
        TipoDescritivo,
        UtilizaCadastroFornecedorLote,
        PorQuantidadeMemoriaRAM,
        UtilizaGerenciadorDeSons,
        ItensBalanca,
        TipoEtiqueta,
        ParamFoto1,
        UsaInformacaoDadosAcumulados
    }
}
