/*
 * Supported languages, each tagged with a two-letter code through AbreviacaoIdioma.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Marks Portugues as the default for code that reads this attribute. default(EnumTipoIdioma)
    /// is still 0, which is not a member.
    /// </summary>
    [DefaultValueAttribute(EnumTipoIdioma.Portugues)]
    public enum EnumTipoIdioma
    {
        [AbreviacaoIdioma("pt")]
        Portugues = 1,

        [AbreviacaoIdioma("en")]
        Ingles = 2,

        [AbreviacaoIdioma("es")]
        Espanhol = 3
    }
}
