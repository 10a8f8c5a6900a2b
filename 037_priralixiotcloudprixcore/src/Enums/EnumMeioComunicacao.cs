/*
 * Lists communication media with values 0 to 7; RS485, being 0, is the default value.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumMeioComunicacao
    {
        RS485 = 0,
        Ethernet = 1,
        WiFi = 2,
        EthernetWiFi = 3,
        RS232 = 4,
        Paraleta = 5,
        Direta = 6,
        Desconhecido = 7
    }
}
