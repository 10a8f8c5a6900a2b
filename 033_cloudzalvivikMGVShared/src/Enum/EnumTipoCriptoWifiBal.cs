/*
 * Lists scale Wi-Fi encryption modes 0 to 3, starting from none at 0.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{    
    public enum EnumTipoCriptoWifiBal
    {
        SemCriptografia = 0,
        WEP40ou64Bits = 1,
        WEP128bits = 2,
        WPA_WPA2_PSK_TKIP = 3
    }
}
