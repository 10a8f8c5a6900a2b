namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use. The two kinds of upkeep come first: the store's settings
    /// (CMA_VALOR) and the settings file's CM lines hold 0 for partial (what a file leaves out is
    /// kept) and 1 for complete (it is removed).
    /// </summary>
    public enum ManutencaoArquivoEnum
    {
        PARCIAL,
        TODOS,
        substituiPontoEVirgulaComVirgula,
        Incluindo,
        ExcluirEIncluir,
        IncluirExcluir,
        Incluir,
        Completa,
        meManutencaoTotal,
        ExcluirIncluir,
        MANUTENCAOARQUIVO,
        Manter,
        SobreporExistentes,
        Atualizar,
        Substituir,
        Sim,
        ArquivoEtipo,
        mainon,
        ExcluirRegistro,
        SalvarExcluir,
        NaoManterAlteracoes,
        AcrescentarExcluir,
        Direto,
        Sobrepor,
        APAGA_LISTA,
        Exclui,
        Substitui,
        ExcluiAlteraInclui,
        ExclusaoIncluindo,
        ExcluirExistentes,
        completa,
        parcial
    }
}
