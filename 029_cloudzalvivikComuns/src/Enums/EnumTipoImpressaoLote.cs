/*
 * Batch print output formats: QRCODE is 0, CSV is 1 and TERMOCONTRATIL is 2.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoImpressaoLote
    {
        QRCODE = 0,
        CSV = 1,
        TERMOCONTRATIL = 2
    }
}
