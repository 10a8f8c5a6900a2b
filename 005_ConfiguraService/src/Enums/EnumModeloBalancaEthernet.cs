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
        // Names used by the service (042) and the example 009 for the same values.
        TI400 = B9091AC_TI400_TI500,
        TP2096 = B9096H,
        TP9091Tendal = B9091_TENDAL,
        TP9091Web = B9091_WEB,
        TP8540 = B8540,
        TP9091Rabbit = B9091_RABBIT,
        TS3XETQ = BTS3X_ETQ,
        TP9097 = B9097,
    }
}
