/*
 * Label code types numbered 0 to 6. Members 0 to 5 carry a LimiteMaximoCaracteres limit, and
 * members 1 to 5 also carry a label field width and height through LarguraCampoEtiqueta and
 * AlturaCampoEtiqueta. ConsultaEPesoAsync carries no attributes at all.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumMGVTiposQRCode
    {
        /// <summary>
        /// The default member: its limit is 0 and it has no field size.
        /// </summary>
        [TraducaoTag(84793)]
        [LimiteMaximoCaracteres(0)]
        NaoUtilizar = 0,

        [TraducaoTag(84796)]
        [LimiteMaximoCaracteres(304)]
        [LarguraCampoEtiqueta(121)]
        [AlturaCampoEtiqueta(101)]
        DataMatrixReduzido = 1,

        /// <summary>
        /// Expanded types get larger fields (227 by 193, 237 by 195) but smaller limits (64, 47)
        /// than the reduced ones (304, 279).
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
        /// Combines QRCodeReduzido's 279-character limit with QRCodeExpandido's 237 by 195 field.
        /// </summary>
        [TraducaoTag(123102)]
        [LimiteMaximoCaracteres(279)]
        [LarguraCampoEtiqueta(237)]
        [AlturaCampoEtiqueta(195)]
        QRCodeReduzidoComDigitalLink = 5,
        /// <summary>Default of the MGV7 application settings (047 ConfiguracaoAplicacaoNegocio); its number is not known.</summary>
        ConsultaEPesoAsync = 6
    }
}
