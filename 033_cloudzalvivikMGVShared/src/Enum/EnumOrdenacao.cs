/*
 * Four sort orders, each tagged with Description, TraducaoTag and a ProdutoAssociado attribute
 * naming MGV Cloud.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumOrdenacao
    {
        [Description("Códigoxx")]
        [TraducaoTag(123370)]
        [ProdutoAssociado("MGV Cloud")]
        Codigo = 0,

        [Description("Descriçãoxx")]
        [TraducaoTag(123339)]
        [ProdutoAssociado("MGV Cloud")]
        Descricao = 1,
            
        [Description("Preçoxx")]
        [TraducaoTag(123356)]
        [ProdutoAssociado("MGV Cloud")]
        Preco = 2,

        /// <summary>
        /// Numbers 0 to 2 match EnumOrdenacaoMIT; at 3 this enum has Manual where that one has
        /// Livre.
        /// </summary>
        [Description("Manualxx")]
        [TraducaoTag(123369)]
        [ProdutoAssociado("MGV Cloud")]
        Manual = 3,
    }
}
