using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Ethernet connection kinds start at 1; ModbusRTU, a serial protocol by name, is listed here
    /// with tag 5773.
    /// </summary>
    public enum EnumTiposConexaoEthernet
    {
        /// <summary> 
        /// Ethernet/IP
        /// </summary> 
        [TraducaoTituloTag(5642)]
        EthernetIP = 1,

        /// <summary> 
        /// Modbus RTU
        /// </summary> 

        [TraducaoTituloTag(5773)]
        ModbusRTU = 2,

        /// <summary> 
        /// Modbus TCP
        /// </summary> 

        [TraducaoTituloTag(5774)]
        ModbusTCP = 3

    }
}
