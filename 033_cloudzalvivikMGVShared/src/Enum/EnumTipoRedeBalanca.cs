namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Names changed, but the values 0 to 3 are kept.
    /// </summary>
    public enum EnumTipoRedeBalanca
    {
        //Antes era "Serial"
        RS485 = 0,
        //Antes era "Webeth"
        WEB_ETH = 1,
        WIFI = 2,
        WIFI_WEB = 3
    }
}
