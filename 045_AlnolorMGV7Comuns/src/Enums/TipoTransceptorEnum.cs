/*
 * Transceiver kinds: RS485 (0) and Ethernet (1) have Description texts, while TRM (2) and SERIAL
 * (3) have none.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoTransceptorEnum
    {
        [Description("RS-485")]
        RS485 = 0,
        [Description("Ethernet")]
        Ethernet = 1,
        TRM,
        SERIAL
    }
}
