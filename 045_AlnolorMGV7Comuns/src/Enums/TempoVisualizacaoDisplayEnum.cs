/*
 * Display times in half-second steps: a member's value times 0.5 gives the seconds in its
 * Description, so Dois_e_Meio, which is 5, stands for 2.5s.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// DefaultValue names Meio (1), but default(TempoVisualizacaoDisplayEnum) is still Zero.
    /// </summary>
    [DefaultValue(TempoVisualizacaoDisplayEnum.Meio)]
    public enum TempoVisualizacaoDisplayEnum : int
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
        Tres = 6,
        /// <summary>
        /// Invalido and the members after it have no Description and count on from 7.
        /// </summary>
        Invalido,
        UmaHora,
        Normal,
        Segundo_2,
        Segundos,
        TempoPadrao,
        SEMPRE_VISIVEL,
    }
}
