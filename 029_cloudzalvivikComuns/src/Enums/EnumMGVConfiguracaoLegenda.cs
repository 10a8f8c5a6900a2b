/*
 * Three legend sizes numbered 1 to 3 with translation keys. Medio's key 2002840 is below Pequeno's
 * 2002841, so keys don't follow value order.
 */
namespace cloud.zalvivik.comuns.Enums
{
    using cloud.zalvivik.comuns.portable.Traducao;

    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumMGVConfiguracaoLegenda
    {
        [TraducaoTag(2002841)]
        Pequeno = 1,

        [TraducaoTag(2002840)]
        Medio = 2,

        [TraducaoTag(2002842)]
        Grande = 3
    }
}
