namespace Alnolor.Componentes;

/// <summary>
/// Indefinido is 11, not the last value. MarkTraceV2 is 12 and LorvitecFlash is 13.
/// </summary>
public enum ProtocoloLeitor
{
    MicroReader,
    Symbol,
    SymbolTipoBarcode,
    Tiris,
    MarkTrace,
    AIM,
    AIMTipoBarcode,
    Sick,
    SickTipoBarcode,
    Microscan,
    MicroscanTipoBarcode,
    Indefinido,
    MarkTraceV2,
    LorvitecFlash
}
