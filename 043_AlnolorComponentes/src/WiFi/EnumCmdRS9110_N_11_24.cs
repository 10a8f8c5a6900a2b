/*
 * Command set for the RS9110 module, numbered implicitly from NONE at zero to SEND_DATA at 17, so
 * the order of members defines each value.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumCmdRS9110_N_11_24
    {
        NONE,
        INIT,
        SCAN,
        MAC,
        NETWORK_TYPE,
        SENHA,
        BAND,
        RESET,
        JOIN,
        DISCONNECT,
        FIRMWARE,
        AUTH_MODE,
        IP_CONFIG,
        OPEN_TCP_SOCKET,
        CLOSE_TCP_SOCKET,
        QUERY_CX_STATUS,
        OPEN_CLIENT_TCP,
        SEND_DATA
    }
}
