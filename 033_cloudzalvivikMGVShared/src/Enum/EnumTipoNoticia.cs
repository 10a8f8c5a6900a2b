/*
 * Two enums for news display: where a local or RSS item shows, and a speed setting, with each
 * member tagged for translation and the MGV Cloud product.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Values 0 to 4 are consecutive and split into two local and three RSS display types.
    /// </summary>
    public enum EnumTipoNoticia
    {
        [TraducaoTag(123406)]
        [Description("Notícia local - Tela Cheiaxx")]
        [ProdutoAssociado("MGV Cloud")]
        LocalTelaCheia = 0,

        [TraducaoTag(123407)]
        [Description("Notícia local - Rodapéxx")]
        [ProdutoAssociado("MGV Cloud")]
        LocalRodape = 1,

        [TraducaoTag(123408)]
        [Description("Notícia RSS - Tela Cheiaxx")]
        [ProdutoAssociado("MGV Cloud")]
        RSSTelaCheia = 2,

        [TraducaoTag(123409)]
        [Description("Notícia RSS - Rodapéxx")]
        [ProdutoAssociado("MGV Cloud")]
        RSSRodape = 3,

        [TraducaoTag(123410)]
        [Description("Notícia RSS - Previsão do Tempoxx")]
        [ProdutoAssociado("MGV Cloud")]
        RSSPrevisaoDoTempo = 4
    }

    /// <summary>
    /// Values fall as the named speed rises (Lento 300, Rapido 100), so a numeric comparison ranks
    /// Lento highest, and Enum.GetValues lists Rapido first despite the declaration order.
    /// </summary>
    public enum EnumVelocidadeNoticia
    {
        [TraducaoTag(123422)]
        [Description("Lentoxx")]
        [ProdutoAssociado("MGV Cloud")]
        Lento = 300,

        [TraducaoTag(123423)]
        [Description("Normalxx")]
        [ProdutoAssociado("MGV Cloud")]
        Normal = 200,

        [TraducaoTag(123424)]
        [Description("Rápidoxx")]
        [ProdutoAssociado("MGV Cloud")]
        Rapido = 100,
    }

}
