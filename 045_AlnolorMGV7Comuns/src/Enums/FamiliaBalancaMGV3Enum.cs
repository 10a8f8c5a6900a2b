namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum FamiliaBalancaMGV3Enum
    {
        BalancasDeGondola,
        BalancasDeBalcao,
        MVFORCE,
        DP,
        CONTROLA,
        ALNOLOR8500,
        TransmistirBalancasMultipesagem,
        TransmitirBalancasSaidaEntrada,
        MyW9091,
        AlnolorPrixIII,
        MT1000_3943_3953_7255,
        DP1000,
        FAMILIA_ST11_ST08,
        FAMILIA_VC21,
        MGVIII9091,
        MGVIVPrix
    }
}
