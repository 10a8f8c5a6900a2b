namespace Alnolor.Componentes;

/// <summary>
/// Cripto32 is 0, so it is the default.
/// </summary>
public enum TipoCriptografia
{
    Cripto32,
    HCCripto,
    HCCripto128,
    /// <summary>Nome usado pelo PTOL para Cripto32 (classe Criptografia).</summary>
    HC01 = Cripto32,
    /// <summary>Cifra do enlace do MCA (052): sem chave, pela tabela do HCCripto.</summary>
    Avancada = HCCripto
}
