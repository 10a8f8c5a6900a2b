/*
 * Two association kinds with Description texts, numbered from 1, so the type's zero value,
 * default(TipoAssociacaoEnum), matches no member.
 */
using System.ComponentModel;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoAssociacaoEnum : int
    {
        [Description("Automática")]
        AUTOMATICA = 1,
        [Description("Manual")]
        MANUAL = 2
    }
}
