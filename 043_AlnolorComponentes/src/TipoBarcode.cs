/*
 * Barcode kinds numbered by declaration order; Indefinido sits at 10, mid-list, not at the end.
 */
namespace Alnolor.Componentes;

public enum TipoBarcode
{
    EANUCCComercial,
    Codebar,
    Code39,
    Code128,
    Code93,
    Interleaved25,
    Discrete25,
    MSIPlessey,
    UCCEAN128,
    BooklandEAN,
    Indefinido,
    RSS,
    Code11,
    Pharmacode,
    DANFE,
    DataMatrix,
    QRCode,
    GS1DM,
    GS1QR
}
