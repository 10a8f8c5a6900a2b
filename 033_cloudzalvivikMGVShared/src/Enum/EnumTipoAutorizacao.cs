/*
 * Firmware update authorization with or without jumper, implicitly numbered 0 and 1.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoAutorizacao
    {
        AtualizacaoDeFirmwareComJumper,
        AtualizacaoDeFirmwareSemJumper
    }
}
