/*
 * Packet types coded in the high nibble, from 0x10 to 0x40, with none at zero.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumPacketTyppe
    {
        none = 0,
        dataout = 0x10,
        dataIn = 0x20,
        configRsp = 0x30,
        configReq = 0x40,
  }
}
