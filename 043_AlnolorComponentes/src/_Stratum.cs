/*
 * Four stratum categories numbered 0 to 3; Unspecified is 0.
 */
namespace Alnolor.Componentes;

public enum _Stratum
{
    Unspecified,
    PrimaryReference,
    SecondaryReference,
    Reserved
}
