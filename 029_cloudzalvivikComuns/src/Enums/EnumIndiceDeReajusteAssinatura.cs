/*
 * Six adjustment options numbered 0 to 5, each tied by TraducaoTag to a translation key. Nenhum is
 * zero, so an unset field reads as Nenhum.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.Reflection;

namespace cloud.zalvivik.comuns.Enums
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumIndiceDeReajusteAssinatura
    {
        [TraducaoTag(7947)]
        Nenhum = 0,

        [TraducaoTag(7873)]
        IGPA = 1,

        [TraducaoTag(7874)]
        IGPM = 2,

        [TraducaoTag(7948)]
        Reais = 3,

        [TraducaoTag(7949)]
        Porcent = 4,

        [TraducaoTag(7982)]
        IPCA = 5
    }
}
