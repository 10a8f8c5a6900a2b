namespace ConfiguraService.Enums
{
    /// <summary>
    /// Read back through Enum.Parse by name, so renaming a member breaks saved files.
    /// </summary>
    public enum EnumModeloBalancaSerialFirex
    {
        B9091_9097_8132_8530 = 0,
        Ohaus = 1,
        Challenger_MSI3360 = 2,
        MSI6260 = 3,
        IND560_IND780 = 4,
        BCS21 = 5,
        PRI_LAB = 6
    }
}
