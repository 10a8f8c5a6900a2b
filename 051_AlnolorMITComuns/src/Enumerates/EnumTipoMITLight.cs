/*
 * Light player kinds: PlayerW is 0 and the default.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumTipoMITLight
    {
        [Description("Player W")]
        PlayerW,
        [Description("Cast Easy")]
        CastEasy
    }
}
