namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Tare requests the scale offers: none, the registered (normal) tare, a typed tare, or both.
    /// </summary>
    public enum EnumTiposSolicitacoesTara
    {
        Nehum = 0,
        TaraNormal = 1,
        Digitada = 2,
        Todas = 3
    }
}
