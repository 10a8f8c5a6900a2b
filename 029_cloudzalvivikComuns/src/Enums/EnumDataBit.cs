/*
 * Serial data bits whose values equal the bit count, 7 or 8. Each member carries a title
 * translation tag.
 */
using cloud.zalvivik.comuns.Attributes;


namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumDataBit
    {
        [TraducaoTituloTag(5688)]
        Sete = 7,
        [TraducaoTituloTag(5689)]
        Oito = 8,
    }
}
