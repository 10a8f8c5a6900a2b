namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// The grouped scale entries of the managerial queries' scale filter (the codes the
    /// accumulated-sales query takes for these groups).
    /// </summary>
    public enum CondicaoFiltroBalancaEnum
    {
        Menu3_9091 = -2,
        MGV3Modo_Prix = -1
    }
}
