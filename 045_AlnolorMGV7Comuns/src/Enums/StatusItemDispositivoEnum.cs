namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// State of an item on a device; members are those its callers use.
    /// </summary>
    public enum StatusItemDispositivoEnum
    {
        Desassociado
    }
}
