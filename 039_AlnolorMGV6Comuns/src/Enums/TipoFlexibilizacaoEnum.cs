/*
 * Gives four layout modes, 0 to 3, whose Descriptions name the order of the IE, IN and footer
 * blocks; each member has a Description and a TraducaoTag.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoFlexibilizacaoEnum
    {
        [Description("Normal")]
        [TraducaoTag(115085)]
        Normal = 0,

        [Description("Esp. - IE + RODAPÉ + IN em seqüência")]
        [TraducaoTag(115086)]
        EspIE = 1,

        [Description("Esp. - IN + RODAPÉ em seqüência")]
        [TraducaoTag(115087)]
        EspIN = 2,

        [Description("Flex. (IE + IN) / Normal (IE + ROD + IN)")]
        [TraducaoTag(118088)]
        Flex = 3,
    }
}
