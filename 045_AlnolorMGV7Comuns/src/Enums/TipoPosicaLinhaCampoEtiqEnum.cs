/*
 * Line position options Horizontal (1) and Vertical (2), each with a Description and a
 * TraducaoTag. An unset value is 0, which names no member.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoPosicaLinhaCampoEtiqEnum
    {
        [Description("Horizontal")]
        [TraducaoTag(115145)]
        Horizontal = 1,

        [Description("Vertical")]
        [TraducaoTag(115146)]
        Vertical = 2
    }
}
