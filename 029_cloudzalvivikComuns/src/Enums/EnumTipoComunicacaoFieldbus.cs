/*
 * Fieldbus protocols with explicit, consecutive codes from 780 to 784.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoComunicacaoFieldbus
    {
        EthernetIP = 780,
        ModbusRTU = 781,
        ModbusTCP = 782,
        ProfibusDP = 783,
        ProfinetIO = 784
    }
}
