/*
 * Names the environments, each with a Description text and a translation tag number, and sets each
 * numeric value explicitly, so reordering the members does not change them.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enumerado relativo aos ambientes
    /// </summary>
    public enum EnumAmbientes
    {
        [Description("Producao")]
        [TraducaoTag(169)] //Produção
        Producao = 140,

        [Description("Homologacao")]
        [TraducaoTag(170)] //Homologação
        Homologacao = 141,

        /// <summary>
        /// Qualidade is 144 though it is declared before Teste (142) and Desenvolvimento (143).
        /// </summary>
        [Description("Qualidade")]
        [TraducaoTag(171)] //Qualidade
        Qualidade = 144,

        [Description("Teste")]
        [TraducaoTag(172)] //Teste
        Teste = 142,

        [Description("Desenvolvimento")]
        [TraducaoTag(173)] //Desenvolvimento
        Desenvolvimento = 143
    }
}
