namespace ConfiguraService.Enums
{
    /// <summary>
    /// There is no member with value 0, so a new EBalanca holds an unnamed value here.
    /// </summary>
    public enum EnumModeloBalancaEthernet
    {
        B9091AC_TI400_TI500 = 1,
        B9096H = 2,
        B9091_TENDAL = 3,
        B9091_WEB = 4,
        RESERVADO = 5,
        B8540 = 6,
        B9091_RABBIT = 7,
        BTS3X_ETQ = 8,
        B9097 = 9,
    }
}
