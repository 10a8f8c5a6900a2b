/*
 * Lists household measuring units, with two more units in a second enum. Each member of the main
 * enum has a translation key from EnumTextoBD and a Description with the unit text, where
 * parentheses mark the plural, as in "colher(es) de sopa". The second enum picks up its numbering
 * where the first one stops, so the two sets of values do not overlap.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values are implicit. They start at ColherSopa = 0 and rise by one per member, so inserting
    /// or reordering a member changes every later number.
    /// </summary>
    public enum EnumDescMedidaCaseira
    {
        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_ColherSopa)]
        [Description("colher(es) de sopaXX")]
        ColherSopa,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_ColherCafe)]
        [Description("colher(es) de caféXX")]
        ColherCafe,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_ColherCha)]
        [Description("colher(es) de cháXX")]
        ColherCha,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Xicara)]
        [Description("xícara(s)XX")]
        Xicara,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_DeXicara)]
        [Description("de xícara(s)XX")]
        DeXicara,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Unidade)]
        [Description("unidade(s)XX")]
        Unidade,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Pacote)]
        [Description("pacote(s)XX")]
        Pacote,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Fatia)]
        [Description("fatia(s)XX")]
        Fatia,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_FatiaFina)]
        [Description("fatia(s) fina(s)XX")]
        FatiaFina,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Pedaco)]
        [Description("pedaço(s)XX")]
        Pedaco,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Folha)]
        [Description("folha(s)XX")]
        Folha,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Pao)]
        [Description("pão(es)XX")]
        Pao,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Biscoito)]
        [Description("biscoito(s)XX")]
        Biscoito,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Bisnaguinha)]
        [Description("bisnaguinha(s)XX")]
        Bisnaguinha,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Disco)]
        [Description("disco(s)XX")]
        Disco,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Copo)]
        [Description("copo(s)XX")]
        Copo,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Porcao)]
        [Description("porção(oes)XX")]
        Porcao,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Tablete)]
        [Description("tablete(s)XX")]
        Tablete,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Sache)]
        [Description("sache(s)XX")]
        Sache,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Almondega)]
        [Description("almôndega(s)XX")]
        Almondega,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Bife)]
        [Description("bife(s)XX")]
        Bife,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_File)]
        [Description("filé(s)XX")]
        File,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Concha)]
        [Description("concha(s)XX")]
        Concha,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Bala)]
        [Description("bala(s)XX")]
        Bala,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_PratoFundo)]
        [Description("prato(s) fundoXX")]
        PratoFundo,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Pitada)]
        [Description("pitada(s)XX")]
        Pitada,

        /// <summary>
        /// Lata is the 27th member, so it holds 26.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseira_Lata)]
        [Description("lata(s)XX")]
        Lata
    }

    /// <summary>
    /// Holds only 27 and 28, the numbers right after Lata's 26. Its members have translation keys
    /// but no Description.
    /// </summary>
    public enum EnumDescMedidaCaseiraR429
    {
        /// <summary>
        /// Set to 27 explicitly. If EnumDescMedidaCaseira gains a member, that new member would
        /// also take 27.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseiraR429_XicaraDeCha)]
        XicaraDeCha = 27,

        [TraducaoTag(EnumTextoBD.EnumDescMedidaCaseiraR429_PratoRaso)]
        PratoRaso = 28,
    }
}
