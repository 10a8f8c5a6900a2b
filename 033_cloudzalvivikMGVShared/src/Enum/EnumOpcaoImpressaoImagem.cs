/*
 * Choices for which of two labels prints an image; the DefaultValue NaoImprime is also 0, matching
 * default(EnumOpcaoImpressaoImagem).
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(EnumOpcaoImpressaoImagem.NaoImprime)]
    public enum EnumOpcaoImpressaoImagem
    {
        [Description("Não Imprime")]
        NaoImprime = 0,

        [Description("Imprime na primeira etiqueta")]
        PrimeiraEtiqueta = 1,

        [Description("Imprime na segunda etiqueta")]
        SegundaEtiqueta = 2,

        /// <summary>
        /// Numerically 1 | 2, though no Flags attribute is set.
        /// </summary>
        [Description("Imprime nas duas etiquetas")]
        NasDuasEtiqueta = 3
    }
}
