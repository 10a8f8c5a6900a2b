/*
 * Kinds of security policy and terms-of-use documents, each with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values 0 to 3 are explicit. PoliticaSeguranca is 0, so it is also the default(T) value.
    /// </summary>
    public enum EnumTipoPoliticaSeguranca
    {
        [Description("Política de Segurança")]
        [TraducaoTag(4673)]
        PoliticaSeguranca = 0,

        [Description("Termo de uso")]
        [TraducaoTag(4979)]
        TermoUso = 1,

        [Description("Termo de uso do Guardian Fácil")]
        [TraducaoTag(5243)]
        TermoDoGuardianFacil = 2,
        [Description("Termo de uso da Informação Nutricional como QR Code")]
        [TraducaoTag(8917)]
        TermoInfoNutricionalQRCode = 3
    }
}
