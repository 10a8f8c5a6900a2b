/*
 * Lists barcode types for a label field plus options for printing the scale address, as values 0
 * through 7 with no gaps. Each member carries a Description text and a TraducaoTag number, and the
 * tag numbers run from 115137 to 115144 in member order.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoCodBarraCampoEtiqEnum
    {
        [Description("Código de barras EAN-13")]
        [TraducaoTag(115137)]
        EAN_13 = 0,
        [Description("Código de barras UPC-A")]
        [TraducaoTag(115138)]
        UPC_A = 1,
        [Description("Código de barras EAN-8")]
        [TraducaoTag(115139)]
        EAN_8 = 2,
        [Description("Código de barras CODE-128")]
        [TraducaoTag(115140)]
        CODE_128 = 3,
        [Description("Sempre imprime o end. da bal.")]
        [TraducaoTag(115141)]
        SempreImpEnderecoBal = 4,
        [Description("Imprime o end. da bal. quando não estiver em rede")]
        [TraducaoTag(115142)]
        ImpEnderecoBalQdoNaoEmRede = 5,
        [Description("Reservado")]
        [TraducaoTag(115143)]
        Reservado_2 = 6,
        [Description("Reservado")]
        [TraducaoTag(115144)]
        Reservado_3 = 7,
    }
}
