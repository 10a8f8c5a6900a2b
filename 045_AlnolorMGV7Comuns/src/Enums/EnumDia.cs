/*
 * Weekdays are numbered 1 (Domingo) to 7 (Sabado), one above System.DayOfWeek, where Sunday is 0.
 * The English names are aliases with the same values and tags, and 0 names no member.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumDia
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(116771)]Domingo = 1,
        [Alnolor.Componentes.Atributos.TraducaoTag(116772)]Segunda = 2,
        [Alnolor.Componentes.Atributos.TraducaoTag(116773)]Terca = 3,
        [Alnolor.Componentes.Atributos.TraducaoTag(116774)]Quarta = 4,
        [Alnolor.Componentes.Atributos.TraducaoTag(116775)]Quinta = 5,
        [Alnolor.Componentes.Atributos.TraducaoTag(116776)]Sexta = 6,
        [Alnolor.Componentes.Atributos.TraducaoTag(116777)]Sabado = 7,
        /// <summary>
        /// Each alias shares its value, so ToString on 2 may give Segunda or Monday, and a switch
        /// cannot list both names as separate cases.
        /// </summary>
        [Alnolor.Componentes.Atributos.TraducaoTag(116772)]Monday = Segunda,
        [Alnolor.Componentes.Atributos.TraducaoTag(116773)]Tuesday = Terca,
        [Alnolor.Componentes.Atributos.TraducaoTag(116774)]Wednesday = Quarta,
        [Alnolor.Componentes.Atributos.TraducaoTag(116775)]Thursday = Quinta,
        [Alnolor.Componentes.Atributos.TraducaoTag(116776)]Friday = Sexta,
        [Alnolor.Componentes.Atributos.TraducaoTag(116777)]Saturday = Sabado,
        [Alnolor.Componentes.Atributos.TraducaoTag(116771)]Sunday = Domingo,
    }
}
