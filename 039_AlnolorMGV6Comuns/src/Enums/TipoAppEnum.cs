namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// ModoCentralLoja, 1, sits between the central-only and store-only modes.
    /// </summary>
    public enum TipoAppEnum : int
    {
        ModoCentral = 0,
        ModoCentralLoja = 1,
        ModoLoja = 2
    }
}
