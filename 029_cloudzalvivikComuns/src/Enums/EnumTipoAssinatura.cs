/*
 * Implicit values 0, 1, 2; inserting a member before ClienteOTA would renumber it.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoAssinatura
    {
        [TraducaoTag(1372)]
        ClienteFinal,
        [TraducaoTag(1359)]
        TesteDemonstracao,
        [TraducaoTag(5143)]
        ClienteOTA
    } 
}
