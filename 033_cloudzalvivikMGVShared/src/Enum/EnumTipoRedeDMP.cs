using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// WEB_WLAN (3) equals WEB (1) plus WLAN (2), though no Flags attribute is declared.
    /// </summary>
    public enum EnumTipoRedeDMP
    {
        [TraducaoTag(5142)]// "Web"
        WEB = 1,
        [TraducaoTag(5143)]// "Wireless LAN"
        WLAN = 2,
        [TraducaoTag(7434)]// "Web e Wireless LAN";
        WEB_WLAN = 3 //Corrigido na MGV Desktop
    }
}
