/*
 * Enumerates eight poster models, each with a translation tag, a description equal to its name and
 * the same associated product string.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumModeloCartaz
    {
        /// <summary>
        /// Values run implicitly from Modelo1 = 0 to Modelo8 = 7, so each model's number is one
        /// more than its value; inserting or reordering members shifts every later value.
        /// </summary>
        [TraducaoTag(124292)]
        [Description("Modelo1")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo1,

        [TraducaoTag(124293)]
        [Description("Modelo2")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo2,

        [TraducaoTag(124294)]
        [Description("Modelo3")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo3,

        [TraducaoTag(124295)]
        [Description("Modelo4")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo4,

        [TraducaoTag(124296)]
        [Description("Modelo5")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo5,

        [TraducaoTag(124297)]
        [Description("Modelo6")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo6,

        [TraducaoTag(124298)]
        [Description("Modelo7")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo7,

        [TraducaoTag(124299)]
        [Description("Modelo8")]
        [ProdutoAssociado("MGV Cloud")]
        Modelo8
    }
}
