/*
 * Fields that can be skipped, numbered 0 to 7 in declaration order, each with a display label from
 * Description.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates {

    /// <summary>
    /// ValorEmVigor is 0 and the default.
    /// </summary>
    public enum EnumCamposParaIgnorar {
        [Description("Valor em vigor")]
        ValorEmVigor = 0,
        [Description("Preço Promocional")]
        PrecoPromocional,
        [Description("Item Composto")]
        ItemComposto,
        [Description("Coluna para exibição")]
        ColunaParaExibicao,
        [Description("Coluna 01")]
        CodigoDaColuna01,
        [Description("Coluna 02")]
        CodigoDaColuna02,
        [Description("Coluna 03")]
        CodigoDaColuna03,
        [Description("Coluna 04")]
        CodigoDaColuna04
    }
}
