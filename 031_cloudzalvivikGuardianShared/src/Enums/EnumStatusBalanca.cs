/*
 * Scale status values 0 to 9, each with a Description label and a TraducaoTag key. The tag keys
 * follow no fixed offset from the values, so each pair has to be read from the attribute rather
 * than computed.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumStatusBalanca
    {
        /// <summary>
        /// Desligado takes value 0, the default of an unset field, and its tag key 802 sits apart
        /// from the 791 to 800 run used by the other members.
        /// </summary>
        [Description("Desabilitado")]
        [TraducaoTag(802)]
        Desligado = 0,

        [Description("Estável")]
        [TraducaoTag(791)]
        Estavel = 1,

        [Description("Instável")]
        [TraducaoTag(792)]
        Instavel = 2,

        [Description("Sobrecarga")]
        [TraducaoTag(794)]
        Sobrecarga = 3,

        [Description("PowerUp")]
        [TraducaoTag(795)]
        PowerUp = 4,

        [Description("FalhaCKS")]
        [TraducaoTag(796)]
        FalhaCKS = 5,

        [Description("Desconetada")]
        [TraducaoTag(797)]
        Desconetada = 6,

        [Description("Falha Balança Segmentada")]
        [TraducaoTag(798)]
        FalhaBalancaSegmentada = 7,

        [Description("Segmento Negativo")]
        [TraducaoTag(799)]
        SegmentoNegativo = 8,

        [Description("Diferença Casas Decimais Segmentos")]
        [TraducaoTag(800)]
        DiferencaCasasDecimaisSegmentos = 9
    }
}
