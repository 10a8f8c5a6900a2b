/*
 * Wi-Fi security types numbered implicitly 0 to 7, so inserting a member shifts Desconhecido.
 */
namespace Alnolor.Componentes.Network
{
    public enum EnumTipoSegurancaWiFi
    {
        NENHUM,
        WPA_PSK_AES,
        WPA_PSK_TKIP,
        WPA2_PSK_AES,
        WPA2_PSK_TKIP,
        WEP64,
        WEP128,
        Desconhecido,
    }
}
