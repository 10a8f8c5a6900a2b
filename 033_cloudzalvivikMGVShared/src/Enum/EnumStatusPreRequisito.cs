namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Values are explicit; Informativo is 3, after Critico.
    /// </summary>
    public enum EnumStatusPreRequisito
    {
        Normal = 0,
        Alerta = 1,
        Critico = 2,
        Informativo = 3
    }
}
