/*
 * Four input modes numbered 0 to 3, each with Description and TraducaoTag metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumSolicitacaoFornecedor
    {
        [Description("Desabilitado")]
        [TraducaoTag(84756)]
        Desabilitado = 0,
        [Description("Digitação pelo teclado")]
        [TraducaoTag(84757)]
        DigitacaoTeclado = 1,
        [Description("Leitura de código de barras ou QRCode")]
        [TraducaoTag(84758)]
        LeituraCodigoDeBarrasQrCode = 2,
        /// <summary>
        /// Its value 3 equals 1 | 2 bitwise, matching a Description that allows either input, but
        /// the enum has no Flags attribute.
        /// </summary>
        [Description("Digitação ou leitura de código de barras ou QRCode")]
        [TraducaoTag(84759)]
        DigitacaoOuLeituraCodigoDeBarrasQrCode = 3

    }
}
