/*
 * Comanda modes: off, or on with no code, with a barcode, or with a QR code printed.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoModoComanda
    {
        [Description("DesligadoXX")]
        [TraducaoTag(132)]
        Desligado = 0,
        [Description("Ligado, sem impressão do código de barrasXX")]
        [TraducaoTag(133)]
        LigadoSemBarcode = 1,
        /// <summary>
        /// Value 2 is unused, so LigadoComBarcode is 3 and the QR code mode is 4. Casting 2 gives
        /// an unnamed value.
        /// </summary>
        [Description("Ligado, com impressão do código de barrasXX")]
        [TraducaoTag(134)]
        LigadoComBarcode = 3,

        [Description("Ligado, com impressão do código de QrCodeXX")]
        [TraducaoTag(2002525)]
        LigadoComQrcode = 4
    }
}
