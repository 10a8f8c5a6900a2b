/*
 * Lists serial scale models by number; each W-prefixed alias shares its value with a longer name,
 * so Enum.Parse accepts either spelling from the INI.
 */
namespace ConfiguraService.Enums
{
    public enum EnumModeloBalancaSerialFirex
    {
        B9091_9097_8132_8530 = 0,
        Ohaus = 1,
        Challenger_MSI3360 = 2,
        MSI6260 = 3,
        IND560_IND780 = 4,
        BCS21 = 5,
        PRI_LAB = 6,
        // Names used by the service (042) for the same values.
        W9091 = B9091_9097_8132_8530,
        WOhaus = Ohaus,
        WMSI3360 = Challenger_MSI3360,
        WMSI6260 = MSI6260,
        WIND = IND560_IND780,
        WBCS21 = BCS21,
        WPRIX_LAB = PRI_LAB
    }
}
