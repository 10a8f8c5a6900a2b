namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum TipoConsulta
    {
        TodosItens = 0,
        NaoVencidos,
        Vencidos,
        Comercializados,
        Descartados,
        ItensQueEstaoParaVencer,
        Detalhada,
        Resumida,
        Analitica,
        NAO_VENCERAM,
        VENCIDOS,
        COMERCIALIZADOS,
        DESCARTADOS,
        IRAO_VENCER,
        Vendido,
        Embalado,
        Reprovado,
        VencendoEm,
        Perda,
        ItensQueEstaoNaBalanca,
        ItensQueNaoVenceram,
        ItensVencidos,
        ItensComercializados,
        ItensDescartados,
        ItensQueIraoVencer
    }
}
