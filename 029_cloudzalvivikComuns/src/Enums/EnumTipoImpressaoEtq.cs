/*
 * Label print layouts, each with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values run from 0 to 3 and then jump to 5 and 6. Nothing is assigned to 4, so casting 4
    /// gives an unnamed value that Enum.IsDefined reports as undefined.
    /// </summary>
    public enum EnumTipoImpressaoEtq
    {
        [Description("NormalXX")]
        [TraducaoTag(5168)]
        Normal = 0,

        [Description("Normal - Peso/UnidadeXX")]
        [TraducaoTag(5169)]
        NormalPesoUnidade = 1,

        [Description("Dupla - Informação NutricionalXX")]
        [TraducaoTag(5170)]
        DuplaInfNutricional = 2,

        [Description("Dupla - Peso/UnidadeXX")]
        [TraducaoTag(5171)]
        DuplaPesoUnidade = 3,

        [Description("Formatação Flexível Papel ContínuoXX")]
        [TraducaoTag(5172)]
        FormatacaoFlexivel = 5,

        [Description("Formatação Flexível Papel Contínuo (Pão de Açúcar)XX")]
        [TraducaoTag(5173)]
        FormatacaoFlexivelPriveNex = 6
    }
}
