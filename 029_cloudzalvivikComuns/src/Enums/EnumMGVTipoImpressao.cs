/*
 * Three print modes numbered 0 to 2, each with a translation key; Liberada is zero and so the
 * default. Bloqueia's key 84254 lies far outside the 2003009 and 2003010 of its neighbours.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumMGVTipoImpressao
    {
        [TraducaoTag(2003009)]
        Liberada = 0,

        [TraducaoTag(84254)]
        Bloqueia = 1,

        [TraducaoTag(2003010)]                
        BloqueiaTara = 2
    }
}
