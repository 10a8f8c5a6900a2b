namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Values are explicit; Informativo is 3, after Critico; Pendente (4) is a test with no result yet.
    /// </summary>
    public enum EnumStatusPreRequisito
    {
        Normal = 0,
        Alerta = 1,
        Critico = 2,
        Informativo = 3,
        Pendente = 4
    }
}
