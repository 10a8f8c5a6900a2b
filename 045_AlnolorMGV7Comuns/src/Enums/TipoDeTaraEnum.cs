using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(TaraFixa)]
    public enum TipoDeTaraEnum
    {
        [TraducaoTag(116755)]
        [Description("Tara FixaXX")]
        TaraFixa = 0,

        [TraducaoTag(116757)]
        [Description("Tara VariavelXX")]
        TaraVariavel = 1,
        Tara,
        Tara_Com_Tara_Maxima,
        Fixo,
        Fixa,
        Manual,
        Variavel,
        Automatica,
        Intervalo,
    }
}
