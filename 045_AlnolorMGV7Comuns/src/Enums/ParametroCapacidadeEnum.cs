namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum ParametroCapacidadeEnum
    {
        Normal,
        AtivaDescritivo,
        AtivaAcumulado,
        PossuiFornecedor,
        PossuiEtiqueta,
        PossuiRam,
        PossuiCartaoSom,
        TipoDescritivo,
        FuncaoExtraDataValidade,
        ControleEstoquePersonalizado,
        UtilizaCadastroFornecedorLote,
        APartirDaLoja,
        PorQuantidadeMemoriaRAM,
        UtilizaGerenciadorDeSons,
        ItensBalanca,
        UsaInformacaoExtraDataEmbalagem,
        TipoEtiqueta,
        NormalItensParametroAcumulado,
        ParamFoto1,
        UsaInformacaoDataEmbalagem,
        UsaInformacaoDadosAcumulados
    }
}
