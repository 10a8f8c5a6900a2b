/*
 * Four nationalities numbered 0 to 3 with no attributes. Brasileiro is zero, so an unset value
 * reads as Brasileiro.
 */
namespace cloud.zalvivik.comuns.Enums
{
    using cloud.zalvivik.comuns.Attributes;
    using cloud.zalvivik.comuns.portable.Traducao;

    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumNacionalidadeInformacaoNutricional
    {
        Brasileiro = 0,

        Colombiano = 1,

        Uruguaio = 2,

        Chileno = 3

    }
}
