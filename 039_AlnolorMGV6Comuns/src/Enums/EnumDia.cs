/*
 * Numbers weekdays from Domingo 1 to Sabado 7, with no member at 0. System.DayOfWeek numbers
 * Sunday as 0, so a direct cast from it gives a value one lower than these.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{

    public enum EnumDia
    {

        [TraducaoTag(116771)]
        Domingo = 1,

        [TraducaoTag(116772)]
        Segunda = 2,

        [TraducaoTag(116773)]
        Terca = 3,

        [TraducaoTag(116774)]
        Quarta = 4,

        [TraducaoTag(116775)]
        Quinta = 5,

        [TraducaoTag(116776)]
        Sexta = 6,

        [TraducaoTag(116777)]
        Sabado = 7,
    }
}
