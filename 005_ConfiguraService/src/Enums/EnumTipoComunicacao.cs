namespace ConfiguraService.Enums
{
    /// <summary>
    /// Chooses which model and address fields CarregaEntidade reads from the section.
    /// </summary>
    public enum EnumTipoComunicacao
    {
        Serial = 0,
        Ethernet = 1,
        Firex_CSE488_CSE111_CSE222 = 2,
        // Name used by the service (042) for the same value.
        Firex = Firex_CSE488_CSE111_CSE222
    }
}
