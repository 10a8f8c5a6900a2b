namespace ConfiguraService.Enums
{
    /// <summary>
    /// Read back through Enum.Parse by name, so renaming a member breaks saved files.
    /// </summary>
    public enum EnumLocalGravacao
    {
        PastaRede = 0,
        URL = 1,
        // Names used by the service (042) for the same values.
        END_REDE = PastaRede,
        API = URL
    }
}
