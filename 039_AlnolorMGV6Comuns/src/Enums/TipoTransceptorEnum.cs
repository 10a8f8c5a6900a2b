/*
 * Transceiver link types, RS485 (0) or Ethernet (1), with display text in Description.
 */
using System.ComponentModel;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoTransceptorEnum
    {
        [Description("RS-485")]
        RS485,
        [Description("Ethernet")]
        Ethernet,
    }
}
