/*
 * Chooses which of labels 01, 02 and 03 get a field formatted, from none (0) to all three (7).
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoFormatacaoCampoEnum
    {
        [Description("Não Formatar")]
        [TraducaoTag(115121)]
        NaoFormatar = 0,

        [Description("Formatar na Etiqueta 01")]
        [TraducaoTag(115122)]
        FormatarNaEtiqueta01 = 1,

        [Description("Formatar na Etiqueta 02")]
        [TraducaoTag(115123)]
        FormatarNaEtiqueta02 = 2,

        /// <summary>
        /// The values work as bits: 1 for label 01, 2 for label 02 and 4 for label 03. A
        /// combination is the sum of its singles, so 1 + 4 = 5 is FormatarNaEtiqueta01_03.
        /// </summary>
        [Description("Formatar nas Etiquetas 01 e 02")]
        [TraducaoTag(115124)]
        FormatarNaEtiqueta01_02 = 3,

        [Description("Formatar na Etiqueta 03")]
        [TraducaoTag(115594)]
        FormatarNaEtiqueta03 = 4,

        [Description("Formatar nas Etiquetas 01 e 03")]
        [TraducaoTag(115595)]
        FormatarNaEtiqueta01_03 = 5,

        [Description("Formatar nas Etiquetas 02 e 03")]
        [TraducaoTag(115596)]
        FormatarNaEtiqueta02_03 = 6,

        [Description("Formatar nas Etiquetas 01, 02 e 03")]
        [TraducaoTag(115597)]
        FormatarNaEtiqueta01_02_03 = 7
    }
}
