namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum ManutencaoArquivoEnum
    {
        substituiPontoEVirgulaComVirgula,
        ManterArquivo,
        TODOS,
        PARCIAL,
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
        Adiciona,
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
        Alterar,
        ExclusaoIncluindo,
        ExcluirExistentes,
        completa,
        parcial
    }
}
