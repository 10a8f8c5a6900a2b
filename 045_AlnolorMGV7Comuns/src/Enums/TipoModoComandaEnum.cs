/*
 * Comanda mode options, each with a Description and a TraducaoTag. DefaultValue marks Desligado
 * (0) as the default.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(Desligado)]
    public enum TipoModoComandaEnum
    {
        [Description("DesligadoXX")]
        [TraducaoTag(3506)]
        Desligado,

        [Description("Ligado, sem impressão do código de barrasXX")]
        [TraducaoTag(3507)]
        LigadoSemBarcode,

        /// <summary>
        /// The explicit 3 leaves value 2 unused, and LigadoComQrcode after it becomes 4.
        /// </summary>
        [Description("Ligado, com impressão do código de barrasXX")]
        [TraducaoTag(3508)]
        LigadoComBarcode = 3,

        [Description("Ligado, com impressão do código de QrCodeXX")]
        [TraducaoTag(3514)]
        LigadoComQrcode,
    }
}
