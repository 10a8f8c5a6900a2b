/*
 * Display times in half-second steps: each value times 0.5 gives the seconds in its Description,
 * so Dois (4) is 2s.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// DefaultValue is metadata only; default(T) is Zero, not Meio.
    /// </summary>
    [DefaultValue(EnumTempoVisualizacaoDisplay.Meio)]
    public enum EnumTempoVisualizacaoDisplay
    {
        [Description("0s")]
        Zero = 0,

        [Description("0,5s")]
        Meio = 1,

        [Description("1s")]
        Um = 2,

        [Description("1,5s")]
        Um_e_Meio = 3,

        [Description("2s")]
        Dois = 4,

        [Description("2,5s")]
        Dois_e_Meio = 5,

        [Description("3s")]
        Tres = 6
    }
}
