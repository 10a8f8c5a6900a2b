namespace Alnolor.Componentes;

/// <summary>
/// Cripto32 is 0, so it is the default.
/// </summary>
public enum TipoCriptografia
{
    Cripto32,
    HCCripto,
    HCCripto128
}
