/*
 * Lists the label print modes, 0 to 6: normal, normal by weight or unit, two double-label modes,
 * two flexible continuous-paper formats and one reserved slot.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoImpressaoEtqEnum
    {
        [Description("Normal")]
        [TraducaoTag(115058)]
        Normal = 0,

        [Description("Normal - Peso/Unidade")]
        [TraducaoTag(115059)]
        NormalPesoUnidade = 1,

        [Description("Dupla - Informação Nutricional")]
        [TraducaoTag(115367)]
        DuplaInfNutricional = 2,

        [Description("Dupla - Peso/Unidade")]
        [TraducaoTag(115061)]
        DuplaPesoUnidade = 3,

        /// <summary>
        /// Uses the same TraducaoTag, 115144, as Reservado_3 in TipoCodBarraCampoEtiqEnum.
        /// </summary>
        [Description("Reservado")]
        [TraducaoTag(115144)]
        Reservado = 4,

        [Description("Formatação Flexível Papel Contínuo")]
        [TraducaoTag(115738)]
        FormatacaoFlexivel = 5,

        [Description("Formatação Flexível Papel Contínuo (Rede Gama)")]
        [TraducaoTag(115739)]
        FormatacaoFlexivelPriveNex = 6
    }
}
