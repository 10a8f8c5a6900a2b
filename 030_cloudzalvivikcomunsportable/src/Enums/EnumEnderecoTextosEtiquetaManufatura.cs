/*
 * Label text positions, with fixed numeric values and a gap between QRCode (49) and CodigoSAP
 * (54).
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumEnderecoTextosEtiquetaManufatura
    {
        QRCode = 49,
        CodigoSAP = 54,
        Linha01 = 55,
        Linha02 = 56,
        Linha03 = 57
    }
}
