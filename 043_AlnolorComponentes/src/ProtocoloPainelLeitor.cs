/*
 * Five panel reader protocols numbered 0 to 4; LCBLight is the default.
 */
namespace Alnolor.Componentes;

public enum ProtocoloPainelLeitor
{
    LCBLight,
    MicroReaderEthernet,
    SymbolCodeId,
    AIMCodeId,
    LCBLight2
}
