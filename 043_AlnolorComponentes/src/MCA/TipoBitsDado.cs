namespace Alnolor.Componentes.MCA
{
  /// <summary>
  /// Describe a quantidade de Bits de Dado utilizada pela porta Seria
  /// </summary>
  public enum TipoBitsDado
  {
    /// <summary>
    /// The values are indices, not bit counts; BD7 is 0 and BD8 is 1.
    /// </summary>
    BD7 = 0,
    BD8 = 1
  } 
}
