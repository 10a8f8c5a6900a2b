/*
 * Fractions for household measures, with implicit values 0 to 5 in rising size. Vazio = 0 has a
 * single-space Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFracaoMedidaCaseira
    {
        [TraducaoTag(EnumTextoBD.EnumFracaoMedidaCaseira_Vazio)]
        [Description(" ")]
        Vazio = 0,

        /// <summary>
        /// umQuarto gets 1 because it follows Vazio = 0. Later members continue from there (UmTerco
        /// 2, UmMeio 3, doisTercos 4, tresQuartos 5), and an inserted member would shift them.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumFracaoMedidaCaseira_umQuarto)]
        [Description("1/4")]
        umQuarto,

        [TraducaoTag(EnumTextoBD.EnumFracaoMedidaCaseira_UmTerco)]
        [Description("1/3")]
        UmTerco,

        [TraducaoTag(EnumTextoBD.EnumFracaoMedidaCaseira_UmMeio)]
        [Description("1/2")]
        UmMeio,

        [TraducaoTag(EnumTextoBD.EnumFracaoMedidaCaseira_doisTercos)]
        [Description("2/3")]
        doisTercos,

        [TraducaoTag(EnumTextoBD.EnumFracaoMedidaCaseira_tresQuartos)]
        [Description("3/4")]
        tresQuartos,
    }
}
