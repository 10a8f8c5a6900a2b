/*
 * Message types whose values are character codes, so a received byte can be cast directly.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumMessageType
    {
        none = 0,
        query = 0x51,       //'Q'
        response = 0x52,   //'R'
        write = 0x57,       //'W'
        information = 0x49, //'I'
    }
}
