namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// The shared codes that semi-satellite scales take in place of their own code when their
    /// capacity lists are built (the MGV7 twin of the parameter class uses -1 and -2).
    /// </summary>
    public enum JsonIndiceBalancaEnum : int
    {
        SemiSateliteDividex = -1,
        SemiSatelite = -2
    }
}
