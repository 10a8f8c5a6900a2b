/*
 * Six mode values numbered 0 to 5, with Unknown last at 5.
 */
namespace Alnolor.Componentes;

public enum _Mode
{
    SymmetricActive,
    SymmetricPassive,
    Client,
    Server,
    Broadcast,
    Unknown
}
