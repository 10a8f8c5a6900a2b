/*
 * Label barcode types, each with a character limit and a field width and height;
 * LarguraCampoEtiqueta.RecuperaAtributo returns 0 for any member lacking that attribute.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumMGVTiposQRCode
    {
        /// <summary>
        /// No width attribute, so RecuperaAtributo yields 0 here.
        /// </summary>
        [TraducaoTag(84793)]
        [LimiteMaximoCaracteres(0)]
        NaoUtilizar = 0,

        /// <summary>
        /// Tipos de DataMatrix e QRCode que o MGV suporta.
        /// </summary>
        [TraducaoTag(84796)]
        [LimiteMaximoCaracteres(304)]
        [LarguraCampoEtiqueta(121)]
        [AlturaCampoEtiqueta(101)]
        DataMatrixReduzido = 1,

        /// <summary>
        /// Expanded variants hold fewer characters in a larger field: 64 versus the reduced
        /// DataMatrix's 304, at 227x193 against 121x101.
        /// </summary>
        [TraducaoTag(84797)]
        [LimiteMaximoCaracteres(64)]
        [LarguraCampoEtiqueta(227)]
        [AlturaCampoEtiqueta(193)]
        DataMatrixExpandido = 2,

        [TraducaoTag(84794)]
        [LimiteMaximoCaracteres(279)]
        [LarguraCampoEtiqueta(106)]
        [AlturaCampoEtiqueta(109)]
        QRCodeReduzido = 3,

        [TraducaoTag(84795)]
        [LimiteMaximoCaracteres(47)]
        [LarguraCampoEtiqueta(237)]
        [AlturaCampoEtiqueta(195)]
        QRCodeExpandido = 4,

        /// <summary>
        /// Keeps QRCodeReduzido's 279-character limit but takes QRCodeExpandido's 237x195 field
        /// size.
        /// </summary>
        [TraducaoTag(123102)]
        [LimiteMaximoCaracteres(279)]
        [LarguraCampoEtiqueta(237)]
        [AlturaCampoEtiqueta(195)]
        QRCodeReduzidoComDigitalLink = 5,
    }
}
