/*
 * Defines the tare types, with TaraFixa (0) as the default and TaraVariavel as 1. Only these two
 * have a translation key.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(TaraFixa)]
    public enum TipoDeTaraEnum
    {
        [TraducaoTag(116755)]
        [Description("Tara FixaXX")]
        TaraFixa = 0,

        [TraducaoTag(116757)]
        [Description("Tara VariavelXX")]
        TaraVariavel = 1,
        // names other callers use; "NULO" keeps them out of the tare type lists
        [Description("NULO")] Tara,
        /// <summary>
        /// Implicit numbering continues after TaraVariavel: Tara is 2, this member is 3, and
        /// Intervalo is 9.
        /// </summary>
        [Description("NULO")] Tara_Com_Tara_Maxima,
        [Description("NULO")] Fixo,
        [Description("NULO")] Fixa,
        [Description("NULO")] Manual,
        [Description("NULO")] Variavel,
        [Description("NULO")] Automatica,
        [Description("NULO")] Intervalo,
    }
}
