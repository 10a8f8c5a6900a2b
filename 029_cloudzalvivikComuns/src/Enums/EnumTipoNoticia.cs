/*
 * News item kinds, either local or RSS, shown full screen, in a footer, or as a weather forecast.
 * Each member carries a TraducaoTag, a Description and the same ProdutoAssociado string.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values 0 to 4 are explicit and consecutive: the local kinds are 0 and 1, and the RSS kinds
    /// are 2 to 4.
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
}
